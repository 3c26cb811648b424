/*
 * Keeps a registry of extension global contexts keyed by namespace string, alongside the global
 * visualization instance and main program. AddExtensionInstance stores a context under its
 * namespace, creating the Hashtable on first use. GetGlobalInstances reads it back, giving null
 * when nothing was ever registered or the namespace is unknown, so a namespace must be added
 * before it can be looked up.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using System.Collections;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu;
    
    
    /// <summary>The global context</summary>
    public partial class __GlobalContext : PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext3, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy8, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy7, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy6, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy5, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy4, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy3, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess7, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess6, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess5, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess4, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess3, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess.__VisualizationInstanceClass __theglobalvisualizationinstance__;
        
        public PlcProgram MainProgram;
        
        private long __dwFlags;
        
        /// <summary>Add an extension global context to the context</summary>
        /// <param name="stExtension">Namespace</param>
        /// <param name="globalContext">Global context</param>
        public void AddExtensionInstance(string stExtension, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
        {
            // The table is created lazily, so a context that never receives an extension carries
            // no Hashtable.
            if ((this._extensionInstances == null))
            {
                this._extensionInstances = new System.Collections.Hashtable();
            }
            // The first context registered for a namespace wins: adding "A" twice keeps the first
            // context, and the second call is dropped instead of letting Hashtable.Add throw on
            // the duplicate key.
            if ((this._extensionInstances.ContainsKey(stExtension) == false))
            {
                this._extensionInstances.Add(stExtension, globalContext);
            }
        }
        
        /// <summary>Return an extension global context</summary>
        /// <param name="stExtension">Namespace</param>
        /// <returns>Global Context</returns>
        public PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GetGlobalInstances(string stExtension)
        {
            // Before any registration the table is null, so lookup answers null rather than
            // dereferencing it.
            if ((this._extensionInstances != null))
            {
                // The Hashtable indexer yields null for a missing key, so an unknown namespace
                // also returns null, while a null key throws ArgumentNullException.
                return ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(this._extensionInstances[stExtension]));
            }
            else
            {
                return null;
            }
        }
    }
}
