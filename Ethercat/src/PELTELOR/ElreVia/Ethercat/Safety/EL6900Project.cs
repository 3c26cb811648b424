using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Ethercat
{
    public partial class EL6900Project
    {
        /// <summary>Raised with the objects read from (or last downloaded to) the terminal.</summary>
        public event Action<List<TwinCATSafetyData>> UploadDataShown;

        private void ShowUploadData(IAsyncResult result)
        {
            UploadDataShown?.Invoke(new List<TwinCATSafetyData>(_liUpData));
        }
    }
}
