namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>The auto declare service that editors create by its type GUID to declare what their text names.</summary>
    public interface IAutoDeclareService
    {
        void Invoke(int nProjectHandle, System.Guid objectGuid, string stName, bool bSilent, string stType);
    }
}
