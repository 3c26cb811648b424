/*
 * Supplies the Switchable conversion type to the editor: a constant index, the localized name and
 * the embedded icon. CreateConversionType hands back a new TypeSwitchableObject with an empty
 * entry list, so no two conversions share one instance.
 */
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable
{
    /// <summary>Factory of conversion type "Switchable"; it comes last in the list of types.</summary>
    [TypeGuid("{7F3B8D20-95C4-4A61-B2E7-0D48C6A1F953}")]
    public class TypeSwitchableFactory : IConversionTypeFactory
    {
        public int Index
        {
            get { return 50; }
        }

        public string Name
        {
            get { return Strings.Switchable; }
        }

        public Icon SmallIcon
        {
            // Uses the same embedded resource name as TypeSwitchableObject.SmallIcon, passing this
            // factory's type along with it.
            get { return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.Switchable.ico"); }
        }

        public IConversionType CreateConversionType()
        {
            return new TypeSwitchableObject();
        }
    }
}
