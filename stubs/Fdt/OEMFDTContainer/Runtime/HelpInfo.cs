// Stand-in for the FDT container (outside code, no package serves it): a help document of a DTM.
namespace OEMFDTContainer.Runtime
{
    public class HelpInfo
    {
        public string Label { get; set; }
        public string Path { get; set; }

        /// <summary>Opens the document with the program that the system has for it.</summary>
        public void Run()
        {
            System.Diagnostics.Process.Start(Path);
        }
    }
}
