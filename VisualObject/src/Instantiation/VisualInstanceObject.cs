#region Using directives

using System;
using System.IO;
using System.Xml;
using System.Diagnostics;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.VisualObject.Instantiation;
using PELTELOR.ElreVia.VisualElemRepository.Profiles;

#endregion

namespace PELTELOR.ElreVia.VisualObject.Instantiation
{
	/// <summary>
	/// See <see cref="IVisualInstanceObject"/>
    /// </summary>
	[TypeGuid("{B3A21D77-F4F3-44AB-9176-F486953F5497}")]
    [StorageVersion("3.3.0.0")]
    public partial class VisualInstanceObject : GenericObject2, IVisualInstanceObject
	{
		#region Fields

        /// <summary>
        /// Stores the id of the visual object this object is referring to
        /// </summary>
        [DefaultSerialization("Id")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        private IVisualObjectIdentification _id = new VisualObjectIdentification();

        /// <summary>
        /// Stores the up-to-date meta object of this visual instance object
        /// </summary>
        IMetaObject _metaObject;

        /// <summary>
        /// The language model data for the sub tree
        /// </summary>
        [DefaultSerialization("LanModData")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        private LanguageModelData _lmData = new LanguageModelData();

        /// <summary>
        /// The fully qualified name of the mos behind this object, so that we do not need the model to obtain it.
        /// </summary>
        [DefaultSerialization("QualVisuName")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        private string _stQualifiedName = String.Empty;

        /// <summary>
        /// The name of the mos behind this object, so that we do not need the model to obtain it.
        /// </summary>
        [DefaultSerialization("VisuName")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        private string _stName = String.Empty;

		#endregion

		#region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public VisualInstanceObject()
        {
        }

		#endregion
		#region IVisualInstanceObject Members

        /// <summary>
        /// See <see cref="IVisualInstanceObject.QualifiedVisualizationName"/>
        /// </summary>
        public string QualifiedVisualizationName
        {
            get
            {
                return this._stQualifiedName;
            }
        }

        /// <summary>
        /// See <see cref="IVisualInstanceObject.VisualizationName"/>
        /// </summary>
        public string VisualizationName
        {
            get
            {
                return this._stName;
            }
        }

        /// <summary>
        /// See <see cref="IVisualInstanceObject.VisualizationIdentification"/>
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="value"/> is null</exception>
        /// <exception cref="VisualObjectNotExistingException"><paramref name="value"/> references a visual object which is not existing</exception>
        public IVisualObjectIdentification VisualizationIdentification
        {
            get
            {
                return this._id;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("VisualizationIdentification");
                }

                // The lookup of the new value runs whenever the new value has a non-empty guid.
                // An empty guid clears the reference and needs no lookup.
                if (value.ObjectGuid != Guid.Empty)
                {
                    if (ObjectUtils.FindVisualObject(value.LibraryDisplayName, value.ObjectGuid) == null)
                    {
                        throw new VisualObjectNotExistingException(value);
                    }
                }

                // _id must be assigned before UpdateNames runs, because UpdateNames reads _id to
                // find the names.
                this._id = value;
                // UpdateNames uses _metaObject.ParentObjectGuid when the guid is not empty, so a
                // non-empty identification can only be assigned once MetaObject is set.
                this.UpdateNames();
            }
        }

        /// <summary>
        /// See <see cref="IVisualInstanceObject.VisualObjectStub"/>
        /// </summary>
        public IMetaObjectStub VisualObjectStub
        {
            get
            {
                // This throws when the referenced visual object cannot be found.
                // ExistsVisualObject is the check that does not throw.
                return this.ReferencedObjectStubIfAvailable ?? throw new VisualObjectNotExistingException(this._id);
            }
        }

        /// <summary>
        /// See <see cref="IVisualInstanceObject.ExistsVisualObject"/>
        /// </summary>
        public bool ExistsVisualObject()
        {
            // Each call does a fresh lookup and nothing is cached, so the result follows the
            // current project state.
            return (this.ReferencedObjectStubIfAvailable != null);
        }

        /// <summary>
        /// See <see cref="IObject.CheckRelationships"/>
        /// </summary>
        public int CheckRelationships(IObject parentObject, IObject[] childObjects)
        {
            return Common.CheckRelationships(parentObject, childObjects);
        }

        /// <summary>
        /// See <see cref="IObject.CanRename"/>
        /// </summary>
        public bool CanRename
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// See <see cref="IObject.AcceptsChildObject"/>
        /// </summary>
        public bool AcceptsChildObject(Type childObjectType)
        {
            return Common.AcceptsChildObject(childObjectType);
        }

        /// <summary>
        /// See <see cref="IObject.Namespace"/>
        /// </summary>
        public Guid Namespace
        {
            get
            {
                return Guids.NamespaceGuid;
            }
        }

        /// <summary>
        /// See <see cref="IObject.HandleRenamed"/>
        /// </summary>
        public void HandleRenamed()
        {
        }

        /// <summary>
        /// See <see cref="IObject.GetPositionText"/>
        /// </summary>
        public string GetPositionText(long nPosition)
        {
            return null;
        }

        /// <summary>
        /// See <see cref="IObject.MetaObject"/>
        /// </summary>
        public IMetaObject MetaObject
        {
            get
            {
                return _metaObject;
            }
            set
            {
                _metaObject = value;
            }
        }

        /// <summary>
        /// See <see cref="IObject.CheckName"/>
        /// </summary>
        public bool CheckName(string stName)
        {
            // Any non-empty name is accepted, including one made only of whitespace.
            return stName != null && stName.Length > 0;
        }

        /// <summary>
        /// See <see cref="IObject.EmbeddedObjects"/>
        /// </summary>
        public IEmbeddedObject[] EmbeddedObjects
        {
            get 
            {
                return null;
            }
        }

        /// <summary>
        /// See <see cref="IObject.UniqueIdGenerator"/>
        /// </summary>
        public IUniqueIdGenerator UniqueIdGenerator
        {
            get 
            {
                return null;
            } 
        }

        /// <summary>
        /// See <see cref="IObject.GetContentString"/>
        /// </summary>
        public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
        {
            return null;
        }

        /// <summary>
        /// See <see cref="IObject.AcceptsParentObject"/>
        /// </summary>
        public bool AcceptsParentObject(IObject parentObject)
        {
            return Common.AcceptsParentObject(parentObject);
        }

        /// <summary>
        /// See <see cref="ILanguageModelProvider.GetLanguageModel"/>
        /// </summary>
        public string GetLanguageModel()
        {
            // The application id, the project handle and the message guid all come from the meta
            // object, so nothing can be generated without it.
            if (_metaObject == null)
            {
                throw new InvalidOperationException("This object does not belong to a meta object.");
            }

            // A deferred object produces an empty model with no XML at all, not even the
            // language-model element.
            if (DeferredVisualObjectLanguageModelProvision.Singleton.DeferObjectIfNecessary(this))
            {
                // return empty model immediately
                return String.Empty;
            }

            StringWriter sw = new StringWriter();
            XmlWriter writer = null;
            try
            {
                writer = new XmlTextWriter(sw);

                writer.WriteStartElement("language-model");
                // The parent object guid is written as the application id, because the parent is
                // always an application object (see Common.AcceptsParentObject).
                writer.WriteAttributeString("application-id", _metaObject.ParentObjectGuid.ToString());

                // write library name id if this instantiation object belongs to a library
                IProject project = SystemInstances.Engine.Projects.GetProjectByHandle(_metaObject.ProjectHandle);
                Debug.Assert(project != null);
                // The library-id attribute is only written for library projects. For ordinary
                // projects the element carries only the application id.
                if (project.Library)
                {
                    writer.WriteAttributeString("library-id", project.Id);
                }

                ILibraryIdentifiers libraryIdentifiers =
                    LibraryIdentifiersFactory.CreateLibraryIdentifiers(_metaObject);

                // Registration code is generated only when the check returns null. Any warning or
                // error text takes the dummy branch below.
                string stError = CheckAndGetErrors();
                if (stError == null)
                {
                    IVisualizationProfile profile = Utilities.GetActiveVisualizationProfile();
                    Debug.Assert(profile != null);

                    // determine mos, if it exists
                    IMetaObjectStub mos = ReferencedObjectStubIfAvailable;
                    
                    // The FB name is the qualified name plus the visu FB extension. mos may be
                    // null here when the referenced visual no longer exists.
                    VisuRegistrationObject vro =
                        VisuRegistrationObject.CreateWithOptionalMos(
                            this._stQualifiedName + PELTELOR.ElreVia.VisualObject.Common.VISU_FB_EXTENSION,
                            VisualUsageType.Visualization,
                            mos);

                    VisuRegistrationCodeGeneration cg = new VisuRegistrationCodeGeneration(
                        this._lmData.InstanceDescription,
                        this._lmData.GvlGuid,
                        vro,
                        this.MessageGuid,
                        false,
                        libraryIdentifiers, profile.CalculateCompatibilityId());

                    cg.IncludeNotExistingError = true;

                    // WriteRaw inserts the entry without escaping, so LanguageModelEntry must
                    // already be a well-formed XML fragment.
                    writer.WriteRaw(cg.LanguageModelEntry);
                }
                else
                {
                    writer.WriteStartElement("pou");
                    // The dummy pou reuses the GVL guid as its id, so it takes the id the
                    // registration code would otherwise use.
                    writer.WriteAttributeString("id", System.Xml.XmlConvert.ToString(_lmData.GvlGuid));
                    writer.WriteAttributeString("name", "__dummy");
                    writer.WriteElementString("interface", "{implicit on}\r\nFUNCTION __dummy : BOOL\r\n{implicit off}");
                    //  add messageguid to get notification when simulation mode changes
                    string body = this.MessageGuid + ";\r\n" + stError;
                    writer.WriteElementString("body", body);
                    writer.WriteEndElement();
                }

                // This closes the language-model element opened at the start.
                writer.WriteEndElement();
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }

                if (writer != null)
                {
                    writer.Close();
                }
            }

            // The StringWriter keeps its buffered text after Close, so ToString still returns the
            // complete model.
            return sw.ToString();
        }

		#endregion

		#region Private methods

        /// <summary>
        /// Determines whether the visual object this instance object is referencing exists, and
        /// if so, returns its meta object stub
        /// </summary>
        /// <returns>The meta object stub in case the visual object  does exist; otherwise null</returns>
        private IMetaObjectStub ReferencedObjectStubIfAvailable
        {
            get 
            { 
                // The library display name is empty for visuals in the own project. It holds the
                // library project id for library visuals.
                IMetaObjectStub mos = ObjectUtils.FindVisualObject(_id.LibraryDisplayName, _id.ObjectGuid);

                return mos;
            }
        }

        /// <summary>
        /// Updates the <see cref="VisualizationName"/> and <see cref="QualifiedVisualizationName"/> 
        /// </summary>
        private void UpdateNames()
        {
            IMetaObjectStub mos = ObjectUtils.FindVisualObject(_id.LibraryDisplayName, _id.ObjectGuid);
            // An empty guid means that no visual is referenced. Both names are then cleared
            // instead of being looked up.
            if (_id.ObjectGuid != Guid.Empty)
            {
                Debug.Assert(mos != null);
                this._stName = mos.Name;
                // The qualified name is built relative to the parent application, so it can differ
                // for the same visual under another application.
                this._stQualifiedName = VisuNameUtils.GetFullVisuname(mos, _metaObject.ParentObjectGuid);
            }
            else
            {
                // Cleared names make CheckAndGetErrors report the "no reference configured"
                // warning.
                this._stName = this._stQualifiedName = String.Empty;
            }
        }

        /// <summary>
        /// Checks for potential error situations and returns them. 
        /// In case of an error, no visualization will be instantiated, but only an error is returned!
        /// In case of a warning, the visualization is instantiated together with the warning.
        /// </summary>
        /// <returns>null if no error was found, otherwise the error enclosed in {warning "xy"} resp. {error "xy" show_compile}</returns>
        private string CheckAndGetErrors()
        {
            string stError = null;

            // give hard error immediately
            string globalProblem = GlobalErrorChecks.CheckProfileAvailable();
            // A missing profile is checked first and returns at once. No other check runs, and
            // show_compile marks it as a hard error.
            if (globalProblem != null)
            {
                // The doubled braces produce literal braces, giving text such as {error 'message'
                // show_compile}.
                return string.Format("{{error '{0}' show_compile}}", globalProblem);
            }

            // A null, empty or whitespace-only qualified name gives only a warning, not an error.
            if (this._stQualifiedName == null || this._stQualifiedName.Trim().Length == 0)
            {
                stError = string.Format("{{warning '{0}'}}",
                    SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "NoVisuReferenceConfigured_Warning"));
            }
            else
            {
                // check if the reference directly points to another visu
                string[] parts = this._stQualifiedName.Split('.');

                // referencing another visualization which is located within this project's application
                // is not allowed
                if (parts.Length == 1)
                {
                    // still possible: visu reference to other visu which is located in
                    // application of us and which has the same name as another device, pou 
                    // or struct in the same application => make sure that referenced visu is not within
                    // our application

                    IMetaObjectStub mo = SystemInstances.ObjectMgr.GetMetaObjectStub(
                        _metaObject.ProjectHandle,
                        _metaObject.ParentObjectGuid);
                    
                    // iterate over all children
                    foreach (Guid childGuid in mo.SubObjectGuids)
                    {
                        // A single-part name may be a visual inside the own application, so every
                        // child of the parent application is inspected.
                        IMetaObjectStub childMo =
                            SystemInstances.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, childGuid);

                        if (typeof(IVisualObject).IsAssignableFrom(
                            childMo.ObjectType))
                        {
                            // Names are compared without regard to case. The loop continues after
                            // a match, and every match sets the same error text.
                            if (childMo.Name.Equals(parts[0], StringComparison.OrdinalIgnoreCase))
                            {
                                // ref points to another visu => not allowed
                                stError = string.Format("{{error '{0}'}}",
                                    SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "ReferenceToAppVisuNotAllowed"));
                            }
                        }
                    }
                }
            }

            return stError;
        }

        /// <summary>
        /// codegenerate messageguid string for our object
        /// </summary>
        private string MessageGuid
        {
            get
            {
                Debug.Assert(_metaObject != null);
                // Output looks like {messageguid '<guid in default format>'}, with the meta
                // object's own guid.
                return string.Format("{{messageguid '{0}'}}", _metaObject.ObjectGuid);
            }
        }

		#endregion
	}
}
