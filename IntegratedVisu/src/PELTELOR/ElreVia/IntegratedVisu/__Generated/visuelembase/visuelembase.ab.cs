/*
 * Holds a short counter and five boolean flags as plain public fields. Neither the constructor nor
 * __Init assigns anything, so every field starts at its C# default of 0 or false.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ProcessFlags {
        #region Auto initialize
        public ProcessFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
        }
        #endregion

        public short Counter;
        public bool IsEnabled;
        public bool IsActive;
        public bool IsLocked;
        public bool IsVisible;
        public bool IsDirty;
    }
}
