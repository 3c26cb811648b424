/*
 * Keeps a fixed array of IVisuLongValue slots. TryDeselect stores an item in the first free slot,
 * TrySelect removes an item and shifts the later ones left, GetItem reads one slot and
 * GetSelectedIndex counts the occupied ones. Construction runs ResetState, which allocates a
 * 20-slot array and publishes the instance as ElementReferences.SecondaryReference; RegisterSelf
 * publishes it again. Every loop is bounded by VisuConstants2.MaxItems rather than the array
 * length, so MaxItems must not exceed 20 or the scans throw IndexOutOfRangeException.
 */
using System;
using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public class ItemList4 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuSelector, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuValueProvider
    {
        /// <summary>
        /// Array der registrierten Einträge.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue[] Items;
        
        /// <summary>
        /// Aktueller Index innerhalb des Arrays f√ºr die Iteration.
        /// </summary>
        public short ScanIndex;
        
        /// <summary>
        /// __init runs inside ResetState, so the fields are set before the registration exposes the
        /// instance.
        /// </summary>
        public ItemList4(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext) GlobalContext;
            ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Initialisiert alle Felder und Arrays.
        /// </summary>
        /// <param name="GlobalContext"></param>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            ItemList4 @this = this;
            @this.Items = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_16(new int[] { 20 }, GlobalContext);
            ScanIndex = 0;
        }
        
        /// <summary>
        /// Erstellt eine Tiefkopie der Struktur.
        /// </summary>
        /// <param name="GlobalContext"></param>
        /// <returns></returns>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            // The copy is built through the constructor, so it also becomes the global
            // SecondaryReference before __MOVE fills it.
            ItemList4 __result = new ItemList4(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        
        /// <summary>
        /// Kopiert alle Felder von obj in diese Instanz.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="GlobalContext"></param>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException when obj is not an ItemList4. Items goes through
            // __ArrayCopy.__MOVE and ScanIndex is copied by value.
            ItemList4 source = (ItemList4)obj;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Items, Items, GlobalContext);
            ScanIndex = source.ScanIndex;
        }
        
        /// <summary>
        /// Haupt-Initialisierungsmethode, setzt Felder zurück und registriert diese Instanz global.
        /// </summary>
        /// <param name="initRetains"></param>
        /// <param name="inCopyCode"></param>
        /// <param name="GlobalContext"></param>
        /// <returns></returns>
        public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            __init(GlobalContext);
            bool __result = false;
            // Publishes this instance as the global SecondaryReference on every reset. initRetains
            // and inCopyCode are not read, and the result is always false.
            __global.Visuinterfaces.ElementReferences.SecondaryReference = this;
            return __result;
        }
        
        /// <summary>
        /// Entfernt eine Instanz aus dem Array der Registrierten.
        /// </summary>
        public virtual bool TrySelect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            bool found = false;
            short foundIndex = 0;
            short index = 0;
            index = 0;
            // The scan compares by reference and does not stop at a match, so with duplicates
            // foundIndex ends at the last occurrence and only that one is removed.
            while (!(index > __global.Visuelembase.VisuConstants2.MaxItems - 1))
            {
                if (Items[index] == item)
                {
                    foundIndex = index;
                    found = true;
                }
                
                index++;
            }
            
            if (found)
            {
                index = foundIndex;
                // Shifts every later slot one place left and clears the last one. With MaxItems 4,
                // removing B from [A, B, C, D] leaves [A, C, D, null]. An absent item leaves the
                // array untouched and returns false.
                while (!(index > __global.Visuelembase.VisuConstants2.MaxItems - 2))
                {
                    Items[index] = Items[index + 1];
                    index++;
                }
                
                Items[__global.Visuelembase.VisuConstants2.MaxItems - 1] = null;
            }
            
            return found;
        }
        
        public virtual void Tick(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Gibt den Eintrag an der angegebenen Stelle zurück.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue GetItem(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue __result = null;
            // An index that is negative or at least MaxItems returns null rather than throwing; an
            // in-range slot returns whatever it holds.
            if (index < 0 || index >= __global.Visuelembase.VisuConstants2.MaxItems)
            {
                __result = null;
                return __result;
            }
            else
            {
                __result = Items[index];
                return __result;
            }
            
        }
        
        /// <summary>
        /// Trägt die Instanz an der ersten freien Stelle im Array ein.
        /// </summary>
        public virtual bool TryDeselect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            bool __result = false;
            short index = 0;
            index = 0;
            // Stops at the first slot equal to Constants2.NullObject. There is no duplicate check,
            // so the same item can occupy two slots, and a full list returns false without
            // changes.
            while (!(index > __global.Visuelembase.VisuConstants2.MaxItems - 1))
            {
                if (Items[index] == __global.Visuelembase.Constants2.NullObject)
                {
                    Items[index] = item;
                    __result = true;
                    return __result;
                }
                
                index++;
            }
            
            return __result;
        }
        
        /// <summary>
        /// Registriert diese Instanz global.
        /// </summary>
        public virtual bool RegisterSelf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            bool __result = false;
            // Performs the same registration as ResetState without resetting any field, and always
            // returns false.
            __global.Visuinterfaces.ElementReferences.SecondaryReference = this;
            return __result;
        }
        
        /// <summary>
        /// Gibt die Anzahl der belegten Einträge zurück.
        /// </summary>
        public virtual short GetSelectedIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            short __result = 0;
            short count = 0;
            // The field ScanIndex serves as the loop counter, so after the call it equals
            // MaxItems, and __MOVE carries that value into copies.
            ScanIndex = 0;
            while (!(ScanIndex > __global.Visuelembase.VisuConstants2.MaxItems - 1))
            {
                // Every occupied slot is counted wherever it sits, so gaps do not end the count.
                if (!(Items[ScanIndex] == __global.Visuelembase.Constants2.NullObject))
                {
                    count++;
                }
                
                ScanIndex++;
            }
            
            __result = count;
            return __result;
        }
        
        /// <summary>
        /// Gibt null zurück.
        /// </summary>
        public virtual object GetObjectValue(long id, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // id is ignored and the result is always null.
            object __result = null;
            return __result;
        }
    }
}
