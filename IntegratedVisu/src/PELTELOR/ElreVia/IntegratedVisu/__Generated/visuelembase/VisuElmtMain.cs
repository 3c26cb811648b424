/*
 * Wraps a numeric value for visualisation elements. ScalarValue keeps a RawValue and the IntValue
 * that Convert derives from it through DWORD_TO_INT, and its GetChecksum, GetValue and
 * GetZeroValue return 0. OnlineVariableValue2 overrides GetChecksum and GetValue to read from an
 * online variable that EnsureRegistered obtains lazily from the context's OnlineManager, passing
 * the Element and VariableName fields, so both must be set before the first of those calls.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class ScalarValue
	{
		public long RawValue;
		public short IntValue;/*VT_INT*/

		/// <summary>
		/// Reset is virtual, so in an OnlineVariableValue2 this call already runs the derived
		/// __init from inside the base constructor; the derived constructor then resets a second
		/// time.
		/// </summary>
		public ScalarValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			RawValue = 0;
			IntValue = 0;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ScalarValue __deepCopy = new ScalarValue(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return __deepCopy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ScalarValue __source = (ScalarValue) obj;
			RawValue = __source.RawValue;
			IntValue = __source.IntValue;
		}

		/// <summary>
		/// Only RawValue and IntValue feed the checksum; OnlineVariableValue2 does not override it,
		/// so its OnlineVariable, VariableName and Element leave this value unchanged.
		/// </summary>
		public virtual long __checksum()
		{
			long __cs = 0;
			// The checksum starts from 0, so it depends only on field values. Each field is rotated
			// right by 2 within 32 bits, added, and then the running sum is rotated right by 3.
			__cs += (__Predefined.__Rotate.ror(RawValue,2,32));__cs = __Predefined.__Rotate.ror(__cs,3,32);
			__cs += (__Predefined.__Rotate.ror((long) IntValue,2,32));__cs = __Predefined.__Rotate.ror(__cs,3,32);
			return __cs;
		}

		public virtual bool Reset(bool inCopyCode, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		public virtual void Convert(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			IntValue = __Predefined.__ConversionFunctions.DWORD_TO_INT(RawValue);
		}

		public virtual long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long checksum = 0;
			return checksum;
		}

		public virtual long GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long value = 0;
			return value;
		}

		public virtual long GetZeroValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long value = 0;
			return value;
		}

	}

	public class OnlineVariableValue2 : ScalarValue
	{
		/// <summary>
		/// Compared with Constants2.NullObject in EnsureRegistered; both the field initializer and
		/// __init set it to null.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable OnlineVariable = default(PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable);/*VT_INTERFACE*/
		public string VariableName;/*VT_STRING*/
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Element = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);/*VT_INTERFACE*/

		public OnlineVariableValue2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext): base( GlobalContext)
		{
			Reset(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			OnlineVariable = null; /*default init for non retain VT_INTERFACE*/
			VariableName = ""; /*default init for non retain VT_STRING*/
			Element = null; /*default init for non retain VT_INTERFACE*/
		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			OnlineVariableValue2 __deepCopy = new OnlineVariableValue2(GlobalContext);
			__deepCopy.__MOVE(this, GlobalContext);
			return __deepCopy;
		}

		/// <summary>
		/// RawValue and IntValue are copied directly rather than through base.__MOVE.
		/// OnlineVariable and Element copy only the reference, so a copy made after registration
		/// shares the same online variable object.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			OnlineVariableValue2 __source = (OnlineVariableValue2) obj;
			RawValue = __source.RawValue;
			IntValue = __source.IntValue;
			OnlineVariable = __source.OnlineVariable;
			VariableName = __source.VariableName;
			Element = __source.Element;
		}

		public override bool Reset(bool inCopyCode, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		/// <summary>
		/// Convert does nothing here, so IntValue changes only through __MOVE, __init or direct
		/// assignment.
		/// </summary>
		public override void Convert(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual void EnsureRegistered(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext) GlobalContext;
			// Registration is lazy. It runs only while OnlineVariable is still the same reference
			// as context.Visuelembase.Constants2.NullObject. Once it is replaced, later calls skip both
			// RegisterVariable and Resume.
			if ((object) OnlineVariable == context.Visuelembase.Constants2.NullObject)
			{
				OnlineVariable = context.Visuelembase.EventHub.OnlineManager.RegisterVariable(Element, VariableName, GlobalContext);
				OnlineVariable.Resume(GlobalContext);
			}
		}

		/// <summary>
		/// The mask keeps the low 32 bits of the variable's checksum as a non-negative value; for
		/// example, a checksum of -1 becomes 4294967295.
		/// </summary>
		public override long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long checksum = 0;
			EnsureRegistered(GlobalContext);
			checksum = OnlineVariable.GetChecksum(GlobalContext) & 4294967295L;
			return checksum;
		}

		/// <summary>
		/// Returns 0 when IsGood is false; otherwise the double is cast to long, which truncates
		/// toward zero, so 3.9 gives 3 and -2.7 gives -2.
		/// </summary>
		public override long GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long value = 0;
			double rawValue = 0d;
			EnsureRegistered(GlobalContext);
			if (OnlineVariable.IsGood(GlobalContext))
			{
				rawValue = OnlineVariable.GetValueAsDouble(GlobalContext);
				value = (long) rawValue;
			}
			return value;
		}

	}
}
