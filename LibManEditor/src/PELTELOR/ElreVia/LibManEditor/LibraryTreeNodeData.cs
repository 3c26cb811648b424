namespace PELTELOR.ElreVia.LibManEditor
{
    /// <summary>
    /// Immutable per-node payload stored in the name column's cell value. The renderers read it to
    /// pick the state icon and to grey out system libraries.
    /// </summary>
    internal class LibraryTreeNodeData
    {
        public LibraryInfo Info
        {
            get;
            private set;
        }

        public bool SystemLibrary
        {
            get;
            private set;
        }

        public bool HasParameterList
        {
            get;
            private set;
        }

        /// <summary>
        /// Whether the package has signatures with self-signed signing certificates
        /// which are untrusted on the client machine.
        /// </summary>
        internal bool HasUntrustedSelfSignedCertificate
        {
            get;
            private set;
        }

        /// <summary>
        /// Flag which indicates if the package has signatures with signing certificates
        /// which are currently not valid.
        /// </summary>
        internal bool HasExpiredCertificate
        {
            get;
            private set;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="info">The wrapped <see cref="LibraryInfo"/> object.</param>
        /// <param name="systemLibrary">Whether this is a system library.</param>
        /// <param name="bHasParameterList">Whether a PLC logic declaration and a BACnet description is present.</param>
        /// <param name="bHasUntrustedSelfSignedCertificate">Whether the package has signatures with self-signed signing certificate, which are untrusted on the client machine.</param>
        /// <param name="bHasExpiredCertificate">Whether the package has signatures with signing certificate, which are currently not valid.</param>
        public LibraryTreeNodeData(LibraryInfo info, bool systemLibrary, bool bHasParameterList, bool bHasUntrustedSelfSignedCertificate, bool bHasExpiredCertificate)
        {
            // The certificate flags only change the icon when the library state is
            // SignedWithCertificate. Then either flag replaces the signed icon with the plain
            // managed-library icon.
            Info = info;
            SystemLibrary = systemLibrary;
            HasParameterList = bHasParameterList;
            HasUntrustedSelfSignedCertificate = bHasUntrustedSelfSignedCertificate;
            HasExpiredCertificate = bHasExpiredCertificate;
        }
    }
}
