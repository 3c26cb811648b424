// Stand-in for the IDE platform: a file stream opened under the user's rights (here a plain file stream).
using System.IO;

namespace PELTELOR.ElreVia.Utilities
{
    public class AuthFileStream : FileStream
    {
        public AuthFileStream(string stPath, FileMode mode)
            : base(stPath, mode)
        {
        }

        public AuthFileStream(string stPath, FileMode mode, FileAccess access)
            : base(stPath, mode, access)
        {
        }

        public AuthFileStream(string stPath, FileMode mode, FileAccess access, FileShare share)
            : base(stPath, mode, access, share)
        {
        }
    }
}
