/*
 * Holds a project handle and an application GUID together with platform services and declarations
 * that are created or looked up on first access and then cached. The cached items are a buffered
 * compile info, a visu element factory, visu search algorithms, the FB instance factories listed
 * by the plug-in cache, and the IDevice, IBus and IStack declarations found in the application.
 * DOH draws all of its lookups from one instance, so sharing that instance lets repeated checks
 * reuse them. The constructor already touches PCU to build the lib-info buffer that
 * GetItemPathFromProjectRec passes on.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Core.Components;

namespace ApplicationComposerDeviceDiagnosis
{
    public class DDGArgs
    {
        private int m_nProj;
        private Guid m_gdApp;
        private IDecl m_IDevice;
        private IDecl m_IBus;
        private IDecl m_IStack;
        private ICompileInfo3 m_CI;
        private IPreCompileUtilities4 m_PCU;
        private IGetLibInformation m_LibInfo;
        private IList<IFbInstanceFactory> m_FBFactories;
        private IVisualObjectSearchAlgorithms2 m_Searcher;
        private IVisualElemCreatorFactory m_Elf;

        /// <summary>
        /// Reading PCU here creates the pre-compile utilities at construction. The lib-info buffer
        /// made from them lives as long as this object and is reused by every path lookup.
        /// </summary>
        public DDGArgs(int nProj, Guid gdApp)
        {
            m_nProj = nProj;
            m_gdApp = gdApp;
            m_LibInfo = PCU.CreateBufferLibInfo();
        }

        public IPreCompileUtilities4 PCU
        {
            get
            {
                // Taken from the ILanguageModelUtilities system instance and cast to
                // IPreCompileUtilities4. The cast throws if the object returned lacks that
                // interface.
                if (m_PCU == null)
                {
                    ILanguageModelUtilities llu = GH.GetSystemInstance<ILanguageModelUtilities>();
                    m_PCU = (IPreCompileUtilities4)llu.PreCompileUtils;
                }
                return m_PCU;
            }
        }

        public ICompileInfo3 BufferedCI
        {
            get 
            {
                if (m_CI == null)
                {
                    m_CI = GH.CreateInstance<ICompileInfo3>(CH.GUID_COMPILEINFOBUFFERD);
                }
                return m_CI;
            }
        }

        public IVisualElemCreatorFactory VisuFactory
        {
            get
            {
                if (m_Elf == null)
                {
                    m_Elf = GH.CreateInstance<IVisualElemCreatorFactory>(VH.GUID_ELEMFACTORY);
                }
                return m_Elf;
            }
        }

        public IVisualObjectSearchAlgorithms2 VisuSearcher
        {
            get
            {
                if (m_Searcher == null)
                {
                    m_Searcher = GH.CreateInstance<IVisualObjectSearchAlgorithms2>(VH.GUID_VISU_SEARCH_ALOGRITHMS);
                }
                return m_Searcher;
            }
        }

        public IList<IFbInstanceFactory> FBFactories
        {
            get
            {
                // Built only once. Each type that the plug-in cache lists for IFbInstanceFactory
                // is instantiated, and creators that come back null are left out. The same list
                // instance is returned afterwards, so changes made to it are seen by every caller.
                if (m_FBFactories == null)
                {
                    m_FBFactories = new List<IFbInstanceFactory>();
                    foreach (Guid creatorGuid in ComponentManager.Singleton.PlugInCache.GetTypesFast(typeof(IFbInstanceFactory).FullName, null))
                    {
                        IFbInstanceFactory creator = GH.CreateInstance<IFbInstanceFactory>(creatorGuid);
                        if (creator != null)
                        {
                            m_FBFactories.Add(creator);
                        }
                    }
                }
                return m_FBFactories;
            }
        }

        public int ProjectHandle
        {
            get
            {
                return m_nProj;
            }
        }

        public Guid AppGuid
        {
            get
            {
                return m_gdApp;
            }
        }

        public IDecl ItfDevice
        {
            get
            {
                // Looked up by name in the application through the buffered compile info. A null
                // result is not cached, so a missing interface is searched for again on every
                // access. ItfBus and ItfStack follow the same pattern.
                if (m_IDevice == null)
                {
                    m_IDevice = BufferedCI.FindDeclaration(m_nProj, m_gdApp, "IDevice");
                }
                return m_IDevice;
            }
        }

        public IDecl ItfBus
        {
            get
            {
                if (m_IBus == null)
                {
                    m_IBus = BufferedCI.FindDeclaration(m_nProj, m_gdApp, "IBus");
                }
                return m_IBus;
            }
        }

        public IDecl ItfStack
        {
            get
            {
                if (m_IStack == null)
                {
                    m_IStack = BufferedCI.FindDeclaration(m_nProj, m_gdApp, "IStack");
                }
                return m_IStack;
            }
        }

        public bool GetItemPathFromProjectRec(Stack<ILibManItem> itemPath, IProject proToLookIn, Guid gdApp, IProject proToLookFor)
        {
            // Forwards to PCU and adds the lib-info buffer made in the constructor as the last
            // argument.
            return PCU.GetItemPathFromProjectRec(itemPath, proToLookIn, gdApp, proToLookFor, m_LibInfo);
        }
    }
}
