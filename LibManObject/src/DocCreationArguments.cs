using System;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// Encapsulates all arguments needed to create documentation for a library
    /// </summary>
    internal class DocCreationArguments
    {
        /// <summary>
        /// Every value except Status is fixed at construction and only exposed through getters.
        /// </summary>
        private string _stLibraryRootPath;
        private string _stDisplayName;
        private string _stLibTitle;
        private String _stLibCompany;
        private Version _versionLib;
        private int _nProjectHandle;
        private IProgressCallback _progressCallback;
        private DocumentationCreationStatus _docCreationStatus;

        /// <summary>
        /// Initializes a new instance of the DocCreationArguments class with the specified parameters
        /// </summary>
        /// <param name="stLibraryRootPath">Path to the library. This can be a path to the library's folder or the project file</param>
        public DocCreationArguments(String stLibraryRootPath, String stDisplayName, String stLibCompany, String stLibTitle, Version versionLib, Int32 nProjectHandle, IProgressCallback progressCallback, DocumentationCreationStatus docCreationStatus)
        {
            // No argument is checked, so null values are stored and passed on unchanged.
            this._stLibraryRootPath = stLibraryRootPath;
            this._stDisplayName = stDisplayName;
            _stLibCompany = stLibCompany;
            this._stLibTitle = stLibTitle;
            this._versionLib = versionLib;
            this._nProjectHandle = nProjectHandle;
            this._progressCallback = progressCallback;
            this._docCreationStatus = docCreationStatus;
        }

        /// <summary>
        /// Path to the library. This can be a path to the library's folder or the project file
        /// </summary>
        public String LibraryRootPath
        {
            get { return this._stLibraryRootPath; }
        }

        public String DisplayName
        {
            get { return this._stDisplayName; }
        }

        /// <summary>
        /// Title of the library
        /// </summary>
        public String LibraryTitle
        {
            get { return this._stLibTitle; }
        }

        public String LibraryCompany
        {
            get { return this._stLibCompany; }
        }

        /// <summary>
        /// Version of the library
        /// </summary>
        public Version LibraryVersion
        {
            get { return this._versionLib; }
        }

        /// <summary>
        /// Handle of the library project
        /// </summary>
        public int ProjectHandle
        {
            get { return this._nProjectHandle; }
        }

        /// <summary>
        /// ProgressCallback to report progress in the document creation process
        /// </summary>
        public IProgressCallback ProgressCallback
        {
            get { return this._progressCallback; }
        }

        /// <summary>
        /// Status of the document creation process. Can be used to cancel the creation of documentation
        /// </summary>
        public DocumentationCreationStatus Status
        {
            get { return this._docCreationStatus; }
            // Status is the only member that can change after construction. Assigning it is
            // visible to every holder of this same instance, which is how a running creation sees
            // a cancellation.
            set { this._docCreationStatus = value; }
        }


    }
}
