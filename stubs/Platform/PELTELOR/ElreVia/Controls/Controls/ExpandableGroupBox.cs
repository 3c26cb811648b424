// Stand-in for the IDE platform: a group box whose content folds away (the stand-in shows it unfolded).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class ExpandableGroupBox : System.Windows.Forms.GroupBox
    {
    }
}
