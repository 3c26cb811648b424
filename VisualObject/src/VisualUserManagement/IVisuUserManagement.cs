namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The visualisation user management: users, groups and the counters of their ids.</summary>
    public interface IVisuUserManagement
    {
        IVisuUserList GetUser();

        IVisuGroupList GetGroups();

        int GetNumberofGroups();

        int GetNumberofUsers();

        int GetNewGroupId();

        int GetNewUserId();

        int GetActualGroupId();

        void SetActualGroupId(int ID);

        int GetActualUserId();

        void SetActualUserId(int ID);

        /// <summary>The MD5 hash of the text as upper-case hex digits.</summary>
        string GetMD5Hash(string stToEncrypt);
    }
}
