using PELTELOR.ElreVia.Core.Components;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for IModule
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModule : IBaseObject<IScriptModule>
    {
         /// <summary>
         /// The short module name without its name space. See qualified_name.
         /// </summary>
         string name { get; }

        /// <summary>
        /// Gets the fully qualified name of the module.
        /// The qualified name consists of name space (namespace is a keyword in C# hence used name space) and the module name, separated
        /// by a period &quot;.&quot;.
        /// </summary>
        string qualified_name { get; }
         /// <summary>
         /// Parameters, IOs, slots, instance references and variable arrays as declared by the
         /// module definition. The module instances expose the instance-specific counterparts.
         /// </summary>
         IList<IScriptModuleParameter> parameters { get; }
         IList<IScriptModuleIo> ios { get; }
         IList<IScriptModuleSlot> slots { get; }
         IList<IScriptModuleInstRef> inst_refs { get; }
         IList<IScriptModuleVarArray> var_arrays { get; }
         IScriptModuleToplevelInfo toplevel_info { get; }
         IScriptModuleMetaData meta_data { get; }
         IList<IScriptModuleProxy> proxies { get; }
         /// <summary>
         /// The IEC declaration that this module maps to.
         /// </summary>
         IScriptModuleIECDecl iec_declaration { get; }

        /// <summary>
        /// Gets the value indicating whether the module parameter page (if the module has one) is disabled.
        /// This is the case if the <![CDATA[<ModuleParameterPage>]]> XML element (part of the <![CDATA[<Module>]]> element in the <![CDATA[<ApplicationComposer>]]> element) exists
        /// and its &quot;disabled&quot; attribute is true.
        /// </summary>
        bool is_param_page_disabled { get; }

        /// <summary>
        /// Gets the value indicating whether the module toplevel page (if the module has one) is disabled.
        /// This is the case if the <![CDATA[<ModuleToplevelPage>]]> XML element (part of the <![CDATA[<Module>]]> element in the <![CDATA[<ApplicationComposer>]]> element) exists
        /// and its &quot;disabled&quot; attribute is true.
        /// </summary>
        bool is_toplevel_page_disabled { get;}
    }
}
