/*
 * Formats a double as fixed-point text with a chosen number of decimals and can strip trailing
 * fractional zeros. FormatValue builds a printf-style format string in a small local buffer and
 * prints the value into the instance's FormatBuffer through Stringutils.Printf. It then trims that
 * text in place and wraps it in a new __IecString. The constructor runs Reset, which runs __init
 * and then sets MinValue to positive and MaxValue to negative infinity, so a new formatter starts
 * with MinValue above MaxValue.
 */
using System;
using Math = System.Math;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class ValueFormatter : IVisuTextFormatter
	{
		public char[] FormatBuffer;
		public double MinValue;
		public double MaxValue;
		public __IecString PositiveInfinityText;
		public __IecString NegativeInfinityText;
		/// <summary>
		/// FormatValue gives valueText a capacity of Precision + 1, and with the default 80 this
		/// equals FormatBuffer's 81 slots, so the two sizes must change together.
		/// </summary>
		public short Precision;
		public  ValueFormatter( IGlobalContext GlobalContext )
		{
			__GlobalContext __glob = (__GlobalContext)GlobalContext;
			Reset( false, false,  GlobalContext );
		}
		public virtual void __init( IGlobalContext GlobalContext )
		{ __GlobalContext __glob = (__GlobalContext)GlobalContext;
			ValueFormatter __inst = this;

			__inst.FormatBuffer = __ArrayCopy.__CREATE_29(new int[]{81},  GlobalContext );
			__inst.MinValue = 0.0;
			__inst.MaxValue = 0.0;
			__inst.PositiveInfinityText = new __IecString(1, "∞");
			__inst.NegativeInfinityText = new __IecString(2, "-∞");
			__inst.Precision = 80;
		}
		public virtual object __getDeepCopy(  IGlobalContext GlobalContext )
		{ __GlobalContext __glob = (__GlobalContext)GlobalContext;
			ValueFormatter __ret_val = new ValueFormatter(  GlobalContext  );
			__ret_val.__MOVE( this,  GlobalContext );
			return __ret_val;
		}
		/// <summary>
		/// Writes into this instance's existing FormatBuffer and infinity strings through their own
		/// __MOVE instead of taking the source's objects.
		/// </summary>
		public virtual void __MOVE( object obj, IGlobalContext GlobalContext )
		{
			ValueFormatter src = (ValueFormatter) obj;
			__ArrayCopy.__MOVE( src.FormatBuffer, FormatBuffer,  GlobalContext );
			MinValue = src.MinValue;
			MaxValue = src.MaxValue;
			PositiveInfinityText.__MOVE (src.PositiveInfinityText);
			NegativeInfinityText.__MOVE (src.NegativeInfinityText);
			Precision = src.Precision;
		}
		public virtual void Reset( bool initRetains, bool inCopyCode, IGlobalContext GlobalContext )
		{
			__init(GlobalContext);
			// These override the 0.0 that __init has just set.
			MinValue = Double.PositiveInfinity;
			MaxValue = Double.NegativeInfinity;
		}
		public virtual __IecString FormatValue( double value, short decimals, bool trimZeros, IGlobalContext GlobalContext )
		{
			__GlobalContext __glob = (__GlobalContext)GlobalContext;
			__IecString __ret_val = null;

			__IecString formatString = new __IecString();
			short index = 0;
			bool ok = false;
			stringutils.CharBufferString formatText = new stringutils.CharBufferString(0, 16, GlobalContext);
			char[] formatChars;
			stringutils.CharBufferString valueText;
			short formatSize;

			formatChars = __ArrayCopy.__CREATE_29(new int[]{21},  GlobalContext );
			valueText = new stringutils.CharBufferString(0, 16, GlobalContext);
			formatSize = 20;
			ok = true;

			if (ok)
			{
				// formatChars has 21 slots, and formatSize + 1 hands all of them to the format
				// text; "%." plus the decimal count plus "f" needs only a few.
				formatText.SetBuffer( formatChars, (ushort)(((short)(formatSize+((short)1)))),16, GlobalContext);
				// Every call prints into the same FormatBuffer, overwriting whatever text the
				// previous call left there.
				valueText.SetBuffer( FormatBuffer, (ushort)(((short)(Precision+((short)1)))),16, GlobalContext);
				// With decimals = 2 this builds "%.2f", and the value is printed with it.
				formatString.__MOVE( __IecString.__CONCAT("%.", __IecString.__CONCAT(__ConversionFunctions.INT_TO_STRING(decimals), "f")) );
				formatText.FromString(formatString.GetString(), GlobalContext);
				__glob.Stringutils.Printf( valueText, formatText, value, 15L, GlobalContext );

				// Trimming runs only when decimals is non-zero and trimZeros is set; with decimals
				// = 0 the format is "%.0f" and there is no fraction to trim.
				if (!(decimals==((short)0)) & trimZeros)
				{
					ok = false;
					// Only text that contains the Period character is trimmed, so trailing zeros
					// are never removed from text without a decimal point, where they would belong
					// to the integer part.
					for (index = ((short)0); !((int)index>(int)__ConversionFunctions.DINT_TO_INT(valueText.GetLength( GlobalContext ))-((short)1)); index++)
					{
						if (((int)valueText.GetCharAt( index, GlobalContext ))==((int)__glob.Visufplot.CharCodes.Period))
						{
							ok = true;
							break;
						}
					}
					if (ok)
					{
						// Walks backwards from index GetLength and deletes each DigitZero
						// character until it meets a different character, which is deleted too if
						// it is the Period; the walk never goes below index 2.
						for (index = __ConversionFunctions.DINT_TO_INT(valueText.GetLength(GlobalContext)); !((int)index<((short)2)); index--)
						{
							if (((int)valueText.GetCharAt( index, GlobalContext ))!=((int)__glob.Visufplot.CharCodes.DigitZero))
							{
								if (((int)valueText.GetCharAt( index, GlobalContext ))==((int)__glob.Visufplot.CharCodes.Period))
								{
									valueText.DeleteRange( index, ((short)1), GlobalContext);
								}
								break;
							}

							valueText.DeleteRange( index, ((short)1), GlobalContext);
						}
					}
				}

				__ret_val = new __IecString(valueText.GetChars( GlobalContext ));
			}

			return __ret_val;
		}
		public virtual void Finish( IGlobalContext GlobalContext )
		{
		}
	}
}
