using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.OnlineManager
{
    /// <summary>
    /// Object representing a gateway
    /// </summary>
    public class GatewayNode : GenericObject2
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public GatewayNode()
        {
            // nothing to do here
        }

        #endregion

        #region Logic


        #region Public properties


        #region Properties
        [DefaultDuplication(DuplicationMethod.Deep)]
        [DefaultSerialization("GatewayName")]
        [StorageVersion("3.3.0.0")]
        private string _stName;

        /// <summary>
        /// Gets or sets the gateway node's name.
        /// </summary>
        public string Name
        {
            get
            {
                return _stName;
            }
            set
            {
                _stName = value;
            }
        } 
        #endregion

        #region GuidDriver

        [DefaultSerializationAttribute("DriverGuid")]
        [DefaultDuplicationAttribute(DuplicationMethod.Shallow)]
        [StorageVersion("3.3.0.0")]
        private Guid _guidDriver;

        /// <summary>
        /// GUID of the gateway driver
        /// </summary>
        public Guid DriverGuid
        {
            get 
            { 
                return _guidDriver; 
            }       
            set 
            { 
                _guidDriver = value; 
            }
        } 
        #endregion

        #region Params

        [DefaultSerializationAttribute("DriverParams")]
        [DefaultDuplicationAttribute(DuplicationMethod.Shallow)]
        [StorageVersion("3.3.0.0")]
        private IGatewayParams _paramsDriver;

        

        /// <summary>
        /// Parameters for the gateway driver
        /// </summary>
        public IGatewayParams DriverParams
        {
            get 
            { 
                return _paramsDriver;               
            }       
            set 
            { 
                _paramsDriver = value; 
            }
        } 
        #endregion
        

        #endregion

        #region GatewayNode

        #region Public methods

        /// <summary>
        /// Add a resource to the gateway node
        /// </summary>
        /// <param name="lObjectId">Object Id of the resource to add</param>
        public void AddResourceObject(long lObjectId)
        {
            // A fresh placeholder is stored because only key presence is queried, through
            // ContainsResourceObject and ResourceObjects.
            _ldictResourceObjects.Add(lObjectId, new object());
        }

        /// <summary>
        /// Remove a resource from the gateway node
        /// </summary>
        /// <param name="lObjectId">Object Id of the resource to remove</param>
        public void RemoveResourceObject(long lObjectId)
        {
            _ldictResourceObjects.Remove(lObjectId);
        }

        /// <summary>
        /// Does the gateway node contain a resource with the passed object Id?
        /// </summary>
        /// <param name="lObjectId">Queried object id</param>
        /// <returns>True if resource with the passed object id exists</returns>
        public bool ContainsResourceObject(long lObjectId)
        {
            return _ldictResourceObjects.ContainsKey(lObjectId);
        }

        #endregion

        #region Private members

        [DefaultSerializationAttribute("ResourceObjects")]
        [DefaultDuplicationAttribute(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        public long[] ResourceObjects
        {
            // This returns a new array on each call, sized to the current count and filled in key
            // enumeration order. Changing the array does not change the node. With no resources
            // bound, the array is empty.
            get
            {
                int i = 0;
                long[] alObjectId = new long[_ldictResourceObjects.Count];
                foreach (long lObjectId in _ldictResourceObjects.Keys)
                {
                    alObjectId[i] = lObjectId;
                    i++;
                }
                return alObjectId;
            }
            set
            {
                // One placeholder instance is shared by every entry, since only the keys are ever
                // read.
                object objStub = new object();
                // A null array throws a NullReferenceException here, because foreach dereferences
                // it. An empty array leaves the set unchanged.
                foreach (long lObjectId in value)
                {
                    // This adds to whatever entries are already held and never clears them first,
                    // so assigning the property merges the given ids into the current set.
                    _ldictResourceObjects.Add(lObjectId, objStub);
                }
            }
        }

        /// <summary>
        /// This is used as a set of resource object ids. Keys are long values stored as object, and
        /// the values are meaningless placeholders.
        /// </summary>
        private LDictionary<object, object> _ldictResourceObjects = new LDictionary<object, object>();
        #endregion

        #endregion
        #endregion
    }
}
