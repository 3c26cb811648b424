/*
 * Keeps two linked online variable values, firstElement and secondElement, and resets or copies
 * them. The constructor calls ApplyActions, which runs __init to set both fields to null.
 * __getDeepCopy builds a new element that starts cleared, then __MOVE takes both field values from
 * the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{ 
	partial class VisuElement
	{
		#region implicit methods: 
        /// <summary>
        /// Only resets the linked values through __init and always returns false, whatever flags
        /// are passed.
        /// </summary>
        public virtual bool ApplyActions(bool/*Actions.SetVisible*/ setVisible,
                                    bool/*Actions.Blocked*/ blocked, 
		  global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
 		#endregion
		public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			firstElement = null;
			secondElement = null;
		}
		public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The new element's constructor has already cleared both fields, so __MOVE only has to
			// overwrite them with the source's values.
			var currentFB = new  VisuElement(GlobalContext);
			currentFB.__MOVE(this, GlobalContext);
			return currentFB;
		}
		public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// A non-null obj of another type makes this cast throw InvalidCastException, and a
			// null obj throws NullReferenceException on the next line.
			var currentObject = (VisuElement)obj;
			firstElement = currentObject.firstElement;
			secondElement = currentObject.secondElement;
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    #pragma warning disable 1591 // Disable compiler warning about missing XML comment
    /// <summary>
    /// <para>Generated from VisuElement</para>
    /// </summary>
	public partial class VisuElement
	{
        /// <summary>
        /// <para>Generated from Constructor</para>
        /// </summary>
		public VisuElement(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext @GlobalContext)
		{
            // ApplyActions and __init are virtual, so any override of them runs here, before a
            // derived constructor's body.
            ApplyActions(false,false, @GlobalContext);
		}
		#pragma warning restore 1591 
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces;
	public partial class VisuElement
	{
		#pragma warning disable 1591 // Disable compiler warning about missing XML comment
		public OnlineVariableValue firstElement;
		public OnlineVariableValue secondElement;
		#pragma warning restore 1591
	}
}
