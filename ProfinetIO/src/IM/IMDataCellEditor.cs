/*
 * Supplies in-place editors for the value cells of PropertyNodeWriteable rows. BeginEdit builds
 * either a length-limited ASCII text box or a date picker over the cell, seeded from the node's
 * GetValueText. AcceptEdit later reads the control back as a string or a DateTime. Rows whose
 * model node is not a PropertyNodeWriteable get no editor.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.ProfinetIO.IM
{
    class IMDataCellEditor:ITreeTableViewEditor
    {
        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            ITreeTableNode ittn = node.View.GetModelNode(node);
            PropertyNodeWriteable pn = ittn as PropertyNodeWriteable;
            if (pn != null)
            {
                int maxLength = 0;
                // Each text property has its own character limit; any other property, such as
                // Date, leaves maxLength at 0 and falls through to the date picker.
                switch (pn.PropertyType)
                {
                    case IMProperty.Function :
                        maxLength = 32;
                        break;
                    case IMProperty.Location :
                        maxLength = 22;
                        break;
                    case IMProperty.Description :
                        maxLength = 54;
                        break;
                }
                if (maxLength > 0)
                {
                    TextBox tb = CreateTextBox(node, nColumnIndex, node.View);
                    tb.MaxLength = maxLength;
                    tb.KeyPress += (sender, e) =>
                    {
                        // allow only ascii chars
                        string s = e.KeyChar.ToString();
                        // The ASCII encoder turns a non-ASCII character into '?', so the round
                        // trip no longer matches the typed key and the key is swallowed; control
                        // keys such as Backspace are ASCII and still pass.
                        byte[] b = System.Text.Encoding.ASCII.GetBytes( s);
                        if (!string.Equals(s, System.Text.Encoding.ASCII.GetString( b)))
                        {
                            e.Handled = true;
                        }
                    };
                    tb.Text = pn.GetValueText();
                    return tb;
                }
                // If building the date picker throws, the exception is dropped and null is
                // returned, so the cell gets no editor.
                try
                {
                    return GetDateEditor(node, nColumnIndex, pn.GetValueText()); 
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        static Control GetDateEditor(TreeTableViewNode node, int nColumnIndex, string dateText)
        {
            DateTimePicker dtp = new DateTimePicker();
            dtp.Format = DateTimePickerFormat.Custom;
            // This is the same format SetValue uses to store the date, so the picker shows the
            // text in the form it will be saved in.
            dtp.CustomFormat = PNStructures.IM2.DateFormat;
            // If the text does not parse, or falls outside the picker's MinDate to MaxDate range,
            // the picker keeps its default value.
            DateTime selectedDate;
            // parse text to date and pick its value to the date picker
            if (DateTime.TryParse(dateText, out selectedDate) && selectedDate >= dtp.MinDate && selectedDate <= dtp.MaxDate)
            {
                dtp.Value = selectedDate;
            }
            dtp.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Text);
            return dtp;
        }

        static TextBox CreateTextBox(TreeTableViewNode node, int nColumnIndex, TreeTableView view)
        {
            TextBox tb = new TextBox();
            tb.BackColor = view.BackColor;
            tb.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Text);
            tb.Font = view.Font;
            tb.ForeColor = view.ForeColor;
            return tb;
        }

        public object AcceptEdit(TreeTableViewNode node, Control control)
        {
            ITreeTableNode ittn = node.View.GetModelNode(node);
            PropertyNodeWriteable pn = ittn as PropertyNodeWriteable;
            if (pn != null)
            {
                // The result type follows the control: a string from a text box, a DateTime from a
                // date picker. PropertyNodeWriteable.SetValue accepts only the matching type for
                // each property.
                if (control is TextBox)
                {
                    TextBox tb = control as TextBox;
                    return tb.Text;
                }
                if (control is DateTimePicker)
                {
                    DateTimePicker dtp = control as DateTimePicker;
                    return dtp.Value;
                }
            }
            return null;
        }

        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
        {
            return true;
        }
    }
}
