/*
 * Keeps two OnlineVariableValue references, the last element and the last active element. The
 * constructor calls FbInit, which calls __init to set both to null, and __getDeepCopy builds a new
 * instance that way, then fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	#region Imports
	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.Controls;
	using System.Windows.Forms;
	#endregion

	public class TabModuleLastState
	{
		#region Public-Klassenvariablen
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lastElement;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue lastActiveElement;
		#endregion

		public TabModuleLastState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// GlobalContext must be a __GlobalContext or null, or this cast throws
			// InvalidCastException before FbInit runs.
			__GlobalContext f = (__GlobalContext)GlobalContext;
			this.FbInit(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			lastElement = null;
			lastActiveElement = null;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			TabModuleLastState fbInstance = new TabModuleLastState(GlobalContext);
			// The new instance's fields are already null, and __MOVE then gives it both of this
			// instance's values.
			fbInstance.__MOVE(this, GlobalContext);
			return fbInstance;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// If obj is not a TabModuleLastState, the cast throws InvalidCastException. If obj is
			// null, the field reads throw NullReferenceException.
			TabModuleLastState o = (TabModuleLastState)obj;
			lastElement = o.lastElement;
			lastActiveElement = o.lastActiveElement;
		}

		/// <summary>
		/// Always returns false after __init has cleared both fields.
		/// </summary>
		public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool functionReturnValue = false;
			return functionReturnValue;
		}		
	}
}
