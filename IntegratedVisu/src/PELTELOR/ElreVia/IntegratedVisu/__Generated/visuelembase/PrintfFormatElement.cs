/*
 * Formats text through the TextWriterElement base. Initialize takes the date and time and the type
 * code of a supplied variable, then hands the format to Assign. EditboxElement creates one per
 * call, initializes it with a format and a variable wrapper, and reads the result with GetText. A
 * copy carries every base field across: Time is deep-copied, and the name tables and Slots go
 * through __ArrayCopy.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class PrintfFormatElement : TextWriterElement {
		
		public PrintfFormatElement(IGlobalContext GlobalContext): base(GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			Reset(false,false,GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext){
			base.__init(GlobalContext);
			var f = (__GlobalContext)GlobalContext;
		}
		
		public override Object __getDeepCopy(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			PrintfFormatElement i = new PrintfFormatElement(GlobalContext);
			i.__MOVE(this,GlobalContext);
			return i;
		}
		
		public override void __MOVE(Object obj,IGlobalContext GlobalContext){
			PrintfFormatElement f = (PrintfFormatElement)obj;
			Kind = f.Kind;
			Text = f.Text;
			TextLength = f.TextLength;
			Active = f.Active;
			StartIndex = f.StartIndex;
			EndIndex = f.EndIndex;
			__ArrayCopy.__MOVE(f.MonthNames,MonthNames,GlobalContext);
			__ArrayCopy.__MOVE(f.MonthAbbreviations,MonthAbbreviations,GlobalContext);
			MayThreeLetter.__MOVE(f.MayThreeLetter);
			__ArrayCopy.__MOVE(f.WeekdayAbbreviations,WeekdayAbbreviations,GlobalContext);
			__ArrayCopy.__MOVE(f.WeekdayNames,WeekdayNames,GlobalContext);
			Time = (SysTimeDate)f.Time.__getDeepCopy(GlobalContext);
			// Buffer is assigned rather than copied, so both instances refer to the same buffer.
			Buffer = f.Buffer;
			Capacity = f.Capacity;
			Position = f.Position;
			__ArrayCopy.__MOVE(f.Slots,Slots,GlobalContext);
			EmptyValue = f.EmptyValue;
			FillValue = f.FillValue;
		}
		
		public override bool Reset(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			__init(GlobalContext);
			bool _ret = false;
			return _ret;
		}
		
		public virtual void Initialize(
			char[] format  /* STRING_l160 */,
			DateTimeVariable info,
			IGlobalContext GlobalContext
		){
			var f = (__GlobalContext)GlobalContext;
			short typeCode = (short)0;
			// When info is the NullObject, Time keeps its reset value and Assign receives type
			// code 0. Otherwise Time comes from ConvertToDateTime and the type code comes from the
			// variable.
			if( !Object.ReferenceEquals(info, f.Visuelembase.Constants2.NullObject) ){
				Time = info.ConvertToDateTime(GlobalContext);
				typeCode = info.GetType(GlobalContext);
			}
			Assign(format, typeCode, GlobalContext);
		}
		
		public override void OnReady(IGlobalContext GlobalContext){
		}
	}
}
