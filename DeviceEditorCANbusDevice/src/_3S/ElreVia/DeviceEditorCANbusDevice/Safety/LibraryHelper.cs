/*
 * Keeps two SRDO buffer high-limit parameters of a safety library in step with SRDO counts. The
 * library sits in the application's library manager. GetLibraryManagerGuid finds the manager among
 * the application's sub-objects. SetLibraryParameters first opens it for reading and compares both
 * parameters with the counts minus one. Only if one of them differs does it reopen the manager for
 * modification and write both values, so matching values cause no modification.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    using System;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.LibManObject;

    public class LibraryHelper
    {
        public static Guid GetLibraryManagerGuid(int ProjectHandle, Guid ApplicationGuid)
        {
            // Returns the first sub-object of the application whose type implements ILibManObject.
            // Returns Guid.Empty when the application stub is null or no such sub-object exists.
            var appStub = APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, ApplicationGuid);
            if (appStub != null)
            {
                foreach (Guid guidObj in appStub.SubObjectGuids)
                {
                    var objStub = APEnvironment.ObjectMgr.GetMetaObjectStub(appStub.ProjectHandle, guidObj);
                    if (typeof(ILibManObject).IsAssignableFrom(objStub.ObjectType))
                    {
                        return guidObj;
                    }
                }
            }
            return System.Guid.Empty;
        }

        public static void SetLibraryParameters(SRDOStatistics stat, int ProjectHandle, System.Guid Application)
        {
            bool bChangeSafetyLibraryParam = false;

            uint txSrdoNr = 0;
            uint rxSrdoNr = 0;

            // The limit is the highest buffer index, so a count of 3 gives 2. A count of 0 keeps 0
            // instead of letting the uint subtraction wrap below zero.
            if (stat.MaxTxSRDOCount != 0)
            {
                txSrdoNr = stat.MaxTxSRDOCount - 1;
            }

            if (stat.MaxRxSRDOCount != 0)
            {
                rxSrdoNr = stat.MaxRxSRDOCount - 1;
            }

            var AppData = APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, Application);

            var libGuid = LibraryHelper.GetLibraryManagerGuid(ProjectHandle, Application);
            // Without a library manager, nothing is changed.
            if (libGuid != Guid.Empty)
            {
                IMetaObject tempObject = APEnvironment.ObjectMgr.GetObjectToRead(AppData.ProjectHandle, libGuid);
                ILibManObject6 libManObject = tempObject.Object as ILibManObject6;

                var libHierarchy = libManObject.GetLibraryHierarchy();
                long iD = 0;
                // Only the first node whose title matches is examined, because every path through
                // that branch ends the loop.
                foreach (ILibManNode libNode in libHierarchy)
                {
                    if (libNode.ManagedLibrary != null && libNode.ManagedLibrary.Title == "PELTELOR CANopenSafety Slave")
                    {
                        iD = libNode.Id;
                        ILibManItem3 libItem = ((ILibManObject)libManObject).Find(iD) as ILibManItem3;
                        // If the item is not an ILibManItem3, the flag stays false and nothing is
                        // written.
                        if (libItem == null)
                            break;

                        var libPropValues = libItem.GetParameterValues();

                        // A parameter missing from the values does not count as a difference. The
                        // first mismatch is enough, because both values are written afterwards.
                        if (libPropValues.ContainsKey("GC_TXSRDOBUFFER_HIGH_LIMIT") &&
                            (libPropValues["GC_TXSRDOBUFFER_HIGH_LIMIT"] as ILiteralExpression).LongValue != txSrdoNr)
                        {
                            bChangeSafetyLibraryParam = true;
                            break;
                        }

                        if (libPropValues.ContainsKey("GC_RXSRDOBUFFER_HIGH_LIMIT") &&
                            (libPropValues["GC_RXSRDOBUFFER_HIGH_LIMIT"] as ILiteralExpression).LongValue != rxSrdoNr)
                        {
                            bChangeSafetyLibraryParam = true;
                            break;
                        }

                        break;
                    }
                }

                if (bChangeSafetyLibraryParam)
                {
                    IMetaObject Mod = null;
                    bool bSet = false;

                    // The finally block hands the modifiable object back even if writing throws.
                    // It passes bSet, which is true only after both values have been written.
                    try
                    {
                        Mod = APEnvironment.ObjectMgr.GetObjectToModify(AppData.ProjectHandle, libGuid);
                        if (Mod != null)
                        {
                            libManObject = Mod.Object as ILibManObject6;

                            // The item is found again by the node id taken from the read pass,
                            // this time in the modifiable copy.
                            ILibManItem3 libItem = ((ILibManObject)libManObject).Find(iD) as ILibManItem3;
                            ILanguageModelBuilder lmb = ((ILanguageModelManager21)APEnvironment.LanguageModelMgr).CreateLanguageModelBuilder();
                            var libPropValues = libItem.GetParameterValues();
                            // Both limits are written as Byte literals, whichever one differed.
                            libPropValues["GC_TXSRDOBUFFER_HIGH_LIMIT"] = lmb.CreateLiteralExpression(null, txSrdoNr, TypeClass.Byte);
                            libPropValues["GC_RXSRDOBUFFER_HIGH_LIMIT"] = lmb.CreateLiteralExpression(null, rxSrdoNr, TypeClass.Byte);

                            bSet = true;
                        }
                    }
                    finally
                    {
                        if (Mod != null && Mod.IsToModify == true)
                        {
                            APEnvironment.ObjectMgr.SetObject(Mod, bSet, null);
                        }
                    }
                }
            }
        }
    }
}
