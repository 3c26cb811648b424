/*
 * Holds the rename setting and answers which automatic refactoring contexts and operations exist
 * by asking every registered operation definer on each call. A lookup by Guid returns a fresh
 * object carrying only that Guid, or null when no definer offers it. A context and an operation
 * count as enabled exactly when some definer offers them together as a pair. The dialog edits only
 * the ask-before-rename flag and changes it only when closed with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>How renames behave: whether the user is asked before the uses are renamed with a declaration.</summary>
    public class RefactoringConfiguration
    {
        /// <summary>
        /// Starts as true, so renames ask first until the dialog or a caller turns it off.
        /// </summary>
        public bool AskBeforeAutomaticRename { get; set; } = true;

        /// <summary>
        /// One class serves as both context and operation, because the lookups below compare
        /// nothing but the Guid.
        /// </summary>
        private class Entry : IAutomaticRefactoringOperationContext, IAutomaticRefactoringOperationInfo
        {
            public Guid Guid { get; set; }
        }

        /// <summary>The pairs of context and operation that the loaded plug-ins offer.</summary>
        private static IEnumerable<KeyValuePair<Guid, Guid>> Available()
        {
            ComponentManager cm = ComponentManager.Singleton;
            // Every definer Guid gets a new instance, so each call rebuilds the whole list; Key is
            // read as the context Guid and Value as the operation Guid.
            return cm.GetTypeGuids(typeof(IAutomaticRefactoringOperationDefiner))
                .SelectMany(g => cm.CreateInstance<IAutomaticRefactoringOperationDefiner>(g).AvailableOperations);
        }

        public IAutomaticRefactoringOperationContext ContextByGuid(Guid guid) =>
            Available().Any(p => p.Key == guid) ? new Entry { Guid = guid } : null;

        public IAutomaticRefactoringOperationInfo OperationByGuid(Guid guid) =>
            Available().Any(p => p.Value == guid) ? new Entry { Guid = guid } : null;

        /// <summary>An offered pair is enabled.</summary>
        public bool IsEnabled(IAutomaticRefactoringOperationContext context, IAutomaticRefactoringOperationInfo operation) =>
            context != null && operation != null && Available().Any(p => p.Key == context.Guid && p.Value == operation.Guid);

        public void ShowConfigurationDialog()
        {
            using (Form form = new Form { Text = "Refactoring", Width = 360, Height = 140, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                CheckBox ask = new CheckBox { Text = "Ask before the uses of a renamed declaration are renamed", Checked = AskBeforeAutomaticRename, Dock = DockStyle.Top, Height = 40 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(ask);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                // Closing the form any other way leaves the setting as it was.
                if (form.ShowDialog() == DialogResult.OK)
                    AskBeforeAutomaticRename = ask.Checked;
            }
        }
    }
}
