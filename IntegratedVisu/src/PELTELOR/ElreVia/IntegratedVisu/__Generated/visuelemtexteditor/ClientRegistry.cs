/*
 * Keeps a registry of clients keyed by name in two parallel arrays, Names and Clients, where index
 * i in each describes one slot and only the first Count slots are searched. AddClient reuses the
 * slot already holding a name, or else asks GetFreeSlot for one. RemoveClient, ClientDestroyed and
 * AddClient all end in SetSlot, which writes the slot and moves CurrentIndex, the place where the
 * search for a free slot starts. A slot counts as free when both its name and its client equal
 * Constants2.NullObject. Initialize and CanGrow do nothing and return false, so no shown code
 * changes Count after __init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using VisuGenerated = PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using BoolWrapper = PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper;
    using System;

    #region Functionblock: ClientRegistry
    public class ClientRegistry
    {
        
        /// <summary>
        /// GetFreeSlot hands this index out directly while it is below Count, and SetSlot moves it
        /// after every write.
        /// </summary>
        public short CurrentIndex;
        
        public VisuGenerated.__Predefined.__IecString[] Names;
        
        public VisuGenerated.visuelembase.ClientData2[] Clients;
        
        /// <summary>
        /// Bounds every search: loops run from 0 to Count - 1, and GetClientAt rejects indexes
        /// outside that range. __init leaves both arrays null with Count 0, so every lookup then
        /// returns -1 or null without touching the arrays.
        /// </summary>
        public short Count;
        
        /// <summary>
        /// Runs ResetState, so a new registry starts with null arrays, Count 0 and CurrentIndex 0.
        /// </summary>
        public ClientRegistry(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.CurrentIndex = 0;
            this.Names = null;
            this.Clients = null;
            this.Count = 0;
        }
        
        /// <summary>
        /// __MOVE copies the array references, so the copy and the original share Names and
        /// Clients. A SetSlot on one changes the slots the other sees, though each keeps its own
        /// CurrentIndex.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ClientRegistry local = new ClientRegistry(GlobalContext);
            local.__MOVE(this, GlobalContext);
            return local;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ClientRegistry typedObj = ((ClientRegistry)(obj));
            this.CurrentIndex = typedObj.CurrentIndex;
            this.Names = typedObj.Names;
            this.Clients = typedObj.Clients;
            this.Count = typedObj.Count;
        }
        
        public virtual bool ResetState(bool isReset, bool isRetained, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            
            return result;
        }
        
        /// <summary>
        /// Clears the slot only when the name is registered and its client is the same one passed
        /// in (compared with ==). A stale client therefore cannot remove a newer registration under
        /// the same name, and an unknown name does nothing.
        /// </summary>
        public virtual void RemoveClient(VisuGenerated.visuelembase.ClientData2 client, VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short index = 0;
            VisuGenerated.visuelembase.ClientData2 current = null;
            index = this.FindNameIndex(name, GlobalContext);
            if ((0 <= index))
            {
                current = this.GetClientAt(index, GlobalContext);
                if ((current == client))
                {
                    this.SetSlot(index, null, null, GlobalContext);
                }
            }
        }
        
        public virtual bool Validate(bool isRetained, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Writes before it checks and has no bounds check of its own, so index must be valid for
        /// both arrays.
        /// </summary>
        public virtual void SetSlot(short index, VisuGenerated.__Predefined.__IecString name, VisuGenerated.visuelembase.ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short slot = default(short);
            this.Names[index] = name;
            this.Clients[index] = client;
            // Clearing a slot below CurrentIndex moves the start of the search down to it.
            // Example: with Count 4 and CurrentIndex 3, clearing slot 1 sets CurrentIndex to 1.
            if ((((context.Visuelembase.Constants2.NullObject == name) 
                        && ((context.Visuelembase.Constants2.NullObject == client) 
                        && (index < this.CurrentIndex))))) {
                this.CurrentIndex = index;
            }
            else {
                // Otherwise scans upward from CurrentIndex for the first free slot. Example: Count
                // 4, CurrentIndex 2, slot 2 just filled: the scan skips 2 and stops at 3. If no
                // slot is free, the loop ends with slot equal to Count, and GetFreeSlot then
                // returns -1 unless CanGrow is true.
                slot = this.CurrentIndex;
                for (; (slot <= ((short)((this.Count - ((short)(1)))))); slot = ((short)(((short)((slot + ((short)(1))))))))
                {
                    if ((((context.Visuelembase.Constants2.NullObject == this.Names[slot]) 
                                && (context.Visuelembase.Constants2.NullObject == this.Clients[slot]))))
                    {
                        break;
                    }
                }
                this.CurrentIndex = slot;
            }
        }
        
        /// <summary>
        /// True only when the name is registered to a client that is neither NullObject nor the one
        /// passed in. An unknown name gives false.
        /// </summary>
        public virtual bool HasOtherClient(VisuGenerated.visuelembase.ClientData2 client, VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool result = false;
            short index = 0;
            VisuGenerated.visuelembase.ClientData2 current = null;
            index = this.FindNameIndex(name, GlobalContext);
            if ((0 > index))
            {
                result = false;
            }
            else
            {
                current = this.GetClientAt(index, GlobalContext);
                result = ((context.Visuelembase.Constants2.NullObject != current) & (current != client));
            }
            return result;
        }
        
        /// <summary>
        /// Searches by client with ==, returning the first matching index or -1. Example: Clients =
        /// [a, b, a] with Count 3 gives 0 for a.
        /// </summary>
        public virtual short FindClientIndex(VisuGenerated.visuelembase.ClientData2 client, IGlobalContext GlobalContext)
        {
            short result = 0;
            short index = 0;
            index = ((short)(((ushort)(0))));
            for (; (index <= ((short)((this.Count - ((short)(1)))))); index = ((short)(((short)((index + ((short)(1))))))))
            {
                if ((this.Clients[index] == client))
                {
                    result = index;
                    return result;
                }
            }
            result = ((short)(-1));
            return result;
        }
        
        /// <summary>
        /// Returns the first index whose name matches by __IecString.Equals, or -1. Slots whose
        /// name equals NullObject are skipped, and a name argument equal to NullObject matches
        /// nothing, which gives -1.
        /// </summary>
        public virtual short FindNameIndex(VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short result = 0;
            short index = 0;
            index = ((short)(((ushort)(0))));
            for (; (index <= ((short)((this.Count - ((short)(1)))))); index = ((short)(((short)((index + ((short)(1))))))))
            {
                if (((context.Visuelembase.Constants2.NullObject != name) 
                            & (context.Visuelembase.Constants2.NullObject != this.Names[index]))) {
                    if (this.Names[index].Equals(name))
                    {
                        result = ((short)(index));
                        return result;
                    }
                }
            }
            result = ((short)(-1));
            return result;
        }
        
        /// <summary>
        /// Index -1, as returned by the Find methods, or any index at or past Count gives null
        /// instead of throwing.
        /// </summary>
        public virtual VisuGenerated.visuelembase.ClientData2 GetClientAt(short index, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            VisuGenerated.visuelembase.ClientData2 result = null;
            if (((index < 0) 
                        | (index >= this.Count)))
            {
                result = null;
            }
            else
            {
                result = this.Clients[index];
            }
            return result;
        }
        
        /// <summary>
        /// Past the end, CurrentIndex is returned only if CanGrow allows it. CanGrow returns false
        /// here, so a full registry yields -1 and AddClient then stores nothing.
        /// </summary>
        public virtual short GetFreeSlot(IGlobalContext GlobalContext)
        {
            short result = 0;
            if ((this.CurrentIndex < this.Count))
            {
                result = ((short)(this.CurrentIndex));
            }
            else if (this.CanGrow(GlobalContext))
            {
                result = ((short)(this.CurrentIndex));
            }
            else
            {
                result = ((short)(-1));
            }
            return result;
        }
        
        public virtual long GetVariableHandle(VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            long result = 0;
            return result;
        }
        
        public virtual bool Initialize(short capacity, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        public virtual bool CanGrow(IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Clears whichever slot holds this client, under whatever name it was stored; a client
        /// that is not found leaves the registry unchanged.
        /// </summary>
        public virtual void ClientDestroyed(VisuGenerated.visuelembase.ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short index = 0;
            index = this.FindClientIndex(client, GlobalContext);
            if ((0 <= index))
            {
                this.SetSlot(index, null, null, GlobalContext);
            }
        }
        
        public virtual void OnReleased(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// A name already registered keeps its slot, and the new client replaces the old one there.
        /// A new name takes the free slot, and when GetFreeSlot returns -1 the client is not added
        /// and nothing reports it.
        /// </summary>
        public virtual void AddClient(VisuGenerated.visuelembase.ClientData2 client, VisuGenerated.__Predefined.__IecString name, IGlobalContext GlobalContext)
        {
            short index = 0;
            index = this.FindNameIndex(name, GlobalContext);
            if ((0 > index))
            {
                index = this.GetFreeSlot(GlobalContext);
            }
            if ((0 <= index))
            {
                this.SetSlot(index, name, client, GlobalContext);
            }
        }
    }
    #endregion
}
