/*
 * Builds a CANObjectDictionary from a device description file, opened either from a path or from a
 * device's additional files under EDSConstants.FILEKEY_COMMON_EDS. GetObjectDictionary first
 * copies each supported object and its sub-indices into a new dictionary through AddObject.
 * Objects that fail are collected as hexadecimal labels, and the import goes on. It then walks the
 * PDO and SRDO views built over that dictionary, trims mapping entries, sets each mapping's
 * sub-index 0 and marks the entries in use as constant. Last, it removes communication and mapping
 * objects that no valid mapping kept, all inside one BeginUpdate/EndUpdate bracket.
 */
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.EdsFiles;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    internal class EDSImport
    {
        /// <summary>
        /// The parsed file that every other member reads from; it stays null when the device
        /// constructor finds no file reference, and GetObjectDictionary then returns null.
        /// </summary>
        private CanEdsFile _EdsFile;
        private IDeviceObject _device;

        public EDSImport(string stFilePath)
        {
            // open file
            _EdsFile = new CanEdsFile(stFilePath);
        }

        public EDSImport(IDeviceObject device)
        {
            _device = device;
            // The file is looked up under the fixed key built in EDSConstants; when the result is
            // null nothing is opened.
            IRepositoryFileReference edsFilePath = _device.DeviceInfo.AdditionalFiles[EDSConstants.FILEKEY_COMMON_EDS];
            if (edsFilePath != null)
            {
                using (FileStream edsFile = edsFilePath.OpenFileStream() as FileStream)
                {
                    string filePath = string.Empty;
                    // The path handed to CanEdsFile comes from the reference itself when it offers
                    // one, otherwise from the opened FileStream's name.
                    if (edsFilePath is IRepositoryFileReference2)
                    {
                        filePath = (edsFilePath as IRepositoryFileReference2).GetFilePath;
                    }
                    else
                    {
                        filePath = edsFile.Name;
                    }
                    // CanEdsFile is built while the stream is still open inside the using block.
                    _EdsFile = new CanEdsFile(edsFile, filePath);
                    edsFile.Close();
                }
            }
        }

        public string ProductName
        {
            get { return _EdsFile.GetProductName(); }
        }

        public string VendorName
        {
            get { return _EdsFile.GetVendorName(); }
        }

        /// <summary>
        /// Returns null with an empty SkippedObjects list when no file was loaded. Otherwise
        /// SkippedObjects gets one label for each object or sub-object that could not be added,
        /// such as 16#1A00, or 16#1A00sub16#2 for index 0x1A00, sub-index 2.
        /// </summary>
        public CANObjectDictionary GetObjectDictionary(out List<string> SkippedObjects)
        {
            SkippedObjects = new List<string>();
            if (_EdsFile == null) { return null; };

            CANObjectDictionary OD = new CANObjectDictionary();
            try
            {
                OD.BeginUpdate();
                // nSupportedObject counts from 1 up to and including nSupportedObjects, and the
                // file turns each count into an object index within 0 to 0xFFFF.
                for (int nSupportedObject = 1; nSupportedObject <= _EdsFile.nSupportedObjects; nSupportedObject++)
                {
                    int iIndex = (int)_EdsFile.GetObjectIndexInRange(0, 0xFFFF, nSupportedObject);
                    int iSubNumber = _EdsFile.GetSubNumber(iIndex, true);

                    // no subindex exists -> single variable object
                    if (iSubNumber == 0)
                    {
                        // With no sub-indices the object is added as a single variable, using -1
                        // as its sub-index; a failure records only the index and the loop moves
                        // on.
                        if (_EdsFile.HasObject(iIndex, -1))
                        {
                            try
                            {
                                AddObject(OD, null, iIndex, -1);
                            }
                            catch 
                            {
                                SkippedObjects.Add("16#" + iIndex.ToString("X"));
                            }
                        }
                        continue;
                    }

                    // handle sub indizes
                    string stName = _EdsFile.GetObjectName(iIndex, -1);
                    // The name and type are read outside the inner try, so an exception from
                    // either is not recorded as skipped and leaves GetObjectDictionary through the
                    // finally block.
                    int iObjectType = _EdsFile.GetObjectType(iIndex, -1);
                    try
                    {
                        // If creating the structured object fails, the whole index is recorded as
                        // skipped and none of its sub-indices are tried.
                        IStructuredObject structdObject = OD.AddStructuredObject(stName, (uint)iIndex, (ObjectTypes)iObjectType, ObjectOwner.EDS);

                        // Sub-indices 0 to iSubNumber - 1 are probed. Ones the file does not have
                        // are passed over without a record. A failing one is recorded with its
                        // sub-index, and the rest still follow.
                        for (int i_sub = 0; i_sub < iSubNumber; i_sub++)
                        {
                            if (_EdsFile.HasObject(iIndex, i_sub))
                            {
                                try
                                {
                                    AddObject(OD, structdObject, iIndex, i_sub);
                                }
                                catch 
                                {
                                    SkippedObjects.Add("16#" + iIndex.ToString("X") + "sub16#" + i_sub.ToString("X"));
                                }
                            }
                        }
                    }
                    catch 
                    {
                        SkippedObjects.Add("16#" + iIndex.ToString("X"));
                    }
                }

                PDOInfo pdoinfo = new PDOInfo(OD);
                IList<PDOObject> lList = null;
                // Collects the indices of communication and mapping objects to keep; objects in
                // the removal ranges that are not listed here are deleted at the end.
                HashSet<uint> pdoIndexMaintenance = new HashSet<uint>();
                // Pass 0 handles the transmit PDO list and pass 1 the receive list; both get the
                // same treatment.
                for (int iPDODirection = 0; iPDODirection < 2; iPDODirection++)
                {
                    switch (iPDODirection)
                    {
                        case 0:
                            lList = pdoinfo.lTxPDOList.Values;
                            break;
                        case 1:
                            lList = pdoinfo.lRxPDOList.Values;
                            break;
                    }
                    foreach (PDOObject pdoObj in lList)
                    {
                        int nrOfActiveMappedVariables = 0;
                        bool hasUnmappedVariables = false;
                        bool hasZeroMapping = false;
                        // Once an entry maps index 0, that entry and every later one are removed
                        // from the mapping object, even if a later one resolves. An entry with a
                        // mapped object is made constant and counted. The first entry without one
                        // stops the walk and leaves the rest as they are. Example: mapped indices
                        // 0x6000, 0x6001, 0, 0x6002 give two active entries and remove the last
                        // two.
                        foreach (PDOMappingEntry pdoeMapping in pdoObj.lMappings)
                        {
                            if (pdoeMapping.uiMappedIndex == 0 || hasZeroMapping)
                            {
                                hasZeroMapping = true;
                                pdoObj.MappingObject.SubObjectList.RemoveSubObject((uint)pdoeMapping.PDOMappingObj.SubIndex);
                                continue;
                            }
                            if (pdoeMapping.MappedObj != null)
                            {
                                pdoeMapping.PDOMappingObj.AccessType = AccessTypes.ACCESS_CONST;
                                nrOfActiveMappedVariables++;
                                continue;
                            }
                            else
                            {
                                hasUnmappedVariables = true;
                                break;
                            }
                        }

                        // Sub-index 0 is always made constant, but its default is replaced by the
                        // active count only when its value reads as 0; in the example above a 0
                        // becomes "2".
                        if (pdoObj.MappingObject != null && pdoObj.MappingObject.SubObjectList.Count > 0)
                        {
                            ISimpleObject pdoMappingSubIndexZero = null;
                            pdoMappingSubIndexZero = pdoObj.MappingObject.SubObjectList[0];
                            if (pdoMappingSubIndexZero != null)
                            {
                                if (ODValueConverter.GetUIntValue(pdoMappingSubIndexZero, 0) == 0)
                                {
                                    pdoMappingSubIndexZero.DefaultValue = nrOfActiveMappedVariables.ToString();
                                }
                                pdoMappingSubIndexZero.AccessType = AccessTypes.ACCESS_CONST;
                            }
                        }
                        // The mapping and communication objects are kept only when the walk met no
                        // unresolved entry and counted at least one active one. A PDO that maps
                        // nothing, or only index 0, is left out and removed later.
                        if (!hasUnmappedVariables && pdoObj.lMappings.Count != 0 && nrOfActiveMappedVariables > 0)
                        {
                            pdoIndexMaintenance.Add(pdoObj.MappingObject.Index);
                            pdoIndexMaintenance.Add(pdoObj.ComObj.Index);
                            continue;
                        }
                    }
                }

                Safety.ObjectDictionary.SRDOInfo srdoinfo = new Safety.ObjectDictionary.SRDOInfo(OD);
                foreach (Safety.ObjectDictionary.SRDOObject srdoObj in srdoinfo.lSRDOList.Values)
                {
                    bool hasUnmappedVariables = false;
                    bool hasZeroMapping = false;
                    int nrOfActiveMappedVariable = 0;

                    // SRDOs with no direction are skipped before anything is changed, so their
                    // indices are never kept and their objects are removed if they lie in the
                    // removal ranges.
                    if (srdoObj.InformationDirection == InformationDirection.NONE) continue;
                    OD.SetSRDODirection(srdoObj.uiIndex, srdoObj.InformationDirection);

                    // Each mapping is a plain and inverse pair handled as one. A missing half or
                    // an unresolved mapped object stops the walk. A zero index in either half, or
                    // any earlier zero, removes both sub-objects. A fully resolved pair is made
                    // constant and counts as 2.
                    foreach(Safety.ObjectDictionary.SRDOMapping srdoMapping in srdoObj.lMappings)
                    {
                        if (srdoMapping.MappingPlainObject == null || srdoMapping.MappingInverseObject == null)
                        {
                            hasUnmappedVariables = true;
                            break;
                        }
                        if (srdoMapping.MappingInverseObject.uiMappedIndex == 0 || srdoMapping.MappingPlainObject.uiMappedIndex == 0 || hasZeroMapping)
                        {
                            hasZeroMapping = true;
                            srdoObj.MappingObject.SubObjectList.RemoveSubObject((uint)srdoMapping.MappingInverseObject.PDOMappingObj.SubIndex);
                            srdoObj.MappingObject.SubObjectList.RemoveSubObject((uint)srdoMapping.MappingPlainObject.PDOMappingObj.SubIndex);
                            continue;
                        }
                        if (srdoMapping.MappingPlainObject.MappedObj != null && srdoMapping.MappingInverseObject.MappedObj != null)
                        {
                            srdoMapping.MappingPlainObject.PDOMappingObj.AccessType = AccessTypes.ACCESS_CONST;
                            srdoMapping.MappingInverseObject.PDOMappingObj.AccessType = AccessTypes.ACCESS_CONST;

                            // ObjFlags is assigned rather than combined, so any earlier flags on
                            // the mapped objects are replaced by refusing both read and write.
                            srdoMapping.MappingPlainObject.MappedObj.ObjFlags = ObjectFlags.REFUSE_WRITE | ObjectFlags.REFUSE_READ;
                            srdoMapping.MappingInverseObject.MappedObj.ObjFlags = ObjectFlags.REFUSE_WRITE | ObjectFlags.REFUSE_READ;

                            nrOfActiveMappedVariable += 2;
                            continue;
                        }
                        else
                        {
                            hasUnmappedVariables = true;
                            break;
                        }
                    }

                    // Same sub-index 0 rule as for PDOs, but counting two per mapped pair: three
                    // resolved pairs turn a value of 0 into "6".
                    if (srdoObj.MappingObject.SubObjectList.Count > 0)
                    {
                        ISimpleObject pdoMappingSubIndexZero = null;
                        pdoMappingSubIndexZero = srdoObj.MappingObject.SubObjectList[0];
                        if (pdoMappingSubIndexZero != null)
                        {
                            if (ODValueConverter.GetUIntValue(pdoMappingSubIndexZero, 0) == 0)
                            {
                                pdoMappingSubIndexZero.DefaultValue = nrOfActiveMappedVariable.ToString();
                            }
                            pdoMappingSubIndexZero.AccessType = AccessTypes.ACCESS_CONST;
                        }
                    }
                    // Kept under the same conditions as a PDO, adding both the communication and
                    // the mapping index.
                    if (!hasUnmappedVariables && srdoObj.lMappings.Count != 0 && nrOfActiveMappedVariable > 0)
                    {
                        pdoIndexMaintenance.Add(srdoObj.ComObj.Index);
                        pdoIndexMaintenance.Add(srdoObj.MappingObject.Index);
                        continue;
                    }
                }

                // Removals are gathered first and applied after the loop, so the dictionary is not
                // changed while it is being enumerated.
                HashSet<uint> hsRemoves = new HashSet<uint>();
                foreach (IODObject obj in OD)
                {
                    // Only objects with an index in 0x1301–0x1340, 0x1381–0x13C0 or 0x1400–0x1BFF
                    // can be removed; every other object is kept.
                    if (!((obj.Index >= 0x1301 && obj.Index <= 0x1340) ||
                          (obj.Index >= 0x1381 && obj.Index <= 0x13C0) ||
                          (obj.Index >= 0x1400 && obj.Index <= 0x1BFF)))
                    {
                        continue;
                    }
                    if (!pdoIndexMaintenance.Contains(obj.Index))
                    {
                        hsRemoves.Add(obj.Index);
                    }
                }
                foreach (uint uiIndex in hsRemoves)
                {
                    OD.RemoveObject(uiIndex);
                }

                // EndUpdate in the finally block runs after this return value is taken and also
                // when an exception escapes, so BeginUpdate is always paired.
                return OD;
            }
            finally
            {
                OD.EndUpdate();
            }
        }

        /// <summary>
        /// Any failure while reading or adding an entry is passed on to the caller, which records
        /// it as skipped. An entry that fails partway through is removed from the dictionary
        /// again.
        /// </summary>
        private void AddObject(CANObjectDictionary OD, IStructuredObject parent, int iIndex, int iSubIndex)
        {
            ISimpleObject createdObject = null;
            try
            {
                string stName = this._EdsFile.GetObjectName(iIndex, iSubIndex);
                AccessTypes currentAccess = (AccessTypes)this._EdsFile.GetAccessType(iIndex, iSubIndex);
                DataTypes currentDataTypeIndex = (DataTypes)this._EdsFile.GetDataTypeIndex(iIndex, iSubIndex);
                int iObjectType = this._EdsFile.GetObjectType(iIndex, iSubIndex);

                // An unsupported data type returns without adding anything and without throwing,
                // so the caller does not list the object as skipped.
                if (!CANObjectDictionary.SupportedDataTypes.Contains(currentDataTypeIndex))
                {
                    return;
                }


                //create an object in CANDictionary
                if (parent != null)
                {
                    // With a parent the entry becomes a sub-object at iSubIndex; otherwise it is a
                    // top-level object at iIndex, whose sub-index the caller passes as -1.
                    createdObject = parent.SubObjectList.AddSubObject((uint)iSubIndex, stName, (ObjectTypes)iObjectType, currentDataTypeIndex, currentAccess);
                }
                else
                {
                    createdObject = OD.AddSimpleObject(stName, (uint)iIndex, (ObjectTypes)iObjectType, currentDataTypeIndex, currentAccess, ObjectOwner.EDS);
                }

                //add PDO mapping an EDS file
                createdObject.Owner = ObjectOwner.EDS;
                // The Owner assignment just above matters for sub-objects, because AddSubObject
                // takes no owner argument; the PDO mapping flag comes from the file.
                createdObject.PDOMapping = _EdsFile.GetPDOMapping(iIndex, iSubIndex);

                //add Values to CANDictionary
                createdObject.DefaultValue = _EdsFile.GetDefaultValue(iIndex, iSubIndex);

                string sLowLimit = _EdsFile.GetLowLimitString(iIndex, iSubIndex, -1, false);
                string sHighLimit = _EdsFile.GetHighLimitString(iIndex, iSubIndex, -1, false);
                // A range is attached only when both limits are non-blank; one limit on its own is
                // ignored.
                if (!String.IsNullOrWhiteSpace(sLowLimit) && !String.IsNullOrWhiteSpace(sHighLimit))
                {
                    createdObject.ObjectRange = new ObjectLimits(sLowLimit, sHighLimit);
                }
            }
            catch
            {
                // Cleanup happens only when the failure came after the entry was created; earlier
                // failures are just rethrown.
                if (createdObject != null)
                {
                    if (parent != null)
                    {
                        parent.SubObjectList.RemoveSubObject((uint)iSubIndex);
                    }
                    else
                    {
                        OD.RemoveObject((uint)iIndex);
                    }
                }
                // throw; rethrows the same exception with its stack trace, so the caller's catch
                // records the object as skipped.
                throw;
            }
        }
    }
}
