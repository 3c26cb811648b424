/*
 * Hosts an alarm-configuration editor that reads and writes ini files of alarm definitions, symbol
 * connections and per-language message strings. All alarm data lives in the shared
 * AlarmDefinitionOrganizer singleton; the two panel controls and the message view read from it,
 * and its OnIniChanged event marks the document dirty. Loading dispatches each ini section by name
 * to a parser, and writing rebuilds a fresh IniFile from the organizer after a validation pass
 * whose messages feed the message view. CloseApp is the single reset path, used by New, Open,
 * Close and form closing, and it asks to save first when the document is dirty. Keyboard shortcuts
 * are caught by an application-wide message filter and only run when their menu item is enabled.
 */
#define DEBUG

namespace AEConfiguration
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using System.Drawing.Text;
  using System.Globalization;
  using System.IO;
  using System.Security.AccessControl;
  using System.Security.Permissions;
  using System.Text;
  using System.Windows.Forms;
  using System.Xml.Serialization;

  using PELTELOR.ElreVia.Controls;
  using PELTELOR.ElreVia.Controls.Controls;
  using PELTELOR.ElreVia.IniFiles;
  using PELTELOR.ElreVia.PInvoke;


  using global::AEConfiguration.Properties;

  public partial class AEConfiguration : System.Windows.Forms.Form, IMRUClient, System.Windows.Forms.IMessageFilter
  {
    /// <summary>
    /// Storage path handed to the recent-files manager in OnLoad.
    /// </summary>
    private const string registryPath = "AEConfigurator\\RecentFiles\\MRUDemo";

#region documentation

    /// <summary>
    /// currentEncoding: contens the last used EncodingType.
    /// this.SaveAs and this.LoadInifile set this variable.
    /// this.Save use this variable
    /// </summary>
#endregion
    private Encoding _currentEncoding;
    
#region documentation

    /// <summary>
    /// Information instance of the current opened FileIndo
    /// </summary>
#endregion
    private FileInfo _fi;

    private ConfigurateAlarmsControl _configurateControl;
    private ConnectAlarmsWithSymbolsControl _connectControl;
    /// <summary>
    /// Created in OnLoad, so LoadInifile and OpenMRUFile depend on the form having loaded before
    /// they add or remove recent entries.
    /// </summary>
    private MRUManager _mruManager;
    
    #region documentation
    /// <summary>
    /// languages contents the current installed languages
    /// </summary>
    #endregion
    private List<String> _languages = null;
    /// <summary>
    /// Set by organizer change notifications and cleared only by a successful Write or by CloseApp;
    /// it drives the save prompt and the asterisk in the title.
    /// </summary>
    private bool _bIsDirty=false;
    /// <summary>
    /// The same singleton instance is handed to both panel controls, so edits made in either are
    /// seen by the other and by Write.
    /// </summary>
    private AlarmDefinitionOrganizer _alarmOrganizer= AlarmDefinitionOrganizer.Instance;
    /// <summary>
    /// Model behind the message tree view; filled by the check button, after loading, and before
    /// every write.
    /// </summary>
    private ModelMessageView _modelMessages = new ModelMessageView();

#region documentation

    /// <summary>
    /// Default constructor of the application. Initialize all controls
    /// </summary>
#endregion
    public AEConfiguration()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Must run after InitializeComponent because it fills the designer-created panel.
      InitializeAEConfiguration();      
      _treeTableViewMessages.Model = _modelMessages;      
      // Registers PreFilterMessage for every message of the application's thread, not only those
      // aimed at this form.
      Application.AddMessageFilter(this);      

      GlobalSettings settings = GlobalSettings.Settings();
      // Copied into a mutable list because loading and AddLanguage append language codes that
      // later drive WriteStringTables.
      _languages = new List<string>(settings.Languages());      
      _comboBoxLang.Items.AddRange(settings.Languages());      
      // Language at index 0 of the settings is preselected; Write later reads the combo selection,
      // so a document needs a selected language to be saved.
      System.String activeLang=settings.GetLang(0);
      _comboBoxLang.SelectedItem = activeLang;      
      _buttonAddLang.Visible = settings.ButtonAddLangEnabled();
      // Any change reported by the organizer marks the document dirty and refreshes the title.
      _alarmOrganizer.OnIniChanged+=new EventHandler(OnGetDirty);    
    }

#region documentation

    /// <summary>
    /// Initialize the panel where the alarms will be configurated
    /// </summary>
#endregion
    private void InitializeAEConfiguration()
    {
      // Removes whichever control was showing, so switching modes swaps the panel content rather
      // than stacking it.
      _panelAEConfiguration.Controls.Clear();
      // An existing control is reused; CloseApp nulls it so a fresh one is built after a reset.
      if(_configurateControl == null)
      {
        // create the new configurate controll
        _configurateControl = new ConfigurateAlarmsControl(_alarmOrganizer);
      }
      _panelAEConfiguration.Controls.Add(_configurateControl);
      _configurateControl.Dock = DockStyle.Fill;      
    }

    /// <summary>
    /// Handler for the organizer's change event.
    /// </summary>
    private void OnGetDirty(Object sender, EventArgs e)
    {
      _bIsDirty = true;
      SetNormalizedTitle();
    }
#region documentation

    /// <summary>
    /// Set the title of the application. The title contains the name of the current opened file
    /// always without the file extension.
    /// </summary>
#endregion
    private void SetNormalizedTitle()
    {
      // Example: an open file named plant.ini with unsaved changes gives "plant* - " followed by
      // the application title resource; with no file the Unnamed resource is used instead.
      String stTitle = String.Empty;
      if(_fi != null)
        stTitle = Path.GetFileNameWithoutExtension(_fi.FullName);
      else
        stTitle = Resources.Unnamed;

      if(_bIsDirty)
      {
        this.Text = stTitle+"* - "+Resources.AEConfigurator;
      }
      else
        this.Text = stTitle+" - "+Resources.AEConfigurator;
    }

#region documentation

    /// <summary>
    /// OnCheckedChanged event is raised when one of both radiobuttons are changed.
    /// Both radiobutton determine the activate mode
    /// </summary>
#endregion
    private void OnCheckedChanged(object sender, EventArgs e)
    {
      // Only the alarm radio button is wired to this handler, but it also fires when that button
      // is unchecked because the other one was chosen, which is how the connect branch is reached.
      if(_configAlarms.Checked)
      {
        _configurateControl.Enabled = true;
        InitializeAEConfiguration();
      }
      else if(_connectWithSymbols.Checked)
      {      
        InitializeConnectAlarms();
      }
    }
#region documentation

    /// <summary>
    /// Initialize the controll is used to connect and manage alarms with symbols
    /// </summary>
#endregion
    private void InitializeConnectAlarms()
    {
      // Clearing first means the configure control is removed from the panel while the connect
      // view is active.
      _panelAEConfiguration.Controls.Clear();
      try
      {
        // The connect control is built lazily on first switch and reused afterwards until CloseApp
        // nulls it.
        if(_connectControl == null)
          _connectControl = new ConnectAlarmsWithSymbolsControl(_alarmOrganizer);
        _connectControl.Dock = DockStyle.Fill;
        _panelAEConfiguration.Controls.Add(_connectControl);    
      }
      catch(Exception e)
      {
        MessageBox.Show(e.Message,Resources.ErrorCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
      }
    }
    
    private void OnNewToolStripMenuItemClick(object sender, EventArgs e)
    {
      New();
    }

    /// <summary>
    /// Recent-files handling is set up here, once the form is loading, with the recent-files menu
    /// item as the place for its entries.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      _mruManager = new MRUManager();
      _mruManager.Initialize(this, _MenuItemRecentFiles, registryPath);
    }
#region documentation

    /// <summary>
    /// Close the current file and enable the application for a new configuration
    /// </summary>
#endregion
    private void New()
    {
      // A fresh session with no file and no changes skips the close prompt; otherwise a cancelled
      // close aborts New.
      if(_fi!=null || _bIsDirty)
      {
        if(!CloseApp())
          return;
      }

      SetNormalizedTitle();
      EnableItems(true);
    }
#region documentation
    /// <summary>
    /// enable all controls depending on the parameter bEnable
    /// </summary>
#endregion
    private void EnableItems(bool bEnable)
    {
      // New, Open and Duplicate items are not toggled here, so their shortcuts stay governed by
      // their own Enabled state only.
      _configurateControl.Enabled=bEnable;
      _addDigitalToolStripMenuItem.Enabled =bEnable;
      _addLimitToolStripMenuItem.Enabled = bEnable;
      _deleteItemToolStripMenuItem.Enabled = bEnable;
      _configAlarms.Enabled = bEnable;
      _connectWithSymbols.Enabled=bEnable;
      _panelAEConfiguration.Enabled =bEnable;
      _saveToolStripMenuItem1.Enabled = bEnable;
      _saveAsToolStripMenuItem.Enabled = bEnable;
      _closeToolStripMeuItem1.Enabled = bEnable;
      _checkButton.Enabled = bEnable;
    }
#region documentation

    /// <summary>
    /// EVENT called when language is added.
    /// </summary>
#endregion
    private void StringTable_OnLanguageAdded(object sender, LangChangedEventArgs args)
    {
      // The combo box keeps each language only once.
      if(!_comboBoxLang.Items.Contains(args.Lang))
        _comboBoxLang.Items.Add(args.Lang);
    }
#region documentation
      
    /// <summary>
    /// save the configuration settings to _fi and the hole IniFile 
    /// </summary>
#endregion
    private DialogResult Save()
    {
      // With a known target file the last-used encoding is reused; otherwise the user is sent
      // through SaveAs to pick a file and encoding.
      if(_fi != null && _fi.FullName != String.Empty)
      {
        DialogResult result=DialogResult.None;

        try{
          result = Write(_fi.FullName,_currentEncoding);   
          return result;
        }
        finally
        {
        }
      }
      else
      {
        // Cancelling the dialog returns Cancel, which CloseApp treats as a request to keep the
        // document open.
        return SaveAs();
      }
    }

    protected override void OnClosed(EventArgs e)
    {
      base.OnClosed(e);
      // Global settings are persisted when the form closes, regardless of whether the document was
      // saved.
      GlobalSettings settings= GlobalSettings.Settings();
      settings.WriteSettingsInifile();
    }
#region documentation

    /// <summary>
    /// Save the configuration settings to a selected file. Saving will open a saveDialog
    /// </summary>
#endregion
    private DialogResult SaveAs()
    {
      // The two filter entries differ only in the encoding they select; FilterIndex maps the
      // chosen position.
      SaveFileDialog fileDialog = new SaveFileDialog();
      fileDialog.Filter="Ini-File Unicode (*.ini) | *.ini| Ini-File ASCII (*.ini)| *.ini";
      DialogResult dr=fileDialog.ShowDialog();

      if(dr==DialogResult.OK && fileDialog.FileName != "")
      {
        // FilterIndex is one-based, matching the enum values 1 and 2.
        FilterIndex index= (FilterIndex)(fileDialog.FilterIndex);
        // Choosing the second entry writes UTF-8, the first writes UTF-16 (Encoding.Unicode),
        // which Write accepts without the extra encoding warning.
        _currentEncoding=(index==FilterIndex.ASCII)?Encoding.UTF8:Encoding.Unicode;
        SetNormalizedTitle();
        String stFileName = fileDialog.FileName;
        _fi = new FileInfo(stFileName);            
        dr=Write(stFileName,_currentEncoding);    
      }
      return dr;
    }
#region documentation

    /// <summary>
    /// This method is overwritten for initialize the columns of the messageview
    /// </summary>
#endregion
    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);      
      // Splits the view half and two quarters; for example a width of 800 gives columns of 400,
      // 200 and 200. Any other column count leaves widths as they are.
      if(_treeTableViewMessages.Columns.Count == 3)
      {
        _treeTableViewMessages.Columns[0].Width = _treeTableViewMessages.Width/2;
        _treeTableViewMessages.Columns[1].Width = _treeTableViewMessages.Width/4;
        _treeTableViewMessages.Columns[2].Width = _treeTableViewMessages.Width/4;
      }                
    }
#region documentation
    
    /// <summary>
    /// Close the current opened File and application is enabled again
    /// </summary>
#endregion
    private bool CloseApp()
    {
      DialogResult dr;
      // Only a dirty document triggers the Yes/No/Cancel prompt; a clean one is reset at once.
      if(_bIsDirty)
      {      
        dr =MessageBox.Show(Resources.Qu_Save,Resources.Save,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
        if(dr==DialogResult.Yes)
        {          
          dr=Save();
        }
        // Cancel from the prompt or from the save path keeps the document; No, or any other save
        // result, goes on to discard the current state.
        if(dr==DialogResult.Cancel) 
          return false;
      }
      // Disabling happens before the controls are rebuilt; the new controls sit inside the
      // disabled panel until EnableItems(true) is called by New or a successful load.
      EnableItems(false);      
      _configurateControl=null;
      _connectControl = null;      

      _modelMessages.Clear();
      _alarmOrganizer.Clear();
      // Both panel controls are recreated against the now-empty organizer, connect first and
      // configure last, so the configure control ends up shown.
      InitializeConnectAlarms(); 
      InitializeAEConfiguration();

      // If the connect mode was active this raises OnCheckedChanged, which shows the configure
      // control again.
      _configAlarms.Checked = true;
      _fi =null;
      this.Text=Resources.AEConfigurator;
      _bIsDirty=false;
      return true;
    }

    private void OnAddLimitMenuItemClick(object sender, EventArgs e)
    {
      // New alarms get the current alarm count as their ID, so with three alarms the next one gets
      // ID 3.
      _alarmOrganizer.AddAlarm(new LimitAlarm(String.Empty,_alarmOrganizer.AlarmCount), true);          
    }

    private void OnSaveMenuItemClick(object sender, EventArgs e)
    {
      Save();
    }

    private void OnSaveAsMenuItemClick(object sender, EventArgs e)
    {
      SaveAs();
    }

    private void OnAddDigitalMenuItemClick(object sender, EventArgs e)
    {
      _alarmOrganizer.AddAlarm(new DigitalAlarm(String.Empty,_alarmOrganizer.AlarmCount), true);
    }

    private void OnDeleteAlarmItemClick(object sender, EventArgs e)
    {
      RemoveSelectedAlarms();
    }
    #region documentation

    /// <summary>
    /// Remove the selected alarms of the current treeview
    /// </summary>
    #endregion
    private void RemoveSelectedAlarms()
    {
      // The selection is gathered into a separate list first, so removing alarms does not disturb
      // the iteration.
      foreach(AbstractAlarm selectedNode in GetSelectedAlarms())
      {        
        _alarmOrganizer.RemoveAlarm(selectedNode, true);        
      }
          
    }

    private List<AbstractAlarm> GetSelectedAlarms()
    {
      List<AbstractAlarm> selectedNodes = new List<AbstractAlarm>();
      // Selection is only read when the configure control has focus; otherwise the list is empty
      // and delete does nothing.
      ConfigurateAlarmsControl configureControl = ActiveControl as ConfigurateAlarmsControl;
      if(configureControl != null)
      {
        foreach(AbstractTreeTableNodeAlarm node in configureControl.GetSelectedAlarmNodes())
        {
          selectedNodes.Add(node.AlarmNode);
        }
      }
      return selectedNodes;
    }
#region documentation
 
     /// <summary>
     /// Close current File and it enable again the application
     /// </summary>
      #endregion
    private void OnCloseClick(object sender, EventArgs e)
    {
      CloseApp();      
    }
#region documentation

    /// <summary>
    /// catch closing of the App.
    /// </summary>
#endregion
    protected override void OnFormClosing(FormClosingEventArgs e)
    {      
      // Every attempt to close the window runs the save prompt; a cancelled prompt cancels the
      // close.
      if(!CloseApp())
        e.Cancel=true;
      base.OnFormClosing (e);
    }

    private void OnOpenItemClick(object sender, EventArgs e)
    {
      Open();
    }

#region documentation

    /// <summary>
    /// Open a file selected with the open/fileDialog.
    /// </summary>
#endregion
    private void Open()
    {
      OpenFileDialog fileDialog = new OpenFileDialog();
      // Only the file name is taken from the dialog; encoding is detected later from the file
      // itself.
      fileDialog.Filter= "ini files (*.ini)|*.ini";                                                                                          

      if(fileDialog.ShowDialog()== DialogResult.OK)
      {                    
        LoadInifile(fileDialog.FileName);  
      }
    }

    private void LoadInifile(string stFileName)
    {
      // The current document is closed first; if the user cancels the save prompt the new file is
      // not opened.
      if(!CloseApp())
        return;

      _fi = new FileInfo(stFileName);
      // This reader detects the encoding from a byte order mark and is closed in the finally
      // block.
      StreamReader _reader = new StreamReader(stFileName,true);
      // Opens the file a second time just to learn its encoding, which Save reuses for later
      // writes.
      _currentEncoding = DetermineFileType(stFileName);
      IniFile iniFile=new IniFile();

      try
      {      
        iniFile.Load(_reader);      
        // A file without an aeserver section is rejected as not being a configuration file and
        // goes to the catch block.
        if(iniFile.ReadSection("aeserver")==null)
          throw new Exception(Resources.Err_Open);

        // Sections are handled in file order; language sections only attach strings to alarms
        // already added, so alarm definition sections must come before them, as Write produces.
        foreach(IniSection section in iniFile.Sections)
        {
          String stSectionName = section.GetSectionName();

          if(stSectionName.Contains("aeserver"))
            SetAEServerSettings(section);
          else if(stSectionName.Contains("adef"))
            SetAlarm(section);
          else if(stSectionName.Contains("lang_"))
            SetStringNodes(section);
          else if(stSectionName.Contains("alarmitems"))
            SetAlarmItems(section,_connectControl);
        }
        // The file is added to the recent list only after every section was parsed without an
        // exception.
        _mruManager.Add(stFileName);
        EnableItems(true);
        SetNormalizedTitle();
        _modelMessages.Clear();
        MessageObject[] messages = GetCurrentMessages();
        _modelMessages.Update(messages);
      }
      catch(Exception ex)
      {       
        // Any parse failure discards the partly loaded state, reports the error and drops the file
        // from the recent list.
        CloseApp();
        MessageBox.Show(ex.Message,Resources.ErrorCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
        _mruManager.Remove(stFileName);
      }
      finally
      {
        // Runs on both success and failure; the parsed data has already been copied into the
        // organizer, so the IniFile is cleared.
        _reader.Close();        
        iniFile.Clear();
      }
    }

    #region documentation

    /// <summary>
    /// Determine the file encoding of a file
    /// </summary>
    #endregion
    public Encoding DetermineFileType(string stFileName)
    {
      Encoding retVal = null;
      StreamReader file=null;
      
      try
      {
        // Passing true lets the reader switch encoding when it finds a byte order mark.
        file=new StreamReader(stFileName,true);        
        file.ReadToEnd();
        // CurrentEncoding is only reliable after reading, because detection happens on the first
        // read; without a byte order mark it stays at the reader's UTF-8 default.
        retVal = file.CurrentEncoding;        
      }
      finally
      {
        if (file != null) 
          file.Close();
      }

      return retVal;
    }

    private void SetAEServerSettings(IniSection section)
    {
      IniSectionEntry currentLang = section.GetSectionEntry("CurrentLang");            
      String stLang = currentLang.GetValue();
      // If the stored language is not among the combo items the selection is not changed to it.
      _comboBoxLang.SelectedItem = stLang;
    }
#region documentation

    /// <summary>
    /// set the items that are shown at connectControl
    /// </summary>
#endregion
    private void SetAlarmItems(IniSection section,ConnectAlarmsWithSymbolsControl control)
    {
      // Entries are read by one-based position and come in Var/ID pairs written by
      // GetSectionAlarmItems. Example: NumDefs=1, 0.Var=Tank, 0.ID=5 gives i=0 skipped as numdefs,
      // then i=1 reads Tank, advances to entry 3 and adds alarm 5 connected to Tank.
      int count =section.CountEntry();
      for(int i=0;i<count;i++)
      {
        String stSectionName=section.GetSectionName();
        IniSectionEntry entry = section.GetSectionEntry(i+1);
        String stValue = entry.GetKey().ToLower();
        String stItemName= entry.GetValue();
        // Any key other than numdefs is taken as a Var entry, and the following entry is consumed
        // as its ID by the extra increment.
        if(stValue!="numdefs")
        {
          ++i;
          IniSectionEntry id = section.GetSectionEntry(i+1);
          int nID = id.GetValueInt();
          _alarmOrganizer.AddConnectedAlarm(nID,stItemName);     
        }
      }    
    }

    private void SetStringNodes(IniSection section)
    {
      // First pass groups entries by the numeric alarm ID before the dot, so that each alarm is
      // looked up only once.
      int count = section.CountEntry();
      Hashtable langEntry = new Hashtable();
      for(int i=0;i<count;i++)
      {
        IniSectionEntry entry =section.GetSectionEntry(i+1);        
        String stIdentifier = entry.GetKey();        
        String[] Ids=stIdentifier.Split(new Char[]{'.'});
        // A key such as "3.msg" yields ID 3; a key without a numeric prefix throws and aborts the
        // whole load.
        int nID=int.Parse(Ids[0]);
        if(!langEntry.ContainsKey(nID))
        {
          langEntry.Add(nID,new List<IniSectionEntry>());          
        }
        List<IniSectionEntry> entries = langEntry[nID] as List<IniSectionEntry>;
        entries.Add(entry);
      }
      
      // Second pass attaches the grouped strings to their alarms.
      foreach(int key in langEntry.Keys)
      {        
        List<IniSectionEntry> entryList = langEntry[key] as List<IniSectionEntry>;
        AbstractAlarm alarm= _alarmOrganizer.GetAlarmById(key);
        if(alarm==null)
        {
          // Strings for IDs with no loaded alarm are dropped.
          continue;
        }
        foreach(IniSectionEntry entry in entryList)
        {
          String stSectionName = section.GetSectionName();
          // Drops the five-character "lang_" prefix, so a section named Lang_DE yields the
          // language code DE.
          String stlang = stSectionName.Substring(5);
          String stID = entry.GetKey();
          String stStringValue = entry.GetValue(); 
          AlarmSubEntryType type = GetStringNodeFlagNormalized(stID);
          StringNode node = new StringNode(stlang,stStringValue,type);          
          alarm.AddStringNode(node,type);
          // Languages found only in the file are added in upper case so that WriteStringTables
          // writes them back.
          if(!_languages.Contains(stlang.ToUpper())) _languages.Add(stlang.ToUpper());          
        }        
      }
    }
#region documentation
    
    /// <summary>
    /// Set normalized string value for the flag of stringnode.
    /// The writer/reader from iniformat doesn't uses correct identifier flags
    /// This function should normalize this correctly
    /// </summary>
#endregion
    private AlarmSubEntryType GetStringNodeFlagNormalized(String stIdentifier)
    {
      // Maps the part of a string key after the ID to a sub-entry type by substring match.
      if(stIdentifier == String.Empty)
        return AlarmSubEntryType.Unknown;

      String stI = stIdentifier.ToLower();
      AlarmSubEntryType type=AlarmSubEntryType.Unknown;
      // Order matters because "lolo" contains "lo" and "hihi" contains "hi": "3.lolo" must hit the
      // LoLo test before the Lo test; keys matching none stay Unknown.
      if(stI.Contains("msg")) type= AlarmSubEntryType.Enable;
      else if(stI.Contains("returntonormal")) type = AlarmSubEntryType.ReturnToNormal;
      else if(stI.Contains("lolo")) type = AlarmSubEntryType.LoLo;
      else if(stI.Contains("lo")) type = AlarmSubEntryType.Lo;
      else if(stI.Contains("hihi")) type = AlarmSubEntryType.HiHi;
      else if(stI.Contains("hi")) type= AlarmSubEntryType.Hi;      
      return type;
    }    

    private void SetAlarm(IniSection section)
    {      
      IniSectionEntry entryType=section.GetSectionEntry("Type");
      String stValue=entryType.GetValue();
      IniSectionEntry entryName = section.GetSectionEntry("Name");
      String stName = entryName.GetValue();
      IniSectionEntry entryId=section.GetSectionEntry("ID");
      int nId;
      try
      {
        nId=entryId.GetValueInt();
      }
      catch
      {
        // A missing or unparsable ID falls back to the current number of alarms, the same scheme
        // the menu handlers use for new alarms.
        nId = _alarmOrganizer.AlarmList.Count;
      }
      
      AbstractAlarm alarm = null;
      // Type matching is case-sensitive; sections with any other type value are skipped without an
      // error.
      if(stValue.Equals("Dig"))
      {
        alarm = CreateDigAlarmEntry(section,stName,nId);
      }
      else if(stValue.Equals("Limit"))
      {
        alarm = CreateLimitAlarm(section,stName,nId);        
      }
      // Loaded alarms are added with false, whereas the menu handlers pass true.
      if(alarm != null)
        _alarmOrganizer.AddAlarm(alarm, false);
    }

    private LimitAlarm CreateLimitAlarm(IniSection section, string stName,int nID)
    {
      LimitAlarm alarm = new LimitAlarm(stName,nID);
      IniSectionEntry updateMsEntry=section.GetSectionEntry("UpdateMS");
      try
      {
        alarm.SetUpdateMs(updateMsEntry.GetValueInt(), true);
      }
      catch{}
      
      IniSectionEntry ackEntry =section.GetSectionEntry("AckFlags");
      int nValue;
      try
      {
        // An unparsable value silently becomes 0, which yields all flags cleared.
        nValue=int.Parse(ackEntry.GetValue());
      }
      catch
      {
        nValue=0;
      }      
      // Four acknowledge flags are decoded, least significant bit first; for example 6 becomes
      // "0","1","1","0".
      String[] bitArray = new String[4];
      GetBinaryValue(nValue,ref bitArray);
      alarm.SetAckFlags(bitArray);

      IniSectionEntry enEntry = section.GetSectionEntry("EnFlags");
      try
      {
        nValue=int.Parse(enEntry.GetValue());
      }
      catch
      {
        nValue=0;
      }
      
      bitArray = new String[5];
      GetBinaryValue(nValue,ref bitArray);
      alarm.SetEnableFlags(bitArray);

      IniSectionEntry hiEntry = section.GetSectionEntry("hi");
      // Commas are turned into dots before an invariant parse, so both "12,5" and "12.5" give
      // 12.5; unparsable limits leave the alarm's default untouched.
      String hiLimit =hiEntry.GetValue().Replace(',','.');
      
      try
      {
        alarm.Hi.SetLimit(Double.Parse(hiLimit,NumberFormatInfo.InvariantInfo), true);
      }
      catch
      {
      }

      IniSectionEntry hihiEntry = section.GetSectionEntry("hihi");
      String hihiLimit = hihiEntry.GetValue().Replace(',','.');
      try
      {
        alarm.HiHi.SetLimit(Double.Parse(hihiLimit,NumberFormatInfo.InvariantInfo), true);
      }
      catch
      {
      }

      IniSectionEntry loEntry=section.GetSectionEntry("lo");
      String loLimit=loEntry.GetValue().Replace(',','.');
      try
      {
        alarm.Lo.SetLimit(Double.Parse(loLimit,NumberFormatInfo.InvariantInfo), true);
      }
      catch
      {
      }

      IniSectionEntry loloEntry =section.GetSectionEntry("lolo");
      String loloLimit = loloEntry.GetValue().Replace(',','.');
      try
      {
        alarm.LoLo.SetLimit(Double.Parse(loloLimit, NumberFormatInfo.InvariantInfo), true);  
      }
      catch
      {
      }
      
      IniSectionEntry hihiSev = section.GetSectionEntry("hihisev");
      int nSev;
      try
      {
        nSev= hihiSev.GetValueInt();
      }
      catch
      {
        nSev = 0 ;
      }
      // Each severity falls back to 0 when its value cannot be read as an integer.
      alarm.HiHi.SetSeverity(nSev, true);

      IniSectionEntry hiSev = section.GetSectionEntry("hisev");
      try
      {
        nSev = hiSev.GetValueInt();
      }
      catch
      {
        nSev = 0;
      }
      alarm.Hi.SetSeverity(nSev, true);

      IniSectionEntry loSev = section.GetSectionEntry("losev");
      try
      {
        nSev = loSev.GetValueInt();
      }
      catch
      {
        nSev = 0;
      }
      alarm.Lo.SetSeverity(nSev, true);

      IniSectionEntry loloSev = section.GetSectionEntry("lolosev");

      try
      {
        nSev = loloSev.GetValueInt();
      }
      catch
      {
        nSev = 0;
      }
      alarm.LoLo.SetSeverity(nSev, true);
      return alarm;
    }

    private DigitalAlarm CreateDigAlarmEntry(IniSection section,String stName,int nId)
    {
      DigitalAlarm dig = new DigitalAlarm(stName,nId);      
      IniSectionEntry updateMsEntry = section.GetSectionEntry("UpdateMS");
      try
      {
        dig.SetUpdateMs(updateMsEntry.GetValueInt(), true);
      }
      catch
      {
        dig.SetUpdateMs(0, true);
      }

      IniSectionEntry ackEntry = section.GetSectionEntry("AckFlags");      
      // Unlike the limit alarm, the raw acknowledge value is stored as a single string without bit
      // decoding.
      dig.SetAckFlags(new String[]{ackEntry.GetValue()});

      IniSectionEntry enEntry = section.GetSectionEntry("EnFlags");
      int nValue;
      try
      {
        nValue=int.Parse(enEntry.GetValue());
      }
      catch
      {
        nValue=0;
      }
      // Digital alarms carry two enable flags, decoded the same way as the limit alarm flags.
      String[] bitArray = new String[2];
      GetBinaryValue(nValue,ref bitArray);
      dig.SetEnableFlags(bitArray);

      IniSectionEntry valEntry = section.GetSectionEntry("Val");
      String stVal= valEntry.GetValue();
      // Any value other than "true" in any letter case is read as false.
      dig.Val=(stVal.ToLower()=="true")?true:false;

      IniSectionEntry sev=section.GetSectionEntry("Sev");
      int nSev;
      try
      {
        nSev=int.Parse(sev.GetValue());
      }
      catch
      {
        nSev=0;
      }
      dig.Severity = nSev;      
      return dig;
    }


    /// <summary>
    /// Fills the array with the low bits of nValue, one "1" or "0" per slot, least significant
    /// first; bits beyond the array length are ignored.
    /// </summary>
    private void GetBinaryValue(int nValue,ref String[] value)
    {
      if(value == null)
        throw new ArgumentNullException("value == null");

      int binaryCount = value.Length;
      for(int index = 0;index<binaryCount;index++)
      {
        // Example: 5 into a four-slot array gives remainders 1,0,1,0 and quotients 2,1,0,0, so the
        // result is "1","0","1","0".
        int nN = nValue/2;
        int nR = nValue%2;
        if(nR!=0)
          value[index] = "1";
        else
          value[index]="0";
        nValue = nN;
      }
    }

    private DialogResult Write(String stFileName, Encoding fileEncoding)
    {
      if(stFileName == null)
        throw new ArgumentNullException("stFileName==null");
      if(stFileName == String.Empty)
        throw new ArgumentException("stFilename == string.Empty");

      // Starts as Yes so that a document without any validation messages goes straight to the
      // encoding check and the write.
      DialogResult dr = DialogResult.Yes;
      MessageObject[] messages = GetCurrentMessages();

      _modelMessages.Update(messages);
      
      MessageBoxIcon icon=MessageBoxIcon.None;
      String stText = String.Empty;
      String stMessageText=Resources.ErrorFileNotValid;

      
      // Errors and warnings both ask for confirmation; only the icon and texts differ.
      if(messages != null && messages.Length > 0)
      {
        if(ContainsErrors(messages))
        {
          icon=MessageBoxIcon.Warning;
          stText = Resources.Err_Save;
          stMessageText=Resources.ErrorMessageErrors;
        }
        else
        {
          icon=MessageBoxIcon.Asterisk;
          stText = Resources.Warning_Save;
          stMessageText =  Resources.ErrorMessageWarnings;
        }        

        dr=MessageBox.Show(stMessageText,stText,MessageBoxButtons.YesNo,icon,MessageBoxDefaultButton.Button1);
      }
      
      // Any encoding other than UTF-16 triggers a second confirmation, which adds a Cancel choice.
      if(dr==DialogResult.Yes && !fileEncoding.Equals(Encoding.Unicode))
      {
        icon=MessageBoxIcon.Warning;
        stText = Resources.Err_Save;
        stMessageText=Resources.WarningNotUnicode;
        dr= MessageBox.Show(stMessageText,stText,MessageBoxButtons.YesNoCancel,icon,MessageBoxDefaultButton.Button1);        
      }
      // No or Cancel return without touching the file, and the caller sees that result; CloseApp
      // aborts only on Cancel.
      if(dr!=DialogResult.Yes)
        return dr;

      IniFile inifile = new IniFile();      
      {
        IniSection aeserverSection = new IniSection("AEServer");
        // NumDefs records the organizer's alarm count.
        aeserverSection.AddSectionEntry("NumDefs",_alarmOrganizer.AlarmCount.ToString());
        String stLanguage = _comboBoxLang.SelectedItem.ToString();
        aeserverSection.AddSectionEntry("CurrentLang", stLanguage);
        inifile.AddSection(aeserverSection);        
        // Section order is server settings, alarm definitions, connected items, then language
        // tables, which matches the order LoadInifile needs.
        WriteAlarms(_alarmOrganizer.AlarmList, inifile);        
        inifile.AddSection(GetSectionAlarmItems(_alarmOrganizer.ConnectedAlarmList));
        WriteStringTables(inifile);
      }
      {
        // The first writer is only used to open the file; for the two known encodings it is
        // replaced by a writer on the same stream with that encoding, and closing the outer writer
        // closes the stream.
        StreamWriter writer=new StreamWriter(stFileName);
        if(fileEncoding.Equals(Encoding.Unicode))
        {
          // Encoding.Unicode writes UTF-16 little-endian with a byte order mark, which
          // DetermineFileType picks up again on the next load.
          writer = new StreamWriter(writer.BaseStream,Encoding.Unicode);
        }
        else if(fileEncoding.Equals(Encoding.UTF8))
        {
          writer = new StreamWriter(writer.BaseStream,Encoding.UTF8);          
        }
        try
        {            
          inifile.Write(writer);           
        }
        finally
        {          
          writer.Close();
        }
        // Only a completed write clears the dirty flag and refreshes the title.
        _bIsDirty = false;
        SetNormalizedTitle();
        GlobalSettings.Settings().WriteSettingsInifile();          
      }
      return dr;
    }

#region documentation

    /// <summary>
    /// Check if the messageobjects contents errors
    /// </summary>
#endregion
    private bool ContainsErrors(MessageObject[] messages)
    {
      if(messages==null)
        throw new ArgumentNullException("messages == null");

      // Returns on the first error; a list holding only warnings gives false.
      foreach(MessageObject msg in messages)
      {
        if(msg.Severity == MessageSeverity.Error)
          return true;
      }    
      return false;
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {    
      Close();            
    }
#region documentation

    /// <summary>
    /// Get the current messages created from the several alarms. 
    /// It is called if you put on UPDATE-Button on the toolBar
    /// </summary>
#endregion
    private MessageObject[] GetCurrentMessages()
    {
      // Collects validation messages of each alarm for the selected language, then the organizer's
      // duplicate-name and duplicate-connection findings.
      ArrayList messageList= new ArrayList();
      MessageObject[] messages = null;
      try
      {        
        foreach(AbstractAlarm alarm in _alarmOrganizer.AlarmList)
        {
          String stLang=_comboBoxLang.SelectedItem as String;
          MessageObject[] outMessages=alarm.Check(stLang);
          if(outMessages!=null && outMessages.Length> 0)
            messageList.AddRange(outMessages);
        }
        // Always returns an array, possibly empty, never null when the checks succeed.
        messageList.AddRange(_alarmOrganizer.AlarmNameDuplicated());
        messageList.AddRange(_alarmOrganizer.ConnectedItemDuplicated());
        messages = new MessageObject[messageList.Count];
        messageList.CopyTo(messages);              
      }
      finally
      {        
      }
      return messages;
    }
#region documentation

    /// <summary>
    /// Write all stringtables of the connected alarms and writes it to a iniFile
    /// </summary>
#endregion
    private void WriteStringTables(IniFile iniFile)
    {
      if(iniFile==null)
        throw new ArgumentNullException("iniFile==null");
      
      foreach(AbstractAlarm alarm in _alarmOrganizer.AlarmList)
      {
        foreach(String lang in _languages)
        {
          // Creates each language section on first use so entries can be added by section name.
          IniSection section=iniFile.ReadSection("Lang_"+lang);
          if(section==null)
            iniFile.AddSection("Lang_"+lang);
          List<StringNode> nodes = alarm.GetNodesPerLang(lang);
          foreach(StringNode node in nodes)
          {
            if(node!=null && node.Value!=String.Empty)
            {
              // Keys have the form ID.type, the form SetStringNodes splits on the dot when
              // loading.
              String stKey = alarm.ID+"."+node.GetMessagType();
              iniFile.AddEntry("Lang_"+lang,stKey,node.Value);
            }
          }
        }      
      }
    }

    private IniSection GetSectionAlarmItems(ConnectedAlarmItemList list)
    {
      if(list==null)
        throw new ArgumentNullException("list==null");

      // Entries are written in Var/ID pairs with a running index, the layout SetAlarmItems reads
      // back.
      IniSection item = new IniSection("AlarmItems");      
      item.AddSectionEntry("NumDefs",list.Count.ToString());
      if(list != null && list.Count > 0)
      {
        int index=0;
        foreach(ConnectedAlarmItem node in list)
        {
          if(node==null || node.Alarm==null)
            continue;
          // The index only advances for written items, so skipped null entries leave no gaps in
          // the numbering.
          item.AddSectionEntry(index+".Var",node.SymbolName);
          item.AddSectionEntry(index+".ID",node.Alarm.ID.ToString());
          ++index;
        }      
      }
      return item;
    }

    private void WriteAlarms(AlarmList list,IniFile iniWriter)
    {
      if(list==null)
        throw new ArgumentNullException("list==null");

      // Each alarm supplies its own ini section.
      foreach(AbstractAlarm alarm in list)
      {
        iniWriter.AddSection(alarm.GetIniSection());
      }
    }

    private void OnAddLangButtonClick(object sender, EventArgs e)
    {
      AddLangDialog dialog=new AddLangDialog();
      if(dialog.ShowDialog()==DialogResult.OK)
      {
        GlobalSettings settings =GlobalSettings.Settings();
        // An empty language name from the dialog is ignored.
        if(dialog.Lang==String.Empty)
          return;
        // A language already known to the global settings is refused with an error message.
        if(settings.Contains(dialog.Lang))
        {
          String stError = String.Format(Resources.LanguageAllreadyExist,dialog.Lang);
          MessageBox.Show(stError,Resources.ErrorCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
        }
        else
          AddLanguage(dialog.Lang);
      }   
    }
#region documentation

    /// <summary>
    /// Add a new language to all alarm instances and to globalSettings
    /// </summary>
#endregion
    private void AddLanguage(String stLang)
    {
      if(stLang==String.Empty)
        throw new ArgumentException("stLang");
    
      // The new language goes to the combo box, the global settings, the local list written by
      // WriteStringTables, and every existing alarm.
      _comboBoxLang.Items.Add(stLang);
      GlobalSettings settings=GlobalSettings.Settings();
      settings.AddLang(stLang);
      _languages.Add(stLang);

      // Each alarm receives string nodes for the new language.
      foreach(AbstractAlarm alarm in _alarmOrganizer.AlarmList)
      {
        alarm.CreateStringNodesPerLang(stLang);        
      }
    }

    #region documentation

    /// <summary>
    /// load the selected file in the recent filelist. 
    /// </summary>
    #endregion
    public void OpenMRUFile(string fileName)
    {
      // Callback from the recent-files manager; goes through the same close-then-load path as
      // Open.
      LoadInifile(fileName);      
    }

    private void _menuStripAeConfiguration_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
            
    }

    private void toolStripButton1_Click(object sender, EventArgs e)
    {
      // Refreshes the message view with a fresh validation pass without saving.
      MessageObject[] messages = GetCurrentMessages();
      _modelMessages.Update(messages);
    }

#region documentation
    
    /// <summary>
    /// Handle the messagedoubleclicks of the messageview. Event is called when you double click 
    /// on a treenode which represents a alarm or a connected item 
    /// </summary>
#endregion
    private void OnMessageViewDoubleClick(object sender,EventArgs e)
    {
      Debug.Assert(_modelMessages!=null);
      // Jumping to a source only works with exactly one selected message.
      if(_treeTableViewMessages.SelectedNodes.Count!=1)
        return;
      TreeTableViewNode node =_treeTableViewMessages.SelectedNodes[0];
      TreeNodeMessage nodeMessage = _treeTableViewMessages.GetModelNode(node) as TreeNodeMessage;        
      if(nodeMessage!=null)
      {
        // Messages whose source object is not checkable give null, which SelectError ignores.
        ICheckable checkableObj=nodeMessage.MessageObject.Object as ICheckable;
        SelectError(checkableObj);
      }
    }

    private void SelectError(ICheckable checkableObj)
    {
      // Setting the radio button switches the panel through OnCheckedChanged before the position
      // is selected in that control.
      if(checkableObj is AbstractAlarm)
      {
        _configAlarms.Checked = true;
        _configurateControl.SelectPosition(checkableObj);
      }
      else if(checkableObj is ConnectedAlarmItem)
      {
        _connectWithSymbols.Checked = true;
        _connectControl.SelectPosition(checkableObj);
      }
    }

    private void OnDuplicateAlarmsClick(object sender, EventArgs e)
    {
      // Duplicates the selection held by the configure control.
      _configurateControl.CopyAlarms();     
    }

#region documentation

    /// <summary>
    /// Key event used for shortcuts handling
    /// </summary>  
#endregion
    public bool PreFilterMessage(ref Message m)
    {
      Form frm = Form.ActiveForm;
      // Only one message code is treated as a key press, and only while the active form is this
      // application's non-modal form, so dialogs keep their own keys.
      if(m.Msg == 0x0100 && frm != null && !frm.Modal)
      {
        int id = (int)m.WParam;      
        bool bControl,bShift,bAlt;
        GetModifierKeyStates(out bControl,out bShift,out bAlt);

        // Modifier flags are merged into the virtual key code so the result lines up with the
        // Shortcut enumeration, where for example CtrlS equals Control plus S.
        if(bControl) id |= (int)Keys.Control;
        if(bAlt) id |= (int)Keys.Alt;
        if(bShift) id |= (int)Keys.Shift;
        

        // Returning true consumes the message; unhandled keys or disabled commands fall through to
        // normal processing.
        switch((Shortcut)id)
        {
          case Shortcut.Del:
            if(CommandEnabled(Command.Del))
            {
              RemoveSelectedAlarms();
              return true;
            }
            break;
          case Shortcut.CtrlD:
            if(CommandEnabled(Command.Duplicate))
            {
              _configurateControl.CopyAlarms();
              return true;
            }                        
            break;
          case Shortcut.CtrlO:
            if(CommandEnabled(Command.Open))
            {
              this.Open();
              return true;
            }
            break;
          case Shortcut.CtrlN:
            if(CommandEnabled(Command.New))
            {
              this.New();
              return true;
            }
            break;          
          case Shortcut.CtrlS:
            if(CommandEnabled(Command.Save))
            {
              Save();
              return true;
            }
            break;
          default:
            break;
        }        
      }
      else if(m.Msg == 0x0201 || m.Msg == 0x0202 || m.Msg == 0x0203)
      {
        // The three listed message codes are only logged to the console and never consumed.
        Console.WriteLine("Processing the messages : "+m.Msg);
      }

      // False lets the message continue to its target control.
      return false;
    }
#region documentation

    /// <summary>
    /// CommandEnabled is used to decide if the command should be executed. 
    /// The command should be executed when the menuItem is enabled.
    /// </summary>
#endregion
    private bool CommandEnabled(Command cmd)
    {
      bool retVal = false;
      switch(cmd)
      {
        case Command.New:
          retVal = _newToolStripMenuItem.Enabled;
          break;        
        case Command.Del:
          retVal = _deleteItemToolStripMenuItem.Enabled;
          break;
        case Command.Duplicate:
          retVal = _dublicateAlarmsToolStripMenuItem.Enabled;
          break;
        case Command.Open:
          retVal = _openToolStripMenuItem.Enabled;
          break;
        case Command.Save:
          // Ctrl+S follows the Enabled state of the Save As item.
          retVal = _saveAsToolStripMenuItem.Enabled;
          break;
        default:
          break;
      }

      return retVal;
    }
#region documentation

    /// <summary>
    /// get the current state of the modifier-keys
    /// </summary>
#endregion
    private static void GetModifierKeyStates(out bool bControl,out bool bShift,out bool bAlt)
    {
      // GetKeyState reports the state at the time the current message was generated.
      ushort uShiftState = User32.GetKeyState((int)Keys.ShiftKey);
      ushort uControlState = User32.GetKeyState((int)Keys.ControlKey);
      ushort uAltState = User32.GetKeyState((int)Keys.Menu);

      // The high bit of each state means the key is held down.
      bShift = ((uShiftState & 0x8000) != 0);
      bControl = ((uControlState & 0x8000) != 0);
      bAlt = ((uAltState & 0x8000) != 0);
    }

#region documentation

    /// <summary>
    /// ENUMERATORS
    /// </summary>    
#endregion

    private enum FilterIndex:int
    {
      /// <summary>
      /// Values match the one-based FilterIndex of the save dialog filter entries.
      /// </summary>
      Unicode=1,
      ASCII=2
    }

    /// <summary>
    /// Commands whose shortcuts PreFilterMessage handles, each mapped to a menu item by
    /// CommandEnabled.
    /// </summary>
    private enum Command
    {
      New,
      Open,
      Save,
      Duplicate,
      Del
    }


#region documentation

    /// <summary>
    /// DELEGATES
    /// </summary>
#endregion
    public delegate void DelegateSetStrings(IniSection section);
  }
}
