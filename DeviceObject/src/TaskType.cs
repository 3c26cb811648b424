/*
 * Holds three reserved task names as string constants, each prefixed with '#'.
 */
namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Special task names.
    /// </summary>
    public class TaskType
    {
        public const string EACHTASK = "#eachtask";
        public const string BUSCYLCETASK = "#buscycletask";
        public const string USERDEFTASK = "#userdeftask";
    }
}
