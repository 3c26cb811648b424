using System;
using System.Collections.Generic;

using _3S.ElreVia.PLCopenXML.Gobs;
using System.Linq;


namespace _3S.ElreVia.PLCopenXML.Common
{
    /// <summary>
    /// Manages a list of local ids of graphical objects.
    /// </summary>
    class UniqueIdGenerator
    {

        /// <summary>
        /// Contains the local Ids, and the dictionary a references to the GraphicalObjectBase
        /// </summary>
        private List<ulong> reservedLocalIdList;

        /// <summary>
        /// It holds a mapping of ids and objects which are already addded to the list.
        /// </summary>
        private Dictionary<ulong, GraphicalObjectBase> table;

        /// <summary>
        /// Maps graphical objects to branch ids. Necessary the code generation.
        /// </summary>
        private Dictionary<GraphicalObjectBase, ulong> gobBrunchId;

        /// <summary>
        /// Holds all objects in the right order. (Important for ST and SFC generation).
        /// Shared with GraphicalObjectHelper.
        /// </summary>
        private List<GraphicalObjectBase> objects;

        /// <summary>
        /// The list is kept by reference, so every object added here also shows up, in insertion
        /// order, in the caller's list.
        /// </summary>
        public UniqueIdGenerator(ref List<GraphicalObjectBase> objects)
        {
            this.reservedLocalIdList = new List<ulong>();
            this.table = new Dictionary<ulong, GraphicalObjectBase>();
            this.gobBrunchId = new Dictionary<GraphicalObjectBase, ulong>();
            this.objects = objects;

        }

        /// <summary>
        /// Returns true if an object with an specified id is already created.
        /// </summary>
        /// <param name="localId"></param>
        /// <returns></returns>
        public bool ContainsKey(ulong localId)
        {
            return table.ContainsKey(localId);

        }

        /// <summary>
        /// Adds a Garphical Object to the list.
        /// </summary>
        /// <param name="gob"></param>
        public void AddGob(GraphicalObjectBase gob)
        {
            // Duplicate ids are rejected before anything is stored, so a failed add leaves both
            // the table and the ordered list unchanged.
            if (ContainsKey(gob.LocalId)) throw new Exception(string.Format("A object with the key: '{0}' was already added.", gob.LocalId));
            this.table[gob.LocalId] = gob;

            objects.Add(gob);
        }

        /// <summary>
        /// The branch id here is optional. Branch ids are necessary for a better code generation.
        /// For objects that have no branch the branch id is -1.
        /// </summary>
        /// <param name="gob"></param>
        /// <param name="branchId"></param>
        public void AddGob(GraphicalObjectBase gob, ulong branchId)
        {
            AddGob(gob);
            // Only objects added through this overload get a branch id; objects added without one
            // report -1.
            gobBrunchId[gob] = branchId;
        }


        /// <summary>
        /// Get a Graphical Object base on its Id.
        /// </summary>
        /// <param name="localId"></param>
        /// <returns></returns>
        public GraphicalObjectBase GetGob(ulong localId)
        {
            GraphicalObjectBase gob;

            // An unknown id yields null instead of throwing.
            table.TryGetValue(localId, out gob);
            return gob;
        }

        /// <summary>
        /// Returns all graphical objects which are registered by their id.
        /// </summary>
        /// <returns></returns>
        public GraphicalObjectBase[] GetAllObjects()
        {
            // Dictionary order is not insertion order; use the shared list when order matters.
            return table.Values.ToArray();
        }

        /// <summary>
        /// Return the next local id. In this manner is possilbe to import and create more than one network
        /// in one LD-Body.
        /// </summary>
        /// <returns></returns>
        public ulong GetNextLocalId()
        {
            ulong currentId = 0;
            // Scans upward from zero for the first id that is neither registered nor already
            // handed out, skipping zero for the left power rail. Example: with 0 reserved and 1, 2
            // taken, the result is 3.
            while (table.ContainsKey(currentId) || reservedLocalIdList.Contains(currentId) || currentId == Common.Constants.ReservedIdLeftPowerRail)
            {
                currentId++;
            }
            // The scan never skips the other reserved ids, so only the network id is checked here
            // as the upper limit.
            if (currentId == Common.Constants.SubTreeTempNetworkId) throw new Exception(string.Format("The maximum number of elements to import is reached, this id: '{0}' reserved by the system", currentId));
            // Reserving the id makes a second call return a different number even if the first id
            // is never registered.
            reservedLocalIdList.Add(currentId);
            return currentId;
        }
        
        /// <summary>
        /// Retrun the branch id of a graphical object base.
        /// The branch id is necessary for a better code generation in LD
        /// If the branch id is -1, no branch is connected.
        /// </summary>
        /// <param name="gob"></param>
        /// <returns></returns>
        public long GetBranchId(GraphicalObjectBase gob)
        {
            ulong ret;

            if (!gobBrunchId.TryGetValue(gob, out ret))
            {
                // Sentinel meaning no branch is connected; that is why the return type is signed.
                return -1;
            }
            return (long)ret; 
        }

    }
}
