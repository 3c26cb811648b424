namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The "Add object" page of the visualisation manager: the name, as for a visualisation.</summary>
    public class VisualManagerWizardPage : VisualWizardPage
    {
    }
}
