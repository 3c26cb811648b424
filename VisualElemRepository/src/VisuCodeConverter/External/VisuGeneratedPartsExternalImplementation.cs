/*
 * Produces helper source classes for generated visualization code from text embedded as resources
 * in this assembly. The base class builds a resource name from a fixed prefix, the subclass's
 * ResourceFileName, an optional "Extension" suffix and a ".java" or ".cs" extension. It reads that
 * text, applies ReplacePlaceholders, and then passes the result to the context utilities together
 * with the subclass's PredefinedIdentifiers. Subclasses choose the resource, the class name and
 * the namespace, and may substitute extra placeholders. The assembly-access variant is consumed as
 * an extension to the generated assembly-access code, and it throws when ClassName or Namespace is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.IECCodeConverter;

using System.IO;
using System.Reflection;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    #region Generated code

    abstract class GeneratedClassFromResourcesBase : IAdditionalClass
    {
        protected abstract string ResourceFileName { get; }
        public abstract string ClassName { get; }
        public abstract string Namespace { get; }

        public string GetCode(IConverterContext converterContext)
        {
            StringBuilder sbResourceFile = new StringBuilder();
            // Example: ResourceFileName "GeneratedPaintResult" in extension mode for Java gives
            // the prefix followed by "GeneratedPaintResultExtension.java"; the whole name must
            // match a manifest resource name exactly, case included.
            sbResourceFile.Append("PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External.Resources.")
                .Append(ResourceFileName);
            // The suffix applies only when the context also implements IConverterContext2 and its
            // GenerateExtension is true; a plain IConverterContext always loads the base resource.
            if ((converterContext as IConverterContext2)  != null
                && ((IConverterContext2)converterContext).GenerateExtension)
            {
                sbResourceFile.Append("Extension");
            }

            // Any target other than JAVA loads the .cs resource.
            if (converterContext.ConversionConfiguration.Target == TargetLanguage.JAVA)
            {
                sbResourceFile.Append(".java");
            }
            else 
            {
                sbResourceFile.Append(".cs");
            }

            // Looks in the assembly that defines the runtime type of this instance.
            Assembly executingAssembly = Assembly.GetAssembly(GetType());
            // GetManifestResourceStream returns null for an unknown name, and the StreamReader
            // constructor then throws ArgumentNullException.
            Stream streamCode = executingAssembly.GetManifestResourceStream(sbResourceFile.ToString());
            StreamReader reader = new StreamReader(streamCode);
            string stLoadedCode = reader.ReadToEnd();

            string stIecCompliantCode = ReplacePlaceholders(converterContext, stLoadedCode);
            // Placeholders are replaced before this call, so the utilities receive the substituted
            // text; PredefinedIdentifiers is null unless a subclass overrides it.
            stIecCompliantCode = converterContext.Utilities.ObfuscateExternalImplementation(converterContext, stIecCompliantCode, PredefinedIdentifiers);

            return stIecCompliantCode;
        }

        /// <summary>
        /// Replaces every occurrence of $$GENERATEDNAMESPACE$$ with the normalized configured
        /// namespace; overrides call this first and add their own substitutions.
        /// </summary>
        protected virtual string ReplacePlaceholders(IConverterContext converterContext, string stLoadedCode)
        {
            return stLoadedCode.Replace("$$GENERATEDNAMESPACE$$", converterContext.IdentifierGenerator.GetNormalizedNamespace(converterContext.ConversionConfiguration.Namespace));
        }

        /// <summary>
        /// Names handed to the utilities call in GetCode; subclasses build a new dictionary on each
        /// read, with null values.
        /// </summary>
        protected virtual Dictionary<string, object> PredefinedIdentifiers
        {
            get { return null; }
        }
    }

    /// <summary>
    /// Provides the AssemblyAccess resource as extra code for the generated assembly-access class,
    /// declaring the additional interface IVisuGeneratedAssemblyAccess.
    /// </summary>
    class AssemblyAccessExtension : GeneratedClassFromResourcesBase, IAssemblyAccessExtension
    {
        #region IAssemblyAccessExtension Members

        public string AdditionalInterfaces
        {
            get { return "IVisuGeneratedAssemblyAccess"; }
        }

        public string GetAdditionalImplementation(IConverterContext converterContext)
        {
            return GetCode(converterContext);
        }

        /// <summary>
        /// Returns Java import lines or C# using lines, split on the same JAVA check as GetCode.
        /// </summary>
        public string GetAdditionalUsing(IConverterContext converterContext)
        {
            StringBuilder stUsings = new StringBuilder();
            if (converterContext.ConversionConfiguration.Target == TargetLanguage.JAVA)
            {
                stUsings.AppendLine("import java.util.HashMap;");
                stUsings.AppendLine("import PELTELOR.ElreVia.VisuGenerated.*;");
            }
            else
            {
                stUsings.AppendLine("using System.Collections.Generic;");
                stUsings.AppendLine("using PELTELOR.ElreVia.VisuGenerated;");
            }
            return stUsings.ToString();
        }

        #endregion

        protected override string ResourceFileName
        {
            get { return "AssemblyAccess"; }
        }

        /// <summary>
        /// Throws on any read, so this class must not be used where ClassName or Namespace is read.
        /// </summary>
        public override string ClassName
        {
            get { throw new Exception("Unexpected access to property ClassName."); }
        }

        public override string Namespace
        {
            get { throw new Exception("Unexpected access to property Namespace."); }
        }

        /// <summary>
        /// Runs the base namespace substitution, then the utilities' namespace-placeholder
        /// resolution, then replaces the two type placeholders with normalized global-scope names.
        /// </summary>
        protected override string ReplacePlaceholders(IConverterContext converterContext, string stLoadedCode)
        {
            string stRet = base.ReplacePlaceholders(converterContext, stLoadedCode);
            stRet = converterContext.Utilities.ResolveNamespacePlaceholder(converterContext.IdentifierGenerator, converterContext.ConversionConfiguration.Target, stRet);

            stRet = stRet.Replace("$$VISUELEMENTFACTORYTYPE$$", converterContext.IdentifierGenerator.GetNormalizedIdentifier("__VisuElementFactory", IdentifierType.GlobalScope));
            // The literal here equals GeneratedVisualizationInstance.CLASS_NAME, so this
            // placeholder normalizes to the same name as that class only while the two strings
            // agree.
            stRet = stRet.Replace("$$VISUALIZATIONINSTANCETYPE$$", converterContext.IdentifierGenerator.GetNormalizedIdentifier("__VisualizationInstanceClass", IdentifierType.GlobalScope));
            return stRet;
        }
    }

    /// <summary>
    /// Emits the paint-result helper class, named "__PaintResultClass" and placed in the context's
    /// public access namespace.
    /// </summary>
    class GeneratedPaintResult : GeneratedClassFromResourcesBase
    {
        /// <summary>
        /// Kept only to answer Namespace; GetCode works from the context passed into it instead.
        /// </summary>
        IConverterContext _converterContext;

        internal GeneratedPaintResult(IConverterContext converterContext)
        {
            _converterContext = converterContext;
        }

        #region IGeneratedClass Members

        public override string ClassName
        {
            get { return "__PaintResultClass"; }
        }

        public override string Namespace
        {
            // Read from the stored context at each access, not fixed at construction.
            get { return _converterContext.PublicAccessNamespace; }
        }

        #endregion

        protected override string ResourceFileName
        {
            get { return "GeneratedPaintResult"; }
        }

        /// <summary>
        /// Five member names, rebuilt on every read.
        /// </summary>
        protected override Dictionary<string, object> PredefinedIdentifiers
        {
            get
            {
                return new Dictionary<string, object>()
                {
                    { "IsPaintInformationValid", null },
                    { "ReleasePaintInformation", null },
                    { "PaintInformation", null },
                    { "AvailableCommandCount", null },
                    { "IsIntelByteOrder", null }
                };
            }
        }
    }

    /// <summary>
    /// Handles a visualization instance.
    /// </summary>
    class GeneratedVisualizationInstance : GeneratedClassFromResourcesBase
    {
        #region Constants

        /// <summary>
        /// Used as ClassName.
        /// </summary>
        internal const string CLASS_NAME = "__VisualizationInstanceClass";
        
        #endregion Constants

        #region Members

        IConverterContext _converterContext;
        
        #endregion Members

        #region Construction
        
        internal GeneratedVisualizationInstance(IConverterContext converterContext)
        {
            _converterContext = converterContext;
        }
        
        #endregion Construction

        #region IAdditionalClass members

        protected override string ResourceFileName
        {
            get { return "GeneratedVisualizationInstance"; }
        }
        
        public override string ClassName
        {
            get { return CLASS_NAME; }
        }

        public override string Namespace
        {
            get { return _converterContext.PublicAccessNamespace; }
        }

        #endregion

        /// <summary>
        /// Twelve names, rebuilt on every read, for the visualization-instance code; values are
        /// null.
        /// </summary>
        protected override Dictionary<string, object> PredefinedIdentifiers
        {
            get
            {
                return new Dictionary<string, object>()
                {
                    { "IEventQueue", null },
                    { "EventQueue", null },
                    { "IGlobalContext", null },
                    { "GlobalContext", null },
                    { "IVisuManagerBase", null },
                    { "VisuManager", null },
                    { "IGeneratedPaintResult", null },
                    { "PaintResult", null },
                    { "CyclicCall", null },
                    { "LogMessageEventHandler", null },
                    { "LoggedMessage", null },
                    { "CreateOrGetClient", null }
                };
            }
        }
    }
    #endregion
}
