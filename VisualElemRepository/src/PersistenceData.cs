#define DEBUG
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ImagePool;
using PELTELOR.ElreVia.POUImage;
using PELTELOR.ElreVia.TextList;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VisualElem;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace PELTELOR.ElreVia.VisualElemRepository
{
	#region class VisualElementInputPersistentInfo
	/// <summary>
	///   Helpobject who manage all serializible data to store an VisualElement as POU
	///   to a *.pro file from Version 3.3 next.
	/// </summary>
	[TypeGuid("{CF8D77C5-9E80-42A8-A2AF-EC62B229EA22}")]
	[StorageVersion("3.3.0.0")]
	internal class VisualElementInputPersistentInfo : GenericObject2
	{
		[DefaultSerialization("LibName")]
		[StorageVersion("3.3.0.0")]
		private string _stLibDisplayName;
		[DefaultSerialization("Desc")]
		[StorageVersion("3.3.0.0")]
		private string _stDescription;
		[DefaultSerialization("Name")]
		[StorageVersion("3.3.0.0")]
		private string _stName;
		[DefaultSerialization("TypeName")]
		[StorageVersion("3.3.0.0")]
		private string _stTypeName;
		[DefaultSerialization("Category")]
		[StorageVersion("3.3.0.0")]
		private string _stCategory;
		private ITypeNodeTree _tnt;
		[DefaultSerialization("AddLibs")]
		[StorageVersion("3.3.0.0")]
		private string[] _stsAddLibs = new string[0];
		[DefaultSerialization("Methods")]
		[StorageVersion("3.3.0.0")]
		private VisualElementInputMethod[] _methods = new VisualElementInputMethod[0];
		[DefaultSerialization("Attributes")]
		[StorageVersion("3.3.2.0")]
		[StorageDefaultValueEmptyCollection]
		private Hashtable _htAttributes = new Hashtable();
        
		[DefaultSerialization("LocalizedName")]
		[StorageVersion("3.4.3.0")]
		[StorageDefaultValue(null)]
		private Hashtable _htNameLocalization;

		[DefaultSerialization("LocalizedCategory")]
		[StorageVersion("3.4.3.0")]
		[StorageDefaultValue(null)]
		private Hashtable _htCategoryLocalization;

		[DefaultSerialization("LocalizedDesc")]
		[StorageVersion("3.4.3.0")]
		[StorageDefaultValue(null)]
		private Hashtable _htDescLocalization;

		[DefaultSerialization("Interfaces")]
		[StorageVersion("3.5.4.0")]
		[StorageDefaultValueEmptyCollection]
		private Hashtable _htInterfaces = new Hashtable();

		[DefaultSerialization("TypeNodeTree")]
		[StorageVersion("3.3.0.0")]
		private IArchivable SerializableTypeNodeTree
		{
			// Any archived value that is not an ITypeNodeTree is stored as null rather than
			// rejected.
			set
			{
				_tnt = value as ITypeNodeTree;
			}
			get
			{
				return _tnt as IArchivable;
			}			
		}

		

		public VisualElementInputPersistentInfo(){}

		public ITypeNodeTree TypeNodeTree
		{
			get
			{
				return _tnt;
			}
			set
			{
				_tnt = value;
			}
		}
		public string LibDisplayName
		{
			get
			{
				return _stLibDisplayName;
			}
			set
			{
				_stLibDisplayName = value;
			}
		}

		public string Name
		{
			get
			{
				return _stName;
			}
			set
			{
				_stName = value;
			}
		}

		public string TypeName
		{
			get
			{
				return _stTypeName;
			}
			set
			{
				_stTypeName = value;
			}
		}
		
		
		public string Category
		{
			get
			{
				return _stCategory;
			}
			set
			{
				_stCategory = value;
			}
		}
		
		public string Description
		{
			get
			{
				return _stDescription;
			}
			set
			{
				_stDescription = value;
			}
		}

		public string[] AdditionalLibraries
		{
			get
			{
				return _stsAddLibs;
			}
			set
			{
				_stsAddLibs = value;
			}
		}

		public VisualElementInputMethod[] Methods
		{
			get
			{
				return _methods;
			}
			set
			{
				_methods = value;
			}
		}
		public Hashtable Attributes
		{
			get
			{
				return _htAttributes;
			}
			set
			{
				_htAttributes = value;
			}
		}
		public Dictionary<string, string> NameLocalization
		{
			get
			{
				// The language comparer is passed on reading, so the returned dictionary matches
				// lookups done by LocalizedEntity.
				return DictionaryHashtableConverter<string,string>.Singleton[_htNameLocalization, LocalizationLanguages.LanguageComparer];
			}
			set
			{
				_htNameLocalization = DictionaryHashtableConverter<string,string>.Singleton[value];
			}
		}
		public Dictionary<string, string> CategoryLocalization
		{
			get
			{
				return DictionaryHashtableConverter<string,string>.Singleton[_htCategoryLocalization, LocalizationLanguages.LanguageComparer];
			}
			set
			{
				_htCategoryLocalization = DictionaryHashtableConverter<string,string>.Singleton[value];
			}
		}
		public Dictionary<string, string> DescriptionLocalization
		{
			get
			{
				return DictionaryHashtableConverter<string,string>.Singleton[_htDescLocalization, LocalizationLanguages.LanguageComparer];
			}
			set
			{
				_htDescLocalization = DictionaryHashtableConverter<string,string>.Singleton[value];
			}
		}

		public Hashtable Interfaces
		{
			get
			{
				return _htInterfaces;
			}
			set
			{
				_htInterfaces = value;
			}
		}
	}
	#endregion class VisualElementInputPersistentInfo

	#region LocalizedEntity
	/// <summary>
	/// A helper class that helps to set localized entities as localized names and descriptions easily.
	/// </summary>
	/// <typeparam name="T">Usually a string but may be any collection.</typeparam>
	class LocalizedEntity<T>
	{
		private Dictionary<string, T> _dictLanguage2Entry;
		private T _Default;
		private T _Localization;

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedEntity&lt;T&gt;"/> class and takes the localized entries from a dictionary.
		/// </summary>
		/// <param name="dictLanguage2Entry">Tha dictionary contains the localized entities, each language specific symbol points to a language specific entity. The key is the language symbol
		/// in xx-YY (2-char language code in lower and 2-char country code uppwer), e.g. de-DE. A language neutral symbol (generic language) is just the language code without any 
		/// country code, e.g. "de". For more information see the documentation of the <see cref="CultureInfo"/> class.</param>
		/// <param name="defaultValue">The default entry, no key. May be <c>null</c>.</param>
		internal LocalizedEntity(Dictionary<string, T> dictLanguage2Entry, T defaultValue)
		{
			// Copy the dictionary when its comparer differs, so lookups by language symbol always
			// use the language comparer. The caller's dictionary is never changed, and a null
			// dictionary stays null.
			if(dictLanguage2Entry != null && dictLanguage2Entry.Comparer != LocalizationLanguages.LanguageComparer)
				dictLanguage2Entry = new Dictionary<string, T>(dictLanguage2Entry, LocalizationLanguages.LanguageComparer);

			this._dictLanguage2Entry = dictLanguage2Entry;
			this._Default = defaultValue;
		}

		
		/// <summary>
		/// Gets the currently localized entry.
		/// </summary>
		/// <remarks>
		/// <para>
		/// <see cref="LocalizationLanguages.SpecificLanguage"/> and <see cref="LocalizationLanguages.NeutralLanguage"/> provide information which language is set active
		/// on the current thread. 
		/// </para>
		/// <para>
		/// If the setting is changed after the call of this method, the call of this method delivers the old entry until
		/// <see cref="Invalidate"/> is called.
		/// </para>
		/// </remarks>
		/// <returns>Entry for Language <see cref="LocalizationLanguages.SpecificLanguage"/> or if not present <see cref="LocalizationLanguages.NeutralLanguage"/> or otherwise
		/// the default.</returns>
		internal T GetLocalization()
		{
			// The result is cached in _Localization. A null cache means "not yet computed", so
			// when the default itself is null the lookup runs again on every call.
			if(this._Localization == null && this._dictLanguage2Entry != null)
			{
				// On a miss TryGetValue writes default(T) into the cache field. The next lookup or
				// the fallback to _Default overwrites it, so a miss never leaves a stale value
				// behind.
				if(this._dictLanguage2Entry.TryGetValue(LocalizationLanguages.SpecificLanguage, out this._Localization))
					return this._Localization;
				
				// The neutral language is only tried after the specific one. For example, "de" is
				// used when "de-DE" is missing.
				if(this._dictLanguage2Entry.TryGetValue(LocalizationLanguages.NeutralLanguage, out this._Localization))
					return this._Localization;

				this._Localization = this._Default;
			}
			return this._Localization;
		}

		/// <summary>
		/// Gets all language entries except the default.
		/// </summary>
		/// <remarks>
		/// The returned dictionary has the same comparer as <see cref="LocalizationLanguages.LanguageComparer"/>.
		/// </remarks>
		internal Dictionary<string, T> GetAllLanguageEntries()
		{
			return this._dictLanguage2Entry;
		}

		/// <summary>
		/// Gets the default entry if no localized entry exists for the current language.
		/// </summary>
		internal T GetDefault()
		{
			return this._Default;
		}
		
		/// <summary>
		/// Sets the internal <see cref="GetLocalization"/> cache to <c>null</c> and the next call of <see cref="GetLocalization"/> calculates the 
		/// current localized entry again.
		/// </summary>
		/// <remarks>
		/// Usually, entries do not change after intialization and therefore this is just needed when you want to change the available translations.
		/// One example is the <see cref="VisualElementInputInformation"/> class which creates localizations when a visualization is loaded from the
		/// file system and from the project application if a signature planned for adding a VisuElementInput is available. The call to this method is
		/// used to "merge" both occurrences.
		/// </remarks>
		internal void Invalidate()
		{
			// Resetting to default(T) makes the next GetLocalization call take the language lookup
			// path again.
			this._Localization = default(T);
		}
	}
	#endregion LocalizedEntity

	#region class VisualElementInputInformation
    /// <summary>
    ///   Helper class who contains all necessary information about an element of kind: VisualizedPou (PouVisuElement)
    /// </summary>
    public class VisualElementInputInformation : IVisualElementInputInformation6
    {
    	#region Fields
		string _stName;
		string _stDesc;
		string _stType;
		ITypeNodeTree _tntInput;
		string _stCategory;
		IRepositorySource _src;
		IRepositoryProfile _profile;
		string _stInstallationLib;
		LocalizedEntity<string> _nameLocalization;
		LocalizedEntity<string> _categoryLocalization;
		LocalizedEntity<string> _descriptionLocalization;

		string[] _stsAdditionalLibs = new string[0];
		VisualElementInputMethod[] _methods = new VisualElementInputMethod[0];

		Hashtable _htAttributes = new Hashtable();
		Hashtable _htInterfaces = new Hashtable();
    	#endregion Fields

    	#region Constructors
		public VisualElementInputInformation()
		{
			
		}

        /// <summary>
		///   Constructor: VisualElementInputInformation 
        /// </summary>
        /// <param name="signInput">Signature of the input of visualized pou</param>
        /// <param name="stLibName">library name</param>
        /// <param name="stsAddLibs">string array contains library names for execution of visualized pou</param>
        public VisualElementInputInformation(PELTELOR.ElreVia.Core.LanguageModel.ISignature signInput, string stLibName,string[] stsAddLibs)
        {
			if(null == signInput)
				throw new ArgumentNullException("signElement");

			if(null == stLibName)
				throw new ArgumentNullException("stLibName");
			else if(0 == stLibName.Length)
				throw new ArgumentException("stLibName");

			if(null == stsAddLibs)
				throw new ArgumentNullException("stsAddLibs");

			VisualElementInputSignatureWrapper sigWrapper = new VisualElementInputSignatureWrapper(signInput);
			
			if(false == sigWrapper.Valid)
				throw new ArgumentException("No valid Input","signInput");

			this._stInstallationLib = stLibName;

			this._stName = sigWrapper.Name;
			this._stDesc = sigWrapper.Description;
			this._stType = sigWrapper.TypeName;
			this._stCategory = sigWrapper.Category;
			this._stsAdditionalLibs = stsAddLibs;

			this._tntInput = APEnvironment.TypeNodeTreeGenerator.Generate(signInput);
			this._methods = sigWrapper.Methods;

			// Texts are looked up in the context of the installation library, which is why
			// _stInstallationLib is assigned first.
			TextLocalizationHelper localizationHelper = new TextLocalizationHelper(this._stInstallationLib);
			{
				foreach(var attribute in signInput.Attributes)
				{
					if(attribute == "NameTextId")
					{
						// Only these three attributes carry translatable text. Every attribute,
						// including these three, is still stored below.
						FillLocalizationByAttributes(attribute, localizationHelper, signInput, ref this._nameLocalization);
					}
					else if(attribute == "Category")
					{
						FillLocalizationByAttributes(attribute, localizationHelper, signInput, ref this._categoryLocalization);
					}
					else if(attribute == "DescriptionTextId")
					{
						FillLocalizationByAttributes(attribute, localizationHelper, signInput, ref this._descriptionLocalization);
					}

					// Keys are lower-cased so that HasAttribute and GetAttributeValue match
					// regardless of case. Two attributes that differ only in case map to the same
					// key, and Hashtable.Add throws on the second one.
					this._htAttributes.Add(attribute.ToLowerInvariant(), signInput.GetAttributeValue(attribute));   
				}

				// Interfaces are only known for signatures that implement ISignature2. For other
				// signatures the interface table stays empty.
				var ext = signInput as ISignature2;

				if(ext != null)
				{
					var intf = ext.InterfaceExpressions;

					if(intf != null && intf.Length != 0)
					{
						foreach(var i in intf)
						{
							// Only the keys matter, and the value is always null. Names are
							// lower-cased to match IsInterfaceImplemented. A repeated interface
							// makes Add throw.
							this._htInterfaces.Add(i.ToString().ToLowerInvariant(), null);
						}
					}
				}
			}
		}
		#endregion Constructors //

		//Gets the localized entity of appropriate attributes for the signature.
		private void FillLocalizationByAttributes(string stAttribute, TextLocalizationHelper localizer, ISignature sign, ref LocalizedEntity<string> localizedString)
		{
			string defaultOut;
			// The attribute value is the text id. defaultOut receives the untranslated text that
			// becomes the fallback.
			Dictionary<string, string> localizedStrings = localizer.GetAllLanguageTexts(sign.GetAttributeValue(stAttribute), out defaultOut);
			localizedString = new LocalizedEntity<string>(localizedStrings, defaultOut);
		}

        #region IVisualElementInputInformation Members

        /// <summary>
        ///   Gets or sets the reference to the source of repository element.
		///   The manager of the source is not responsible for this property.
		///   The person who sets the source
		///   mus reset it if the manager is unload
        /// </summary>
        public IRepositorySource Source
        {
            get { return _src; }
            set { _src = value; }
        }

        /// <summary>
        ///   Gets description of reapository element.
        /// </summary>
        public string Description
        {
            get {
                string desc;
                // Falls back to the plain description when no localization exists or when it
                // yields null for the current language.
                return _descriptionLocalization != null && (desc = _descriptionLocalization.GetLocalization()) != null ? desc : _stDesc;
            }
        }

        /// <summary>
        ///   Gets the library name, when input is stored as POU. returns Null or empty string if not set.
        /// </summary>
        public string InstallationLibrary
        {
            get { return _stInstallationLib; }
        }

        /// <summary>
        ///   Gets name of element.
        /// </summary>
        public string Name
        {
            get { return _stName; }
        }

        /// <summary>
        ///   Gets name of type of vsual element.
        /// </summary>
        public string TypeName
        {
            get { return _stType; }
        }

        /// <summary>
        ///   The input's function block, by which the element configurations name it: its type name.
        /// </summary>
        public string ImplementationName => _stType;

        /// <summary>
        ///   Gets generic tree of element's input. Returns "null" if "GetConfiguration" is not declared.
        /// </summary>
        public ITypeNodeTree GenericInputTree
        {
            get { return _tntInput; }
        }

        /// <summary>
        ///   Gets category of visualized pou
        /// </summary>
        public string Category
        {
            get {
                string cat;
                // The same fallback as Description: the localized category first, then the stored
                // plain category.
                return _categoryLocalization != null && (cat = _categoryLocalization.GetLocalization()) != null ? cat : _stCategory;
            }
        }

        /// <summary>
        ///   Gets version of Visualized element. Always returns "null" for at least version 3.4.x and next.
        /// </summary>
        public IVersion Version
        {
            get
            {
                // This always returns null, whatever was loaded.
                return null;
            }
        }
        
        

		
		/// <summary>
		///   Is used internaly for persistence
		/// </summary>
		internal VisualElementInputPersistentInfo ForPersistency
		{
			get
			{
			    // The defaults are stored rather than the currently localized texts. This keeps a
			    // reload from freezing the text of whichever language was active when saving. The
			    // translations travel separately in the localization tables.
			    return new VisualElementInputPersistentInfo {
			                                                    Category        = _categoryLocalization != null ? _categoryLocalization.GetDefault() : _stCategory,
			                                                    TypeName        = _stType,
			                                                    Name            = _nameLocalization != null ? _nameLocalization.GetDefault() : _stName,
			                                                    LibDisplayName  = _stInstallationLib,
			                                                    TypeNodeTree    = _tntInput,
			                                                    Description     = _descriptionLocalization != null ? _descriptionLocalization.GetDefault() : _stDesc,
			                                                    AdditionalLibraries = _stsAdditionalLibs,
			                                                    Methods         = _methods,
			                                                    Attributes      = this._htAttributes,
			                                                    Interfaces      = this._htInterfaces,
			                                                    NameLocalization        = _nameLocalization != null ? _nameLocalization.GetAllLanguageEntries() : null,
			                                                    CategoryLocalization    = _categoryLocalization != null ? _categoryLocalization.GetAllLanguageEntries() : null,
			                                                    DescriptionLocalization = _descriptionLocalization != null ? _descriptionLocalization.GetAllLanguageEntries() : null
			                                                };
			}
			set
			{
				Debug.Assert(value != null);
				this._stName = value.Name;
				this._stType = value.TypeName;
			    this._stInstallationLib = value.LibDisplayName;
				this._stCategory = value.Category;
                this._stDesc = value.Description;
                this._tntInput = value.TypeNodeTree;

			    this._stsAdditionalLibs = value.AdditionalLibraries;
			    this._methods = value.Methods;

				this._htAttributes = value.Attributes;
				this._htInterfaces = value.Interfaces;

				// On restore, the stored plain name, category and description become the fallback
				// defaults. A null table leaves the entity null, so the getters use the plain
				// fields.
				this._nameLocalization = value.NameLocalization != null ? new LocalizedEntity<string>(value.NameLocalization, this._stName) : null;
				this._categoryLocalization = value.CategoryLocalization != null ? new LocalizedEntity<string>(value.CategoryLocalization, this._stCategory) : null;
				this._descriptionLocalization = value.DescriptionLocalization != null ? new LocalizedEntity<string>(value.DescriptionLocalization, this._stDesc) : null;
			}
		}

		#endregion

		#region IVisualElementInputInformation2 Members
		/// <summary>
		/// Gets additional libraries stored as attribute "AdditionalLibraries".
		/// </summary>
		public string[] AdditionalLibrariesToLoad
		{
			get{return _stsAdditionalLibs;}
		}
		

		/// <summary>
		/// Gets the implemented methods stored as atribute "Methods".
		/// </summary>
		public IVisualElementInputMethod[] ImplementedMethods
		{
			get{return _methods;}
		}

		/// <summary>
		/// Gets/sets the profile, if the input information is known to few repositories. 
		/// The confentilaty of both methods 
		/// depends from caller. A public setter doesn't exists
		/// </summary>
		public IRepositoryProfile InstallationProfile
		{
			get{return _profile;}
			internal set{_profile = value;}
		}
		/// <summary>
		/// Returns whether an attribute is stored as user attribute
		/// </summary>
		/// <param name="stAttribute">"A"..."Z" | "a"..."z" followed by "A"..."Z" | "a"..."z" | "0"..."9" | "_"  
		/// | "."
		/// </param>
		public bool HasAttribute(string stAttribute)
		{
			// The lookup is lower-cased to match the keys written in the constructor. A null
			// argument throws.
			return _htAttributes.ContainsKey(stAttribute.ToLowerInvariant());
		}
		/// <summary>
		/// Returns the value of a stored attribute
		/// </summary>
		/// <param name="stAttribute">
		/// See schedule "SignatureFormat.txt", chapter "Special Attributes and compiler directives"
		/// </param>
		public string GetAttributeValue(string stAttribute)
		{
			string stAttributeValue = null;
			if(HasAttribute(stAttribute))
				stAttributeValue = (string)_htAttributes[stAttribute.ToLowerInvariant()];
			return stAttributeValue;
		}
		#endregion

		#region IVisualElementInputInformation3 Members
		/// <summary>
		/// Returns the localized name
		/// </summary>
		public string LocalizedName
		{
			get
			{
				string name;
				return this._nameLocalization != null && (name = this._nameLocalization.GetLocalization()) != null ? name : this._stName;	
			}
		}
		#endregion

		#region IVisualElementInputInformation5 Members

		/// <summary>
		/// Interface names are compared lower-cased, matching how they were stored.
		/// </summary>
		public bool IsInterfaceImplemented(string stInterface)
		{
			return this._htInterfaces.ContainsKey(stInterface.ToLowerInvariant());
		}

		#endregion

		/// <summary>
		/// Invalidates the cached localizations so that the next call to the <see cref="LocalizedEntity{T}.GetLocalization"/> methods reevaluates the localized strings.
		/// </summary>
		internal void InvalidateLocalization()
		{
			// The three entities are independent, so the order does not matter. A null entity
			// simply has no cache to reset.
			if(this._categoryLocalization != null)
				this._categoryLocalization.Invalidate();

			if(this._descriptionLocalization != null)
				this._descriptionLocalization.Invalidate();

			if(this._nameLocalization != null)
				this._nameLocalization.Invalidate();
		}

		/// <summary>
		/// Updates the <paramref name="persistantTexts"/> table with the localizations of this element input
		/// and evaluates the default language. Uses the <see cref="Utilities.UpdateLocalizedTextsByAttribute"/> method.
		/// </summary>
		/// <param name="persistantTexts"></param>
		internal void UpdateStoredTexts(PersistantTextsTable persistantTexts)
		{
			Debug.Assert(persistantTexts != null, "persistantTexts != null");
			
			UpdateTextsByAttribute("NameTextId", persistantTexts, ref this._nameLocalization);

			UpdateTextsByAttribute("DescriptionTextId", persistantTexts, ref this._descriptionLocalization);

			UpdateTextsByAttribute("Category", persistantTexts, ref this._categoryLocalization);
		}

		private void UpdateTextsByAttribute(string attr, PersistantTextsTable persistantTexts, ref LocalizedEntity<string> localization)
		{
			// The attribute key is lower-cased because _htAttributes only holds lower-case keys.
			// The entity may be replaced through the ref parameter.
			Utilities.UpdateLocalizedTextsByAttribute(attr.ToLowerInvariant(), this._htAttributes, this._stInstallationLib, persistantTexts, ref localization);
		}
    }
	#endregion class VisualElementInputInformation

	#region class Html5ControlVisualElementIdentification
	public class Html5ControlVisualElementIdentification : VisualElementIdentification, IHtml5VisualElementIdentification
	{
		ITextListObject _elementTextList;

		PersistantTextListObject _persistantTexts;
		string _stCompany = string.Empty;
		string _stVersion = string.Empty;
		List<string> _additionalFiles = new List<string>();
		string _stElementRootPath = string.Empty;

		public Html5ControlVisualElementIdentification()
		{}
        /// <summary>
        /// Constructor for an HTML5-element type
        /// </summary>
        /// <param name="stElementDirectory">Directory that contains the HTML5-element files.
        /// = absolute path to json file</param>
		public Html5ControlVisualElementIdentification(string stElementDirectory)
		{
			if(string.IsNullOrEmpty(stElementDirectory))
				throw new ArgumentNullException("stElementDirectory");
			// The element's text list and image pool are created inside the primary project, so a
			// primary project must be open.
			IProject project = APEnvironment.Engine.Projects.PrimaryProject;
			
            //Read JSON-file content
		    string stJsonFile = Path.Combine(stElementDirectory, "ElementDecription.json");
            string stJSONFileContent;
            // FileMode.Open throws when the description file is missing from the directory.
            using (FileStream fs = new AuthFileStream(stJsonFile, FileMode.Open, FileAccess.Read))
            using (StreamReader sr = new StreamReader(fs))
            {
                stJSONFileContent = sr.ReadToEnd();
            }

			JObject js = JObject.Parse(stJSONFileContent);
            //Read: company -> Company, version -> Version, files -> AdditionalFiles

			_additionalFiles.Clear();

		    JToken token = null;
		    // Missing keys leave company and version as empty strings.
		    if (js.TryGetValue("company", out token))
                _stCompany = token.ToString();
            if (js.TryGetValue("version", out token))
                _stVersion = token.ToString();
            //"files" is a string or an array of strings
            if (js.TryGetValue("files", out token))
            {
                // A single value adds one file. An array adds each element's text. Any other token
                // type adds nothing.
                JValue jvSingleString = token as JValue;
                if (jvSingleString != null)
                {
                    _additionalFiles.Add((string)jvSingleString);
                }
                else
                {
                    JArray ja = token as JArray;
                    if (ja != null)
                    {
                        for (int i = 0; i < ja.Count; i++)
                        {
                            JToken jt = ja[i];
                            _additionalFiles.Add(jt.ToString());
                        }
                    }
                }
            }
		    // Without "languagetextfile", Path.Combine later yields just the element directory.
		    string stTextList = string.Empty;
            if (js.TryGetValue("languagetextfile", out token))
                stTextList = token.ToString();
            string stImagePoolFile = string.Empty;
            if (js.TryGetValue("imagefile", out token))
                stImagePoolFile = token.ToString();

			//Create the textlist
		    Guid textListObject = ObjHelper.CreateTextListObject(project.Handle, Guid.Empty, Guid.Empty, "ElementTexts");
		    //Create image pool
            Guid imagePoolObject = ObjHelper.CreateImagePoolObject(project.Handle, Guid.Empty, Guid.Empty, "ElementImages");
            //Add image to image pool
            AddImageToImagePool(Path.Combine(stElementDirectory, stImagePoolFile), "ElementImage", project.Handle, imagePoolObject);
            //Import element's localization
		    ObjHelper.ImportTextList(Path.Combine(stElementDirectory, stTextList), project.Handle, textListObject);
          
            //Create signature for the HTML5-element type
            VisualElementHTML5Wrapper sigWrapper = new VisualElementHTML5Wrapper(_stCompany, _stVersion, stElementDirectory);
            if (sigWrapper.Valid == false)
			    throw new ArgumentException("No valid Visual element", "signElement");
            // The signature is tied to the image pool object through its ObjectGuid.
            sigWrapper.SignElement.ObjectGuid = imagePoolObject;
            //Initialize
			Initialize(sigWrapper, sigWrapper.SignElement, string.Empty, null);
			// The text list is fetched read-only after initialization and kept for
			// ElementTextList.
			this._elementTextList = (ITextListObject)APEnvironment.ObjectMgr.GetObjectToRead(project.Handle, textListObject).Object;
        }

		/// <summary>
		/// Adds an image with properties <paramref name="stImageFileName"/> and <paramref name="stImageName"/> to image pool with Guid <paramref name="imagePoolGuid"/> in project with 
		/// project handle <paramref name="iProjectHandle"/>.
		/// </summary>
        void AddImageToImagePool(string stImageFileName, string stImageName, int iProjectHandle, Guid imagePoolGuid)
        {
            IMetaObject metaObj = null;
            try
            {
                metaObj = APEnvironment.ObjectMgr.GetObjectToModify(iProjectHandle, imagePoolGuid);
                if (metaObj != null)
                {
                    IImagePoolObject3 imagePool = metaObj.Object as IImagePoolObject3;
                    if (imagePool != null)
                    {
                        // The new item is inserted at index 0, so it comes first in the pool.
                        IImagePoolItem2 item = imagePool.AddNewItem(stImageName, stImageFileName, false, true, PELTELOR.ElreVia.Core.External.AutoUpdateMode.Ignore);
                        imagePool.Insert(0, item);
                    }
                }
            }
            finally
            {
                // The object taken for modification is handed back in finally, even when adding
                // the image throws.
                if (metaObj != null)
                    APEnvironment.ObjectMgr.SetObject(metaObj, true, this);
            }
        }

		internal PersistantTextListObject PersistantTexts
		{
			get{return _persistantTexts;}
			set
			{
				// Null is rejected, so once set the property never holds null again.
				if (null == value)
					throw new ArgumentNullException("PersistantTexts");
				_persistantTexts = value;
			}
		}

		#region IHtml5VisualElementIdentification Members

		public string Company
		{
			get{return _stCompany;}
		}

		public string Version
		{
			get{return _stVersion;}
		}

		public IEnumerable<string> AdditionalFiles
		{
			get{return _additionalFiles;}
		}

        public string ElementRootPath
        {
            get { return _stElementRootPath; }
			set
			{
				_stElementRootPath = value;
			}
        }
        public ITextListObject ElementTextList
        {
            get{return _elementTextList;}
        }
		#endregion

        #region class VisualElementPersistentInfo

        /// <summary>
        ///   Is used internaly for persistence
        /// </summary>
		internal override VisualElementPersistentInfo ForPersistency
        {
            get
            {
				Html5ControlVisualElementPersistentInfo pi = new Html5ControlVisualElementPersistentInfo();
				// A copy is made, so later changes to _additionalFiles do not affect the stored
				// info.
				pi.AdditionalFiles = this.AdditionalFiles.ToArray<string>();
				pi.Company = this.Company;
				pi.Version = this.Version;
				pi.ElementRootPath = this.ElementRootPath;
                GetForPersistencyBase(pi);
                return pi;
            }
			set
            {
                Debug.Assert(value != null);
				// For any other info type the HTML5 fields keep their current values, and only the
				// base data is restored.
				if (value is Html5ControlVisualElementPersistentInfo)
				{
					Html5ControlVisualElementPersistentInfo html5InputInformation = value as Html5ControlVisualElementPersistentInfo;
					// The list is cleared first so that restoring twice does not duplicate the
					// entries.
					this._additionalFiles.Clear();
					foreach (string str in html5InputInformation.AdditionalFiles)
					{
						this._additionalFiles.Add(str);
					}
					this._stCompany = html5InputInformation.Company;
					this._stVersion = html5InputInformation.Version;
					this._stElementRootPath = html5InputInformation.ElementRootPath;
				}

                SetForPersistencyBase(value);
            }
        }
        #endregion
    }
    #endregion

}
