/*
 * Supplies the rows of a tree table that edits a submodule's parameter records. An abstract base
 * keeps the GSD profile, the concrete tree model, the record's live bytes and the submodule, and
 * three node kinds build their per-column cell values from that shared context. Group rows show a
 * record's index and name and can reset its bytes from GSD defaults. Menu rows show only a name.
 * Parameter rows decode one field from the record's byte array and also show its data type,
 * offsets, default, allowed values and help text. A parameter row's SetValue ignores the value it
 * is given and only raises change notifications on the model.
 */
using PELTELOR.ElreVia.ProfinetIO.ConfigControls;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.ProfinetIO.GSDML;
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor
{
  
  internal abstract class RecordDataNode : AbstractTreeNode
  {
    ISO15745Profile _gsd;
    PNIOUsrPrmTreeModel _prmModel;
    RecordData _recordData;
    Submodule _submodule;

    /// <summary>
    /// The model goes to the base constructor and is also kept here with its concrete type, because
    /// subclasses need its Symbolic flag and its notification methods.
    /// </summary>
    internal RecordDataNode(PNIOUsrPrmTreeModel model, ITreeTableNode parent,
      ISO15745Profile gsd, Submodule submodule, RecordData recordData)
      : base(model, parent)
    {
      this._gsd = gsd;
      this._prmModel = model;
      this._submodule = submodule;
      this._recordData = recordData;
    }

    /// <summary>
    /// Gets the GSD file related to the GSDML item.
    /// </summary>
    public ISO15745Profile Gsd
    {
      get { return this._gsd; }
    }

    internal PNIOUsrPrmTreeModel Model
    {
      get { return this._prmModel; }
    }

    internal RecordData RecordData
    {
      get { return this._recordData; }
    }

    internal Submodule Submodule
    {
      get { return this._submodule; }
    }
  }

  /// <summary>
  /// One row per parameter record. gsdRecordData holds the record's GSD definition and its default
  /// bytes.
  /// </summary>
  internal class UsrPrmGroupNode : RecordDataNode
  {

    private GsdRecordData gsdRecordData;

    internal UsrPrmGroupNode(PNIOUsrPrmTreeModel model, ITreeTableNode parent,
      ISO15745Profile gsd, Submodule submodule, RecordData recordData, GsdRecordData gsdRecordData) :
      base(model, parent, gsd, submodule, recordData)
    {
      this.gsdRecordData = gsdRecordData;
    }

    /// <summary>
    /// The INDEX column gives the record index and the NAME column gives the GSD text for the
    /// record's TextId. Every other column gives an empty string.
    /// </summary>
    public override object GetValue(int nColumnIndex)
    {
      if (nColumnIndex == ColumnConfig.INDEX)
      {
        return RecordData.index;
      }
      if (nColumnIndex == ColumnConfig.NAME)
      {
        String name = this.Gsd.GetExternalText(this.gsdRecordData.recordDataItem.Name.TextId);
        return name;
      }
      return String.Empty;
    }

    public override void SetValue(int nColumnIndex, object value)
    {
    }

    /// <summary>
    /// Copies only as many bytes as the shorter array holds. For example, an 8-byte record with a
    /// 6-byte GSD default gets its first 6 bytes overwritten and keeps its last 2. A longer default
    /// is cut off at the record's length.
    /// </summary>
    internal void SetDefaultValue()
    {
      int length = RecordData.data.Length;
      if (gsdRecordData.data.Length < length)
      {
        length = gsdRecordData.data.Length;
      }
      Array.Copy(gsdRecordData.data, RecordData.data, length);
    }

  }

  /// <summary>
  /// Grouping row for a GSD menu item. It fills only the NAME column and cannot be edited.
  /// </summary>
  internal class MenuNode : RecordDataNode
  {
    #region Felder

    MenuItemT _menuItem;

    #endregion

    #region Konstruktoren

    internal MenuNode(PNIOUsrPrmTreeModel model, ITreeTableNode parent, 
      ISO15745Profile gsd, Submodule submodule, RecordData recordData, MenuItemT menuItem) : 
      base (model, parent, gsd, submodule, recordData)
    {
      _menuItem = menuItem;
    }

    #endregion

    #region Methoden
    #region ITreeTableNode Members

    public override object GetValue(int nColumnIndex)
    {
      if (nColumnIndex == ColumnConfig.NAME)
      {
        String name = this.Gsd.GetExternalText(_menuItem.Name.TextId);
        return name;
      }
      return String.Empty;
    }

    public override void SetValue(int nColumnIndex, object value)
    {
    }

    #endregion
    #endregion
  }

  /// <summary>
  /// One row per parameter field (RecordDataRef) inside a record. Values are read from the shared
  /// RecordData bytes each time a cell is asked for.
  /// </summary>
  internal class UsrPrmNode : RecordDataNode
  {
    #region Felder

    RecordDataRefT _recordDataRef;
    public RecordDataRefT RecordDataRef
    {
      get { return _recordDataRef; }
    }

    /// <summary>
    /// Stays an empty list unless the field has a ValueItemTarget and a numeric data type. When the
    /// list is non-empty, the ALLOWEDVALUE column is blank.
    /// </summary>
    private List<KeyValuePair<IConvertible, string>> enumValues = new List<KeyValuePair<IConvertible, string>>();
    private string tooltip = String.Empty;

    #endregion

    #region Konstruktoren

    internal UsrPrmNode(PNIOUsrPrmTreeModel model, ITreeTableNode parent,
      ISO15745Profile gsd, Submodule submodule, RecordData recordData, RecordDataRefT recordDataRef) :
      base (model, parent, gsd, submodule, recordData)
    {
      _recordDataRef = recordDataRef;

      // The tooltip and the enumeration are built only for fields that point to a value item. If
      // the value item has no Help text, the tooltip stays empty.
      if (recordDataRef.ValueItemTarget != null)
      {
        ValueItemT valueItem = gsd.GetValueItem(recordDataRef.ValueItemTarget);
        if (valueItem != null && valueItem.Help != null)
        {
          this.Tooltip = gsd.GetExternalText(valueItem.Help.TextId);
        }
        DataRef dataRef = DataRef.Create(recordDataRef);
        if (dataRef.IsNumeric)
        {
          enumValues = dataRef.CreateEnumValues(gsd);              
        }
      }
    }

    public List<KeyValuePair<IConvertible, string>> EnumValues
    {
      get { return enumValues; }
      set { enumValues = value; }
    }

    public String Tooltip
    {
      get { return tooltip; }
      set { tooltip = value; }
    }

    #endregion

    #region Methoden
    #region ITreeTableNode Members

    public override object GetValue(int nColumnIndex)
    {
      if (nColumnIndex == ColumnConfig.NAME)
      {
        return this.Gsd.GetExternalText(this._recordDataRef.TextId);
      }
      if (nColumnIndex == ColumnConfig.VALUE)
      {
        return this.GetValue();
      }
      if (nColumnIndex == ColumnConfig.DATATYPE)
      {
        PNDataType dataType = PNDataTypeConverter.GetDataType(_recordDataRef.DataType);
        return PNDataTypeConverter.GetDataTypeName(dataType);
      }
      if (nColumnIndex == ColumnConfig.BYTEOFFSET)
      {
        return _recordDataRef.ByteOffset.ToString();
      }
      if (nColumnIndex == ColumnConfig.BITOFFSET)
      {
        // Bit offset and bit length are shown only for BitArea and Boolean fields. Byte-aligned
        // types show a blank cell here.
        if (_recordDataRef.DataType == RecordDataRefTypeEnumT.BitArea || 
          _recordDataRef.DataType == RecordDataRefTypeEnumT.Boolean)
        {
          return _recordDataRef.BitOffset.ToString();
        }
        return string.Empty;
      }
      if (nColumnIndex == ColumnConfig.BITLENGTH)
      {
        if (_recordDataRef.DataType == RecordDataRefTypeEnumT.BitArea ||
          _recordDataRef.DataType == RecordDataRefTypeEnumT.Boolean)
        {
          return _recordDataRef.BitLength.ToString();
        }
        return string.Empty;
      }
      if (nColumnIndex == ColumnConfig.DEFAULT)
      {
        return this.GetDefaultValue();
      }
      if (nColumnIndex == ColumnConfig.ALLOWEDVALUE)
      {
        // The range text appears only when no enumeration was built, so enumerated fields show a
        // blank cell in this column.
        if (_recordDataRef.AllowedValues != null && this.EnumValues.Count == 0)
        {
          return this.GetAllowedValues();
        }
        return string.Empty;
      }
      if (nColumnIndex == ColumnConfig.DESCRIPTION)
      {
        return this.Tooltip;
      }
      return String.Empty;
    }

    /// <summary>
    /// Any exception from building the DataRef or formatting its range is returned as the cell text
    /// instead of being thrown.
    /// </summary>
    public string GetAllowedValues()
    {
      try
      {
        if (_recordDataRef.AllowedValues != null)
        {
          DataRef dataRef = DataRef.Create(this.RecordDataRef);
          return dataRef.AllowedValues.ToString();
        }
        return String.Empty;
      }
      catch (Exception ex)
      {
        return ex.ToString();
      }
    }

    /// <summary>
    /// Decodes the field from the record's current bytes each time it is called. Model.Symbolic
    /// decides whether values that have symbols are shown by name.
    /// </summary>
    private object GetValue()
    {
      ValueEncoder encoder = new ValueEncoder(RecordData.data);
      DataRef dataRef = DataRef.Create(RecordDataRef);
      ValueFormatter formatter = new ValueFormatter(this.Gsd);
      formatter.SymbolicValues = Model.Symbolic;
      return formatter.FormatIEC(dataRef, encoder);
    }

    /// <summary>
    /// Turns the GSD default string into display text. Bitfield defaults must parse as a decimal
    /// ushort: "3" is formatted as the value 3, while a default that does not parse gives an empty
    /// cell and is not tried as bytes. Other types are encoded to dataRef.Length bytes and then
    /// decoded again. Any exception also gives an empty string.
    /// </summary>
    private object GetDefaultValue()
    {
      DataRef dataRef = DataRef.Create(RecordDataRef);
      ValueFormatter formatter = new ValueFormatter(this.Gsd);
      formatter.SymbolicValues = Model.Symbolic;
      string defaultValue = RecordDataRef.DefaultValue;
      if (!String.IsNullOrEmpty(defaultValue))
      {
        try
        {
          GSDMLValue converter = new GSDMLValue(dataRef.DataType);
          byte[] rawValue = null;
          if (dataRef.IsBitfield)
          {
            ushort value = 0;
            if (ushort.TryParse(defaultValue, out value))
            {
              return ValueFormatter.FormatNumeric(this.Gsd, dataRef, value, Model.Symbolic);
            }
          }
          else if (converter.TryEncode(defaultValue, dataRef.Length, out rawValue))
          {
            ValueEncoder encoder = new ValueEncoder(rawValue);
            // Offset 0 is used because rawValue holds only this field's bytes, not the whole
            // record.
            ValueRef valueRef = new ValueRef(RecordDataRef, 0);
            return formatter.FormatIEC(valueRef, encoder);
          }
        }
        catch (Exception) { };
      }
      return string.Empty;
    }

    /// <summary>
    /// The value is not written anywhere. A non-null value on the VALUE column raises a
    /// "RecordData" property change and a row-changed event under the parent.
    /// </summary>
    public override void SetValue(int nColumnIndex, object value)
    {
      if (nColumnIndex == ColumnConfig.VALUE && value != null)
      {
        Model.NotifyPropertyChanged("RecordData");
        Model.RaiseChanged(new TreeTableModelEventArgs(this.Parent, nColumnIndex, this));
      }
    }

    /// <summary>
    /// Only the VALUE column is editable, and only for fields the GSD marks Changeable.
    /// </summary>
    public override bool IsEditable(int nColumnIndex)
    {
      if (nColumnIndex == ColumnConfig.VALUE && _recordDataRef.Changeable)
      {
        return true;
      }
      return false;
    }

    #endregion

    /// <summary>
    /// Refreshes this row by its position among its parent's children, so the node must already be
    /// attached to that parent.
    /// </summary>
    internal void UpdateValue()
    {
      this._model.RaiseChanged(new TreeTableModelEventArgs(this.Parent,
        this.Parent.GetIndex(this), this));
    }

    #endregion
  }

}
