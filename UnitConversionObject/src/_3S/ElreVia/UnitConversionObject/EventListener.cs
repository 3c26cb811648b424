#region Using directives

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using static PELTELOR.ElreVia.Core.SystemInstances;
using System;

#endregion

namespace PELTELOR.ElreVia.UnitConversionObject
{
    [TypeGuid("{21286264-4C2E-454F-8505-99DACF44BE7F}")]
    [SystemInterface("PELTELOR.ElreVia.UnitConversionObject.EventListener")]
    internal class EventListener
    {
        #region Constructors

        /// <summary>
        /// Attaches at once when everything is ready; otherwise the instance-created handler does
        /// it later and then unsubscribes itself.
        /// </summary>
        public EventListener()
        {
            if (NeededSystemInstancesAvailable())
                AttachToSystemInstances();
            else
                ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated += OnComponentMgr_SystemInstanceCreated;
        }
        /// <summary>
        /// ObjectMgr comes from the statically imported SystemInstances, so this detaches from the
        /// same manager that AttachToSystemInstances subscribed to.
        /// </summary>
        ~EventListener()
        {
            ObjectMgr.ObjectAdding -= OnObjectMgr_ObjectAdding;
            ICompilerVersionManager2 mng = CompilerVersionManager as ICompilerVersionManager2;
            if (mng != null)
            {
                mng.CompilerVersionChanged -= this.OnCompilerVersionChanged;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Looked up from the instance factory on every access rather than cached; only the
        /// ICompilerVersionManager2 variant exposes the change event.
        /// </summary>
        private ICompilerVersionManager CompilerVersionManager
        {
            get
            {
                return (ICompilerVersionManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ICompilerVersionManager).FullName);
            }
        }
        #endregion

        #region Eventmethods

        /// <summary>
        /// Runs for every newly created system instance and stays subscribed until all four
        /// required instances exist.
        /// </summary>
        private void OnComponentMgr_SystemInstanceCreated(object sender, EventArgs e)
        {
            if (NeededSystemInstancesAvailable())
            {
                AttachToSystemInstances();
                ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated -= OnComponentMgr_SystemInstanceCreated;
            }
        }
        /// <summary>
        /// Checks by full type name; the handlers later rely on the object manager and the engine
        /// as well as on the compiler version manager.
        /// </summary>
        private bool NeededSystemInstancesAvailable()
        {
            return ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IObjectManager).FullName) &&
                ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IOnlineManager).FullName) &&
                ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IEngine).FullName) &&
                ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(ICompilerVersionManager).FullName);
        }
        /// <summary>
        /// If the compiler version manager does not implement ICompilerVersionManager2, only the
        /// object-adding handler is attached.
        /// </summary>
        private void AttachToSystemInstances()
        {
            ObjectMgr.ObjectAdding += OnObjectMgr_ObjectAdding;
            ICompilerVersionManager2 compilerVersionManager = CompilerVersionManager as ICompilerVersionManager2;
            if (compilerVersionManager != null)
            {
                compilerVersionManager.CompilerVersionChanged += this.OnCompilerVersionChanged;
            }
        }
        /// <summary>
        /// Every added unit conversion object gets new init-program, convert and reverse
        /// identifiers instead of the values it arrived with, and each conversion's FB identifier
        /// is cleared to Guid.Empty.
        /// </summary>
        private void OnObjectMgr_ObjectAdding(object sender, ObjectAddingEventArgs e)
        {
            if (e.Object is IUnitConversionObject2)
            {
                IUnitConversionObject2 convObject = e.Object as IUnitConversionObject2;
                convObject.InitPrgGuid = System.Guid.NewGuid();
                // ConversionList is declared on IUnitConversionObject, hence the cast from the
                // IUnitConversionObject2 reference.
                foreach (IUnitConversionBase conv in ((IUnitConversionObject)convObject).ConversionList)
                {
                    conv.ConversionFBGuid = System.Guid.Empty;
                    conv.MethodConvertGuid = System.Guid.NewGuid();
                    conv.MethodReverseGuid = System.Guid.NewGuid();
                }
            }
        }
        private void OnCompilerVersionChanged(object sender, CompilerVersionChangedEventArgs args)
        {
            bool updateGuid = new Version(3, 5, 5, 0) <= args.NewCompilerVersion && new Version(3, 5, 5, 0) > args.PreviousCompilerVersion;
            if (updateGuid)
            {
                // Only objects of the primary project are scanned.
                int projectHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;

                foreach (Guid objectGuid in ObjectMgr.GetAllObjects(projectHandle))
                {
                    IMetaObjectStub mos = ObjectMgr.GetMetaObjectStub(projectHandle, objectGuid);
                    // The type is checked on the stub, so only unit conversion objects are loaded.
                    if (typeof(IUnitConversionObject2).IsAssignableFrom(mos.ObjectType))
                    {
                        // Null here means the object could not be opened for modification, which
                        // sends it to the read-only branch below.
                        IUnitConversionObject2 uco = GetModifiableUnitConversionObject(mos);
                        if (uco != null)
                        {
                            // obj is modifiable
                            if (uco.InitPrgGuid == System.Guid.Empty)
                            {
                                // Only empty identifiers are replaced; existing ones are kept so
                                // references to them stay valid.
                                uco.InitPrgGuid = System.Guid.NewGuid();
                            }
                            foreach (IUnitConversionBase conv in ((IUnitConversionObject)uco).ConversionList)
                            {
                                if (conv.ConversionFBGuid == System.Guid.Empty)
                                {
                                    conv.ConversionFBGuid = System.Guid.NewGuid();
                                }
                                if (conv.MethodConvertGuid == System.Guid.Empty)
                                {
                                    conv.MethodConvertGuid = System.Guid.NewGuid();
                                }
                                if (conv.MethodReverseGuid == System.Guid.Empty)
                                {
                                    conv.MethodReverseGuid = System.Guid.NewGuid();
                                }
                            }
                            // Writes the modified object back through the object manager.
                            ObjectMgr.SetObject(((IObject)uco).MetaObject, true, null);
                        }
                        else
                        {
                            // Loaded only for reading, to decide whether an error must be
                            // reported.
                            uco = (IUnitConversionObject2)ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid).Object;
                            bool add = false;
                            foreach (IUnitConversionBase conv in ((IUnitConversionObject)uco).ConversionList)
                            {
                                // One empty identifier in any conversion is enough to report the
                                // object.
                                if (conv.ConversionFBGuid == System.Guid.Empty || conv.MethodConvertGuid == System.Guid.Empty || conv.MethodReverseGuid == System.Guid.Empty)
                                {
                                    add = true;
                                    break;
                                }
                            }
                            if (add )
                            {
                                // add message
                                UnitConversionMessageCategory messageCategory = new UnitConversionMessageCategory();
                                // The message points at the object's GUID and project handle with
                                // position 0.
                                SystemInstances.MessageStorage.AddMessage(
                                        messageCategory,
                                        new UnitConversionMessage(
                                            Strings.UpdateError,
                                            Severity.Error,
                                            mos.ObjectGuid,
                                            mos.ProjectHandle,
                                            0L
                                            )
                                    );
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Any exception from GetObjectToModify is turned into null rather than propagated.
        /// </summary>
        private IUnitConversionObject2 GetModifiableUnitConversionObject(IMetaObjectStub mos)
        {
            try
            {
                return (IUnitConversionObject2)ObjectMgr.GetObjectToModify(mos.ProjectHandle, mos.ObjectGuid).Object;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion  
    }
}
