namespace PELTELOR.ElreVia.DeviceEditorJ1939.DAOLayer
{
    /// <summary>
    /// A J1939 signal (suspect parameter) as the signal data access finds it: by its SPN, by the
    /// PGN of its parameter group or by its text.
    /// </summary>
    public class Signal
    {
        public uint SPN { get; set; }
        public uint PGN { get; set; }
        public string Text { get; set; }
        public J1939Datatype Datatype { get; set; }
    }
}
