/*
 * Watches up to six online variables, named by the name fields, for rising edges, and can write
 * zero back to each of them. Every Poll and Clear method first calls RegisterVariables. On its
 * first call, it decides which names are set, registers those variables through the context's
 * EventHub.OnlineManager against VisualElement, and resumes them; the Initialized flag makes later
 * calls skip this. The Poll methods read a variable as text, upper-case it, and report true only
 * when it reads "TRUE" after a reading that was not, keeping the last result in the matching
 * Previous field. Variables whose name is unset, or whose IsGood check fails, are skipped.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class VisuBoolOnlineBinding : VisuOnlineBase
{
	/// <summary>
	/// Registered handles, filled by RegisterVariables only for names that are set and null
	/// otherwise. Every use is guarded by the matching Has flag.
	/// </summary>
	public IVisuOnlineVariable FirstVariable;
	public IVisuOnlineVariable SecondVariable;
	public IVisuOnlineVariable ThirdVariable;
	public IVisuOnlineVariable FourthVariable;
	public IVisuOnlineVariable FifthVariable;
	public IVisuOnlineVariable SixthVariable;
	/// <summary>
	/// Passed to RegisterVariable for each name. It must be assigned before the first Poll or Clear
	/// call, since registration happens only once.
	/// </summary>
	public IVisualElementIEC VisualElement;
	/// <summary>
	/// Set by RegisterVariables from the name fields, and checked before every access to the
	/// matching variable.
	/// </summary>
	public bool HasFirstName;
	public bool HasSecondName;
	public bool HasThirdName;
	public bool HasFourthName;
	public bool HasFifthName;
	public bool HasSixthName;
	/// <summary>
	/// Last TRUE or not-TRUE reading for each variable, which lets the Poll methods detect a change
	/// from false to true.
	/// </summary>
	public bool FirstPrevious;
	public bool SecondPrevious;
	public bool ThirdPrevious;
	public bool FourthPrevious;
	public bool FifthPrevious;
	public bool SixthPrevious;
	/// <summary>
	/// Turns true after the first RegisterVariables call even when no names are set, so names
	/// assigned afterwards are never registered.
	/// </summary>
	public bool Initialized;
	/// <summary>
	/// Names to register. A name equal to NullObject or empty marks the slot as unused, and the
	/// names are read only by the first RegisterVariables call.
	/// </summary>
	public string FirstVariableName;
	public string SecondVariableName;
	public string ThirdVariableName;
	public string FourthVariableName;
	public string FifthVariableName;
	public string SixthVariableName;
	public VisuBoolOnlineBinding(IGlobalContext GlobalContext) : base(GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		Arm(false, false, GlobalContext);
	}
	public override void __init(IGlobalContext GlobalContext)
	{
		base.__init(GlobalContext);
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		this.FirstVariable = null;
		this.SecondVariable = null;
		this.ThirdVariable = null;
		this.FourthVariable = null;
		this.FifthVariable = null;
		this.SixthVariable = null;
		this.VisualElement = null;
		this.HasFirstName = false;
		this.HasSecondName = false;
		this.HasThirdName = false;
		this.HasFourthName = false;
		this.HasFifthName = false;
		this.HasSixthName = false;
		this.FirstPrevious = false;
		this.SecondPrevious = false;
		this.ThirdPrevious = false;
		this.FourthPrevious = false;
		this.FifthPrevious = false;
		this.SixthPrevious = false;
		this.Initialized = false;
		this.FirstVariableName = "";
		this.SecondVariableName = "";
		this.ThirdVariableName = "";
		this.FourthVariableName = "";
		this.FifthVariableName = "";
		this.SixthVariableName = "";
	}
	public override object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		VisuBoolOnlineBinding __deepcopy = new VisuBoolOnlineBinding(GlobalContext);
		__deepcopy.__MOVE(this, GlobalContext);
		return __deepcopy;
	}
	/// <summary>
	/// Copies the variable handles, VisualElement and ClientData by reference along with the flags.
	/// The copy therefore shares the registered variables and, since Initialized is copied too,
	/// does not register them again.
	/// </summary>
	public override void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		VisuBoolOnlineBinding __src = (VisuBoolOnlineBinding)obj;
		this.ClientData = __src.ClientData;
		this.FirstVariable = __src.FirstVariable;
		this.SecondVariable = __src.SecondVariable;
		this.ThirdVariable = __src.ThirdVariable;
		this.FourthVariable = __src.FourthVariable;
		this.FifthVariable = __src.FifthVariable;
		this.SixthVariable = __src.SixthVariable;
		this.VisualElement = __src.VisualElement;
		this.HasFirstName = __src.HasFirstName;
		this.HasSecondName = __src.HasSecondName;
		this.HasThirdName = __src.HasThirdName;
		this.HasFourthName = __src.HasFourthName;
		this.HasFifthName = __src.HasFifthName;
		this.HasSixthName = __src.HasSixthName;
		this.FirstPrevious = __src.FirstPrevious;
		this.SecondPrevious = __src.SecondPrevious;
		this.ThirdPrevious = __src.ThirdPrevious;
		this.FourthPrevious = __src.FourthPrevious;
		this.FifthPrevious = __src.FifthPrevious;
		this.SixthPrevious = __src.SixthPrevious;
		this.Initialized = __src.Initialized;
		this.FirstVariableName = __src.FirstVariableName;
		this.SecondVariableName = __src.SecondVariableName;
		this.ThirdVariableName = __src.ThirdVariableName;
		this.FourthVariableName = __src.FourthVariableName;
		this.FifthVariableName = __src.FifthVariableName;
		this.SixthVariableName = __src.SixthVariableName;
	}
	public override bool Arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
	/// <summary>
	/// Reports a rising edge of the third variable: true only on a good reading of TRUE that
	/// follows a reading that was not TRUE.
	/// </summary>
	public override bool PollThirdEdge(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		__IecString text = new __IecString();
		bool isTrue = false;
		RegisterVariables(GlobalContext);
		// && short-circuits, so ThirdVariable is touched only after its name was found set and
		// registered.
		if ((HasThirdName && ThirdVariable.IsGood(GlobalContext)))
		{
			text.__MOVE(ThirdVariable.GetValueAsString(GlobalContext));
			// The value text is passed through ToUpperCase before the comparison. Only the exact text
			// "TRUE" counts as true; anything else counts as false and re-arms the edge.
			text.__MOVE(__ctx.Visuelembase.ToUpperCase(text, GlobalContext));
			isTrue = text.Equals((object)"TRUE");
			// Example: good readings TRUE, TRUE, FALSE, TRUE return true, false, false, true.
			if ((isTrue && !(ThirdPrevious)))
			{
				result = true;
			}
			// Updated only when the variable is good, so a cycle with a bad variable neither fires
			// nor resets the edge.
			ThirdPrevious = isTrue;
		}
		return result;
	}
	/// <summary>
	/// Writes 0 as a double to the third variable when it is registered and good, and otherwise
	/// does nothing. ThirdPrevious is not changed, and the return value stays false.
	/// </summary>
	public override bool ClearThird(IGlobalContext GlobalContext)
	{
		bool result = false;
		RegisterVariables(GlobalContext);
		if ((HasThirdName && ThirdVariable.IsGood(GlobalContext)))
		{
			ThirdVariable.WriteValueAsDouble(0, GlobalContext);
		}
		return result;
	}
	/// <summary>
	/// Same rising-edge test as PollThirdEdge, applied to the second variable and SecondPrevious.
	/// </summary>
	public override bool PollSecondEdge(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		__IecString text = new __IecString();
		bool isTrue = false;
		RegisterVariables(GlobalContext);
		if ((HasSecondName && SecondVariable.IsGood(GlobalContext)))
		{
			text.__MOVE(SecondVariable.GetValueAsString(GlobalContext));
			text.__MOVE(__ctx.Visuelembase.ToUpperCase(text, GlobalContext));
			isTrue = text.Equals((object)"TRUE");
			if ((isTrue && !(SecondPrevious)))
			{
				result = true;
			}
			SecondPrevious = isTrue;
		}
		return result;
	}
	/// <summary>
	/// Same as ClearThird, applied to the fourth variable.
	/// </summary>
	public override bool ClearFourth(IGlobalContext GlobalContext)
	{
		bool result = false;
		RegisterVariables(GlobalContext);
		if ((HasFourthName && FourthVariable.IsGood(GlobalContext)))
		{
			FourthVariable.WriteValueAsDouble(0, GlobalContext);
		}
		return result;
	}
	/// <summary>
	/// Same rising-edge test as PollThirdEdge, applied to the fifth variable and FifthPrevious.
	/// </summary>
	public override bool PollFifthEdge(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		__IecString text = new __IecString();
		bool isTrue = false;
		RegisterVariables(GlobalContext);
		if ((HasFifthName && FifthVariable.IsGood(GlobalContext)))
		{
			text.__MOVE(FifthVariable.GetValueAsString(GlobalContext));
			text.__MOVE(__ctx.Visuelembase.ToUpperCase(text, GlobalContext));
			isTrue = text.Equals((object)"TRUE");
			if ((isTrue && !(FifthPrevious)))
			{
				result = true;
			}
			FifthPrevious = isTrue;
		}
		return result;
	}
	/// <summary>
	/// Same as ClearThird, applied to the second variable.
	/// </summary>
	public override bool ClearSecond(IGlobalContext GlobalContext)
	{
		bool result = false;
		RegisterVariables(GlobalContext);
		if ((HasSecondName && SecondVariable.IsGood(GlobalContext)))
		{
			SecondVariable.WriteValueAsDouble(0, GlobalContext);
		}
		return result;
	}
	/// <summary>
	/// Same rising-edge test as PollThirdEdge, applied to the first variable and FirstPrevious.
	/// </summary>
	public override bool PollFirstEdge(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		__IecString text = new __IecString();
		bool isTrue = false;
		RegisterVariables(GlobalContext);
		if ((HasFirstName && FirstVariable.IsGood(GlobalContext)))
		{
			text.__MOVE(FirstVariable.GetValueAsString(GlobalContext));
			text.__MOVE(__ctx.Visuelembase.ToUpperCase(text, GlobalContext));
			isTrue = text.Equals((object)"TRUE");
			if ((isTrue && !(FirstPrevious)))
			{
				result = true;
			}
			FirstPrevious = isTrue;
		}
		return result;
	}
	/// <summary>
	/// Runs its body only once per object. A name counts when it is not NullObject and not empty,
	/// and each counted name is registered and then resumed.
	/// </summary>
	public virtual void RegisterVariables(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		if (!(Initialized))
		{
			HasFirstName = ((FirstVariableName != __ctx.Visuelembase.Constants2.NullObject) && !(FirstVariableName.Equals("")));
			HasSecondName = ((SecondVariableName != __ctx.Visuelembase.Constants2.NullObject) && !(SecondVariableName.Equals("")));
			HasThirdName = ((ThirdVariableName != __ctx.Visuelembase.Constants2.NullObject) && !(ThirdVariableName.Equals("")));
			HasFourthName = ((FourthVariableName != __ctx.Visuelembase.Constants2.NullObject) && !(FourthVariableName.Equals("")));
			HasFifthName = ((FifthVariableName != __ctx.Visuelembase.Constants2.NullObject) && !(FifthVariableName.Equals("")));
			HasSixthName = ((SixthVariableName != __ctx.Visuelembase.Constants2.NullObject) && !(SixthVariableName.Equals("")));
			if ((HasFirstName))
			{
				FirstVariable = __ctx.Visuelembase.EventHub.OnlineManager.RegisterVariable(VisualElement, FirstVariableName, GlobalContext);
				// Resume follows registration directly, so the variable is resumed before any Poll
				// or Clear reads it.
				FirstVariable.Resume(GlobalContext);
			}
			if ((HasSecondName))
			{
				SecondVariable = __ctx.Visuelembase.EventHub.OnlineManager.RegisterVariable(VisualElement, SecondVariableName, GlobalContext);
				SecondVariable.Resume(GlobalContext);
			}
			if ((HasThirdName))
			{
				ThirdVariable = __ctx.Visuelembase.EventHub.OnlineManager.RegisterVariable(VisualElement, ThirdVariableName, GlobalContext);
				ThirdVariable.Resume(GlobalContext);
			}
			if ((HasFourthName))
			{
				FourthVariable = __ctx.Visuelembase.EventHub.OnlineManager.RegisterVariable(VisualElement, FourthVariableName, GlobalContext);
				FourthVariable.Resume(GlobalContext);
			}
			if ((HasFifthName))
			{
				FifthVariable = __ctx.Visuelembase.EventHub.OnlineManager.RegisterVariable(VisualElement, FifthVariableName, GlobalContext);
				FifthVariable.Resume(GlobalContext);
			}
			if ((HasSixthName))
			{
				SixthVariable = __ctx.Visuelembase.EventHub.OnlineManager.RegisterVariable(VisualElement, SixthVariableName, GlobalContext);
				SixthVariable.Resume(GlobalContext);
			}
			Initialized = true;
		}
	}
	/// <summary>
	/// Same as ClearThird, applied to the first variable.
	/// </summary>
	public override bool ClearFirst(IGlobalContext GlobalContext)
	{
		bool result = false;
		RegisterVariables(GlobalContext);
		if ((HasFirstName && FirstVariable.IsGood(GlobalContext)))
		{
			FirstVariable.WriteValueAsDouble(0, GlobalContext);
		}
		return result;
	}
	/// <summary>
	/// Same rising-edge test as PollThirdEdge, applied to the sixth variable and SixthPrevious.
	/// </summary>
	public override bool PollSixthEdge(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		__IecString text = new __IecString();
		bool isTrue = false;
		RegisterVariables(GlobalContext);
		if ((HasSixthName && SixthVariable.IsGood(GlobalContext)))
		{
			text.__MOVE(SixthVariable.GetValueAsString(GlobalContext));
			text.__MOVE(__ctx.Visuelembase.ToUpperCase(text, GlobalContext));
			isTrue = text.Equals((object)"TRUE");
			if ((isTrue && !(SixthPrevious)))
			{
				result = true;
			}
			SixthPrevious = isTrue;
		}
		return result;
	}
	/// <summary>
	/// Same rising-edge test as PollThirdEdge, applied to the fourth variable and FourthPrevious.
	/// </summary>
	public override bool PollFourthEdge(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		bool result = false;
		__IecString text = new __IecString();
		bool isTrue = false;
		RegisterVariables(GlobalContext);
		if ((HasFourthName && FourthVariable.IsGood(GlobalContext)))
		{
			text.__MOVE(FourthVariable.GetValueAsString(GlobalContext));
			text.__MOVE(__ctx.Visuelembase.ToUpperCase(text, GlobalContext));
			isTrue = text.Equals((object)"TRUE");
			if ((isTrue && !(FourthPrevious)))
			{
				result = true;
			}
			FourthPrevious = isTrue;
		}
		return result;
	}
	public override void Release(IGlobalContext GlobalContext)
	{
	}
	/// <summary>
	/// Same as ClearThird, applied to the sixth variable.
	/// </summary>
	public override bool ClearSixth(IGlobalContext GlobalContext)
	{
		bool result = false;
		RegisterVariables(GlobalContext);
		if ((HasSixthName && SixthVariable.IsGood(GlobalContext)))
		{
			SixthVariable.WriteValueAsDouble(0, GlobalContext);
		}
		return result;
	}
	/// <summary>
	/// Same as ClearThird, applied to the fifth variable.
	/// </summary>
	public override bool ClearFifth(IGlobalContext GlobalContext)
	{
		bool result = false;
		RegisterVariables(GlobalContext);
		if ((HasFifthName && FifthVariable.IsGood(GlobalContext)))
		{
			FifthVariable.WriteValueAsDouble(0, GlobalContext);
		}
		return result;
	}
}
}
