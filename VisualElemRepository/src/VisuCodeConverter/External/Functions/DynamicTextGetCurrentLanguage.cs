using System;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.IECCodeConverter;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External.Functions
{
    /// <summary>
    /// Weiterleitungsklasse für die Funktion DynamicTextGetCurrentLanguage
    /// </summary>
    [TypeGuid("{584558EE-2D20-4991-A2FC-D1EECF72C838}")]
    internal sealed class DynamicTextGetCurrentLanguage : RedirectingExternalImplementation
    {
        #region IRedirectingExternalImplementation Member

        /// <summary>
        /// Name der Funktion im Visualisierungssystem
        /// </summary>
        public override string FunctionName
        {
            get
            {
                return "DynamicTextGetCurrentLanguage";
            }
        }

        /// <summary>
        /// Ermittelt den Resultatdatentyp der Funktion
        /// </summary>
        /// <param name="converterContext">Kontext der Codekonvertierung</param>
        /// <returns>Resultatdatentypname</returns>
        public override string GetResultDataTypeCast(IConverterContext converterContext)
        {
            IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

            // The doubled braces come out of String.Format as a literal {0}. The result is a
            // second format string that wraps the call result in a constructor of the pointer data
            // type the generator returns.
            return String.Format("new {0}({{0}})", identifierGenerator.GetDataType(TypeClass.Pointer));
        }

        /// <summary>
        /// Ermittelt den Parameter für den Aufruf der Visualisierungsobjektsystem-Funktion
        /// </summary>
        /// <param name="converterContext">Codekonvertierungskontext</param>
        /// <returns>Zu benutzender Parameter</returns>
        public override string[] GetParameters(IConverterContext converterContext)
        {
            // The runtime call takes no arguments, so an empty array is returned rather than null.
            return new string[0];
        }
        #endregion

    }
}
