using System.Collections.Generic;
using System.Linq;
using System.Text;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.IECCodeConverter;

using System.Reflection;
using System.IO;


namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Externe Implementierung von einer Klasse
    /// </summary>
    internal abstract class ExternalImplementedClass : IExternalImplementation
    {
        #region IExternalImplementation Member

        /// <summary>
        /// Resourcedatei
        /// </summary>
        protected abstract string ResourceFileName {get;}
       	
        /// <summary>
        /// Externe Implementierung erzeugen
        /// </summary>
        /// <param name="converterContext">Kontext der Codekonvertierung</param>
        /// <param name="stFunctionBlockName">Name (normalisiert) des verwendeten Funktionsblocks, null - Falls Funktion extern aufgerufen wird</param>
        /// <param name="stFunctionName">Name (normalisiert) der anzuwendenden Funktion/Methode</param>
        /// <returns>Generierter Code für die angegebene externe Implementierung</returns>
        public virtual string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
        {
            StringBuilder sb = new StringBuilder();


            IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

            TargetLanguage targetLanguage = converterContext.ConversionConfiguration.Target;

            // The resource name is the namespace prefix, then ResourceFileName, then an extension,
            // and every target other than Java gets ".cs". E.g. "Trace.AxisVector" for Java
            // becomes "...External.Resources.Trace.AxisVector.java".
            sb.Append("PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External.Resources.");
            sb.Append(ResourceFileName);
            if (targetLanguage == TargetLanguage.Java)
            {
                sb.Append(".java");
            }
            else
            {
                sb.Append(".cs");
            }

            // The assembly of the concrete subclass is searched, so the resources must be embedded
            // in the assembly that defines it.
            Assembly assembly = Assembly.GetAssembly(this.GetType());
	        Stream stream = assembly.GetManifestResourceStream(sb.ToString());
	        StreamReader reader = new StreamReader(stream);
            // The resource text is returned verbatim, whatever function block or function name is
            // requested.
            return reader.ReadToEnd();
        }


        /// <summary>
        /// Liefert die deklarierten Bezeichner (für die angegebene Zielsprache) mit ihrem Typ
        /// </summary>
        /// <returns>Namen der externen Implementierung mit dem zugeordneten Bezeichnertyp bzw. null</returns>
        public virtual Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
            // Null means no declared identifiers. Subclasses override this to list the names their
            // resource declares.
            return null;
        }
        #endregion

    }
    
}
