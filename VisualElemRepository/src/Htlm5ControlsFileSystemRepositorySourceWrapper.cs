/*
 * Manages HTML5 control elements stored on disk in an html5controls folder below the repository
 * root, laid out as company, type name and version folders. InstallElement builds that path for an
 * element read from a source directory. It records each folder and file it creates in an
 * UndoManager, so a failure rolls the install back, then copies the element's files and writes
 * format info and a persisted text table. LoadHtml5Controls walks the same three levels to rebuild
 * identifications, while UninstallElement deletes a matching version folder and removes the
 * parents that this leaves empty. Path checks keep names taken from element data inside their
 * parent folders.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
#pragma warning disable 1591
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Compression;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.RepositoryElementsResolver;

namespace PELTELOR.ElreVia.VisualElemRepository
{
    public class Htlm5ControlsFileSystemRepositorySourceWrapper : FileSystemRepositorySourceProfileWrapper
    {
        #region Constructor (2) 

        /// <summary>
        /// Constructs a Html5ControlsRepositorySourceWrapper which then refers to src.
        /// </summary>
        /// <remarks>This is not the same as the copy constructor
        /// which does a deep copy of the object.</remarks>
        /// <param name="src">The source object that this wrapper refers to.</param>
        public Htlm5ControlsFileSystemRepositorySourceWrapper(RepositorySource src)
        {
            System.Diagnostics.Debug.Assert(src != null);
            _repositorySource = src;
        }

        private Htlm5ControlsFileSystemRepositorySourceWrapper()
        {

        }

        #endregion Constructor 
        
        #region Static methods (2) 

        /// <summary>
        /// Language independent name of the HTML5 element description file.
        /// </summary>
        public const string ElementDecriptionHtml5 = "ElementDecription.json";

        /// <summary>
        /// Language independed name of the LargeIcon file.
        /// </summary>
        public const string LargeIconBmp = "largeicon0.bmp";

        /// <summary>
        /// Language independed name of the SmallIcon file.
        /// </summary>
        public const string SmallIconBmp = "smallicon0.bmp";

        internal static string GetElementFolder(IVisualElementIdentification elem)
        {
            if (elem == null)
            {
                throw new ArgumentNullException("elem");
            }

            IHtml5VisualElementIdentification iId5 = elem as IHtml5VisualElementIdentification;

            return Path.Combine(Path.Combine(Path.Combine(Path.Combine(elem.Source.RootFolder, "html5controls"), iId5.Company), elem.TypeName), iId5.Version);

        }                   

        #endregion Static methods 
        
        #region Private Fields (11) 

        /// <summary>
        /// Supplies the root folder from which every html5controls path is built.
        /// </summary>
        private RepositorySource _repositorySource;
        /// <summary>
        /// Set by WritePersistantTexts when a write fails, so that its finally block knows to
        /// delete the partial file.
        /// </summary>
        private bool _bException = false;        
        private List<IVisualElementIdentification> _lstInstalledElements = new List<IVisualElementIdentification>();
        private List<IVisualElementIdentification> _lstUninstalledElements = new List<IVisualElementIdentification>();

        #endregion Private Fields 
        
        #region Internal methods (4) 
        
        /// <summary>
        /// Install one element. The data from the given path are read, and the element's directory including all subdirectories to different supported
        /// languages is created.
        /// </summary>
        /// <param name="stElementDirectory">Path to the directory where the element files are located.</param>
        /// <returns>IVisualElementIdentification intance describing the installed element.</returns>
        internal IVisualElementIdentification InstallElement(string stElementDirectory)
        {
            System.Diagnostics.Debug.Assert(stElementDirectory != null, "stElementDirectory != null");

            // Company, TypeName, Version and AdditionalFiles used below all come from this
            // identification of the source directory.
            Html5ControlVisualElementIdentification identInfo = new Html5ControlVisualElementIdentification(stElementDirectory);

            identInfo.Source = _repositorySource;
            // Every folder and file created through DoAction is recorded here. RestoreState in the
            // catch removes them again, and Finish in the finally block ends the undo scope on
            // every exit path, including the early return after a declined overwrite.
            UndoManager undoMan = new UndoManager();
            try
            {

                // An empty file name makes Path.Combine return the html5controls folder itself.
                string stH5ControlsFolder = Html5ControlsRelativePath("");

                //Create root folder for html5 controls
                if (!Directory.Exists(stH5ControlsFolder))
                {
                    // When the html5controls folder is new, the folder, its description file and
                    // both index-0 icon files are created as undoable actions, so a rollback
                    // removes them too.
                    undoMan.DoAction(new CreateFolderAction(stH5ControlsFolder));

                    undoMan.DoAction(new CreateFileAction(Path.Combine(stH5ControlsFolder, ElementDescriptionFileName)));
                    //Icon is written below in WriteElementFolders()
                    undoMan.DoAction(new CreateFileAction(Path.Combine(stH5ControlsFolder, String.Format("{0}{1}.bmp", SmallIconBase, 0))));
                    undoMan.DoAction(new CreateFileAction(Path.Combine(stH5ControlsFolder, String.Format("{0}{1}.bmp", LargeIconBase, 0))));
                }
                
                //Create folder for company of element
                string stElementCompanyFolder = CheckInsideFolder(stH5ControlsFolder, Path.Combine(stH5ControlsFolder, identInfo.Company));
                // CheckInsideFolder has just rejected a company name such as ..\x that would lead
                // out of the html5controls folder. The same check guards the type and version
                // names below.
                if (!Directory.Exists(stElementCompanyFolder))
                {
                    undoMan.DoAction(new CreateFolderAction(stElementCompanyFolder));
                }
                                
                //Create folder for the Elementtype's name within the company folder
                string stElementTypeFolder = CheckInsideFolder(stElementCompanyFolder, Path.Combine(stElementCompanyFolder, identInfo.TypeName));
                if (!Directory.Exists(stElementTypeFolder))
                {
                    undoMan.DoAction(new CreateFolderAction(stElementTypeFolder));
                }

                string stElementTypeVersionFolder = CheckInsideFolder(stElementTypeFolder, Path.Combine(stElementTypeFolder, identInfo.Version));
                // An existing version folder means this version is already installed. The user
                // must confirm overwriting it, and declining returns null with nothing further
                // written.
                if (!Directory.Exists(stElementTypeVersionFolder))
                {
                    undoMan.DoAction(new CreateFolderAction(stElementTypeVersionFolder));
                }
                else
                {
                    if (!PromptOverwrite(identInfo.TypeName))
                    {
                        return null;
                    }
                }

                // The version folder becomes the element's root before WriteElementFolders uses
                // the identification.
                identInfo.ElementRootPath = stElementTypeVersionFolder;
                this.WriteElementFolders(undoMan, identInfo);

                //copy all additional files into folder

                foreach (string stFile in identInfo.AdditionalFiles)
                {
                    // Both source and target are checked, so an entry in AdditionalFiles cannot
                    // point outside the source directory or the version folder. Existing target
                    // files are overwritten.
                    string stSourceFile = CheckInsideFolder(stElementDirectory, Path.Combine(stElementDirectory, stFile));
                    string stTargetFile = CheckInsideFolder(stElementTypeVersionFolder, Path.Combine(stElementTypeVersionFolder, stFile));
                    AuthFile.Copy(stSourceFile, stTargetFile, true);
                }

                // Format info is written to the version folder and to the repository root, each as
                // an undoable action.
                undoMan.DoAction(new WriteFormatInfoFileAction(Path.Combine(stElementTypeVersionFolder, "formatinfo"), 3, 4));
                this.WritePersistantTexts(Path.Combine(stElementTypeVersionFolder, PersistantTextsTable), identInfo);

                undoMan.DoAction(new WriteFormatInfoFileAction(Path.Combine(_repositorySource.RootFolder, "formatinfo"), 1, 1));
               
            }
            catch (Exception ex)
            {
                // The rollback runs before the exception is rethrown to the caller.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                undoMan.RestoreState();
                throw;
            }
            finally
            {
                undoMan.Finish();
                // After every install attempt, the primary project's undo history is cleared if a
                // primary project is open.
                if (APEnvironment.Engine.Projects.PrimaryProject != null)
                    APEnvironment.ObjectMgr.GetUndoManager(APEnvironment.Engine.Projects.PrimaryProject.Handle).Clear();
            }

            return identInfo;
        }

        /// <summary>
        /// Uninstall one element.
        /// </summary>
        /// <param name="identification">Element to be uninstalled.</param>
        internal void UninstallElement(IVisualElementIdentification identification)
        {
            // Throws for null or for an identification that is not HTML5. Every company, type and
            // version folder is visited and compared against the identification's Company,
            // TypeName and Version, using case-sensitive string Equals.
            if (identification == null)
                throw new ArgumentNullException("identification");
            if (!(identification is IHtml5VisualElementIdentification))
                throw new ArgumentException("wrong type", "identification");

            IHtml5VisualElementIdentification html5Ident = (IHtml5VisualElementIdentification)identification;
            string[] stlCompanyFolders = this.GetHtml5ControlsRootFolders();

            if (stlCompanyFolders != null)
            {
                foreach (string stCompanyFolder in stlCompanyFolders)
                {
                    string stCompanyDir = Path.GetFileName(stCompanyFolder);

                    string[] stlTypeFolders = this.GetHtml5ControlsRelativeFolders(stCompanyDir);
                    foreach (string stTypeFolder in stlTypeFolders)
                    {
                        string stTypeDir = Path.GetFileName(stTypeFolder);

                        string[] stlVersionFolders = this.GetHtml5ControlsRelativeFolders(Path.Combine(stCompanyDir, stTypeDir));
                        foreach (string stVersionFolder in stlVersionFolders)
                        {
                            string stVersionDir = Path.GetFileName(stVersionFolder);
                            // Any failure while comparing or deleting is swallowed, and the walk
                            // moves on to the next version folder.
                            try
                            {
                                if (html5Ident.Company.Equals(stCompanyDir) && identification.TypeName.Equals(stTypeDir) && html5Ident.Version.Equals(stVersionDir))
                                {
                                    //Delete version folder
                                    Directory.Delete(stVersionFolder, true);

                                    // The counts come from the listings taken before deletion, so
                                    // a count of 1 means the deleted version was the only one. For
                                    // example, with one company holding one type with one version,
                                    // the type, company and html5controls folders are all removed
                                    // as well.
                                    if (stlVersionFolders.Length == 1)
                                    {
                                        Directory.Delete(stTypeFolder, true);
                                    }

                                    if (stlVersionFolders.Length == 1 && stlTypeFolders.Length == 1)
                                    {
                                        Directory.Delete(stCompanyFolder, true);
                                    }

                                    if (stlVersionFolders.Length == 1 && stlTypeFolders.Length == 1 && stlCompanyFolders.Length == 1)
                                    {
                                        Directory.Delete(this.Html5ControlsRootFolder(), true);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only an explicit Yes allows overwriting. No, which is the default choice, and any other
        /// result return false.
        /// </summary>
        public bool PromptOverwrite(string stElementName)
        {
            string stAnswer = String.Format(Strings.PromptOverwrite, stElementName);

            switch (APEnvironment.MessageService.Prompt(stAnswer, PromptChoice.YesNo, PromptResult.No, "PromptOverwrite"))
            {
                case PromptResult.Yes:
                    return true;
                case PromptResult.No:
                default:
                    return false;
            }
        }
        #endregion Internal methods 

        #region Private methods (9) 
        /// <summary>
        /// Resolves both paths to their full form and requires stPath to start with the base plus a
        /// separator, ignoring case. The added separator stops C:\Repo\A from accepting
        /// C:\Repo\AB\x, and a path equal to the base itself is rejected. On success, the original
        /// unnormalized stPath is returned.
        /// </summary>
        private static string CheckInsideFolder(string stBaseFolder, string stPath)
        {
            string stBase = Path.GetFullPath(stBaseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(stPath).StartsWith(stBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(string.Format("Path {0} is not located within {1}", stPath, stBaseFolder));
            }
            return stPath;
        }

        /// <summary>
        /// The action receives the html5controls folder, the element and the undo manager itself.
        /// </summary>
        private void WriteElementFolders(UndoManager undoMan, IVisualElementIdentification element)
        {
            System.Diagnostics.Debug.Assert(_repositorySource != null);

            undoMan.DoAction(new WriteElementFolderAction(Html5ControlsRelativePath(""), element, undoMan));

        }

        /// <summary>
        /// Serializes the element's text list to stFileName. If anything fails, the exception still
        /// propagates, but the stream is closed first and the partly written file is deleted.
        /// </summary>
        private void WritePersistantTexts(string stFileName, Html5ControlVisualElementIdentification element)
        {
            PersistantTextListObject stl = new PersistantTextListObject(element.ElementTextList);
            AuthFileStream aws = null;
            _bException = false;
            try
            {
                // Create truncates an existing file, so nothing of the old text list remains.
                aws = new AuthFileStream(stFileName, FileMode.Create);
                LoadSaveHelper.SaveObject(stl, aws);
            }
            catch
            {
                _bException = true;
                throw;
            }
            finally
            {
                if (aws != null)
                {
                    aws.Close();
                }
                if (_bException && AuthFile.Exists(stFileName))
                {
                    AuthFile.Delete(stFileName);
                }
            }
        }

        #endregion Private methods 

        #region Static methods (1) 

        /// <summary>
        /// Constructs an HTML5ControlsFileSystemRepositorySourceWrapper that is allowed to read 
        /// from the passed RepositorySource.
        /// </summary>
        /// <remarks>This is not a copy constructor, it does not do a deep copy of the object.</remarks>
        /// <param name="src">RepositorySource to read from.</param>
        /// <returns>This method is used by the VisualElementRepositoryManager for resolving element identifications. 
        /// It also returns an HTML5ControlsFileSystemRepositorySourceWrapper if the repository source is empty so deep
        /// that no folder exists yet. But it is ready to write into this source afterwards.</returns>
        public static Htlm5ControlsFileSystemRepositorySourceWrapper ForReading(RepositorySource src)
        {
            // Unlike the public constructor, a null source throws here in every build, instead of
            // only failing a debug assertion.
            if (src == null)
            {
                throw new ArgumentNullException("src");
            }

            Htlm5ControlsFileSystemRepositorySourceWrapper wrapper = new Htlm5ControlsFileSystemRepositorySourceWrapper();
            wrapper._repositorySource = src;
            return wrapper;
        }
        #endregion Static methods 

        #region Public methods (2) 

        /// <summary>
        /// Loads the Html5ControlsLibrary.
        /// </summary>
        /// <returns>The loaded ReositoryContent.</returns>
        public RepositoryContent LoadHtml5Controls()
        {
            // The two lists grow together, so each identification is paired with a default
            // VisualElementInputInformation at the same index.
            List<IVisualElementIdentification> lstIdentifications = new List<IVisualElementIdentification>();
            List<IVisualElementInputInformation> lstInformation = new List<IVisualElementInputInformation>();            

            string[] stlCompanyFolders = this.GetHtml5ControlsRootFolders();
                        
            if (stlCompanyFolders != null)
            {                
                foreach (string stCompanyFolder in stlCompanyFolders)
                {
                    string stCompanyDir = Path.GetFileName(stCompanyFolder);
                    string[] stlTypeFolders = this.GetHtml5ControlsRelativeFolders(stCompanyDir);
                    foreach (string stTypeFolder in stlTypeFolders)
                    {
                        string stTypeDir = Path.GetFileName(stTypeFolder);

                        string[] stlVersionFolders = this.GetHtml5ControlsRelativeFolders(Path.Combine(stCompanyDir, stTypeDir));
                        foreach (string stVersionFolder in stlVersionFolders)
                        {
                            string stVersionDir = Path.GetFileName(stVersionFolder);

                            try
                            {                                       
                                // The VersionInfo instance is discarded; only its constructor
                                // matters here. Any exception from it skips this version folder
                                // through the catch below.
                                new VersionInfo(Path.Combine(stVersionFolder, "formatinfo"), FileSystemRepositorySourceWrapper.ENCODING);

                                // Returns null when the description file is missing or cannot be
                                // loaded; such folders add no entry.
                                Html5ControlVisualElementIdentification vii = this.ReadElementFromFolder(stCompanyDir, stVersionDir, stVersionFolder);

                                PersistantTextListObject tl = this.ReadPersistantTextListObject(stVersionFolder);
                                if (tl != null)
                                {
                                    vii.PersistantTexts = tl;
                                }

                                if (vii != null)
                                {
                                    lstIdentifications.Add(vii);
                                    lstInformation.Add(new VisualElementInputInformation());                                        
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }            
            // Returns null, not empty content, when no element could be read.
            if (lstIdentifications.Count > 0)
            {
                return new RepositoryContent(_repositorySource, lstIdentifications.ToArray(), lstInformation.ToArray());
            }
            return null;
        }
        
        #endregion Public methods 
        
        #region Protected methods (2) 

        protected override string ElementFolder(IVisualElementIdentification elem)
        {
            if (elem == null)
            {
                throw new ArgumentNullException("elem");
            }

            return GetElementFolder(elem);
        }

        /// <summary>
        /// A folder counts as an element folder when one of its direct files has the description
        /// file name, ignoring case. Subfolders are not searched.
        /// </summary>
        protected override bool IsElementFolder(string stElementFolder)
        {
            DirectoryInfo di = new DirectoryInfo(stElementFolder);
            foreach (FileInfo fi in di.GetFiles())
            {
                if (String.Compare(fi.Name, ElementDescriptionFileName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        private Html5ControlVisualElementIdentification ReadElementFromFolder(string stCompany, string stVersion, string stElementFolder)
        {
            System.Diagnostics.Debug.Assert(IsElementFolder(stElementFolder));

            Html5ControlVisualElementIdentification ident = new Html5ControlVisualElementIdentification();            
            ident.Source = _repositorySource;
            // Note that this is the type folder's name, the parent of the version folder
            // stElementFolder.
            ident.TypeName = Path.GetFileName(Path.GetDirectoryName(stElementFolder));

            VisualElementPersistentInfo info = this.ReadElementPersistentInfo(ident, stElementFolder);
            if (info != null)
            {
                ident.ForPersistency = info;
            }
            else
            {
                return null;
            }            

            // One icon pair is loaded per sub-element type, or a single pair when there are none;
            // for example, three sub-types load icon indexes 0 to 2. The flag is true for the
            // small icon slot and false for the large one. A missing or unreadable bitmap falls
            // back to the default element icon, so one bad file does not drop the element.
            int iCount = ident.SubElementTypes.Length == 0 ? 1 : ident.SubElementTypes.Length;
            ident.SmallIcons = new Icon[iCount];
            ident.LargeIcons = new Icon[iCount];
            for (int i = 0; i < iCount; i++)
            {
                try
                {
                    using (Bitmap bmp = new Bitmap(Path.Combine(stElementFolder, IconFileName(i, true))))
                    {
                        ident.SmallIcons[i] = ImageHelper.IconFromBitmap(bmp);
                    }
                }
                catch
                {
                    ident.SmallIcons[i] = PELTELOR.ElreVia.VisuElementToolkit.Common.Icons.VisualElemSmall;
                }
                try
                {
                    using (Bitmap bmp = new Bitmap(System.IO.Path.Combine(stElementFolder, IconFileName(i, false))))
                    {
                        ident.LargeIcons[i] = ImageHelper.IconFromBitmap(bmp);
                    }
                }
                catch
                {
                    ident.LargeIcons[i] = PELTELOR.ElreVia.VisuElementToolkit.Common.Icons.VisualElemLarge;
                }
            }

            return ident;
        }

        //Read the profiles persistent info
        private VisualElementPersistentInfo ReadElementPersistentInfo(IVisualElementIdentification info, string stElementFolder)
        {
            // Returns null when the description file does not exist or its content cannot be
            // loaded as VisualElementPersistentInfo. The stream is closed in either case.
            string filename = Path.Combine(stElementFolder, ElementDescriptionFileName);
            if (AuthFile.Exists(filename))
            {
                AuthFileStream aws = new AuthFileStream(filename, FileMode.Open, FileAccess.Read);
                try
                {
                    return (VisualElementPersistentInfo)LoadSaveHelper.LoadObject(aws);
                }
                catch
                {
                    //message type is not correct
                }
                finally
                {
                    if (aws != null)
                    {
                        aws.Close();
                    }                   
                }
            }
            
            return null;
        }

        /// <summary>
        /// Same pattern for the persisted text table: null when it is absent or unreadable, and the
        /// using block closes the stream.
        /// </summary>
        private PersistantTextListObject ReadPersistantTextListObject(string stElementFolder)
        {
            string stTextFile = Path.Combine(stElementFolder, PersistantTextsTable);

            if (AuthFile.Exists(stTextFile))
            {
                using (AuthFileStream afs =
                    new AuthFileStream(stTextFile, FileMode.Open, FileAccess.Read))
                {
                    try
                    {
                        return (PersistantTextListObject)LoadSaveHelper.LoadObject(afs);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Clears everything inside the html5controls folder.
        /// </summary>
        internal void DestroyRepository()
        {
            FileUtilities.DeleteFolderContents(this.Html5ControlsRootFolder());
        }

        private string Html5ControlsRootFolder()
        {
            return Path.Combine(_repositorySource.RootFolder, "html5controls");
        }
        
        /// <summary>
        /// The first argument does not affect the result; the path is always the html5controls
        /// folder combined with stFile.
        /// </summary>
        private string Html5ControlsRelativePath(string stRootFoler, string stFile)
        {
            return Path.Combine(this.Html5ControlsRootFolder(), stFile);
        }

        private string Html5ControlsRelativePath(string stFile)
        {
            return this.Html5ControlsRelativePath(_repositorySource.RootFolder, stFile);
        }

        /// <summary>
        /// Returns the company folders as full paths, or an empty array when html5controls does not
        /// exist yet, so callers loop zero times.
        /// </summary>
        private string[] GetHtml5ControlsRootFolders()
        {
            string stElementsRootFolders = this.Html5ControlsRootFolder();
            if (!Directory.Exists(stElementsRootFolders))
            {
                return new string[0];
            }
            return Directory.GetDirectories(stElementsRootFolders);
        }
        

        /// <summary>
        /// Lists the subfolders of html5controls\stSubDir; for example, MyCompany\Gauge gives its
        /// version folders. Directory.GetDirectories throws if that folder is missing.
        /// </summary>
        private string[] GetHtml5ControlsRelativeFolders(string stSubDir)
        {
            return Directory.GetDirectories(this.Html5ControlsRelativePath(this.Html5ControlsRootFolder(), stSubDir));
        }
        #endregion Private methods 

        #region Nested Types (1) 

        /// <summary>
        /// Pairs a repository profile with a list of elements to work on. The parameterless
        /// constructor leaves Profile null.
        /// </summary>
        class ChangeInstallationInformation
        {
            #region Constructors (2) 

            public ChangeInstallationInformation(RepositoryProfile profileToChange)
            {
                System.Diagnostics.Debug.Assert(profileToChange != null);

                _profile = profileToChange;
            }

            public ChangeInstallationInformation()
            {

            }

            #endregion Constructors 

            #region Properties (2) 

            public RepositoryProfile Profile
            {
                get { return _profile; }
            }

            public List<IVisualElementIdentification> Elements
            {
                get { return _elementsToWorkOn; }
            }


            #endregion Properties 

            #region Private Fields (2) 

            private RepositoryProfile _profile;

            private List<IVisualElementIdentification> _elementsToWorkOn = new List<IVisualElementIdentification>();

            #endregion Private Fields 

        }

        #endregion Nested Types 
    }
}
