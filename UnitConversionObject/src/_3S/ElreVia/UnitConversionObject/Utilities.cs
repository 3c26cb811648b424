/*
 * Shared helpers for the plug-in. They look up the library loader and compiler version manager
 * from the component manager and hold fixed GUIDs and position constants. They also load the
 * unit-conversion interface library into a project and search a project for its application
 * object.
 */
using System;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.LanguageModelUtilities;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    abstract class Common
    {
        /// <summary>
        /// Name constant. The internal global variable list name below it is a mutable static, not
        /// a const.
        /// </summary>
        public const string DataServerInstance = "DataServerInstance";
        public static string GVL_DATASERVERINTERN = "__GVL_DataServer";
        /// <summary>
        /// Resolved from the component manager on every access. The result is not cached.
        /// </summary>
        public static PELTELOR.ElreVia.LibManObject.ILibraryLoader LibraryLoader
        {
            get
            {
                return (ILibraryLoader)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ILibraryLoader).FullName);
            }
        }
        public static Core.LanguageModel.ICompilerVersionManager6 CompilerVersionManager
        {
            get
            {
                // Looked up by the ICompilerVersionManager name but cast to version 6. An instance
                // that lacks that interface makes this cast throw InvalidCastException.
                return (Core.LanguageModel.ICompilerVersionManager6)Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(Core.LanguageModel.ICompilerVersionManager).FullName);
            }
        }
    }

    abstract class Guids
    {
        public static readonly Guid NamespaceGuid = new Guid("{A66C3527-4F4E-49FD-B735-0E1C105F914A}");
        
        public static readonly Guid UnitConversionObject = new Guid("{9031C721-D39F-4557-8A8F-AB12B4A71EBC}");
        
        /// <summary>
        /// Matches the TypeGuid of UnitConversionPosition.
        /// </summary>
        public static readonly Guid UnitConversionSourcePos = new Guid("{9CCBF4BD-6CE7-4329-B758-DE2319B02385}");
    
    }

    static class CompilerVersions
    { 
       internal static bool GE_V35_4
        {
            get { return Common.CompilerVersionManager.CompilerVersionGreaterEq(3, 5, 4, 0); }
        }        
    }

    /// <summary>
    /// Position indices inside a conversion. _CondVar1 and _CondLanguage share the value 1 because
    /// they refer to different contexts.
    /// </summary>
    abstract class Position
    { 
        /// <summary>
        /// Stelle 1
        /// ConditionValLeft in &gt; 3.5.4.
        /// </summary>
        public const int _CondVar1 = 1;
        /// <summary>
        /// Stelle 2
        /// ConditionValLeft in &gt; 3.5.4.
        /// </summary>
        public const int _CondVar2 = 2;
        /// <summary>
        /// Stelle 1
        /// ConversionFBName in IEC
        /// </summary>
        public const int _CondLanguage = 1;
    }
    static class Utilities
    {
        /// <summary>
        /// Does nothing when the loader does not implement ILibraryLoader6.
        /// </summary>
        internal static void LoadUnitConversionInterfaceLibrary(int nProjectHandle, Guid appGuid)
        {
            // Load Library in project
            ILibraryLoader6 libloader = Common.LibraryLoader as ILibraryLoader6;

            if (libloader != null)
            {
                // The "*" in the name stands for the version part of the library reference.
                string strLibraryName = "Unit Conversion Interfaces, * (Intern)";

                // Versuche alle Versionen zu laden
                libloader.LoadLibrary(strLibraryName, nProjectHandle, appGuid, false);
            }
        }

        /// <summary>
        /// Returns the first object in the project whose type can be assigned to
        /// IApplicationObject, or Guid.Empty when there is none.
        /// </summary>
        private static Guid FindApplicationGuid(int nProjectHandle)
        {
            foreach (Guid guidObject in PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle))
            {
                // The meta stub gives the object's type without loading the full object.
                IMetaObjectStub objStub = PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guidObject);
                if (typeof(IApplicationObject).IsAssignableFrom(objStub.ObjectType))
                {
                    return guidObject;
                }
            }
            return Guid.Empty;
        }
    }
}
