/*
 * Forwards _Printf calls in the IEC code to the visualisation system's function of that name and
 * supplies the argument names for the call. The inherited CheckCalledFunction does the matching:
 * it normalises FunctionName as a Method and compares it with the called name, ignoring case. The
 * inherited GetResultDataTypeCast returns "{0}", which leaves the result uncast.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.IECCodeConverter;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External.Functions
{
    /// <summary>
    /// Weiterleitungsklasse für die Funktion _Printf
    /// </summary>
    [TypeGuid("{0A97A123-19F5-4306-AF56-A890FB9593FD}")]
    internal sealed class _Printf : RedirectingExternalImplementation
    {

        #region IRedirectingExternalImplementation Member

        /// <summary>
        /// Name der Funktion im Visualisierungssystem
        /// </summary>
        public override string FunctionName
        {
            get
            {
                // Changing this text changes which IEC calls are matched.
                return "_Printf";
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

            // Each name goes through the generator's Parameter normalisation rather than being
            // used verbatim.
            string stcbpResult = identifierGenerator.GetNormalizedIdentifier("cbpResult", IdentifierType.Parameter);
            string stuiResultCapacity = identifierGenerator.GetNormalizedIdentifier("uiResultCapacity", IdentifierType.Parameter);
            string ststringtype = identifierGenerator.GetNormalizedIdentifier("stringtype", IdentifierType.Parameter);
            string stcbpFormat = identifierGenerator.GetNormalizedIdentifier("cbpFormat", IdentifierType.Parameter);
            string stpValue = identifierGenerator.GetNormalizedIdentifier("pValue", IdentifierType.Parameter);
            string stTypeclass = identifierGenerator.GetNormalizedIdentifier("Typeclass", IdentifierType.Parameter);

            // The array order is the argument order, so reordering it shifts every argument of the
            // forwarded call.
            return new string[] { stcbpResult, stuiResultCapacity, ststringtype, stcbpFormat, stpValue, stTypeclass };
        }
        #endregion
    }
}
