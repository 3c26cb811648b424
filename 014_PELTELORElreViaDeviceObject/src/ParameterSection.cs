namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A section of a parameter set.
    /// </summary>
    internal class ParameterSection : IParameterSection
    {
        internal ParameterSection(string stName, string stDescription)
        {
            Name = stName;
            Description = stDescription;
        }

        public string Name { get; }
        public string Description { get; }
    }
}
