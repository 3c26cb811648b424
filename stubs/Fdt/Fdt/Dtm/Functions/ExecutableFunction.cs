// Stand-in for the FDT container (outside code, no package serves it): a function that a DTM executes.
namespace Fdt.Dtm.Functions
{
    public class ExecutableFunction
    {
        public int FunctionId { get; set; }
        public string Label { get; set; }
        public string Descriptor { get; set; }
        public bool Hidden { get; set; }
        public bool Enabled { get; set; }
        public Fdt.ApplicationId? ApplicationId { get; set; }
    }
}
