/*
 * Binds a named online variable and reads or writes its value as a long. Registration is lazy:
 * ReadValueAsLong, WriteValue and IsReady each call EnsureRegistered first, so variableName and
 * element must be set before the first of these calls. EnsureRegistered decides isBound from the
 * name, registers and resumes the variable through the online manager, and sets isRegistered.
 * Reads and writes go through only when the variable is bound and reports IsGood. Reset clears
 * every field through __init, which starts the cycle again.
 */
#pragma warning disable 1591

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class OnlineValueElement : VisualElementBase
	{
		/// <summary>
		/// Assigned only by EnsureRegistered when the name is usable, so it stays null while
		/// isBound is false.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable onlineVariable;
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element;
		public bool isBound;
		public bool isRegistered;
		public string variableName;

		public OnlineValueElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The base constructor has already run this override through its virtual Reset call,
			// so this clears the fields a second time.
			Reset(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;
			onlineVariable = null;
			element = null;
			isBound = false;
			isRegistered = false;
			variableName = "";
		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			OnlineValueElement CopyOf = new OnlineValueElement(GlobalContext);
			// References are copied, so the copy shares onlineVariable and element with the
			// source.
			CopyOf.__MOVE(this, GlobalContext);
			return CopyOf;
		}

		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			OnlineValueElement source = (OnlineValueElement)obj;
			clientData = source.clientData;
			binding = source.binding;
			onlineVariable = source.onlineVariable;
			element = source.element;
			isBound = source.isBound;
			isRegistered = source.isRegistered;
			variableName = source.variableName;
		}

		public override bool Reset(bool init, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}

		public override long ReadValueAsLong(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReadValueAsLong = 0L;
			EnsureRegistered(GlobalContext);
			// When isBound is false, && skips IsGood, so a null onlineVariable is never touched
			// and the result stays 0.
			if (isBound && onlineVariable.IsGood(GlobalContext))
			{
				ReadValueAsLong = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT(onlineVariable.GetValueAsDouble(GlobalContext));
			}
			return ReadValueAsLong;
		}

		/// <summary>
		/// Registration is attempted at most once until Reset. A name that is empty or equal to
		/// context.Visuelembase.Constants2.NullObject leaves the element unbound, and that is not retried.
		/// </summary>
		public virtual void EnsureRegistered(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			if (!isRegistered)
			{
				isBound = variableName != context.Visuelembase.Constants2.NullObject && !variableName.Equals("");
				if (isBound)
				{
					// The element field is handed to the manager with the name, so it must be
					// assigned before the first registration.
					onlineVariable = context.Visuelembase.EventHub.OnlineManager.RegisterVariable(element, variableName, GlobalContext);
					onlineVariable.Resume(GlobalContext);
				}
				isRegistered = true;
			}
		}

		public override void WriteValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			EnsureRegistered(GlobalContext);
			if (isBound && onlineVariable.IsGood(GlobalContext))
			{
				// The long is widened to double for the write, and the write is skipped when the
				// variable is unbound or not good.
				onlineVariable.WriteValueAsDouble(value, GlobalContext);
			}
		}

		public override void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public override bool IsReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool IsReady = false;
			EnsureRegistered(GlobalContext);
			// Only reports whether a usable name was registered, not whether the variable
			// currently reads as good.
			IsReady = isBound;
			return IsReady;
		}
	}
}
