using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// Object dictionary filled from profile data, which also keeps track of which index and sub
    /// index pairs the profile marks as mandatory.
    /// </summary>
    public class ProfileDatabase : CANObjectDictionary
    {
        // reference to the slave parameters
        private CANSlaveParameter _slaveParams;
        // hash for check wether an OD Object is mandatory in the profile
        private HashSet<Tuple<uint, int>> _hsMandadoryObjects;

        /// <summary>
        /// Creates an Object Dictionary database
        /// </summary>
        /// <param name="slaveParams">a reference to the slave parameters</param>
        public ProfileDatabase(CANSlaveParameter slaveParams)
            : base()
        {
            // set a reference to the ODs slave parameters
            _slaveParams = slaveParams;
            // init the hash set for check wether an object is mandatory
            _hsMandadoryObjects = new HashSet<Tuple<uint, int>>();
        }

        /// <summary>
        /// Add a object from CODB file
        /// </summary>
        /// <param name="entry">the CODB entry of the Object</param>
        /// <param name="owner">the owner profile/device</param>
        /// <returns>the object which is added to the OD</returns>
        public IODObject AddCODBObject( CODBEntry entry, ObjectOwner owner )
        {
            IODObject newObject = null;
            try
            {
                // create the new object
                if( entry.iSubIndex >= 0 || entry.lChilds.Count == 0 )
                {
                    newObject = new SimpleObject(entry, owner);

                    ISimpleObject simpleObject = newObject as ISimpleObject;
                    if( !SupportedDataTypes.Contains(simpleObject.DataType) )
                    {
                        // remove this object because of an unsupported datatype
                        newObject = null;
                    }
                }
                else
                {
                    newObject = new StructuredObject(entry, owner, false);

                    foreach( ISimpleObject o in (newObject as IStructuredObject).SubObjectList )
                    {
                        // A single unsupported sub object drops the whole structured object.
                        if( !SupportedDataTypes.Contains(o.DataType) )
                        {
                            // remove this object because of an unsupported datatype
                            newObject = null;
                            break;
                        }
                    }
                }

                // == CAN-OpenProfiles.Mandatory ==
                if (entry.eObjectKind == ObjectKind.MANDATORY) {
                    // Mandatory entries are recorded even when the object is dropped for an
                    // unsupported type, so IsMandatoryObject can still be true for objects that
                    // are not in the dictionary.
                    _hsMandadoryObjects.Add( new Tuple<uint, int>(entry.uiIndex, entry.iSubIndex) );
                }
                entry.lChilds.ToList().ForEach(subentry => {
                    if (subentry.Value.eObjectKind == ObjectKind.MANDATORY) {
                        _hsMandadoryObjects.Add( new Tuple<uint, int>(subentry.Value.uiIndex, subentry.Value.iSubIndex) );
                    }
                });

                if( newObject != null )
                {
                    if( newObject is IStructuredObject )
                    {
                        (newObject as IStructuredObject).SubObjectList.ToList().ForEach(CheckAndChangeCODBObject);
                    }
                    else
                    {
                        CheckAndChangeCODBObject(newObject as ISimpleObject);
                    }

                    // add the object if it is supported
                    AddObject(newObject);
                }
            }
            catch { }

            return newObject;
        }

        /// <summary>
        /// Override the GetObject-Function of the CANObjectDictionary. Because we want to
        /// test individual Structures (SubObjects) we handle every call with a sub index
        /// as a object access
        /// </summary>
        /// <param name="uiIndex">The index. (Main Index)</param>
        /// <param name="iSubIndex">The sub index. -1: Complete Structure; 0 = Header; x = structure index</param>
        /// <returns>the Object with the given index and sub index</returns>
        public override IODObject GetObject(uint uiIndex, int iSubIndex)
        {
            IODObject odObject = base.GetObject(uiIndex, iSubIndex);

            IODObject odSimpleObject = null;

            // A sub index that is missing from an ARRAY object falls back to sub index 1, so every
            // element of an array reads like the first one.
            if( iSubIndex >= 0 && odObject == null )
            {
                odSimpleObject = base.GetObject(uiIndex, -1);
                if( odSimpleObject != null && odSimpleObject.ObjectType == ObjectTypes.ARRAY )
                {
                    odObject = (odSimpleObject as IStructuredObject).SubObjectList.GetSubObject(1);
                }
            }

            // create a new object, because the object is stored in the master and should not be modified
            if( odObject != null )
            {
                // The object is cloned so the caller can change it without changing the stored
                // profile object.
                odObject = (IODObject)odObject.Clone();

                // set the sub index of the new object
                if( odObject != null && odObject is ISimpleObject )
                {
                    (odObject as ISimpleObject).SubIndex = iSubIndex;
                }
            }

            return odObject;
        }

        /// <summary>
        /// Changes the DefaultValue of the OD if it contains a COBID-Formula
        /// This is necessary if the COBID depends on the Node-Id of the Node
        /// </summary>
        /// <param name="simpleObject">the OD object</param>
        private void CheckAndChangeCODBObject (ISimpleObject simpleObject)
        {
            bool bNeedsCalc;
            // Both checks must pass: the parse must succeed and the value must actually need
            // calculating.
            if(COBIDFormulaParser.NeedsCalculation(simpleObject.DefaultValue, out bNeedsCalc) && bNeedsCalc)
            {
                // Object is a COBID Entry -> calculate COBID with the help of the Formula
                uint uiCOBID;
                if (COBIDFormulaParser.CalculateCOBID(_slaveParams.uiNodeID, simpleObject.DefaultValue, out uiCOBID))
                {
                    // The result is written back as hex with a 0x prefix, for example 0x181 for
                    // node 1 with a 0x180 base.
                    simpleObject.DefaultValue = "0x" + uiCOBID.ToString("X");
                }
            }
        }

        /// <summary>
        /// Check, whether a given Index + SubIndex is defined as a mandatory object in the Profile (EDS or CODB)
        /// </summary>
        /// <param name="uiIndex">Object Index</param>
        /// <param name="iSubIdx">Object Subindex</param>
        /// <returns>true if the object is mandatory in the profile, false if its either missing or optional</returns>
        public bool IsMandatoryObject (uint uiIndex, int iSubIdx) {
            // The lookup uses the exact pair, so a whole-object entry stored with sub index -1
            // does not match sub index 0.
            return _hsMandadoryObjects.Contains( new Tuple<uint, int>(uiIndex, iSubIdx) );
        }
    }
}
