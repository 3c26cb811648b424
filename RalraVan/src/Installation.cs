/*
 * Wraps an IInstallationInfo and exposes its info, product id and name. An instance made with the
 * parameterless constructor has a null _info, so Info returns null while ProductId and Name throw
 * NullReferenceException.
 */
using RalraVan.Interface;
using System;

namespace RalraVan
{
    public sealed class Installation
    {
        private readonly IInstallationInfo _info;

        public Installation()
        {
        }

        public Installation(IInstallationInfo info)
        {
            if(info is null)
            {
                throw new ArgumentNullException(nameof(info));
            }
            _info = info;
        }

        #region Public Properties

        public IInstallationInfo Info => _info;

        public IProductId ProductId => _info.ProductId;

        #endregion

        #region Internal Properties

        internal string Name => _info.Name;

        #endregion
    }
}
