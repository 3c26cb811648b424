// Stand-in for the IDE platform: file access under the user's rights (here the plain file system).
using System.IO;

namespace PELTELOR.ElreVia.Utilities
{
    public static class AuthFile
    {
        public static bool Exists(string stPath) => File.Exists(stPath);

        public static void Delete(string stPath) => File.Delete(stPath);

        public static void WriteAllText(string stPath, string stContents) => File.WriteAllText(stPath, stContents);

        public static string ReadAllText(string stPath, System.Text.Encoding encoding) => File.ReadAllText(stPath, encoding);

        public static byte[] ReadAllBytes(string stPath) => File.ReadAllBytes(stPath);

        public static void WriteAllBytes(string stPath, byte[] bytes) => File.WriteAllBytes(stPath, bytes);

        public static System.DateTime GetLastWriteTime(string stPath) => File.GetLastWriteTime(stPath);


        public static string[] ReadAllLines(string stPath) => File.ReadAllLines(stPath);

        public static void WriteAllLines(string stPath, System.Collections.Generic.IEnumerable<string> lines) => File.WriteAllLines(stPath, lines);

        public static AuthFileStream Open(string stPath, FileMode mode, FileAccess access, FileShare share) => new AuthFileStream(stPath, mode, access, share);

        public static AuthFileStream OpenRead(string stPath) => new AuthFileStream(stPath, FileMode.Open, FileAccess.Read, FileShare.Read);

        public static AuthFileStream OpenWrite(string stPath) => new AuthFileStream(stPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);

        public static AuthFileStream Create(string stPath) => new AuthFileStream(stPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

        public static void SetCreationTime(string stPath, System.DateTime time) => File.SetCreationTime(stPath, time);

        public static void SetLastWriteTime(string stPath, System.DateTime time) => File.SetLastWriteTime(stPath, time);

        public static void SetLastAccessTime(string stPath, System.DateTime time) => File.SetLastAccessTime(stPath, time);

        public static void Copy(string stSource, string stDestination, bool bOverwrite) => File.Copy(stSource, stDestination, bOverwrite);

        public static FileAttributes GetAttributes(string stPath) => File.GetAttributes(stPath);

        public static void SetAttributes(string stPath, FileAttributes attributes) => File.SetAttributes(stPath, attributes);
    }
}
