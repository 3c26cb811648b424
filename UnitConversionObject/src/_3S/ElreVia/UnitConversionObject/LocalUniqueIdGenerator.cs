/*
 * Unique-ID generator that re-exposes every IUniqueIdGenerator member explicitly and forwards each
 * one unchanged to DefaultUniqueIdGenerator.
 */
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>
    /// Each explicit member calls base, so a caller going through the interface gets exactly the
    /// inherited behaviour, including restoring and storing state as a string.
    /// </summary>
    class LocalUniqueIdGenerator : DefaultUniqueIdGenerator, IUniqueIdGenerator
    {
        #region IUniqueIdGenerator Members

        void IUniqueIdGenerator.Reset()
        {
            base.Reset();
        }

        long IUniqueIdGenerator.GetNext(bool e)
        {
            return base.GetNext(e);
        }

        void IUniqueIdGenerator.Use(long e)
        {
            base.Use(e);
        }

        bool IUniqueIdGenerator.IsUsed(long e)
        {
            return base.IsUsed(e);
        }

        void IUniqueIdGenerator.RestoreFromString(string e)
        {
            base.RestoreFromString(e);
        }

        string IUniqueIdGenerator.StoreToString()
        {
            return base.StoreToString();
        }

        #endregion
    }
}
