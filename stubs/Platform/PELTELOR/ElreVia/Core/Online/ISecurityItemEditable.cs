// Stand-in for the IDE platform: a security item whose value the user may edit.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface ISecurityItemEditable : ISecurityItem
    {
        bool IsIntegerValue { get; }

        int IntegerValue { get; set; }

        string Value { get; set; }
    }
}
