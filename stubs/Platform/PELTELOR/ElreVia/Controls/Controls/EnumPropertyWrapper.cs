// Stand-in for the IDE platform: the choices of a property from a list of names.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class EnumPropertyWrapper : IObjectWrapper
    {
        private int _nIndex;

        public EnumPropertyWrapper(string[] names)
        {
            Objects = names;
        }

        public object[] Objects { get; }

        public object StandardObject
        {
            get { return _nIndex; }
            set { _nIndex = value is int n ? n : System.Array.IndexOf(Objects, value); }
        }
    }
}
