/*
 * Renders a preview image of the visual elements by opening a bundled preview project, applying a
 * visualization style to its visual manager and painting its single visualization offline, then
 * saves the picture as a PNG under the repository root. ElementImageRenderer owns one lazily
 * created ProjectWrapper. RenderElementImage calls AssureProject, then AssignStyle, then
 * RenderVisu, and hands the bitmap to ElementImageInfo, which builds the file names from the root
 * path, size and style name. The project stays open across renders until Dispose closes it.
 * ElementImageInfo also reads the preview back, together with an element name list embedded as a
 * resource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
#pragma warning disable 1591
using PELTELOR.ElreVia.Core;
using Math = System.Math;
using PELTELOR.ElreVia.VisualStyles;
using PELTELOR.ElreVia.Core.Objects;
using System.Text;
using PELTELOR.ElreVia.Utilities;
using System.Reflection;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisualEditor;
using PELTELOR.ElreVia.VersionCompatibilityManager;

namespace PELTELOR.ElreVia.VisualElemRepository
{
    internal class ElementImageRenderer : IDisposable
    {
        #region Private Fields (9) 

        /// <summary>
        /// Set only when Dispose actually released a project, so a renderer disposed before its
        /// first render is still usable.
        /// </summary>
        private bool _disposed = false;
        private string _rootPath = null;
        /// <summary>
        /// Created on the first render by AssureProject and reused by later renders, so the preview
        /// project is opened only once per renderer.
        /// </summary>
        private ProjectWrapper _project = null;
        private int _iPreferedImageSize;			//=0->standard

        // The visual style that the repository elements are drawn in.
        private IVisualizationStyle _style;

        /// <summary>
        /// Created on first access to Value and shared by every renderer, because it is static.
        /// </summary>
        private static Lazy<PreviewAvailabilityCache> s_availabilityCache = new Lazy<PreviewAvailabilityCache>();
        
        #endregion Private Fields 

        #region Constructors (1) 

        /// <summary>
        /// rootPath must be non-empty, which is checked only in debug builds. style may be null:
        /// the project's current style is then kept and the PNG name has no style part.
        /// </summary>
        internal ElementImageRenderer(string rootPath, int iPreferedImageSize, IVisualizationStyle style)
        {
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(rootPath), "!string.IsNullOrEmpty(rootPath)");

            _rootPath = rootPath;
            _iPreferedImageSize = iPreferedImageSize;
            _style = style;
        }

        #endregion Constructors 

        #region Public methods (2) 

        /// <summary>
        /// Renders the preview and overwrites the PNG for this size and style. The order is fixed:
        /// AssureProject must fill _project before AssignStyle is called on it, and the style must
        /// be set before RenderVisu so the painted image shows it. The bitmap is disposed once it
        /// is saved. Throws ObjectDisposedException after Dispose has released a project.
        /// </summary>
        public void RenderElementImage()
        {
            System.Diagnostics.Stopwatch stw = System.Diagnostics.Stopwatch.StartNew();
            if (_disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            //determine best element size according _isPreferedImageSize
            ElementImageInfo iInfo = new ElementImageInfo(_rootPath, _iPreferedImageSize, _style);

            //Transfer repository element to project
            try
            {

                // The return value is ignored; the call is made for its side effect of filling
                // _project.
                AssureProject();
                _project.AssignStyle();
                using (Image img = _project.RenderVisu())
                {
                    System.Diagnostics.Debug.Assert(img != null, "img != null");
                    iInfo.SaveImageInRepository(img);
                }
            }
            finally
            {
                stw.Stop();
            }
        }    

        /// <summary>
        /// Closes the preview project through ProjectWrapper.Dispose. Calling it again does
        /// nothing, because _project is null afterwards.
        /// </summary>
        public void Dispose()
        {
            if (_project != null)
            {
                _project.Dispose();
                _project = null;

                // The generation of preview images is very slow because the call of "AssureProject" recreates 
                // the wrapper "ProjectWrapper". With the set of "disposed" to true object will not recreated.
                // Avoid too many instances of ProjectWrapper 
                _disposed = true;
            }
        }
     
        #endregion Public methods 

        #region Private methods (2) 

        /// <summary>
        /// Opening the project is the costly step, so a wrapper is built only when none exists yet.
        /// </summary>
        private ProjectWrapper AssureProject()
        {
            if (_project == null)
            {
                _project = new ProjectWrapper(_rootPath, _iPreferedImageSize, _style);
            }
            return _project;
        }

        #endregion Private methods 

        #region Nested Types (2) 

        /// <summary>
        /// Owns one opened preview project, known by its handle, and the cached lookups of its
        /// visual manager and visualization objects; Dispose closes the project.
        /// </summary>
        private class ProjectWrapper : IDisposable
        {
            #region Private Fields (10) 

            /// <summary>
            /// Formatted with the preferred size; for example, 100 gives
            /// ElementPreview100v357.project inside the root folder.
            /// </summary>
            public const string ElementPreviewProjectPattern = "ElementPreview{0}v357.project";

            /// <summary>
            /// A 64 KiB copy buffer that every ProjectWrapper shares, since it is static.
            /// </summary>
            private static readonly byte[] s_buffer = new byte[65536];

            private string _projectPath;
            /// <summary>
            /// True when OpenProject changed the version update flags, so that Dispose restores
            /// them to the default.
            /// </summary>
            private bool _resetVersionUpdateFlags;
            private string _rootPath;
            private int _iPreferedSize;
            private IVisualizationStyle _style;
            /// <summary>
            /// _mosVisuMgr and _mosVisu hold the stubs found by GetOrFindSingleObjectOfType; null
            /// means the lookup has not run yet.
            /// </summary>
            private IMetaObjectStub _mosVisuMgr;
            private IMetaObjectStub _mosVisu;
            /// <summary>
            /// Assigned once in the constructor from OpenProject; -1 only marks the value before
            /// that assignment.
            /// </summary>
            private readonly int _projectHandle = -1;

            #endregion Private Fields 

            #region Constructors (1) 

            /// <summary>
            /// The project is opened inside the constructor, so a failure to extract or open it
            /// surfaces as an exception from new ProjectWrapper.
            /// </summary>
            internal ProjectWrapper(string rootPath, int iPreferedSize, IVisualizationStyle style)
            {
                _rootPath = rootPath;
                _iPreferedSize = iPreferedSize;
                _style = style;
                _projectHandle = OpenProject();
            }

            #endregion Constructors 

            #region Properties (3) 

            private string ElementProjectPath
            {
                get
                {
                    return System.IO.Path.Combine(_rootPath, string.Format(ElementPreviewProjectPattern, _iPreferedSize));
                }
            }

            private IMetaObjectStub VisuMgr
            {
                get
                {
                    return GetOrFindSingleObjectOfType<IVisualManagerObject>(ref _mosVisuMgr);
                }
            }

            private IMetaObjectStub Visualization
            {
                get
                {
                    return GetOrFindSingleObjectOfType<IVisualObject>(ref _mosVisu);
                }
            }

            #endregion Properties 

            #region Internal methods (3) 

            /// <summary>
            /// Sets the visual manager's style to the style's DisplayName and refreshes its styles
            /// image pool. A null style leaves the project unchanged. The object fetched for
            /// modification is handed back through SetObject in the finally block, also when the
            /// view settings check throws, so every modify call is paired with SetObject.
            /// </summary>
            internal void AssignStyle()
            {
                if (_style == null)
                {
                    return;
                }

                IMetaObject moVisuMgr = null;
                try
                {
                    moVisuMgr = APEnvironment.ObjectMgr.GetObjectToModify(VisuMgr.ProjectHandle, VisuMgr.ObjectGuid);
                    IVisualManagerViewSettings5 viewSettings = ((IVisualManagerObject)moVisuMgr.Object).ViewSettings as IVisualManagerViewSettings5;
                    if (viewSettings == null)
                    {
                        throw new InvalidOperationException("Unexpected project content; there are no recent enough ViewSettings");
                    }
                    viewSettings.VisualizationStyle = _style.Identification.DisplayName;
                    APEnvironment.CreateStylesImagePoolUtils().UpdateStylesImagePool(moVisuMgr);
                }
                finally
                {
                    if (moVisuMgr != null)
                    {
                        APEnvironment.ObjectMgr.SetObject(moVisuMgr, true, null);
                    }
                }
            }

            /// <summary>
            /// Closes the project found by its handle. If OpenProject set the version update flags,
            /// they are reset to default(VersionUpdateFlags).
            /// </summary>
            public void Dispose()
            {
                GetProject().Close();
                if (_resetVersionUpdateFlags)
                {
                    APEnvironment.VersionCompatibilityMgr.SetVersionUpdateFlags(default(VersionUpdateFlags));
                }
            }

            /// <summary>
            /// Creates a bitmap of the visualization's own size and paints it with an offline
            /// renderer on a transparent background. The renderer's image cache is switched off
            /// when it supports IRendererExtension2. The caller owns the returned image and must
            /// dispose it.
            /// </summary>
            internal Image RenderVisu()
            {
                IVisualizationRenderer renderer = APEnvironment.CreateOfflineRenderer();
                IVisualObject visu = GetVisu();
                Size size = visu.Size;
                Image img = new Bitmap(size.Width, size.Height);
                renderer.Initialize(visu.MetaObject);
                renderer.SetOverrideBackgroundColor(Color.Transparent);
                IRendererExtension2 rendererExt = renderer as IRendererExtension2;
                if (rendererExt != null)
                {
                    rendererExt.CacheImages = false;
                }
                using (Graphics g = Graphics.FromImage(img))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    renderer.Paint(g);
                }
                return img;
            }

            #endregion Internal methods 

            #region Private methods (7) 

            /// <summary>
            /// Copies until Read returns 0. Each pass writes only the bytes actually read, so the
            /// last partial block is not padded.
            /// </summary>
            private static void CopyStream(Stream source, Stream dest)
            {
                int iRead;
                while ((iRead = source.Read(s_buffer, 0, s_buffer.Length)) > 0)
                {
                    dest.Write(s_buffer, 0, iRead);
                }
            }

            /// <summary>
            /// If no primary project is open, the version update flags are set to a fixed mask and
            /// the preview project is opened as the primary project; otherwise it is opened with an
            /// empty attribute. A missing project file is first extracted from the embedded
            /// resource for the same size, for example ...Resources.ElementPreview100.project for
            /// size 100. A missing resource throws ArgumentNullException. The IProjects4 overload
            /// is used when it is available.
            /// </summary>
            private int OpenProject()
            {
                Guid projectAttribute = Guid.Empty;
                if (APEnvironment.Engine.Projects.PrimaryProject == null)
                {
                    APEnvironment.VersionCompatibilityMgr.SetVersionUpdateFlags((VersionUpdateFlags)0xFFFC);
                    _resetVersionUpdateFlags = true;
                    projectAttribute = ProjectAttributes.Primary;
                }

                IProject project;
                IProjects4 projects4;
                if (!AuthFile.Exists(ElementProjectPath))
                {
                    Assembly assembly = Assembly.GetAssembly(GetType());
                    string stResourceName = "PELTELOR.ElreVia.VisualElemRepository.Resources.ElementPreview" + _iPreferedSize + ".project";
                    Stream resourceStream = assembly.GetManifestResourceStream(stResourceName);
                    if (resourceStream == null)
                    {
                        throw new ArgumentNullException("stream");
                    }
                    AuthFileStream afs = null;
                    try
                    {
                        afs = new AuthFileStream(ElementProjectPath, FileMode.Create, FileAccess.Write);
                        CopyStream(resourceStream, afs);
                    }
                    finally
                    {
                        if (afs != null)
                        {
                            afs.Close();
                        }
                    }
                }

                _projectPath = ElementProjectPath;
                if (!AuthFile.Exists(_projectPath))
                {
                    throw new ArgumentException(string.Format("Project {0} is not available", _projectPath));
                }

                projects4 = APEnvironment.Engine.Projects as IProjects4;
                if (projects4 != null)
                {
                    project = projects4.OpenProject(_projectPath, true, new Guid[] { projectAttribute });
                }
                else
                {
                    project = APEnvironment.Engine.Projects.OpenProject(_projectPath, new Guid[] { projectAttribute });
                }
                return project.Handle;
            }

            /// <summary>
            /// Looks the object up only on the first call. The ref argument stores the found stub
            /// in the caller's field for later calls.
            /// </summary>
            private IMetaObjectStub GetOrFindSingleObjectOfType<T>(ref IMetaObjectStub cached)
            {
                if (cached == null)
                {
                    cached = FindSingleObjectOfType<T>();
                }
                return cached;
            }

            /// <summary>
            /// Scans every object of the project and counts those whose type can be assigned to T.
            /// Exactly one match is required: with none, or with two, it fails a debug assertion
            /// and throws InvalidOperationException naming the count.
            /// </summary>
            private IMetaObjectStub FindSingleObjectOfType<T>()
            {
                int iCount = 0;
                IMetaObjectStub found = null;
                foreach (Guid objectGuid in APEnvironment.ObjectMgr.GetAllObjects(_projectHandle))
                {
                    IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(_projectHandle, objectGuid);
                    if (typeof(T).IsAssignableFrom(mos.ObjectType))
                    {
                        iCount++;
                        found = mos;
                    }
                }
                if (iCount == 1)
                {
                    return found;
                }
                string stMessage = string.Format("Unexpected project structure! There are {0} instances of {1}. Exactly one expected", iCount, typeof(T).Name);
                System.Diagnostics.Debug.Fail(stMessage);
                throw new InvalidOperationException(stMessage);
            }

            /// <summary>
            /// Gets the visualization for reading, using the project handle and GUID of the cached
            /// stub.
            /// </summary>
            private IVisualObject GetVisu()
            {
                return (IVisualObject)APEnvironment.ObjectMgr.GetObjectToRead(Visualization.ProjectHandle, Visualization.ObjectGuid).Object;
            }

            private IProject GetProject()
            {
                System.Diagnostics.Debug.Assert(_projectHandle != -1, "_projectHandle != -1");
                return APEnvironment.Engine.Projects.GetProjectByHandle(_projectHandle);
            }

            #endregion Private methods 
        }

        /// <summary>
        /// Holds a nullable flag for whether all previews are available. null means unknown, and
        /// the InstallationChanged handler resets it to null.
        /// </summary>
        private class PreviewAvailabilityCache
        {
            private bool? _allPreviewsAvailable;

            public PreviewAvailabilityCache()
            {
            }

            private void Singleton_InstallationChanged(object sender, EventArgs e)
            {
                _allPreviewsAvailable = null;
            }

            internal bool? AllPreviewsAvailable
            {
                get { return _allPreviewsAvailable; }
            }
        }

        #endregion Nested Types 
    }

    /// <summary>
    /// Builds the file names for one size and style, and reads or writes the preview PNG stored
    /// under the root folder.
    /// </summary>
    internal class ElementImageInfo
    {
        #region Public methods (2) 
        private const string ElementPreviewImagePattern = "ElementPreview{0}{1}.{2}";

        #endregion Public methods 

        #region Private Fields (3) 

        private string _rootPath = null;
        private int _iPreferedImageSize;		//=0->standard
        private IVisualizationStyle _style;     //Influence visual style for repository elements setup to which style.

        #endregion Private Fields 

        #region Constructors (1) 

        internal ElementImageInfo(string rootPath, int iPreferedImageSize, IVisualizationStyle style)
        {
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(rootPath), "!string.IsNullOrEmpty(rootPath)");

            _rootPath = rootPath;
            _iPreferedImageSize = iPreferedImageSize;
            _style = style;
        }
        #endregion Constructors 

        #region Properties (2) 

        /// <summary>
        /// With root C:\Repo, size 100 and a style named Flat, this gives
        /// C:\Repo\ElementPreview100Flat.png; a null style gives C:\Repo\ElementPreview100.png.
        /// </summary>
        private string ElementImagePath
        {
            get
            {
                return System.IO.Path.Combine(_rootPath, string.Format(ElementPreviewImagePattern, _iPreferedImageSize,
                                                                       _style != null ? _style.Identification.Name : string.Empty, "png"));
            }
        }

        /// <summary>
        /// Never includes the style; for example, size 100 gives ElementPreview100.txt.
        /// </summary>
        private string ElementNamesPath
        {
            get
            {
                return System.IO.Path.Combine(_rootPath, string.Format(ElementPreviewImagePattern, _iPreferedImageSize, "", "txt"));
            }
        }

        #endregion Properties 

        #region Internal methods (3) 

        internal bool ExistsPreview()
        {
            return AuthFile.Exists(ElementImagePath);
        }

        /// <summary>
        /// Returns the element names from the embedded list, plus the stored PNG. The image is null
        /// when the file is missing or cannot be loaded.
        /// </summary>
        internal Image TryLoadImageFromRepository(out List<string> stlImageElements)
        {
            string stImagePath = ElementImagePath;

            List<string> res = new List<string>();

            Stream rStream = null;
            //read list of image elements from resources
            try
            {
                // The name list always comes from the size-100 resource, whatever size this
                // instance has. Reading stops at the end or at the first empty line, so names
                // after a blank line are not returned.
                rStream = System.Reflection.Assembly.GetAssembly(GetType()).GetManifestResourceStream("PELTELOR.ElreVia.VisualElemRepository.Resources.ElementPreview100.txt");
                StreamReader sr = new StreamReader(rStream, Encoding.Default);
                string line = sr.ReadLine();
                while (!string.IsNullOrEmpty(line))
                {
                    res.Add(line);
                    line = sr.ReadLine();
                }
                sr.Close();
            }
            finally
            {
                if (rStream != null)
                    rStream.Close();
            }

            stlImageElements = res;

            //read _iPreferedImageSize image
            if (AuthFile.Exists(stImagePath))
            {
                try
                {
                    // Image.FromFile keeps the file open until the image is disposed, so the
                    // caller owns the returned image.
                    return Image.FromFile(stImagePath);
                }
                catch
                {
                    // A file that cannot be read as an image is deleted, so the next render can
                    // write it again.
                    AuthFile.Delete(stImagePath);
                }
            }
            return null;
        }

        /// <summary>
        /// Overwrites any existing PNG for this size and style.
        /// </summary>
        internal void SaveImageInRepository(Image img)
        {
            System.Diagnostics.Debug.Assert(img != null, "img != null");

            string stImagePath = ElementImagePath;
            img.Save(stImagePath, System.Drawing.Imaging.ImageFormat.Png);
        }
        #endregion Internal methods 
    }
}
