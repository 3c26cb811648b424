namespace AEConfiguration
{
  partial class AEConfiguration
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
   
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designercode
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AEConfiguration));
      this._configAlarms = new System.Windows.Forms.RadioButton();
      this._connectWithSymbols = new System.Windows.Forms.RadioButton();
      this._panelAEConfiguration = new System.Windows.Forms.Panel();
      this._menuStripAeConfiguration = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this._newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this._openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
      this._saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this._saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this._MenuItemRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
      this.sadffsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this._closeToolStripMeuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.appendAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this._addLimitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this._addDigitalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this._deleteItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this._dublicateAlarmsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this._buttonAddLang = new System.Windows.Forms.ToolStripButton();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this._comboBoxLang = new System.Windows.Forms.ToolStripComboBox();
      this._toolStripLang = new System.Windows.Forms.ToolStrip();
      this._checkButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.panel1 = new System.Windows.Forms.Panel();
      this._treeTableViewMessages = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
      this.toolBar1 = new TD.SandBar.ToolBar();
      this.labelItem1 = new TD.SandBar.LabelItem();
      this._menuStripAeConfiguration.SuspendLayout();
      this._toolStripLang.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // _configAlarms
      // 
      resources.ApplyResources(this._configAlarms, "_configAlarms");
      this._configAlarms.Checked = true;
      this._configAlarms.Name = "_configAlarms";
      this._configAlarms.TabStop = true;
      this._configAlarms.UseVisualStyleBackColor = true;
      this._configAlarms.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
      // 
      // _connectWithSymbols
      // 
      resources.ApplyResources(this._connectWithSymbols, "_connectWithSymbols");
      this._connectWithSymbols.Name = "_connectWithSymbols";
      this._connectWithSymbols.TabStop = true;
      this._connectWithSymbols.UseVisualStyleBackColor = true;
      // 
      // _panelAEConfiguration
      // 
      resources.ApplyResources(this._panelAEConfiguration, "_panelAEConfiguration");
      this._panelAEConfiguration.Name = "_panelAEConfiguration";
      // 
      // _menuStripAeConfiguration
      // 
      this._menuStripAeConfiguration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.editToolStripMenuItem});
      resources.ApplyResources(this._menuStripAeConfiguration, "_menuStripAeConfiguration");
      this._menuStripAeConfiguration.Name = "_menuStripAeConfiguration";
      this._menuStripAeConfiguration.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this._menuStripAeConfiguration.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._menuStripAeConfiguration_ItemClicked);
      // 
      // fileToolStripMenuItem1
      // 
      this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._newToolStripMenuItem,
            this._openToolStripMenuItem,
            this.toolStripSeparator,
            this._saveToolStripMenuItem1,
            this._saveAsToolStripMenuItem,
            this.toolStripSeparator3,
            this._MenuItemRecentFiles,
            this.toolStripSeparator4,
            this._closeToolStripMeuItem1,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
      resources.ApplyResources(this.fileToolStripMenuItem1, "fileToolStripMenuItem1");
      // 
      // _newToolStripMenuItem
      // 
      resources.ApplyResources(this._newToolStripMenuItem, "_newToolStripMenuItem");
      this._newToolStripMenuItem.Name = "_newToolStripMenuItem";
      this._newToolStripMenuItem.Click += new System.EventHandler(this.OnNewToolStripMenuItemClick);
      // 
      // _openToolStripMenuItem
      // 
      resources.ApplyResources(this._openToolStripMenuItem, "_openToolStripMenuItem");
      this._openToolStripMenuItem.Name = "_openToolStripMenuItem";
      this._openToolStripMenuItem.Click += new System.EventHandler(this.OnOpenItemClick);
      // 
      // toolStripSeparator
      // 
      this.toolStripSeparator.Name = "toolStripSeparator";
      resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
      // 
      // _saveToolStripMenuItem1
      // 
      resources.ApplyResources(this._saveToolStripMenuItem1, "_saveToolStripMenuItem1");
      this._saveToolStripMenuItem1.Name = "_saveToolStripMenuItem1";
      this._saveToolStripMenuItem1.Click += new System.EventHandler(this.OnSaveMenuItemClick);
      // 
      // _saveAsToolStripMenuItem
      // 
      resources.ApplyResources(this._saveAsToolStripMenuItem, "_saveAsToolStripMenuItem");
      this._saveAsToolStripMenuItem.Name = "_saveAsToolStripMenuItem";
      this._saveAsToolStripMenuItem.Click += new System.EventHandler(this.OnSaveAsMenuItemClick);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // 
      // _MenuItemRecentFiles
      // 
      this._MenuItemRecentFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.sadffsToolStripMenuItem});
      this._MenuItemRecentFiles.Name = "_MenuItemRecentFiles";
      resources.ApplyResources(this._MenuItemRecentFiles, "_MenuItemRecentFiles");
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
      // 
      // sadffsToolStripMenuItem
      // 
      this.sadffsToolStripMenuItem.Name = "sadffsToolStripMenuItem";
      resources.ApplyResources(this.sadffsToolStripMenuItem, "sadffsToolStripMenuItem");
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
      // 
      // _closeToolStripMeuItem1
      // 
      resources.ApplyResources(this._closeToolStripMeuItem1, "_closeToolStripMeuItem1");
      this._closeToolStripMeuItem1.Name = "_closeToolStripMeuItem1";
      this._closeToolStripMeuItem1.Click += new System.EventHandler(this.OnCloseClick);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // editToolStripMenuItem
      // 
      this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.appendAlarmToolStripMenuItem,
            this._deleteItemToolStripMenuItem,
            this._dublicateAlarmsToolStripMenuItem});
      this.editToolStripMenuItem.Name = "editToolStripMenuItem";
      resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
      // 
      // appendAlarmToolStripMenuItem
      // 
      this.appendAlarmToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._addLimitToolStripMenuItem,
            this._addDigitalToolStripMenuItem});
      this.appendAlarmToolStripMenuItem.Name = "appendAlarmToolStripMenuItem";
      resources.ApplyResources(this.appendAlarmToolStripMenuItem, "appendAlarmToolStripMenuItem");
      // 
      // _addLimitToolStripMenuItem
      // 
      resources.ApplyResources(this._addLimitToolStripMenuItem, "_addLimitToolStripMenuItem");
      this._addLimitToolStripMenuItem.Name = "_addLimitToolStripMenuItem";
      this._addLimitToolStripMenuItem.Click += new System.EventHandler(this.OnAddLimitMenuItemClick);
      // 
      // _addDigitalToolStripMenuItem
      // 
      resources.ApplyResources(this._addDigitalToolStripMenuItem, "_addDigitalToolStripMenuItem");
      this._addDigitalToolStripMenuItem.Name = "_addDigitalToolStripMenuItem";
      this._addDigitalToolStripMenuItem.Click += new System.EventHandler(this.OnAddDigitalMenuItemClick);
      // 
      // _deleteItemToolStripMenuItem
      // 
      resources.ApplyResources(this._deleteItemToolStripMenuItem, "_deleteItemToolStripMenuItem");
      this._deleteItemToolStripMenuItem.Name = "_deleteItemToolStripMenuItem";
      this._deleteItemToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteAlarmItemClick);
      // 
      // _dublicateAlarmsToolStripMenuItem
      // 
      this._dublicateAlarmsToolStripMenuItem.Name = "_dublicateAlarmsToolStripMenuItem";
      resources.ApplyResources(this._dublicateAlarmsToolStripMenuItem, "_dublicateAlarmsToolStripMenuItem");
      this._dublicateAlarmsToolStripMenuItem.Click += new System.EventHandler(this.OnDuplicateAlarmsClick);
      // 
      // _buttonAddLang
      // 
      this._buttonAddLang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this._buttonAddLang, "_buttonAddLang");
      this._buttonAddLang.Name = "_buttonAddLang";
      this._buttonAddLang.Click += new System.EventHandler(this.OnAddLangButtonClick);
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Name = "toolStripLabel1";
      resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
      // 
      // _comboBoxLang
      // 
      this._comboBoxLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._comboBoxLang.Name = "_comboBoxLang";
      resources.ApplyResources(this._comboBoxLang, "_comboBoxLang");
      // 
      // _toolStripLang
      // 
      this._toolStripLang.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
      this._toolStripLang.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._checkButton,
            this.toolStripSeparator1,
            this._buttonAddLang,
            this.toolStripLabel1,
            this._comboBoxLang});
      resources.ApplyResources(this._toolStripLang, "_toolStripLang");
      this._toolStripLang.Name = "_toolStripLang";
      this._toolStripLang.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // _checkButton
      // 
      this._checkButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this._checkButton, "_checkButton");
      this._checkButton.Name = "_checkButton";
      this._checkButton.Click += new System.EventHandler(this.toolStripButton1_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Controls.Add(this._treeTableViewMessages);
      this.panel1.Controls.Add(this.toolBar1);
      this.panel1.Name = "panel1";
      // 
      // _treeTableViewMessages
      // 
      this._treeTableViewMessages.BackColor = System.Drawing.SystemColors.Window;
      this._treeTableViewMessages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources(this._treeTableViewMessages, "_treeTableViewMessages");
      this._treeTableViewMessages.DoNotShrinkColumnsAutomatically = false;
      this._treeTableViewMessages.GridLines = false;
      this._treeTableViewMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
      this._treeTableViewMessages.HideSelection = true;
      this._treeTableViewMessages.ImmediateEdit = false;
      this._treeTableViewMessages.Indent = 20;
      this._treeTableViewMessages.KeepColumnWidthsAdjusted = false;
      this._treeTableViewMessages.Model = null;
      this._treeTableViewMessages.MultiSelect = true;
      this._treeTableViewMessages.Name = "_treeTableViewMessages";
      this._treeTableViewMessages.OpenEditOnDblClk = false;
      this._treeTableViewMessages.ReadOnly = false;
      this._treeTableViewMessages.Scrollable = true;
      this._treeTableViewMessages.ShowLines = true;
      this._treeTableViewMessages.ShowPlusMinus = false;
      this._treeTableViewMessages.ShowRootLines = false;
      this._treeTableViewMessages.DoubleClick += new System.EventHandler(this.OnMessageViewDoubleClick);
      // 
      // toolBar1
      // 
      this.toolBar1.Guid = new System.Guid("b41f4531-e19e-465f-b988-78949e8fbdb0");
      this.toolBar1.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.labelItem1});
      resources.ApplyResources(this.toolBar1, "toolBar1");
      this.toolBar1.Name = "toolBar1";
      this.toolBar1.Renderer = new TD.SandBar.WhidbeyRenderer();
      // 
      // labelItem1
      // 
      resources.ApplyResources(this.labelItem1, "labelItem1");
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this._toolStripLang);
      this.Controls.Add(this._panelAEConfiguration);
      this.Controls.Add(this._connectWithSymbols);
      this.Controls.Add(this._configAlarms);
      this.Controls.Add(this._menuStripAeConfiguration);
      this.MainMenuStrip = this._menuStripAeConfiguration;
      this.Name = "AEConfiguration";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this._menuStripAeConfiguration.ResumeLayout(false);
      this._menuStripAeConfiguration.PerformLayout();
      this._toolStripLang.ResumeLayout(false);
      this._toolStripLang.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.RadioButton _configAlarms;
    private System.Windows.Forms.RadioButton _connectWithSymbols;
    private System.Windows.Forms.Panel _panelAEConfiguration;
    private System.Windows.Forms.MenuStrip _menuStripAeConfiguration;
    private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem appendAlarmToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem _addLimitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem _addDigitalToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem _deleteItemToolStripMenuItem;
    private System.Windows.Forms.ToolStripButton _buttonAddLang;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripComboBox _comboBoxLang;
    private System.Windows.Forms.ToolStrip _toolStripLang;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem _newToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem _openToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    private System.Windows.Forms.ToolStripMenuItem _saveToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem _saveAsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem _MenuItemRecentFiles;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem _closeToolStripMeuItem1;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem sadffsToolStripMenuItem;
    private System.Windows.Forms.Panel panel1;
    private PELTELOR.ElreVia.Controls.Controls.TreeTableView _treeTableViewMessages;
    private TD.SandBar.ToolBar toolBar1;
    private TD.SandBar.LabelItem labelItem1;
    private System.Windows.Forms.ToolStripButton _checkButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem _dublicateAlarmsToolStripMenuItem;

  }
}
