// Stand-in for the IDE platform: keeps the size and position of dialogs and windows by an id, for the
// session and in the states that LoadStates/SaveStates read and write.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Common
{
    public static class DialogHelper
    {
        private static readonly Dictionary<Guid, Rectangle> s_states = new Dictionary<Guid, Rectangle>();

        public static void StoreState(Form form, Guid id)
        {
            s_states[id] = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
        }

        /// <summary>Gives the form the bounds stored under the id, if any.</summary>
        public static void RestoreStateWithPosition(Form form, Guid id)
        {
            Rectangle bounds;
            if (!s_states.TryGetValue(id, out bounds))
                return;
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = bounds;
        }

        /// <summary>Reads the states from lines "id x y width height".</summary>
        public static void LoadStates(TextReader reader)
        {
            string stLine;
            while ((stLine = reader.ReadLine()) != null)
            {
                string[] parts = stLine.Split(' ');
                Guid id;
                int x, y, w, h;
                if (parts.Length == 5 && Guid.TryParse(parts[0], out id) && int.TryParse(parts[1], out x) && int.TryParse(parts[2], out y)
                    && int.TryParse(parts[3], out w) && int.TryParse(parts[4], out h))
                    s_states[id] = new Rectangle(x, y, w, h);
            }
        }

        public static void SaveStates(TextWriter writer)
        {
            foreach (KeyValuePair<Guid, Rectangle> state in s_states)
                writer.WriteLine("{0} {1} {2} {3} {4}", state.Key, state.Value.X, state.Value.Y, state.Value.Width, state.Value.Height);
        }
    }
}
