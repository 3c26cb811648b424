/*
 * Exposes the inherited DefaultUniqueIdGenerator behaviour through explicit IUniqueIdGenerator
 * members, each passing its arguments and result unchanged to the base method of the same name, so
 * the type adds no state or logic of its own.
 */
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// Implementation of the <see cref="PELTELOR.ElreVia.Core.Objects.IUniqueIdGenerator"/> interface.
    /// </summary>
    class LocalUniqueIdGenerator : DefaultUniqueIdGenerator, IUniqueIdGenerator
    {
        #region IUniqueIdGenerator Members

        void IUniqueIdGenerator.Reset()
        {
            this.Reset();
        }

        /// <summary>
        /// The flag is passed through as given; its effect is decided by the base GetNext.
        /// </summary>
        long IUniqueIdGenerator.GetNext(bool b)
        {
            return this.GetNext(b);
        }
       
        void IUniqueIdGenerator.Use(long l)
        {
            this.Use(l);
        }

        bool IUniqueIdGenerator.IsUsed(long l)
        {
            return this.IsUsed(l);
        }

        void IUniqueIdGenerator.RestoreFromString(string s)
        {
            this.RestoreFromString(s);
        }

        string IUniqueIdGenerator.StoreToString()
        {
            return this.StoreToString();
        }

        #endregion
    }
}
