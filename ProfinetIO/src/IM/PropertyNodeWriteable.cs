/*
 * Model node for one IM property row, backed by a shared IMWriteableAdapter. Column 0 shows a
 * fixed label for the property and column 1 its current value from the adapter. GetValueText seeds
 * the cell editor. SetValue takes column 1 values in the types AcceptEdit produces, writes them to
 * the adapter and raises a model change so the row is redrawn.
 */
using PELTELOR.ElreVia.ProfinetIO.ConfigControls;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.ProfinetIO.IM
{
    /// <summary>
    /// Provides Nodes for TreeTableModel
    /// </summary>
    class PropertyNodeWriteable : AbstractTreeNode, ITreeTableNode2
    {

        /// <summary>
        /// Both are set only by the constructor; PropertyType selects which adapter field this node
        /// reads and writes.
        /// </summary>
        internal IMProperty PropertyType { get; private set; }
        internal IMWriteableAdapter IMData { get; private set; }

        public PropertyNodeWriteable(IMProperty prop, IMWriteableAdapter im1, ITreeTableModel treeTableModel, ITreeTableNode parent)
          : base( treeTableModel, parent)
        {
            this.PropertyType = prop;
            this.IMData = im1;
        }
    
        public override object GetValue(int nColumnIndex)
        {
            // Any column other than 0 or 1, or a property without a case, yields an empty string.
            switch( nColumnIndex)
            {
                case 0 :
                    switch (this.PropertyType)
                    {
                        case IMProperty.Location:
                            return "Location";
                        case IMProperty.Function:
                            return "Function";
                        case IMProperty.Date:
                            return "Date";
                        case IMProperty.Description:
                            return "Description";
                        default:
                            return string.Empty;
                    }
                case 1 :
                    return this.GetValueText();
                default :
                    return string.Empty;
            }
        }

        /// <summary>
        /// Date is returned as the adapter holds it, as text rather than a DateTime.
        /// </summary>
        internal string GetValueText()
        {
            switch ( this.PropertyType)
            {
                case IMProperty.Location:
                    return this.IMData.Location;
                case IMProperty.Function:
                    return this.IMData.Function;
                case IMProperty.Date:
                    return this.IMData.Date;
                case IMProperty.Description:
                    return this.IMData.Description;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only column 1 is written, and only when the value's type matches the property: a string
        /// for Location, Function and Description, a DateTime for Date. A value of the wrong type
        /// is not stored, but the change event below is still raised.
        /// </summary>
        public override void SetValue(int nColumnIndex, object value)
        {
            if (nColumnIndex == 1)
            {
                switch (this.PropertyType)
                {
                    case IMProperty.Location:
                        if (value is string)
                        {
                            string val = value as string;
                            this.IMData.Location = val;
                        }
                        break;
                    case IMProperty.Function:
                        if (value is string)
                        {
                            string val = value as string;
                            this.IMData.Function = val;
                        }
                        break;
                    case IMProperty.Date:
                        if (value is System.DateTime)
                        {
                            System.DateTime val = (System.DateTime)value;
                            // The date is kept as text in IM2.DateFormat, the same format the date
                            // picker displays.
                            this.IMData.Date = val.ToString(PNStructures.IM2.DateFormat);
                        }
                        break;
                    case IMProperty.Description:
                        if (value is string)
                        {
                            string val = value as string;
                            this.IMData.Description = val;
                        }
                        break;
                }
                // notify TreeTableView that data has changed
                _model.RaiseChanged( new TreeTableModelEventArgs( this.Parent, this.Parent.GetIndex(this),this));
            }
        }

        public override bool IsEditable(int nColumnIndex)
        {
            // Only the value column is editable, and only while the adapter lets this property be
            // updated.
            return nColumnIndex == 1 && IMData.CanUpdate(this.PropertyType);
        }

        //If no tool tip is returned no tool tip is shown
        public string GetToolTipText(int nColumnIndex)
        {
            return string.Empty;
        }
	
    }
}
