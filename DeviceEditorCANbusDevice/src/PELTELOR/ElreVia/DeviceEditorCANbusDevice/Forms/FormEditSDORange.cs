using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls.Controls;

using PELTELOR.ElreVia.DeviceObject;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Forms
{
  /// <summary>
  /// Dialog zum Editieren der automatische genutzten SDO-Bereiche
  /// </summary>
  public partial class FormEditSDORange : System.Windows.Forms.Form
  {
    private SDOParameterSelectModel _model;
    /// <summary>
    /// SdoRangeList hands out and takes this same list object. Add and delete therefore change the
    /// caller's list at once, and Cancel does not undo them.
    /// </summary>
    private List<SDOParameter> _liSdoRange = new List<SDOParameter>();

    /// <summary>
    /// Konstruktor
    /// </summary>
    public FormEditSDORange()
    {
      InitializeComponent();
    }

    /// <summary>
    /// abrufen und setzen der Liste an automatische genutzten SDO-Bereiche
    /// </summary>
    public List<SDOParameter> SdoRangeList
    {
      get { return _liSdoRange; }
      set { _liSdoRange = value; }
    }


    /// <summary>
    /// Dialog zum hinzufgen weiterer automatischer genutzten SDO-Bereich öffnen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btAddArea_Click(object sender, EventArgs e)
    {
      FormAddSDORange formAdd = new FormAddSDORange();
      // The add dialog receives the current list itself, not a copy.
      formAdd.SdoRangeList = _liSdoRange;

      if (formAdd.ShowDialog() == DialogResult.OK)
      {
        // abholen neuer SDO-Bereich
        // hinzufügen zur Liste
        // View updaten
        SDOParameter sdoInfo;
        formAdd.GetForm(out sdoInfo);
        // New ranges go to the end, and their index is assigned in ShowConfig.
        _liSdoRange.Add(sdoInfo);
        ShowConfig();
      }
    }

    /// <summary>
    /// Löscht einen selektierten SDO-Range
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btDelete_Click(object sender, EventArgs e)
    {
      if (_treeOverview.SelectedNodes.Count == 0)
        return;

      // The prompt's default choice is Yes. Selected nodes whose data is not in the list are
      // ignored.
      PromptResult ePrompt = SystemInstances.Engine.MessageService.Prompt(Strings.DeleteData, PromptChoice.YesNo, PromptResult.Yes);
      if (ePrompt == PromptResult.Yes)
      {
        foreach (TreeTableViewNode ttnNode in _treeOverview.SelectedNodes)
        {
          SDOParameterSelectNode sdoNode = _treeOverview.GetModelNode(ttnNode) as SDOParameterSelectNode;
          if ((sdoNode != null) && _liSdoRange.Contains(sdoNode.ItemData))
          {
            _liSdoRange.Remove(sdoNode.ItemData);
          }
        }

        ShowConfig();
      }
    }

    /// <summary>
    /// Dialogergebnis OK setzen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btOk_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Konfiguration der automatische genutzten SDO-Bereich anzeigen
    /// </summary>
    private void ShowConfig()
    {
      _model = new SDOParameterSelectModel(this._treeOverview);
      _treeOverview.Model = _model;


      // Indexes are reassigned on every redisplay, in list order. Read-only ranges count up from
      // 0x5800 and all others from 0x5000, so a deletion renumbers later entries. For example,
      // [RO, RW, RO] gives 0x5800, 0x5000 and 0x5801.
      uint uiKommunikationIndex = 0x5000;
      uint uiIndex = 0x5800;
      foreach (SDOParameter sdoRange in _liSdoRange)
      {
        if (sdoRange.accessType == SDOAccessType.Readable)
          sdoRange.uiIndex = uiIndex++;
        else
          sdoRange.uiIndex = uiKommunikationIndex++;

        _model.AddSDONode(sdoRange);
      }

      // OK is disabled only when both counters reach their limit. That means at least 255
      // read-only ranges (0x58FF - 0x5800) and at least 255 others.
      if ((uiIndex >= 0x58FF) && (uiKommunikationIndex >= 0x50FF))
        _btOk.Enabled = false;
      else
        _btOk.Enabled = true;

      for (int i = 0; i < _treeOverview.Columns.Count; i++)
      {
        _treeOverview.AdjustColumnWidth(i, true);
      }

      if (_treeOverview.SelectedNodes.Count == 0)
      {
        _btDelete.Enabled = false;
      }
      else
      {
        _btDelete.Enabled = true;
      }
    }

    /// <summary>
    /// Beim anzeigen Daten laden
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormEditSDORange_Shown(object sender, EventArgs e)
    {
      ShowConfig();
    }

    /// <summary>
    /// Löschen-Button anhängig von der Selektion aktivieren
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _treeOverview_SelectionChanged(object sender, EventArgs e)
    {
      if (_treeOverview.SelectedNodes.Count == 0)
      {
        _btDelete.Enabled = false;
      }
      else
      {
        _btDelete.Enabled = true;
      }
    }
  }

  /// <summary>
  /// Implementierung des Tree- und Tabellenmodells für die automatische SDO-Bereiche
  /// </summary>
  internal class SDOParameterSelectModel : AbstractTreeTableModel
  {
    private TreeTableView _view;

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="view"></param>
    public SDOParameterSelectModel(TreeTableView view)
    {
      _view = view;
      UnderlyingModel.AddColumn(Strings.TreetableColumnRangeName, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
      UnderlyingModel.AddColumn(Strings.TreetableColumnCount, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
      UnderlyingModel.AddColumn(Strings.TreetableColumnDatatype, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
      UnderlyingModel.AddColumn(Strings.TreetableColumnIndex, HorizontalAlignment.Right, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
    }

    /// <summary>
    /// Neuen SDO-Bereichs-Knoten zum Tree hinzufügen
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public SDOParameterSelectNode AddSDONode(SDOParameter item)
    {
      SDOParameterSelectNode newNode = null;
      try
      {
        // EndUpdate runs in finally, so the view resumes redrawing even if node creation throws.
        _view.BeginUpdate();
        newNode = new SDOParameterSelectNode(item, this);
        UnderlyingModel.AddRootNode(newNode);
      }
      finally
      {
        _view.EndUpdate();
      }

      return newNode;
    }

    /// <summary>
    /// abrufen der TreeTableView
    /// </summary>
    public TreeTableView View
    {
      get { return _view; }
    }
  }
}
