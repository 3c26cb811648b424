namespace PELTELOR.ElreVia.DeviceEditorProfibus.Data
{
    /// <summary>A parameter that the PROFIBUS devices carry: its id (the first one of a row of them), name and type.</summary>
    public class ParamDescription
    {
        public ParamDescription(long lId, string stName, string stType)
        {
            Id = lId;
            Name = stName;
            Type = stType;
        }

        public long Id { get; }

        public string Name { get; }

        public string Type { get; }
    }
}
