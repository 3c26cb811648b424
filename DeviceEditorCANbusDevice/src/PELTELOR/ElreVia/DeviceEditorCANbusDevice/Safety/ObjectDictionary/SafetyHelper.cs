/*
 * Parses an IEC type name with the language model and, for integer, REAL and LREAL types, returns
 * a safe type name through the out parameter. Any other type, or a failed parse, returns false
 * with an empty string.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary
{
#region Using Directives    

    using PELTELOR.ElreVia.Core.LanguageModel;
#endregion

    public class SafetyHelper
    {
        #region Methods

        #region Public Methods

        public static bool CheckSafetyDataType(string stUnsafeType, out string stSafeType)
        {
            bool bRes = false;
            stSafeType = string.Empty;

            // Parse the datatype:
            IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stUnsafeType, false, false, false, false);
            ICompiledType clsCompType = APEnvironment.LanguageModelMgr.CreateParser(scanner).ParseTypeDeclaration();
            
            if (clsCompType != null)
            {
                if (clsCompType.IsInteger)
                {
                    // The prefix is added to the input text as given, so 'INT' gives 'SAFEINT'.
                    stSafeType = "SAFE" + stUnsafeType;
                    bRes = true;
                }
                else if (clsCompType.Class == TypeClass.Real)
                {
                    // REAL and LREAL map to safe bit-string types of the same width, 32 and 64
                    // bits.
                    stSafeType = "SAFEDWORD";
                    bRes = true;
                }
                else if (clsCompType.Class == TypeClass.LReal)
                {
                    stSafeType = "SAFELWORD";
                    bRes = true;
                }
            }

            return bRes;
        }

        #endregion

        #endregion
    }
}
