// Stand-in for the IDE platform: the handler of the option storage's key events.
namespace PELTELOR.ElreVia.Core.Options
{
    public delegate void OptionEventHandler(object sender, OptionEventArgs e);
}
