using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>
    /// An extension of the composer ([TypeGuid] class of a plug-in): the sections it adds to module declarations
    /// (under its prefix), its generators and the function block it adds to each application's environment.
    /// </summary>
    public interface IComposerExtension4
    {
        IEnumerable<object> GetScriptObjectExtender(IModuleInstanceObject mio);

        IEnumerable<object> GetScriptModuleExtender(IModule md);

        void SetComposerHelperClass(IComposerHelper helperClass);

        IEnumerable<IInsertDeclSpec> InsertDeclSpecs { get; }

        void SetDefaultModuleInstanceData(ISec defSec, IModuleInstanceObject mio);

        string ExtensionPrefix { get; }

        IModuleInstanceSubeditorFactory[] SubeditorFactories { get; }

        IModuleInstanceDataFactory[] InstanceDataFactories { get; }

        IGeneratorFactory[] GeneratorFactories { get; }

        IDeclSpec DeclSpec { get; }

        /// <summary>The function block declared in each application's environment (AC_Environment.exts), or null.</summary>
        string GetEnvironmentExtenderFB();

        /// <summary>Where in AC_Environment.exts the application's extender stands.</summary>
        void OnEvironmentExtenderFBDeclared(Guid gdApp, int index);
    }
}
