using System;
using System.ComponentModel;
using System.Globalization;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>What the package designer checks of a mandatory property.</summary>
	public enum MandatoryCheckType
	{
		String,
		Guid,
		Version,
		FileExists,
		Enumeration
	}

	/// <summary>A property that a package must set.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class MandatoryAttribute : Attribute
	{
		public MandatoryAttribute(MandatoryCheckType checkType)
		{
			CheckType = checkType;
		}

		public MandatoryCheckType CheckType { get; }
	}

	/// <summary>The element name of a property in the manifest, where it differs from the property's name.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class SerializeAsAttribute : Attribute
	{
		public SerializeAsAttribute(string stName)
		{
			Name = stName;
		}

		public string Name { get; }
	}

	/// <summary>A property's name in the property grid, from the package manager's strings.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
	{
		public LocalizedDisplayNameAttribute(string stResourceKey)
			: base(Properties.Resources.ResourceManager.GetString(stResourceKey) ?? stResourceKey)
		{
		}
	}

	/// <summary>A property's description in the property grid, from the package manager's strings.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute(string stResourceKey)
			: base(Properties.Resources.ResourceManager.GetString(stResourceKey) ?? stResourceKey)
		{
		}
	}

	/// <summary>Shows a value in the property grid as its text.</summary>
	public abstract class TextConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
				return Text(value) ?? string.Empty;
			return base.ConvertTo(context, culture, value, destinationType);
		}

		protected virtual string Text(object value) => value?.ToString();
	}

	/// <summary>A version as "1.2.3.4", read back from that text.</summary>
	public class VersionConverter : TextConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string stValue)
				return new Version(stValue);
			return base.ConvertFrom(context, culture, value);
		}
	}

	/// <summary>The required installer version, which is not edited.</summary>
	public class RequiredInstallerConverterVersion : TextConverter
	{
	}

	public class LocalizedStringConverter : TextConverter
	{
		protected override string Text(object value) => (value as ILocalizedString)?.LocalizedString;
	}

	public class LocalizedPathConverter : TextConverter
	{
		protected override string Text(object value) => (value as ILocalizedPath)?.LocalizedPath?.RelativePath;
	}

	public class StoreInfoConverter : TextConverter
	{
		protected override string Text(object value) => (value as IStoreInfo)?.SKUNumber;
	}

	/// <summary>An object of a package with a free annotation ("Annotation" in the manifest).</summary>
	[Serializable]
	public abstract class AbstractAnnotation
	{
		protected string _stAnnotation;

		[Browsable(true)]
		public string Annotation
		{
			get { return _stAnnotation; }
			set { _stAnnotation = value; }
		}
	}
}
