/*
 * Converts the default-value text in a property grid, choosing the treatment from the data-type
 * property stored in the same PropertyContainer. For display, any type other than VISIBLE_STRING
 * has its "0x" or "0X" prefixes rewritten as "16#". On input, VISIBLE_STRING text goes through
 * StringNormalizer and other text through COBIDFormulaParser.NormalizeFormula. Any exception, such
 * as a context whose Instance is not a PropertyContainer, falls through to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	public class DefaultValueTypeConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
		{
			try
			{
				// The data type is not passed in, so it is read from the sibling DATATYPE_KEY
				// property of the container being edited.
				DataTypes dataType = DataTypesExtension.ParseString((string)(context.Instance as PropertyContainer)[(uint)ObjectPropertyKeys.DATATYPE_KEY].Value);

				if (dataType != DataTypes.VISIBLE_STRING)
				{
					if (destinationType == typeof(string))
					{
						if (value is IConvertible)
						{
							// For example, "0x1F" is shown as "16#1F".
							return (value as string).Replace("0x", "16#").Replace("0X", "16#"); //It must be replaced here, to ensure, it is correct dispplayed within the treeview after first change
						}
					}
				}
			}
			catch
			{
				// handled by base
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			try
			{
				DataTypes dataType = DataTypesExtension.ParseString((string)(context.Instance as PropertyContainer)[(uint)ObjectPropertyKeys.DATATYPE_KEY].Value);

				// A visible string is plain text and is never parsed as a formula.
				if (dataType == DataTypes.VISIBLE_STRING && value is string)
				{
					return StringNormalizer.Normalize(value as string);
				}
				else if (value.GetType() == typeof(string))
				{
					return COBIDFormulaParser.NormalizeFormula(value as string, false);
				}
			}
			catch
			{
				//handled by base
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
