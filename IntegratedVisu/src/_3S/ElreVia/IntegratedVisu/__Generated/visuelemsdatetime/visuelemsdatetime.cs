/*
 * Defines small state records and two groups of named short constants, each record with its own
 * defaults and copy logic. Each record constructor that takes a context calls arm, which runs
 * __init to assign default field values and then returns false. __getDeepCopy builds a fresh
 * instance and then calls __MOVE to overwrite its fields from the source. Saa holds other records
 * and copies each one through that record's own __getDeepCopy, so copying an Saa works its way
 * down through every member. Fields of simple types in the other records are assigned directly.
 */
using System;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    /// Holds one flag, hzp, which __init resets to false.
    /// </summary>
    public class Rzq
    {
        public bool hzp;
        public Rzq(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Skips arm and __init, so hzp keeps the language default of false; __getDeepCopy uses
        /// this constructor and then lets __MOVE set hzp from the source.
        /// </summary>
        public Rzq() {}
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;    
            hzp = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext GC = (__GlobalContext)GlobalContext;
            Rzq ret_value = new Rzq(); ret_value.__MOVE(this,GlobalContext); return ret_value;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Rzq o = (Rzq)obj;
            hzp = o.hzp;
        }
        /// <summary>
        /// bInitRetains and bInCopyCode are not read here. The method runs __init and always
        /// returns false, so calling it on a live instance throws away the current field values.
        /// </summary>
        public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool _arm=false;
            return _arm;
        }
    }
    /// <summary>
    /// Starts with rzt set to true and rzu set to null.
    /// </summary>
    public class Rzs
    {
        public bool rzt;
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Bpw rzu;
        public Rzs(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;    
            rzt = true;
            rzu = null;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext GC = (__GlobalContext)GlobalContext;
            Rzs ret_value = new Rzs(GlobalContext); ret_value.__MOVE(this,GlobalContext); return ret_value;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Rzs o = (Rzs)obj;
            rzt = o.rzt;
            // Only the reference is copied, so a deep copy of Rzs and its source point to the same
            // Bpw object, or both hold null.
            rzu = o.rzu;
        }
        public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool _arm=false;
            return _arm;
        }
    }
    /// <summary>
    /// Named values 0 and 1 of type short; nothing in this file reads them.
    /// </summary>
    public class Rzw
    {
        public const short Rzx = 0;
        public const short Rzy = 1;
    }
    /// <summary>
    /// A record made of six member records, all created new by __init when the context constructor
    /// runs.
    /// </summary>
    public class Saa
    {
        public Sab ihl;
        public Sag saf;
        public Sal sak;
        public Saq sap;
        public Sav sau;
        public Iuj itc;
        public Saa(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;    
            ihl = new Sab(GlobalContext);
            saf = new Sag(GlobalContext);
            sak = new Sal(GlobalContext);
            sap = new Saq(GlobalContext);
            sau = new Sav(GlobalContext);
            itc = new Iuj(GlobalContext);
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext GC = (__GlobalContext)GlobalContext;
            Saa ret_value = new Saa(GlobalContext); ret_value.__MOVE(this,GlobalContext); return ret_value;
        }
        /// <summary>
        /// Each member of o is copied through its own __getDeepCopy, so the new Saa shares no
        /// member objects with o. A null member in o causes a NullReferenceException here. When
        /// called through __getDeepCopy, the members the constructor has just built are replaced by
        /// these copies.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Saa o = (Saa)obj;
            ihl = (Sab)o.ihl.__getDeepCopy(GlobalContext);
            saf = (Sag)o.saf.__getDeepCopy(GlobalContext);
            sak = (Sal)o.sak.__getDeepCopy(GlobalContext);
            sap = (Saq)o.sap.__getDeepCopy(GlobalContext);
            sau = (Sav)o.sau.__getDeepCopy(GlobalContext);
            itc = (Iuj)o.itc.__getDeepCopy(GlobalContext);
        }
        public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool _arm=false;
            return _arm;
        }
    }
    /// <summary>
    /// Defaults are the text "&lt;default&gt;", two fixed long values in ihw and hxu, and sae set
    /// to false.
    /// </summary>
    public class Sad
    {
        public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ihn;
        public long ihw;
        public bool sae;
        public long hxu;
        public Sad(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;    
            ihn = new __IecString("<default>");
            ihw = 4278190080L;
            sae = false;
            hxu = 4283453520L;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext GC = (__GlobalContext)GlobalContext;
            Sad ret_value = new Sad(GlobalContext); ret_value.__MOVE(this,GlobalContext); return ret_value;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Sad o = (Sad)obj;
            // Copies into the existing ihn object instead of replacing the reference. This
            // instance must therefore already hold a non-null string, which the context
            // constructor provides through __init.
            ihn.__MOVE(o.ihn);
            ihw = o.ihw;
            sae = o.sae;
            hxu = o.hxu;
        }
        public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool _arm=false;
            return _arm;
        }
    }
    /// <summary>
    /// Holds one short and three longs; __init sets sah to 4 and the three longs to zero, and
    /// __MOVE copies all four by value.
    /// </summary>
    public class Sag
    {
        public short sah;
        public long sai;
        public long saj;
        public long ogr;
        public Sag(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GC=(__GlobalContext)GlobalContext;    
            sah = 4;
            sai = 0L;
            saj = 0L;
            ogr = 0L;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext GC = (__GlobalContext)GlobalContext;
            Sag ret_value = new Sag(GlobalContext); ret_value.__MOVE(this,GlobalContext); return ret_value;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Sag o = (Sag)obj;
            sah = o.sah;
            sai = o.sai;
            saj = o.saj;
            ogr = o.ogr;
        }
        public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool _arm=false;
            return _arm;
        }
    }
    /// <summary>
    /// Named short values 0 through 3; nothing in this file reads them.
    /// </summary>
    public class San
    {
        public const short gt = 0;
        public const short Kus = 1;
        public const short Sao = 2;
        public const short Ili = 3;
    }
}
