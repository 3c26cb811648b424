using System;
using System.Globalization;
using System.IO;
using System.Xml;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>A visualisation block to instantiate and register: its name, its use and, when it exists, its object.</summary>
    internal class VisuRegistrationObject
    {
        private VisuRegistrationObject(string stFbName, VisualUsageType usageType, IMetaObjectStub mos)
        {
            FbName = stFbName;
            UsageType = usageType;
            VisualObjectStub = mos;
        }

        /// <summary>mos is null when the visualisation does not exist (any more).</summary>
        public static VisuRegistrationObject CreateWithOptionalMos(string stFbName, VisualUsageType usageType, IMetaObjectStub mos)
        {
            return new VisuRegistrationObject(stFbName, usageType, mos);
        }

        public string FbName { get; }

        public VisualUsageType UsageType { get; }

        public IMetaObjectStub VisualObjectStub { get; }
    }

    /// <summary>
    /// The code that instantiates a visualisation block and registers the instance with the
    /// visualisation manager of the library: a global variable list with the instance and its
    /// registration block, whose FB_Init registers it (with the profile's compatibility id).
    /// </summary>
    internal class VisuRegistrationCodeGeneration
    {
        private readonly GenericFbDescription _registrationFb;
        private readonly Guid _gdGvl;
        private readonly VisuRegistrationObject _visu;
        private readonly string _stMessageGuidPragma;
        private readonly bool _bOmitInstance;
        private readonly ILibraryIdentifiers _idents;
        private readonly long _lCompatibilityId;

        /// <param name="bOmitInstance">Only the registration block: the instance is declared elsewhere.</param>
        public VisuRegistrationCodeGeneration(GenericFbDescription registrationFb, Guid gdGvl, VisuRegistrationObject visu, string stMessageGuidPragma, bool bOmitInstance, ILibraryIdentifiers idents, long lCompatibilityId)
        {
            _registrationFb = registrationFb;
            _gdGvl = gdGvl;
            _visu = visu;
            _stMessageGuidPragma = stMessageGuidPragma.TrimEnd() + "\r\n";
            _bOmitInstance = bOmitInstance;
            _idents = idents;
            _lCompatibilityId = lCompatibilityId;
        }

        /// <summary>Whether a visualisation that does not exist gives a compile error.</summary>
        public bool IncludeNotExistingError { get; set; }

        private string InstanceName => _visu.FbName.Replace('.', '_') + "_inst";

        /// <summary>The POUs (the list and the registration block with its FB_Init) as language-model XML.</summary>
        public string LanguageModelEntry
        {
            get
            {
                string stRegistrationFb = InstanceName + "_reg";
                string stError = IncludeNotExistingError && _visu.VisualObjectStub == null
                    ? string.Format(CultureInfo.InvariantCulture, "{{error '{0}' show_compile}}\r\n", string.Format(Strings.VisualizationNotExisting_Error, _visu.FbName))
                    : string.Empty;
                using (StringWriter sw = new StringWriter())
                {
                    using (XmlWriter writer = new XmlTextWriter(sw))
                    {
                        LanguageModelUtils.GeneratePouLanguagemodel(writer, InstanceName + "_gvl", _gdGvl,
                            "{implicit}\r\nVAR_GLOBAL\r\n" + (_bOmitInstance ? string.Empty : string.Format("\t{0} : {1};\r\n", InstanceName, _visu.FbName)) +
                            string.Format("\t{0} : {1};\r\nEND_VAR\r\n", stRegistrationFb, stRegistrationFb), string.Empty, _stMessageGuidPragma);
                        LanguageModelUtils.GeneratePouLanguagemodel(writer, stRegistrationFb, _registrationFb.FbGuid,
                            "{implicit}\r\nFUNCTION_BLOCK " + stRegistrationFb + "\r\n", null, _stMessageGuidPragma);
                        Guid gdInit = _registrationFb.Methods.ContainsKey("FB_Init") ? (Guid)_registrationFb.Methods["FB_Init"] : Guid.NewGuid();
                        _registrationFb.AddMethod("FB_Init", gdInit);
                        LanguageModelUtils.GenerateMethodLanguageModel(writer, "FB_Init", _registrationFb.FbGuid, gdInit,
                            "METHOD FB_Init : BOOL\r\nVAR_INPUT\r\n\tbInitRetains : BOOL;\r\n\tbInCopyCode : BOOL;\r\nEND_VAR\r\n",
                            stError + string.Format(CultureInfo.InvariantCulture, "{0}({1}, {2});\r\n", _idents.Visu_FctRegisterVisualization, InstanceName, _lCompatibilityId),
                            _stMessageGuidPragma, true);
                    }
                    return sw.ToString();
                }
            }
        }
    }
}
