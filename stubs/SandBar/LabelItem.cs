// Stand-in for the SandBar toolbar library: a toolbar item that shows a text.
namespace TD.SandBar
{
    public class LabelItem : ToolbarItemBase
    {
    }
}
