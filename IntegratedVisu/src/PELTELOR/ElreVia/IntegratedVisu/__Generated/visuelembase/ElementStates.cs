/*
 * Holds two Int16 state codes for elements: zero means inactive and one means active.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using System;
    using System.Windows.Forms;
    
    public class ElementStates
    {
        public const System.Int16 Inactive = ((System.Int16)(0));
        public const System.Int16 Active = ((System.Int16)(1));
    }
    
}
