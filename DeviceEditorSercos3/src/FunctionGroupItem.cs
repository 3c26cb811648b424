namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>An entry of the cyclic data of a function group: the IDN and its input and output process data.</summary>
    public class FunctionGroupItem
    {
        public EIDN EIDN;
        public string stName = string.Empty;
        public ProcessDataChannel PDIn = new ProcessDataChannel();
        public ProcessDataChannel PDOut = new ProcessDataChannel();
    }
}
