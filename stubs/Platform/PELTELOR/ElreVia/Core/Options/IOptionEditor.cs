// Stand-in for the IDE platform: a page of the options dialog, for one area of the option storage.
namespace PELTELOR.ElreVia.Core.Options
{
    public interface IOptionEditor
    {
        OptionRoot OptionRoot { get; }
    }
}
