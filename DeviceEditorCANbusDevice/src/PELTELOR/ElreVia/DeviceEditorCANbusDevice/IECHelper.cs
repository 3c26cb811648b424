using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// Summary description for IECHelper.
    /// </summary>
    public class IECHelper
    {
        /// <summary>
        /// Checks if the passed string is a valid IEC identifier.
        /// </summary>
        /// <param name="stBase">the string to check (e.g. "Some_Name_9")</param>
        /// <returns>
        /// <c>true</c> if the passed string is a valid IEC identifier, <c>false</c> otherwise.
        /// </returns>
        /// <example><br>
        /// Test if the 'DlgEditName.Name' String is a valid IEC identifier:<br>
        /// <code>
        /// if (CheckIecIdentifier(dlg.Name))
        ///     MessageBox.Show(dlg.Name+" is a valid IEC identifier","Valid");
        /// else
        ///    MessageBox.Show(dlg.Name+" is NOT a valid IEC identifier","Invalid");
        /// </code>
        /// </example>
        public static bool CheckIecIdentifier(string stBase)
        {
            // String to be scanned by LanguageModel
            StringBuilder bfrIdentifier = new StringBuilder();

            // First character in identifier mustn't be digit
            if (string.IsNullOrWhiteSpace(stBase) || "0123456789".IndexOf(stBase[0]) >= 0)
                return false;
            // Scan whole string, if every character complies to the IEC-rules:
            for (int i = 0; i < stBase.Length; i++)
            {
                // Letters outside ASCII a to z are rejected even if the scanner would accept them.
                char c = stBase[i];
                if ((c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || c == '_')
                    bfrIdentifier.Append(c);                    
                else
                    return false;
            }

            string stIdentifier = bfrIdentifier.ToString();
            // The scanner must return a single IDENTIFIER token for the whole string; a keyword
            // yields another token type.
            IScanner scan = ((ILanguageModelManager21)APEnvironment.LanguageModelMgr).CreateScanner(stIdentifier, false, false, false, false);
            IToken aToken;
            scan.GetNext(out aToken);

            if (aToken.Type != TokenType.IDENTIFIER)
                return false;
            else
                return true;
        }
    }
}
