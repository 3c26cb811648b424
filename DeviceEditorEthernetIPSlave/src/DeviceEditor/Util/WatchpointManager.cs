/*
 * Keeps watch subscriptions on parameters that can be watched online. CreateWatchpoint makes a
 * watch, hooks the given handler and records the pair. RemoveWatchpoints unhooks and releases
 * every recorded watch. GetValue reads a watch's value as a requested type.
 */
using System.Collections.Generic;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    internal class WatchpointManager
    {
        /// <summary>
        /// Maps each watch to its handler so that RemoveWatchpoints can unsubscribe the same
        /// delegate.
        /// </summary>
        private Dictionary<IOnlineVarRef, OnlineVarRefEventHandler> onlineRefs = new Dictionary<IOnlineVarRef, OnlineVarRefEventHandler>();

        internal void CreateWatchpoint(IParameter param, OnlineVarRefEventHandler changeHandler)
        {
            IOnlineVarRef onlineRef = CreateOnlineRef(param);
            if (onlineRef != null)
            {
                onlineRef.Changed += changeHandler;
                onlineRefs[onlineRef] = changeHandler;
                if( onlineRef.State == VarRefState.OK )
                {
                    // Calls the handler at once when the value is already valid, so the current
                    // value shows without waiting for a change.
                    changeHandler( onlineRef );
                }
            }
        }

        internal void RemoveWatchpoints()
        {
            foreach (IOnlineVarRef onlineRef in onlineRefs.Keys)
            {
                onlineRef.Changed -= onlineRefs[onlineRef];
                onlineRef.Release();
            }
            onlineRefs.Clear();
        }

        internal T GetValue<T>(IOnlineVarRef varRef)
        {
            if (varRef.State == VarRefState.OK)
            {
                // The runtime type must match T exactly, so a boxed short read as int yields
                // default.
                if ( varRef.Value.GetType() == typeof( T ) )
                	return( (T)(object)varRef.Value );
            }
            return default(T);
        }

        private IOnlineVarRef CreateOnlineRef(IParameter param)
        {
            if (param != null)
            {
                IDataElement2 de = param as IDataElement2;
                if (de != null && de.CanWatch)
                {
                    return de.CreateWatch();
                }
            }
            return null;
        }
    }
}
