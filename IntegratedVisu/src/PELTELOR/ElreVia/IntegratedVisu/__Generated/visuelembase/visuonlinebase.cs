/*
 * Supplies the default behaviour for online variable bindings. It holds a ClientData reference and
 * defines the six Poll edge methods, the six Clear methods, ReadBoolState and Release as virtual
 * members that do nothing and return false. Subclasses such as VisuBoolOnlineBinding override the
 * ones they support. Callers can treat every binding through this type and get false wherever a
 * binding lacks that variable.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class VisuOnlineBase
{
	/// <summary>
	/// Stored by SetClientData and copied by reference in __MOVE, including the __MOVE of
	/// VisuBoolOnlineBinding.
	/// </summary>
	public ClientData2 ClientData;
	public VisuOnlineBase(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		Arm(false, false, GlobalContext);
	}
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		this.ClientData = null;
	}
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		VisuOnlineBase __deepcopy = new VisuOnlineBase(GlobalContext);
		__deepcopy.__MOVE(this, GlobalContext);
		return __deepcopy;
	}
	public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		VisuOnlineBase __src = (VisuOnlineBase)obj;
		this.ClientData = __src.ClientData;
	}
	public virtual bool Arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
	/// <summary>
	/// Default for a binding without this variable: no edge is ever reported.
	/// </summary>
	public virtual bool PollThirdEdge(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual bool ClearThird(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual bool PollSecondEdge(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual bool ClearFourth(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual bool PollFifthEdge(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual bool ClearSecond(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual bool PollFirstEdge(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual bool ClearFirst(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual bool PollSixthEdge(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	/// <summary>
	/// Replaces the stored reference, and the return value stays false.
	/// </summary>
	public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext)
	{
		bool result = false;
		ClientData = clientData;
		return result;
	}
	public virtual bool PollFourthEdge(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual void Release(IGlobalContext GlobalContext)
	{
	}
	public virtual bool ClearSixth(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	/// <summary>
	/// Leaves the wrapper untouched and returns false. VisuBoolOnlineBinding does not override this
	/// method.
	/// </summary>
	public virtual bool ReadBoolState(BoolWrapper state, IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
	public virtual bool ClearFifth(IGlobalContext GlobalContext)
	{
		bool result = false;
		return result;
	}
}
}
