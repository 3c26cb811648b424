// Stand-in for the version-control database's type library: an item (project folder or file).
namespace SourceSafeTypeLib
{
    public interface IVSSItem
    {
        string Name { get; set; }

        /// <summary>The local folder of a project item; items below it use its subfolders.</summary>
        string LocalSpec { get; set; }

        VSSItem NewSubproject(string stName, string stComment);

        VSSItem Add(string stLocal, string stComment, int iFlags);

        void Branch(string stComment, int iFlags);

        void Get(ref string stLocal, int iFlags);

        void Checkout(string stComment, string stLocal, int iFlags);

        void Checkin(string stComment, string stLocal, int iFlags);
    }
}
