namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Field indexes of the driver info.
    /// </summary>
    public sealed class DriverInfoFields
    {
        /// <summary>
        /// Index into the driver info fields; these three values must stay distinct and stable.
        /// </summary>
        public const int NeedsBusCycle = 0;
        public const int BusCycleTask = 1;
        public const int IoApplication = 2;

        /// <summary>
        /// Private constructor so the class only holds constants and is never instantiated.
        /// </summary>
        private DriverInfoFields()
        {
        }
    }
}
