/*
 * Pairs a version name with the Installation it belongs to; both are set by the constructor and
 * stay writable.
 */
namespace RalraVan {
    public class AXVersionInfo {
        public AXVersionInfo(string versionName, Installation installation) {
            this.VersionName = versionName;
            this.Installation = installation;
        }

        public Installation Installation { get; set; }

        public string VersionName { get; set; }
    }
}
