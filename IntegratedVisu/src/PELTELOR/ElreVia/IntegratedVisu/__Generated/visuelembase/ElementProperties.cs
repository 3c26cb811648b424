/*
 * Holds an element's descriptive strings together with an address, a read-only flag and three
 * short ordering numbers. It has the same lifecycle as the other element types: the constructor
 * runs Reset, Reset runs __init, and __getDeepCopy makes a fresh instance and fills it through
 * __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using System;
    using System.Linq;
    using System.Text;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    
    // The dialog properties that FbDialogManager.AttachDialogInterface hands a dialog through its element info.
    public class ElementProperties
    {
        
        public __IecString Name;
        
        public __IecString Title;
        
        public __IecString Caption;
        
        public __IecString Unit;
        
        public long Address;
        
        public bool IsReadOnly;
        
        public __IecString Comment;
        
        public short Level;
        
        public short Group;
        
        public short Order;
        
        public ElementProperties(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            // Each reset creates new __IecString objects, so a string reference taken earlier
            // keeps its old object rather than the reset one.
            this.Name = new __IecString();
            // Title and Caption are created with a length of 25; the other strings use the default
            // size.
            this.Title = new __IecString(25);
            this.Caption = new __IecString(25);
            this.Unit = new __IecString();
            this.Address = 0;
            this.IsReadOnly = false;
            this.Comment = new __IecString();
            this.Level = 0;
            this.Group = 0;
            this.Order = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            // The target's strings come from __init, including the length-25 Title and Caption,
            // before __MOVE fills them from this instance.
            visuelembase.ElementProperties tmp = new visuelembase.ElementProperties(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.ElementProperties __tmpo = ((visuelembase.ElementProperties)(obj));
            // The strings are moved through each target string's own __MOVE on this instance's
            // existing objects, while the address, flag and numbers are assigned directly.
            this.Name.__MOVE(__tmpo.Name);
            this.Title.__MOVE(__tmpo.Title);
            this.Caption.__MOVE(__tmpo.Caption);
            this.Unit.__MOVE(__tmpo.Unit);
            this.Address = __tmpo.Address;
            this.IsReadOnly = __tmpo.IsReadOnly;
            this.Comment.__MOVE(__tmpo.Comment);
            this.Level = __tmpo.Level;
            this.Group = __tmpo.Group;
            this.Order = __tmpo.Order;
        }
        
        /// <summary>
        /// Reset ignores both flags, rebuilds every field through __init and always returns false.
        /// </summary>
        public virtual bool Reset(bool reinit, bool recursive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
