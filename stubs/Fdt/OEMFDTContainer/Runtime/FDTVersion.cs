// Stand-in for the FDT container (outside code, no package serves it): the FDT version that a DTM supports.
namespace OEMFDTContainer.Runtime
{
    public class FDTVersion
    {
        private readonly System.Version _version;

        private FDTVersion(System.Version version)
        {
            _version = version;
        }

        public static FDTVersion Parse(string text) => new FDTVersion(System.Version.Parse(text));

        public override string ToString() => _version.ToString();
    }
}
