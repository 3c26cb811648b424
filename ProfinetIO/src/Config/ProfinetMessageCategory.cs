/*
 * Supplies two message categories, Profinet and Profinet Device, for grouping messages. Each is
 * reached through a static Instance property that creates its object on first use. Each reports a
 * fixed display text and no icon.
 */
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Components;
using System.Drawing;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    [TypeGuid("{D4860961-E044-44FF-B694-A5B0B83771A6}")]
    public class ProfinetMessageCategory : IMessageCategory
    {
        static ProfinetMessageCategory s_instance;

        public static ProfinetMessageCategory Instance
        {
            get
            {
                // The instance is created on the first read, and later reads return that same
                // object.
                if (s_instance == null)
                {
                    s_instance = new ProfinetMessageCategory();
                }
                return s_instance;
            }
        }

        public string Text
        {
            get { return "Profinet"; }
        }

        public Icon Icon
        {
            // Returns null, so this category supplies no icon.
            get { return null; }
        }

    }


    [TypeGuid("{0C199FC5-F976-42E5-A469-39015E014E8D}")]
    public class ProfinetDeviceMessageCategory : IMessageCategory
    {
        static ProfinetDeviceMessageCategory s_instance;

        public static ProfinetDeviceMessageCategory Instance
        {
            get
            {
                // As with the Profinet category, the object is built on first read and reused
                // after that.
                if (s_instance == null)
                {
                    s_instance = new ProfinetDeviceMessageCategory();
                }
                return s_instance;
            }
        }

        public string Text
        {
            // This fixed text is what separates device messages from the plain Profinet category.
            get { return "Profinet Device"; }
        }

        public Icon Icon
        {
            get { return null; }
        }
    }
}
