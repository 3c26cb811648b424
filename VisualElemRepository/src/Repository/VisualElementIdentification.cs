/*
 * Models what the element repository knows about HTML5 elements and inputs. Identification objects
 * are what callers see, and persistent-info objects are what the platform archive stores. Wrappers
 * read an element's JSON description or an input's function-block signature. It also gathers the
 * text and object helpers an installation uses: a table of texts by id, and a lookup of texts in
 * the primary project's text lists. Other helpers create text-list and image-pool objects, import
 * a tab-separated text file and reach engine services and the default element icons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ImagePool;
using PELTELOR.ElreVia.TextList;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualElemRepository
{
    /// <summary>An element of a repository source: its names, icons and stored description.</summary>
    public abstract class VisualElementIdentification : IVisualElementIdentification
    {
        public IRepositorySource Source { get; set; }

        public string Name { get; set; }

        public string TypeName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Starts as an empty array, and SetForPersistencyBase also keeps it non-null.
        /// </summary>
        public string[] SubElementTypes { get; set; } = new string[0];

        public Icon[] SmallIcons { get; set; }

        public Icon[] LargeIcons { get; set; }

        /// <summary>
        /// Each subclass supplies the persistent-info type that its elements are archived as. The
        /// base helpers below copy the shared fields in and out of it.
        /// </summary>
        internal abstract VisualElementPersistentInfo ForPersistency { get; set; }

        /// <summary>Takes the element's names from its description and the signature of its type.</summary>
        protected void Initialize(VisualElementHTML5Wrapper wrapper, ISignature signature, string stLibrary, string[] additionalLibraries)
        {
            // The name and description come from the JSON description. The type name comes from
            // the signature, which uses "typename" when the description gives one, so it can
            // differ from Name.
            Name = wrapper.Name;
            TypeName = signature.OrgName;
            Description = wrapper.Description;
        }

        protected void GetForPersistencyBase(VisualElementPersistentInfo info)
        {
            // Copies the shared fields into the archive object. The SubElementTypes array is
            // assigned by reference, so both objects share it.
            info.Name = Name;
            info.TypeName = TypeName;
            info.Description = Description;
            info.SubElementTypes = SubElementTypes;
        }

        protected void SetForPersistencyBase(VisualElementPersistentInfo info)
        {
            Name = info.Name;
            TypeName = info.TypeName;
            Description = info.Description;
            // An archive without sub-element types yields an empty array, so SubElementTypes stays
            // non-null after loading.
            SubElementTypes = info.SubElementTypes ?? new string[0];
        }
    }

    [TypeGuid("{4E1F7A2C-8B3D-4C65-9A0E-2D7B5F1C8E36}")]
    [StorageVersion("3.3.0.0")]
    public class VisualElementPersistentInfo : GenericObject2
    {
        /// <summary>
        /// The names in DefaultSerialization, such as "Desc" for the description, are the keys
        /// written to the archive. They are independent of the C# field names.
        /// </summary>
        [DefaultSerialization("Name")]
        [StorageVersion("3.3.0.0")]
        private string _stName;

        [DefaultSerialization("TypeName")]
        [StorageVersion("3.3.0.0")]
        private string _stTypeName;

        [DefaultSerialization("Desc")]
        [StorageVersion("3.3.0.0")]
        private string _stDescription;

        [DefaultSerialization("SubElementTypes")]
        [StorageVersion("3.3.0.0")]
        private string[] _subElementTypes = new string[0];

        public string Name { get { return _stName; } set { _stName = value; } }

        public string TypeName { get { return _stTypeName; } set { _stTypeName = value; } }

        public string Description { get { return _stDescription; } set { _stDescription = value; } }

        public string[] SubElementTypes { get { return _subElementTypes; } set { _subElementTypes = value; } }
    }

    [TypeGuid("{9B2D4E61-3F7A-4A18-B5C9-6E0D2F8A1C47}")]
    [StorageVersion("3.3.0.0")]
    public class Html5ControlVisualElementPersistentInfo : VisualElementPersistentInfo
    {
        /// <summary>
        /// Adds the HTML5 package's files, company, version and element root path to the shared
        /// fields. The array field starts empty instead of null.
        /// </summary>
        [DefaultSerialization("AdditionalFiles")]
        [StorageVersion("3.3.0.0")]
        private string[] _additionalFiles = new string[0];

        [DefaultSerialization("Company")]
        [StorageVersion("3.3.0.0")]
        private string _stCompany;

        [DefaultSerialization("Version")]
        [StorageVersion("3.3.0.0")]
        private string _stVersion;

        [DefaultSerialization("ElementRootPath")]
        [StorageVersion("3.3.0.0")]
        private string _stElementRootPath;

        public string[] AdditionalFiles { get { return _additionalFiles; } set { _additionalFiles = value; } }

        public string Company { get { return _stCompany; } set { _stCompany = value; } }

        public string Version { get { return _stVersion; } set { _stVersion = value; } }

        public string ElementRootPath { get { return _stElementRootPath; } set { _stElementRootPath = value; } }
    }

    /// <summary>
    /// The type of an HTML5 element as its description file (ElementDecription.json) gives it: "name" (the
    /// element's name, which its script's element factory carries), "typename" (its function block, else the
    /// name) and "description". Valid when the name is an identifier.
    /// </summary>
    public class VisualElementHTML5Wrapper
    {
        public VisualElementHTML5Wrapper(string stCompany, string stVersion, string stElementDirectory)
        {
            // A missing description file or malformed JSON throws here, from File.ReadAllText or
            // JObject.Parse.
            JObject js = JObject.Parse(File.ReadAllText(Path.Combine(stElementDirectory, Htlm5ControlsFileSystemRepositorySourceWrapper.ElementDecriptionHtml5)));
            Name = (string)js["name"];
            // A missing "description" becomes an empty string. A missing "name" stays null and
            // makes the element invalid.
            Description = (string)js["description"] ?? string.Empty;
            // The name must start with a letter or underscore, and the rest must be letters,
            // digits or underscores. "Gauge_2" and "_x" pass, while "2Gauge" and "my-gauge" fail.
            // char.IsLetter also accepts letters outside ASCII.
            Valid = !string.IsNullOrEmpty(Name) && (char.IsLetter(Name[0]) || Name[0] == '_') && Name.All(c => char.IsLetterOrDigit(c) || c == '_');
            if (Valid)
                SignElement = new Signature((string)js["typename"] ?? Name, Operator.FUNCTION_BLOCK, Guid.Empty) { Comment = stCompany + " " + stVersion };
        }

        public bool Valid { get; }

        public string Name { get; }

        public string Description { get; }

        public Signature SignElement { get; }
    }

    /// <summary>A method of an input's function block, as stored.</summary>
    [TypeGuid("{C7A3E915-2B6D-4F08-8E1A-5D9C3B7F0A24}")]
    [StorageVersion("3.3.0.0")]
    public class VisualElementInputMethod : GenericObject2, IVisualElementInputMethod
    {
        [DefaultSerialization("MethodName")]
        [StorageVersion("3.3.0.0")]
        private string _stMethodName;

        [DefaultSerialization("EventMethod")]
        [StorageVersion("3.3.0.0")]
        private string _stEventMethod;

        public VisualElementInputMethod()
        {
        }

        public VisualElementInputMethod(string stMethodName, string stEventMethod)
        {
            _stMethodName = stMethodName;
            _stEventMethod = stEventMethod;
        }

        public string MethodName => _stMethodName;

        public string EventMethod => _stEventMethod;

        /// <summary>
        /// Always an empty array; these stored methods carry no variables.
        /// </summary>
        public IVisualElementInputVariable[] Variables => new IVisualElementInputVariable[0];
    }

    /// <summary>An input as the signature of its function block gives it: a function block; its methods with their "EventMethod" attribute.</summary>
    internal class VisualElementInputSignatureWrapper
    {
        public VisualElementInputSignatureWrapper(ISignature sign)
        {
            // A signature that is not a function block is marked invalid. Its names, attributes
            // and methods are still read.
            Valid = sign.POUType == Operator.FUNCTION_BLOCK;
            Name = sign.OrgName;
            // Both Name and TypeName are the signature's original name.
            TypeName = sign.OrgName;
            Description = sign.GetAttributeValue("Description");
            Category = sign.GetAttributeValue("Category");
            // Each sub-signature becomes a method named after it, with its "EventMethod"
            // attribute. A null SubSignatures gives no methods.
            Methods = (sign.SubSignatures ?? new ISignature[0]).Select(m => new VisualElementInputMethod(m.OrgName, m.GetAttributeValue("EventMethod"))).ToArray();
        }

        public bool Valid { get; }

        public string Name { get; }

        public string TypeName { get; }

        public string Description { get; }

        public string Category { get; }

        public VisualElementInputMethod[] Methods { get; }
    }

    /// <summary>The texts of an element's text list, kept beside the element in the repository.</summary>
    [TypeGuid("{2F6B8D13-7C4E-4A95-B0D2-8E1A5C3F7B69}")]
    [StorageVersion("3.3.0.0")]
    public class PersistantTextListObject : GenericObject2
    {
        [DefaultSerialization("Rows")]
        [StorageVersion("3.3.0.0")]
        private ArrayList _rows = new ArrayList();

        [DefaultSerialization("Languages")]
        [StorageVersion("3.3.0.0")]
        private ArrayList _languages = new ArrayList();

        public PersistantTextListObject()
        {
        }

        public PersistantTextListObject(ITextListObject textList)
        {
            // A null text list leaves both lists empty, just as the parameterless constructor
            // does.
            if (textList == null)
                return;
            // Languages and each row's language texts are copied into new lists. Adding or
            // removing entries in the source text list afterwards doesn't change this object.
            _languages.AddRange(textList.Languages);
            for (int i = 0; i < textList.Count; i++)
                _rows.Add(new TextListRow { ID = textList[i].ID, Default = textList[i].Default, LanguageTexts = new ArrayList(textList[i].LanguageTexts) });
        }

        public ArrayList Languages => _languages;

        /// <summary>
        /// Each stored row is cast as it is enumerated, so a row that isn't an ITextListRow throws
        /// at that point.
        /// </summary>
        public IEnumerable<ITextListRow> Rows => _rows.Cast<ITextListRow>();
    }

    /// <summary>Texts by their id: the default text and the text of each language.</summary>
    public class PersistantTextsTable
    {
        /// <summary>
        /// Ids are compared ignoring case. Each value pairs the default text (Key) with the texts
        /// by language (Value).
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<string, Dictionary<string, string>>> _texts = new Dictionary<string, KeyValuePair<string, Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);

        public void Add(string stTextId, string stDefault, Dictionary<string, string> languageTexts)
        {
            // Adding an id again replaces its earlier texts; ids that differ only in case count as
            // the same id.
            _texts[stTextId] = new KeyValuePair<string, Dictionary<string, string>>(stDefault, languageTexts);
        }

        public bool TryGetTexts(string stTextId, out string stDefault, out Dictionary<string, string> languageTexts)
        {
            KeyValuePair<string, Dictionary<string, string>> entry;
            bool bFound = _texts.TryGetValue(stTextId, out entry);
            // On a miss, both outputs are null, taken from the default KeyValuePair.
            stDefault = entry.Key;
            languageTexts = entry.Value;
            return bFound;
        }
    }

    /// <summary>The texts of a text id in the text lists of the primary project (an installation library's texts are not loaded here).</summary>
    internal class TextLocalizationHelper
    {
        public TextLocalizationHelper(string stLibrary)
        {
        }

        public Dictionary<string, string> GetAllLanguageTexts(string stTextId, out string stDefault)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>();
            // Until a match is found, the default text is the id itself. An unknown id, or no open
            // project, yields the id and an empty dictionary.
            stDefault = stTextId;
            IProject project = APEnvironment.Engine.Projects.PrimaryProject;
            if (project == null)
                return texts;
            // Scans every object of the primary project, skipping those that aren't text lists. It
            // stops at the first row whose id matches, ignoring case.
            foreach (Guid guid in APEnvironment.ObjectMgr.GetAllObjects(project.Handle))
            {
                ITextListObject list = APEnvironment.ObjectMgr.GetObjectToRead(project.Handle, guid).Object as ITextListObject;
                for (int i = 0; list != null && i < list.Count; i++)
                {
                    if (!string.Equals(list[i].ID, stTextId, StringComparison.OrdinalIgnoreCase))
                        continue;
                    stDefault = list[i].Default;
                    // Languages and texts are paired by position, and the loop stops at the
                    // shorter list. Three languages with two texts give two entries.
                    for (int n = 0; n < list.Languages.Count && n < list[i].LanguageTexts.Count; n++)
                        texts[(string)list.Languages[n]] = (string)list[i].LanguageTexts[n];
                    return texts;
                }
            }
            return texts;
        }
    }

    internal static class Utilities
    {
        /// <summary>The localization of the text whose id the attribute holds, where the table has its texts.</summary>
        internal static void UpdateLocalizedTextsByAttribute(string stAttribute, Hashtable htAttributes, string stLibrary, PersistantTextsTable persistantTexts, ref LocalizedEntity<string> localization)
        {
            string stDefault;
            Dictionary<string, string> texts;
            // The localization is replaced only when the attribute exists and its value is an id
            // in the table; otherwise the caller's value stays. The attribute value must be a
            // string, or the cast throws.
            if (htAttributes.ContainsKey(stAttribute) && persistantTexts.TryGetTexts((string)htAttributes[stAttribute], out stDefault, out texts))
                localization = new LocalizedEntity<string>(texts, stDefault);
        }
    }

    /// <summary>Creates and fills the objects that an HTML5 element brings into the project: its text list and image pool.</summary>
    internal static class ObjHelper
    {
        internal static Guid CreateTextListObject(int nProjectHandle, Guid parentGuid, Guid objectGuid, string stName)
        {
            // Guid.Empty asks for a fresh Guid, so callers without a fixed id can pass it. The
            // Guid that AddObject returns is passed on.
            return APEnvironment.ObjectMgr.AddObject(nProjectHandle, parentGuid, objectGuid == Guid.Empty ? Guid.NewGuid() : objectGuid, new TextListObject(), stName, -1);
        }

        internal static Guid CreateImagePoolObject(int nProjectHandle, Guid parentGuid, Guid objectGuid, string stName)
        {
            return APEnvironment.ObjectMgr.AddObject(nProjectHandle, parentGuid, objectGuid == Guid.Empty ? Guid.NewGuid() : objectGuid, new ImagePoolObject(), stName, -1);
        }

        /// <summary>
        /// Takes the rows of a text file into the text list: tab-separated, the first line "ID, Default" and the
        /// languages, then a row a line. A path that is no file (the description names none) imports nothing.
        /// </summary>
        internal static void ImportTextList(string stFile, int nProjectHandle, Guid textListGuid)
        {
            if (!File.Exists(stFile))
                return;
            string[] lines = File.ReadAllLines(stFile);
            IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, textListGuid);
            ITextListObject2 list = (ITextListObject2)mo.Object;
            // An empty file gives no header and no rows. The first two header cells, ID and
            // default, are skipped, and the rest become languages in order.
            string[] header = lines.Length > 0 ? lines[0].Split('\t') : new string[0];
            foreach (string stLanguage in header.Skip(2))
                list.AddLanguage(stLanguage);
            // Blank lines are skipped. "T1\tHello\tHallo" gives ID T1, default Hello and one
            // language text, Hallo. A line without a tab gets an empty default text.
            foreach (string stLine in lines.Skip(1).Where(l => l.Length > 0))
            {
                string[] cells = stLine.Split('\t');
                // The row is appended empty, then fetched as the last row so it can be filled.
                list.AddEmptyRow();
                ITextListRow row = list[list.Count - 1];
                row.ID = cells[0];
                row.Default = cells.Length > 1 ? cells[1] : string.Empty;
                row.LanguageTexts = new ArrayList(cells.Skip(2).ToArray());
            }
            // The imported languages and rows reach the project only through this SetObject call.
            APEnvironment.ObjectMgr.SetObject(mo, true, null);
        }
    }

    internal static class ImageHelper
    {
        internal static Icon IconFromBitmap(Bitmap bmp) => PELTELOR.ElreVia.Utilities.GraphicsHelper.IconFromBitmap(bmp);
    }

    internal static class Strings
    {
        /// <summary>
        /// A format string whose {0} takes the element's name.
        /// </summary>
        internal static string PromptOverwrite => "The element '{0}' is already installed in this version. Overwrite it?";
    }

    internal static class APEnvironment
    {
        internal static IEngine Engine => SystemInstances.Engine;

        internal static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        internal static IMessageService MessageService => SystemInstances.MessageService;

        /// <summary>The generator of an input's type tree (null: none is installed).</summary>
        internal static ITypeNodeTreeGenerator TypeNodeTreeGenerator
        {
            get
            {
                // Creates an instance of the first registered type on every read. With no type
                // registered, the result is null.
                foreach (Guid guid in ComponentManager.Singleton.GetTypeGuids(typeof(ITypeNodeTreeGenerator)))
                    return (ITypeNodeTreeGenerator)ComponentManager.Singleton.CreateInstance(guid);
                return null;
            }
        }
    }
}

namespace PELTELOR.ElreVia.VisuElementToolkit.Common
{
    /// <summary>The icons of an element that brings none.</summary>
    public static class Icons
    {
        /// <summary>
        /// Both icons are drawn once, when the class is first used: one at 16 pixels and one at 32
        /// pixels.
        /// </summary>
        public static Icon VisualElemSmall { get; } = Draw(16);

        public static Icon VisualElemLarge { get; } = Draw(32);

        private static Icon Draw(int nSize)
        {
            using (Bitmap bmp = new Bitmap(nSize, nSize))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // Draws a dark blue square outline one pixel in from each edge, on white. For
                    // a 16-pixel icon the outline spans pixels 1 to 14.
                    g.DrawRectangle(Pens.DarkBlue, 1, 1, nSize - 3, nSize - 3);
                }
                // GetHicon makes a separate icon handle, so the bitmap can be disposed when the
                // using block ends.
                return Icon.FromHandle(bmp.GetHicon());
            }
        }
    }
}
