using System;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.IECCodeConverter;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    /// <summary>
    /// Basisklasse für weitergeleitete, externe Implementierungen
    /// </summary>
    internal abstract class RedirectingExternalImplementation : IRedirectingExternalImplementation
    {
        #region IRedirectingExternalImplementation Member

        /// <summary>
        /// Name der Funktion im Visualisierungssystem
        /// </summary>
        public abstract string FunctionName { get; }

        /// <summary>
        /// Ermittelt den Parameter für den Aufruf der Visualisierungsobjektsystem-Funktion
        /// </summary>
        /// <param name="converterContext">Codekonvertierungskontext</param>
        /// <returns>Zu benutzender Parameter</returns>
        public abstract string[] GetParameters(IConverterContext converterContext);

        /// <summary>
        /// Ermittelt den Resultatdatentyp der Funktion
        /// </summary>
        /// <param name="converterContext">Kontext der Codekonvertierung</param>
        /// <returns>Resultatdatentypname</returns>
        public virtual string GetResultDataTypeCast(IConverterContext converterContext)
        {
            // Keine Standardumwandlung der Rückgabedaten
            return "{0}";
        }

        /// <summary>
        /// Gibt an, ob es sich bei der angegebenen Funktion um diese Funktion handelt
        /// </summary>
        /// <param name="stFunctionName">Name einer Funktion aus dem IEC-Code</param>
        /// <param name="identifierGenerator">Bezeichnergenerator, über welchen das Ergebnis bezogen werden kann</param>
        /// <param name="stNormalizedFunctionName">Normalisierter Funktionsname</param>
        /// <returns>true - Es handelt sich um die Funktion dieser Weiterleitung; false - Andernfalls</returns>
        public virtual bool CheckCalledFunction(string stFunctionName, IIdentifierGenerator identifierGenerator, out string stNormalizedFunctionName)
        {
            // The configured name is normalized as a method identifier first, so it is compared in
            // the same form the identifier generator gives the called name. The normalized name is
            // handed back through the out parameter even when there is no match.
            stNormalizedFunctionName = identifierGenerator.GetNormalizedIdentifier(this.FunctionName, IdentifierType.Method);

            // Case is ignored, so a call spelled in different case in the IEC code still matches
            // this redirection.
            return stFunctionName.Equals(stNormalizedFunctionName, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
