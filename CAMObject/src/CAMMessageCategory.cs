using System.Drawing;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CAMObject
{
    /// <summary>
    /// The 'Cam' message category which provides the 'Cam' error category in the error list.
    /// </summary>
    [TypeGuid("{DE128929-86DD-4c5e-82C8-09AA2F3D8ABE}")]
    public class CAMMessageCategory : IMessageCategory
    {
        private static CAMMessageCategory s_instance;
        public static CAMMessageCategory Instance
        {
            get
            {
                // Created lazily on first access to Instance. Every later call returns the same
                // object, so all cam messages share one category.
                if (s_instance == null)
                    s_instance = new CAMMessageCategory();
                return s_instance;
            }
        }

        public string Text
        {
            get { return "Cam"; }
        }

        public Icon Icon
        {
            get { return null; }
        }
    }
}
