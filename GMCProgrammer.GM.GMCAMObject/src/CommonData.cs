/*
 * Holds one shared static array of six numeric strings, typed as object.
 */
namespace Lorvolin.GMCProgrammer.GM.GMCAMObject
{
    public class CommonData
    {
        public static readonly object[] CamPropertyPoints = { "128", "256", "1001", "3601", "10001", "30001" };
    }
}
