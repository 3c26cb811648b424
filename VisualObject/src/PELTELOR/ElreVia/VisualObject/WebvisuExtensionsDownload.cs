/*
 * Gathers the JavaScript extension files and HTML5 control support files a web visualization
 * needs, and adds each one to a caller's list as a MemoryDataFile. Paths come from three sources:
 * installed elements that declare an include attribute, the device's visualization target
 * settings, and the HTML5 controls used by the visualization. CollectExtensions merges the sources
 * and gives each file a numbered name. Extension paths are resolved to external file objects in
 * the project or its libraries, while HTML5 files are read through AuthFile. Missing files and
 * FileReferenceException failures are reported as error messages against the visual manager's
 * object, and that entry is skipped.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.External;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ExternalFileObject;
using PELTELOR.ElreVia.VisualElemRepository;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// Base for one downloadable file. It keeps the path the file was found under and a download
    /// name, which starts out derived from that path and is later replaced with a numbered name by
    /// CollectExtensions.
    /// </summary>
    internal abstract class WebvisuDownloadFile
    {
        internal string _accessPath;

        internal string _fileName;

        public WebvisuDownloadFile(string accessPath)
        {
            Debug.Assert(!string.IsNullOrEmpty(accessPath),  "string.IsNullOrEmpty(accessPath)");

            _accessPath = accessPath;
            _fileName = DeriveFileName(_accessPath);
        }

        /// <summary>
        /// Takes the text after the last dot and appends .js, so "Lib.Scripts.MyExt" gives
        /// "MyExt.js"; a path with no dot gives the whole path plus ".js".
        /// </summary>
        private static string DeriveFileName(string accessPath)
        {
            Debug.Assert(!string.IsNullOrEmpty(accessPath), "!string.IsNullOrEmpty(accessPath)");

            string[] objPath = accessPath.Split('.');
            Debug.Assert(objPath.Length != 0, "objPath.Length > 0");

            return objPath[objPath.Length - 1] + ".js";
        }

        internal string AccessPath
        {
            get { return _accessPath; }
        }

        internal string FileName
        {
            get { return _fileName; }
            set
            {
                Debug.Assert(!string.IsNullOrEmpty(value), "!string.IsNullOrEmpty(value)");
                _fileName = value;
            }
        }

        internal abstract byte[] FileContent
        {
            get;
        }
    }

    /// <summary>
    /// Extension backed by an external file object; its bytes are fetched from the file reference
    /// each time FileContent is read, not when the object is built.
    /// </summary>
    internal class WebvisuExtension : WebvisuDownloadFile
    {
        private IExternalFileObject _fo;

        internal WebvisuExtension(string accessPath, IExternalFileObject fo)
            : base(accessPath)
        {
            Debug.Assert(fo != null, "fo != null");
            Debug.Assert(fo.FileReference != null, "fo.FileReference != null");
            _fo = fo;
        }

        internal override byte[] FileContent
        {
            get
            {
                return _fo.FileReference.GetPhysicalData();
            }
        }
    }

    /// <summary>
    /// HTML5 control support file whose bytes were already read from disk by
    /// CheckedReturnHtml5Controls.
    /// </summary>
    internal class Html5Control : WebvisuDownloadFile
    {
        private byte[] _content;

        public Html5Control(string accessPath, byte[] content)
            : base(accessPath)
        {
            _content = content;
            // Replaces the dot-based name the base constructor stored: for "Root\ctrl.js" the base
            // gives "js.js", and this gives "ctrl.js".
            _fileName = DeriveFileName(_accessPath);
        }

        /// <summary>
        /// Keeps the last backslash-separated segment unchanged and adds no extension.
        /// </summary>
        private static string DeriveFileName(string accessPath)
        {
            Debug.Assert(!string.IsNullOrEmpty(accessPath), "!string.IsNullOrEmpty(accessPath)");

            string[] objPath = accessPath.Split('\\');
            Debug.Assert(objPath.Length != 0, "objPath.Length > 0");

            return objPath[objPath.Length - 1];
        }

        internal override byte[] FileContent
        {
            get
            {
                return _content;
            }
        }
    }

    internal class WebvisuExtensionsDownload 
    {
        private VisualManagerObject _vmo;
        /// <summary>
        /// Value is first read in FindFileObject, so the searcher is created on the first extension
        /// path lookup.
        /// </summary>
        private Lazy<NamespacesSearcher> _namespaceSearcher;

        public WebvisuExtensionsDownload(VisualManagerObject visualManagerObject, Lazy<NamespacesSearcher> namespaceProvider)
        {
            Debug.Assert(visualManagerObject != null, "visualManagerObject != null");
            Debug.Assert(namespaceProvider != null, "namespaceProvider != null");

            _vmo = visualManagerObject;
            _namespaceSearcher = namespaceProvider;
        }
        internal IEnumerable<WebvisuDownloadFile> CollectExtensions(List<MemoryDataFile> memoryDataFiles)
        {
            Debug.Assert(memoryDataFiles != null, "memoryDataFiles != null");

            // Starts at -1 because it is pre-incremented, so the first file gets number 0.
            int count = -1;

            List<WebvisuDownloadFile> returnList = new List<WebvisuDownloadFile>();

            // Union yields the visu, device and HTML5 entries in that order and drops any that are
            // equal under default equality. The sources are iterators, so their lookups and error
            // messages happen while this loop runs.
            foreach (WebvisuDownloadFile extension in CollectExtensionsReferencedByVisu().Union(CollectExtensionsReferencedByDevice()).Union(CollectHtml5Controls()))
            {
                try
                {
                   //increment a counter so that each filename is unique
                   extension.FileName = string.Format("{0}{1}{2}", Path.GetFileNameWithoutExtension(extension.FileName), ++count, Path.GetExtension(extension.FileName));
                   // Reading FileContent can fail here after the rename is done, so a failed entry
                   // still uses up its number: with a.js, b.js (failing) and c.js, the results are
                   // a0.js and c2.js.
                   memoryDataFiles.Add(new MemoryDataFile(extension.FileName, extension.FileContent));

                    // Only entries whose content was added to memoryDataFiles are returned, so the
                    // two lists stay in step.
                    returnList.Add(extension);
                }
                catch (FileReferenceException ex)
                {
                    // The failing entry is reported as an error and skipped, and the loop goes on
                    // with the next one.
                    string msg = string.Format(Strings.WebvisuExtensionAccessFailed, extension.AccessPath, ex.Message);
                    Common.AddVisualMessage(new VisualMessage(_vmo.MetaObject, msg, Severity.Error));
                }
            }

            return returnList;
        }

        private IEnumerable<WebvisuDownloadFile> CollectExtensionsReferencedByVisu()
        {
            return CheckedReturnExtensions(CollectElementReferencedExtensions());
        }

        private IEnumerable<WebvisuDownloadFile> CollectHtml5Controls()
        {
            return CheckedReturnHtml5Controls(CollectElementReferencedHtml5Controls());
        }

        private IEnumerable<WebvisuDownloadFile> CollectExtensionsReferencedByDevice()
        {
            // Extensions configured in the device target settings for this visual manager's
            // object.
            var vts = new VisualizationTargetsettings(_vmo.MetaObject);
            return CheckedReturnExtensions(vts.WebvisuExtensions);
        }

        private IEnumerable<string> CollectElementReferencedExtensions()
        {
            // Scans every installed element, not only the ones the visualization uses, so an
            // element's declared extensions are included whenever that element is installed.
            foreach (IVisualElementIdentification elemId in APEnvironment.VisualElementRepository.AllInstalledElements)
            {
                IVisualElementIdentification5 elemIdExt = elemId as IVisualElementIdentification5;
                if (elemIdExt != null)
                {
                    if (elemIdExt.HasAttribute("includewebvisualizationextensions"))
                    {
                        var attValue = elemIdExt.GetAttributeValue("includewebvisualizationextensions");
                        // A single attribute value can name several extensions, and the helper
                        // splits it into separate paths.
                        foreach (var extension in Utilities.SplitWebvisuExtensionInclude(attValue))
                        {
                            yield return extension;
                        }
                    }
                }
            }
        }

        private IEnumerable<string> CollectElementReferencedHtml5Controls()
        {
            // The used HTML5 controls come from the constraint checker cache for this visual
            // manager's object.
            ICollection<ISingleHtml5ControlInfo> controls = ((IVisualConstraintCheckerCache7)VisualObjectEventWatcher.GetVisualConstraintCheckerCache(_vmo.MetaObject)).UsedHtml5Controls;

            // Many usages of one control type share a single set of files, so each type name is
            // resolved only once.
            HashSet<string> processedTypeNames = new HashSet<string>();

            foreach (var elemInfo in controls)
            {
                if (!processedTypeNames.Contains(elemInfo.TypeName))
                {
                    processedTypeNames.Add(elemInfo.TypeName);

                    IVisualElementIdentification elemIdDontCare = APEnvironment.VisualElementRepository.FindInstalledElement(elemInfo.TypeName);
                    IHtml5VisualElementIdentification elemHtml = elemIdDontCare as IHtml5VisualElementIdentification;
                    // A type name that doesn't resolve to an HTML5 element identification
                    // contributes no files.
                    if (elemHtml != null)
                    {
                        foreach (var additionalFile in elemHtml.AdditionalFiles)
                        {
                            // Builds "root\file"; Html5Control later cuts this back to its last
                            // backslash segment for the file name.
                            yield return string.Format("{0}\\{1}", elemHtml.ElementRootPath, additionalFile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves each path as it is enumerated; a path that cannot be resolved produces an error
        /// message instead of an item.
        /// </summary>
        private IEnumerable<WebvisuExtension> CheckedReturnExtensions(IEnumerable<string> extensionReferences)
        {
            foreach (var path in extensionReferences)
            {
                IExternalFileObject fo = FindFileObject(path);

                if (fo != null)
                {
                    yield return new WebvisuExtension(path, fo);
                }
                else
                {
                    Common.AddVisualMessage(new VisualMessage(_vmo.MetaObject, string.Format(Strings.WebvisuExtensionNotFound, path), Severity.Error));
                }
            }
        }

        private IEnumerable<Html5Control> CheckedReturnHtml5Controls(IEnumerable<string> extensionReferences)
        {
            foreach (var path in extensionReferences)
            {
                // A missing file and a read that returns null are both reported with the same
                // not-found message.
                if (PELTELOR.ElreVia.Utilities.AuthFile.Exists(path))
                {
                    byte[] buffer = PELTELOR.ElreVia.Utilities.AuthFile.ReadAllBytes(path);

                    if (buffer != null)
                    {
                        yield return new Html5Control(path, buffer);
                    }
                    else
                    {
                        Common.AddVisualMessage(new VisualMessage(_vmo.MetaObject, string.Format(Strings.Html5ControlNotFound, path), Severity.Error));
                    }
                }
                else
                {
                    Common.AddVisualMessage(new VisualMessage(_vmo.MetaObject, string.Format(Strings.Html5ControlNotFound, path), Severity.Error));
                }
            }
        }

        /// <summary>
        /// Looks the path up in the scope of the project and parent object, using the library info
        /// cache, and opens a match for reading; returns null when nothing matches.
        /// </summary>
        private IExternalFileObject FindFileObject(string fileObjectPath)
        {
            int libItfProject;
            Guid fileObjectGuid;

            if (ObjectUtils.FindObject<IExternalFileObject>(fileObjectPath, _vmo.MetaObject.ProjectHandle, _vmo.MetaObject.ParentObjectGuid, _namespaceSearcher.Value.LibInfoCache, false, out libItfProject, out fileObjectGuid))
            {
                return (IExternalFileObject)APEnvironment.ObjectMgr.GetObjectToRead(libItfProject, fileObjectGuid).Object;
            }

            return null;
        }
    }
}
