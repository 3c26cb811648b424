using System;
using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    /// <summary>
    /// Hält die globale Liste.
    /// </summary>
    public class ItemListHolder
    {
        /// <summary>
        /// Globale Instanz der Liste.
        /// </summary>
        public ItemList4 List;

        public bool Ready;
        
        public ItemListHolder(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Initialisiert die globalen Variablen.
        /// </summary>
        /// <param name="GlobalContext"></param>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = (__GlobalContext)GlobalContext;
            List = new ItemList4(GlobalContext);
            Ready = false;
        }
    }
}
