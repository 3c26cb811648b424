/*
 * Keeps a per-object flag table for the primary project by comparing each compiled POU, action and
 * method against the reference compile context. The table is rebuilt on every compile, application
 * download, primary-project switch and active-application change. After each rebuild, the GUIDs
 * whose flag changed are passed to the factory so it can redraw their decorations. GetFlag only
 * reads the table, so it reflects the last rebuild.
 */
using System.Collections.Generic;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Navigation;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DefaultNavigators
{
    internal class CodeIndicators
    {
        AbstractNavigatorFactory _factory;
        /// <summary>
        /// Set by a compile and cleared by a primary-project switch; while false, a rebuild leaves
        /// the table empty.
        /// </summary>
        bool _bAfterCompile;

        /// <summary>
        /// -1 means there is no primary project; GetFlag compares each object's project handle
        /// against this value.
        /// </summary>
        int _nPrimaryProjectHandle = -1;
        /// <summary>
        /// Holds only Unchanged, Changed or Unused entries; an absent key means NotApplicable.
        /// </summary>
        Dictionary<System.Guid, CodeIndicatorFlag> _flagTable = new Dictionary<System.Guid, CodeIndicatorFlag>();

        internal CodeIndicators(AbstractNavigatorFactory factory)
        {
            if (factory == null)
            {
                throw new System.ArgumentNullException("factory");
            }

            _factory = factory;

            // Handlers are attached only when the online manager supports IOnlineManager2;
            // otherwise no event rebuilds the table, and it stays empty.
            if (SystemInstances.OnlineMgr is IOnlineManager2)
            {
                SystemInstances.LanguageModelMgr.AfterCompile += new CompileEventHandler(OnAfterCompile);
                ((IOnlineManager2)SystemInstances.OnlineMgr).AfterApplicationDownload += new AfterApplicationDownloadEventHandler(OnAfterApplicationDownload);
                SystemInstances.Engine.Projects.PrimaryProjectSwitched += new PrimaryProjectSwitchedEventHandler(OnPrimaryProjectSwitched);
            }
        }

        internal CodeIndicatorFlag GetFlag(IMetaObjectStub mos)
        {
            if (mos == null)
            {
                throw new System.ArgumentNullException("mos");
            }

            // Objects outside the current primary project always report NotApplicable, whatever
            // their GUID is.
            if (this._nPrimaryProjectHandle != mos.ProjectHandle)
            {
                return CodeIndicatorFlag.NotApplicable;
            }

            CodeIndicatorFlag ret;
            if (!_flagTable.TryGetValue(mos.ObjectGuid, out ret))
            {
                ret = CodeIndicatorFlag.NotApplicable;
            }

            return ret;
        }

        #region Event handling

        /// <summary>
        /// Moves the ActiveApplicationChanged subscription from the old project to the new one, so
        /// only the primary project's changes trigger rebuilds.
        /// </summary>
        void OnPrimaryProjectSwitched(IProject oldProject, IProject newProject)
        {
            if (oldProject != null)
            {
                oldProject.ActiveApplicationChanged -= new ProjectChangedEventHandler(OnActiveApplicationChanged);
            }

            if (newProject != null)
            {
                newProject.ActiveApplicationChanged += new ProjectChangedEventHandler(OnActiveApplicationChanged);
            }

            // A new project has no compile yet, so the rebuild clears the flags and reports the
            // previously flagged objects for redraw.
            _bAfterCompile = false;
            UpdateFlagTable();
        }

        void OnActiveApplicationChanged(IProject project)
        {
            UpdateFlagTable();
        }

        void OnAfterApplicationDownload(object sender, OnlineEventArgs e)
        {
            UpdateFlagTable();
        }

        void OnAfterCompile(object sender, CompileEventArgs e)
        {
            _bAfterCompile = true;
            UpdateFlagTable();
        }

        #endregion

        #region Loading and computing flags
        void UpdateFlagTable()
        {
            // The copy of the previous flags is kept so the rebuild can report only the entries
            // that actually differ.
            Dictionary<System.Guid, CodeIndicatorFlag> oldTable = new Dictionary<System.Guid, CodeIndicatorFlag>(_flagTable);
            _flagTable.Clear();

            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            _nPrimaryProjectHandle = (project != null) ? project.Handle : -1;
            if (_nPrimaryProjectHandle < 0)
            {
                return;
            }

            // The early returns here and below leave the table empty and skip the factory
            // notification.
            if (project.ActiveApplication == System.Guid.Empty)
            {
                return;
            }

            if (!(SystemInstances.LanguageModelMgr is ILanguageModelManager2))
            {
                return;
            }

            // Flags are computed only after a compile, because the compile context is needed to
            // look up each compiled POU.
            if (_bAfterCompile)
            {
                ICompileContext context = SystemInstances.LanguageModelMgr.GetCompileContext(project.ActiveApplication);
                if (context == null)
                {
                    return;
                }

                foreach (System.Guid moGuid in SystemInstances.ObjectMgr.GetAllObjects(_nPrimaryProjectHandle))
                {
                    IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(_nPrimaryProjectHandle, moGuid);

                    CodeIndicatorFlag flag = CodeIndicatorFlag.NotApplicable;

                    // Only POU, action and method objects get a flag; every other object type
                    // stays NotApplicable.
                    if (typeof(POUObject.IPOUObject).IsAssignableFrom(mos.ObjectType)
                        || typeof(ActionObject.IActionObject).IsAssignableFrom(mos.ObjectType)
                        || typeof(MethodObject.IPOUMethodObject).IsAssignableFrom(mos.ObjectType))
                    {
                        ICompiledPOU cPOU = context.GetCompiledPOU(mos.ObjectGuid) as ICompiledPOU;
                        ICompiledPOU3 cPOU3 = cPOU as ICompiledPOU3;
                        // If a compiled POU lacks ICompiledPOU3, no checksum is available, so the
                        // whole table is dropped without notifying the factory.
                        if ((cPOU != null) && (cPOU3 == null))
                        {
                            // ICompiledPOU3 not implemented
                            _flagTable.Clear();
                            return;
                        }

                        // The object exists in the project but produced no compiled POU, so it is
                        // marked Unused.
                        if (cPOU == null)
                        {
                            flag = CodeIndicatorFlag.Unused;
                        }
                        else
                        {
                            ICompileContext refContext = ((ILanguageModelManager2)SystemInstances.LanguageModelMgr).GetReferenceContextIfAvailable(project.ActiveApplication);
                            ICompiledPOU refPOU = (refContext != null) ? refContext.GetCompiledPOU(mos.ObjectGuid) : null;
                            ICompiledPOU3 refPou3 = refPOU as ICompiledPOU3;
                            if ((refPOU != null) && (refPou3 == null))
                            {
                                // ICompiledPOU3 not implemented
                                _flagTable.Clear();
                                return;
                            }

                            // No reference POU, or a different checksum, means the code differs
                            // from the reference: Changed; equal checksums mean Unchanged.
                            if ((refPOU == null) || (refPou3.Checksum != cPOU3.Checksum))
                            {
                                flag = CodeIndicatorFlag.Changed;
                            }
                            else
                            {
                                flag = CodeIndicatorFlag.Unchanged;
                            }
                        }
                    }
                    else
                    {
                        flag = CodeIndicatorFlag.NotApplicable;
                    }

                    if (flag != CodeIndicatorFlag.NotApplicable)
                    {
                        _flagTable[mos.ObjectGuid] = flag;
                    }
                }
            }

            // Example: old {A:Changed, B:Unused} and new {A:Unchanged, C:Changed} yields A (flag
            // differs), C (new) and B (removed).
            List<System.Guid> changedObjects = new List<System.Guid>();
            foreach (System.Guid moGuid in _flagTable.Keys)
            {
                CodeIndicatorFlag newFlag = _flagTable[moGuid];

                CodeIndicatorFlag oldFlag;
                if (oldTable.TryGetValue(moGuid, out oldFlag))
                {
                    if (newFlag != oldFlag)
                    {
                        changedObjects.Add(moGuid);
                    }
                }
                else
                {
                    changedObjects.Add(moGuid);
                }
            }

            foreach (System.Guid moGuid in oldTable.Keys)
            {
                if (!_flagTable.ContainsKey(moGuid))
                {
                    changedObjects.Add(moGuid);
                }
            }

            // The factory receives only the GUIDs whose flag differs, so unaffected nodes are not
            // redrawn.
            _factory.UpdateDecorations(project.Handle, changedObjects.ToArray());
        }
        #endregion

        #region AUX file handling
        private string GetAuxFileName()
        {
            // The name is built from the factory's type GUID, giving each factory type its own
            // name.
            System.Guid factoryGuid = PELTELOR.ElreVia.Core.Components.TypeGuidAttribute.FromObject(_factory).Guid;
            return string.Format("CodeIndicators_{0}", factoryGuid);
        }
        #endregion
    }

    /// <summary>
    /// Unchanged and Changed come from a checksum comparison, and Unused means no compiled POU was
    /// found.
    /// </summary>
    enum CodeIndicatorFlag
    {
        NotApplicable,
        Unchanged,
        Changed,
        Unused,
    }
}
