using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.IECCodeConverter;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External.Functions
{
    /// <summary>
    /// Weiterleitungsklasse für die Funktion SysTimeRtcConvertHighResToDate
    /// </summary>
    [TypeGuid("{AF8B3BA4-AA7F-4237-BB4B-043B9DBF8852}")]
    internal sealed class SysTimeRtcConvertHighResToDate : RedirectingExternalImplementation
    {
        #region IRedirectingExternalImplementation Member

        /// <summary>
        /// Name der Funktion im Visualisierungssystem
        /// </summary>
        public override string FunctionName
        {
            get
            {
                // This exact name is normalized and then compared with the called name, ignoring
                // case.
                return "SysTimeRtcConvertHighResToDate";
            }
        }

        /// <summary>
        /// Ermittelt den Parameter für den Aufruf der Visualisierungsobjektsystem-Funktion
        /// </summary>
        /// <param name="converterContext">Codekonvertierungskontext</param>
        /// <returns>Zu benutzender Parameter</returns>
        public override string[] GetParameters(IConverterContext converterContext)
        {
            IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;

            // Both names are normalized as parameters, so they match the spelling the generator
            // uses for the arguments of the runtime call.
            string stpTimestamp = identifierGenerator.GetNormalizedIdentifier("pTimestamp", IdentifierType.Parameter);
            string stpDate = identifierGenerator.GetNormalizedIdentifier("pDate", IdentifierType.Parameter);

            // The array order is the argument order of the call: timestamp first, then date.
            return new string[] { stpTimestamp, stpDate };
        }
        #endregion
    }
}
