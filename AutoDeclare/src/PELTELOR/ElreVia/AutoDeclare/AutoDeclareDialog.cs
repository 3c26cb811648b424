/*
 * Edits an AutoDeclare declaration in place. The constructor builds the layout and copies the
 * declaration's values into the controls, and changing the scope refills the object list from the
 * declaration. Closing with OK writes the trimmed values back. The "..." buttons look up optional
 * dialog services through the component manager and keep the current text when no service exists
 * or the service returns null. The caller shares the declaration with the dialog, so its Scope
 * changes as soon as the scope box changes, even if the dialog is then cancelled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.AdvancedTypeDialog;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>
    /// The auto-declare dialog: scope and flags, name, type (the "..." button asks for an array
    /// type), the object that gets the declaration, initial value (the "..." button asks for it),
    /// address and comment. OK puts the values into the declaration.
    /// </summary>
    internal class AutoDeclareDialog : Form
    {
        /// <summary>
        /// The order of this array is the order of the items in the scope box, and a box index maps
        /// straight to an entry here, both when filling the box and when reading it back.
        /// </summary>
        internal static readonly VarDeclarationScope[] Scopes =
        {
            VarDeclarationScope.Local, VarDeclarationScope.Input, VarDeclarationScope.Output, VarDeclarationScope.InOut,
            VarDeclarationScope.Temp, VarDeclarationScope.Static, VarDeclarationScope.Global,
        };

        private readonly AutoDeclare _declaration;
        private readonly ComboBox _scope = new ComboBox { Name = "Scope", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox _name = new TextBox { Name = "VariableName" };
        private readonly TextBox _type = new TextBox { Name = "Type" };
        private readonly ComboBox _object = new ComboBox { Name = "Object", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox _init = new TextBox { Name = "InitValue" };
        private readonly TextBox _address = new TextBox { Name = "Address" };
        private readonly TextBox _comment = new TextBox { Name = "Comment" };
        /// <summary>
        /// Each check box's Tag holds its flag, so reading and writing the flags is a loop over
        /// this array.
        /// </summary>
        private readonly CheckBox[] _flags =
        {
            new CheckBox { Text = "CONSTANT", Tag = VarDeclarationFlags.Constant },
            new CheckBox { Text = "RETAIN", Tag = VarDeclarationFlags.Retain },
            new CheckBox { Text = "PERSISTENT", Tag = VarDeclarationFlags.Persistent },
        };

        public AutoDeclareDialog(AutoDeclare declaration)
        {
            _declaration = declaration;
            Text = Strings.DialogCaption;
            Width = 420;
            Height = 360;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // The table has three columns: label, editor, and a "..." button or an empty label as
            // filler.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            Button arrayButton = new Button { Name = "ArrayType", Text = "...", Width = 30 };
            Button initButton = new Button { Name = "InitValueButton", Text = "...", Width = 30 };
            FlowLayoutPanel flags = new FlowLayoutPanel { AutoSize = true };
            flags.Controls.AddRange(_flags);
            Add(table, "Scope", _scope, null);
            Add(table, "", flags, null);
            Add(table, "Name", _name, null);
            Add(table, "Type", _type, arrayButton);
            Add(table, "Object", _object, null);
            Add(table, "Initialization", _init, initButton);
            Add(table, "Address", _address, null);
            Add(table, "Comment", _comment, null);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            // The items and the handler must be in place before SelectedIndex is set. Setting the
            // index then fires FillObjects, which fills the object list for the starting scope.
            _scope.Items.AddRange(Scopes.Select(s => (object)TextVarDeclObject.SectionKeyword(s)).ToArray());
            _scope.SelectedIndexChanged += (s, e) => FillObjects();
            // A scope missing from Scopes gives -1, so nothing is selected, no event fires and the
            // object list stays empty.
            _scope.SelectedIndex = Array.IndexOf(Scopes, declaration.Scope);
            _name.Text = declaration.Name;
            _type.Text = declaration.Type;
            _init.Text = declaration.InitValue;
            _address.Text = declaration.Address;
            _comment.Text = declaration.Comment;
            foreach (CheckBox flag in _flags)
                flag.Checked = (declaration.Flags & (VarDeclarationFlags)flag.Tag) != 0;
            // When no service is registered or it returns null, the type text stays as it was.
            arrayButton.Click += (s, e) => _type.Text = Service<IArrayTypeDialogService>()?.Invoke(this, _type.Text) ?? _type.Text;
            // The service also gets the current name, the type and the declaration's InvokedBy, so
            // it sees the values typed so far.
            initButton.Click += (s, e) => _init.Text = Service<IInitValueDialogService>()?.Invoke(this, _name.Text, _type.Text, _init.Text, declaration.InvokedBy) ?? _init.Text;
            FormClosing += OnFormClosing;
        }

        private static void Add(TableLayoutPanel table, string stLabel, Control control, Control button)
        {
            control.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = stLabel, AutoSize = true });
            table.Controls.Add(control);
            // An empty label fills the third cell, so each row takes exactly three cells and the
            // rows stay aligned.
            table.Controls.Add(button ?? new Label());
        }

        /// <summary>The dialog service that a plug-in offers.</summary>
        private static T Service<T>() where T : class
        {
            ComponentManager cm = ComponentManager.Singleton;
            // Takes the first type guid registered for T. FirstOrDefault gives Guid.Empty when
            // none is registered, and the method then returns null.
            Guid guid = cm.GetTypeGuids(typeof(T)).FirstOrDefault();
            return guid == Guid.Empty ? null : cm.CreateInstance<T>(guid);
        }

        /// <summary>The objects that the scope allows: the global lists and a new one for VAR_GLOBAL, else none.</summary>
        private void FillObjects()
        {
            // Writes the scope into the shared declaration before asking it for objects, so the
            // list follows the scope just chosen.
            _declaration.Scope = Scopes[_scope.SelectedIndex];
            _object.Items.Clear();
            _object.Items.AddRange(_declaration.GetObjects());
            _object.SelectedIndex = 0;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, or closing by any other means, leaves the declaration's fields as they were,
            // apart from Scope, which FillObjects has already set.
            if (DialogResult != DialogResult.OK)
                return;
            _declaration.Name = _name.Text.Trim();
            _declaration.Type = _type.Text.Trim();
            _declaration.InitValue = _init.Text.Trim();
            _declaration.Address = _address.Text.Trim();
            _declaration.Comment = _comment.Text.Trim();
            // ORs the flags of the checked boxes, starting from None; for example, CONSTANT and
            // PERSISTENT checked gives Constant|Persistent.
            _declaration.Flags = _flags.Where(f => f.Checked).Aggregate(VarDeclarationFlags.None, (all, f) => all | (VarDeclarationFlags)f.Tag);
            // Gives null when no object is selected.
            _declaration.SelectedObject = (IAutoDeclareObject)_object.SelectedItem;
        }
    }
}
