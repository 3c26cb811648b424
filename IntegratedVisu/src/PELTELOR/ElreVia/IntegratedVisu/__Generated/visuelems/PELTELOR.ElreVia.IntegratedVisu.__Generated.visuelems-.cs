/*
 * Holds a 16-bit and a 64-bit integer that can be reset to zero and copied. The constructor that
 * takes a context calls arm, which calls __init to zero both fields. __getDeepCopy builds a blank
 * instance and fills it through __MOVE.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    ///<summary>
    ///<para>Initialisierung der Typwerte für Typ visuelems.Kkb</para>
    ///</summary>
    public class Kkb
    {
        ///<summary>
        ///<para>Initialisierung der Typwerte für Typ visuelems.Kkb</para>
        ///</summary>
         public Kkb(IGlobalContext GlobalContext) {
        // The cast throws InvalidCastException when the context is not a __GlobalContext.
        __GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
        {
            arm(false, false, GlobalContext);
        }
        ///<summary>
        ///<para>Initialisierung der Typwerte für Typ visuelems.Kkb</para>
        ///</summary>
        }public Kkb()
        {
        }
        // Member Variables
        public Int16 kkc;
        public Int64 agu;


         public virtual  void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
        {
            kkc = 0;
            agu = 0;
        }
        }
 public virtual object __getDeepCopy(IGlobalContext GlobalContext)  {
            __GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
        {
            Kkb newObj = new Kkb();
            // Both fields are value types, so plain assignment in __MOVE gives an independent
            // copy.
            newObj.__MOVE((object)this, GlobalContext);
            return newObj;
        }
        }
 public virtual void __MOVE(object obj, IGlobalContext GlobalContext)  {
            // Zuweisungsoperator für den Typ
            Kkb __obj = (Kkb)obj;
            // A null obj throws NullReferenceException here, before either field is written.
            this.kkc = __obj.kkc;
            this.agu = __obj.agu;
        }
 public virtual  bool arm(Boolean dmb, Boolean baj, IGlobalContext GlobalContext) {
           // Return-Variable des Bausteins
           Boolean __ret = false;
            __GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
        {
            this.__init(GlobalContext);
        }
            // Always false, since nothing assigns __ret.
            return __ret;
        }

        }
}
