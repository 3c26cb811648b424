/*
 * Gives a graphical CFC editor three services: the current selection as source ranges and as
 * connections, a dialog showing generated code, and error and warning markers. The adapter
 * properties turn the selected item ids into source positions or into the connections of selected
 * pins. The dialog shows the declaration and implementation snippets of one implementation object,
 * either as structured statements or as plain text. The controller copies messages from the shared
 * message storage into its own list of indications, raises MessagesModified and repaints the
 * control whenever that list changes. A shared timer re-saves the editors after cells change; call
 * Initialize after construction and Uninitialize before dropping the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.CFCEditor;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Views;


namespace PELTELOR.ElreVia.CFCEditor
{
  #region class GfxEdAdapter
  internal partial class GfxEdAdapter : ICFCViewModel, IDisposable
  #endregion
  {
    /// <summary>
    /// Lazily yields one range per selected id, in selection order, reading SelectedItems only when
    /// enumeration starts. A text cell gives a range at its selection start with its selection
    /// length, and any other item gives an empty range at offset 0.
    /// </summary>
    private IEnumerable<SourceRange> SelectedSourceRanges
    {
      get
      {
        long[] selected = SelectedItems;
        for (int i = 0; i < selected.Length; i++)
        {
          long id = selected[i];

          CFCTextCell textCell = GetCellForItem(id) as CFCTextCell;
          if (textCell != null)
          {
            // The mask keeps the low 15 bits so the short cast is never negative; for example, a
            // SelectionStart of 40000 becomes 40000 & 0x7FFF = 7232.
            yield return new SourceRange(PositionHelper.CombinePosition(id, (short) (textCell.SelectionStart & 0x7FFF)), textCell.SelectionLength);
          }
          else
          {
            yield return new SourceRange(PositionHelper.CombinePosition(id, (short) 0), 0);
          }
        }
      }
    }

    /// <summary>
    /// Yields the connections of each selected item that resolves to a pin, and other items add
    /// nothing. A null or empty selection yields nothing.
    /// </summary>
    private IEnumerable<ICFCConnection> SelectedConnections
    {
      get
      {
        long[] selected = SelectedItems;
        if ((selected != null) && selected.Any())
        {
          for (int i = 0; i < selected.Length; i++)
          {
            long id = selected[i];

            ICFCPin pin = Host.ImplementationObject.Find(id) as ICFCPin;
            if (pin != null)
            {
              foreach (ICFCConnection conn in Common.GetAssociatedConnections(Host.ImplementationObject, pin))
                yield return conn;
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Displays and allows to edit automatically generated code for insertion into structured source code.
  /// </summary>
  /// <remarks>
  /// Shows <see cref="IStructuredLanguageModelSnippetProvider"/> and <see cref="ILanguageModelSnippetProvider"/> content.
  /// </remarks>
  public class LanguageModelDialog : Form
  {
    /// <summary>
    /// Set by Initialize and read by UpdateContents.
    /// </summary>
    private ICFCImplementationObject _implObj;
    private Label _declarationsLabel;
    private TextBox _declarationsTextBox;
    private Label _implementationLabel;
    private TextBox _implementationTextBox;
    private Button _closeButton;
    private CheckBox _structuredLanguageModelCheckBox;
    private Container components;

    /// <summary>
    /// <see cref="Form"/> constructor.
    /// </summary>
    public LanguageModelDialog()
    {
      // The designer code starts the structured check box as checked, so the first load shows the
      // structured view.
      InitializeComponent();
    }

    /// <summary>
    /// Initializes the <see cref="LanguageModelDialog"/>.
    /// </summary>
    /// <remarks>
    /// Must be called prior to displaying the form.
    /// </remarks>
    /// <param name="implObj">The implementation object to work on.</param>
    public void Initialize(ICFCImplementationObject implObj)
    {
      // UpdateContents reads this field on load, so Initialize must run before the form is shown.
      if (implObj == null)
        throw new ArgumentNullException("implObj");

      _implObj = implObj;
    }

    /// <summary>
    /// Handles <see cref="Form.Load"/> event.
    /// </summary>
    /// <param name="e">Event arguments.</param>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Filling the boxes here, not in Initialize, means the content is built only when the form
      // is actually loaded.
      UpdateContents();
    }

    /// <summary>
    /// See <see cref="Form.Dispose(Boolean)"/>.
    /// </summary>
    /// <param name="disposing">Indicates whether managed objects shall be disposed.</param>
    protected override void Dispose(Boolean disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(LanguageModelDialog));
      this._declarationsLabel = new Label();
      this._declarationsTextBox = new TextBox();
      this._implementationLabel = new Label();
      this._implementationTextBox = new TextBox();
      this._closeButton = new Button();
      this._structuredLanguageModelCheckBox = new CheckBox();
      this.SuspendLayout();
      resources.ApplyResources(this._declarationsLabel, "_declarationsLabel");
      this._declarationsLabel.Name = "_declarationsLabel";
      resources.ApplyResources(this._declarationsTextBox, "_declarationsTextBox");
      this._declarationsTextBox.Name = "_declarationsTextBox";
      this._declarationsTextBox.ReadOnly = true;
      resources.ApplyResources(this._implementationLabel, "_implementationLabel");
      this._implementationLabel.Name = "_implementationLabel";
      resources.ApplyResources(this._implementationTextBox, "_implementationTextBox");
      this._implementationTextBox.Name = "_implementationTextBox";
      this._implementationTextBox.ReadOnly = true;
      resources.ApplyResources(this._closeButton, "_closeButton");
      this._closeButton.DialogResult = DialogResult.Cancel;
      this._closeButton.Name = "_closeButton";
      resources.ApplyResources(this._structuredLanguageModelCheckBox, "_structuredLanguageModelCheckBox");
      this._structuredLanguageModelCheckBox.Checked = true;
      this._structuredLanguageModelCheckBox.CheckState = CheckState.Checked;
      this._structuredLanguageModelCheckBox.Name = "_structuredLanguageModelCheckBox";
      this._structuredLanguageModelCheckBox.UseVisualStyleBackColor = true;
      this._structuredLanguageModelCheckBox.CheckedChanged += new EventHandler(this._structuredLanguageModelCheckBox_CheckedChanged);
      resources.ApplyResources(this, "$this");
      this.CancelButton = this._closeButton;
      this.Controls.Add(this._structuredLanguageModelCheckBox);
      this.Controls.Add(this._closeButton);
      this.Controls.Add(this._implementationTextBox);
      this.Controls.Add(this._implementationLabel);
      this.Controls.Add(this._declarationsTextBox);
      this.Controls.Add(this._declarationsLabel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LanguageModelDialog";
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private void _structuredLanguageModelCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Toggling the check box rebuilds both text boxes in the newly chosen mode.
      UpdateContents();
    }

    /// <summary>
    /// Uses a structured path when the box is checked and the plain snippet getters otherwise. The
    /// structured path falls back to a status text in the declarations box if the object is not a
    /// structured provider, or if the language model manager lacks the needed interface.
    /// </summary>
    private void UpdateContents()
    {
      if (_structuredLanguageModelCheckBox.Checked)
      {
        IStructuredLanguageModelSnippetProvider structProvider = _implObj as IStructuredLanguageModelSnippetProvider;
        if (structProvider != null)
        {
          Operator op;
          string newDeclContent;
          ILanguageModelManager16 lmMgr = SystemInstances.LanguageModelMgr as ILanguageModelManager16;
          if (lmMgr != null)
          {
            // One builder serves both snippet calls below.
            ILanguageModelBuilder builder = lmMgr.CreateLanguageModelBuilder();

            ISequenceStatement declsSequence = structProvider.GetStructuredDeclarationSnippet(builder, out op, out newDeclContent);
            // A null sequence clears the box rather than leaving the text from the previous mode.
            if (declsSequence != null)
              _declarationsTextBox.Text = declsSequence.ToString();
            else
              _declarationsTextBox.Text = String.Empty;

            ISequenceStatement implSequence = structProvider.GetStructuredImplementationSnippet(builder);
            if (implSequence != null)
              _implementationTextBox.Text = implSequence.ToString();
            else
              _implementationTextBox.Text = String.Empty;
          }
          else
          {
            _declarationsTextBox.Text = "Language model manager is too old.";
            _implementationTextBox.Text = String.Empty;
          }
        }
        else
        {
          _declarationsTextBox.Text = "Structured language model provision not supported.";
          _implementationTextBox.Text = String.Empty;
        }
      }
      else
      {
        _declarationsTextBox.Text = _implObj.GetDeclarationSnippet();
        _implementationTextBox.Text = _implObj.GetImplementationSnippet();
      }
    }
  }

  public class MessageIndicationController
  {
    #region ctor
    /// <summary>
    /// Runs once for the type, so a single timer, started here with an interval of 1000, serves
    /// every controller instance.
    /// </summary>
    static MessageIndicationController()
    {
      s_timer.Interval = 1000;
      s_timer.Start();
    }

    protected virtual void OnMessagesModified(EventArgs e)
    {
      if (MessagesModified != null)
        MessagesModified(this, e);
    }

    public MessageIndicationController(CFCEditor cfceditor)
    {
      if (cfceditor == null)
        throw new ArgumentNullException("cfceditor");

      this.CFCEditor = cfceditor;
      this.MessageIndications = new List<MessageIndication>();
    }

    /// <summary>
    /// Existing messages in every category are replayed through OnMessageAdded before the handlers
    /// are attached, so the list also holds messages stored before this call.
    /// </summary>
    public void Initialize()
    {
      foreach (IMessageCategory category in SystemInstances.MessageStorage.Categories)
      {
        foreach (IMessage message in SystemInstances.MessageStorage.GetMessages(category))
        {
          OnMessageAdded(category, message);
        }
      }

      SystemInstances.MessageStorage.MessageAdded += OnMessageAdded;
      SystemInstances.MessageStorage.MessagesCleared += OnMessagesCleared;

      // Removal notices exist only on storages that implement IMessageStorage2; other storages
      // report only additions and clears.
      if (SystemInstances.MessageStorage is IMessageStorage2)
        (SystemInstances.MessageStorage as IMessageStorage2).MessagesRemoved += OnMessagesRemoved;

      this.CFCEditor.GfxEdControl.CellAdded += OnGfxEdControlCellAdded;
      this.CFCEditor.GfxEdControl.CellRemoved += OnGfxEdControlCellRemoved;
      // Cell changes reuse the added handler, since both just mark the model for a re-save on the
      // next tick.
      this.CFCEditor.GfxEdControl.CellChanged += OnGfxEdControlCellAdded;
      s_timer.Tick += OnTimerTick;
      SystemInstances.ObjectMgr.ObjectModified += OnObjectMgrObjectModified;
    }

    private void OnObjectMgrObjectModified(object sender, ObjectModifiedEventArgs e)
    {
      // A change to this editor's own object drops every compile indication and keeps the
      // precompile ones. No MessagesModified event is raised here, and no repaint happens either.
      if (e.ObjectGuid == this.CFCEditor.ObjectGuid && e.ProjectHandle == this.CFCEditor.ProjectHandle)
      {
        this.MessageIndications.RemoveAll(p => p.Precompile == false);
      }
    }

    private void OnGfxEdControlCellRemoved(object sender, GfxCellEventArgs e)
    {
      _requiresUpdateLanguageModel = true;
    }

    private void OnGfxEdControlCellAdded(object sender, GfxCellEventArgs e)
    {
      _requiresUpdateLanguageModel = true;
    }

    private static Timer s_timer = new Timer();

    public static readonly Guid GUID_COMPILEMESSAGECATEGORY = new Guid("{97F48D64-A2A3-4856-B640-75C046E37EA9}");
    public static readonly Guid GUID_PRECOMPILEMESSAGECATEGORY = new Guid("{217bc73e-759b-4a3c-bfa1-991c938a6541}");

    /// <summary>
    /// Detaches every handler attached in Initialize; the timer itself keeps running for other
    /// instances.
    /// </summary>
    public void Uninitialize()
    {
      SystemInstances.MessageStorage.MessageAdded -= OnMessageAdded;
      SystemInstances.MessageStorage.MessagesCleared -= OnMessagesCleared;
      this.CFCEditor.GfxEdControl.CellAdded -= OnGfxEdControlCellAdded;
      this.CFCEditor.GfxEdControl.CellRemoved -= OnGfxEdControlCellRemoved;
      this.CFCEditor.GfxEdControl.CellChanged -= OnGfxEdControlCellAdded;
      if (s_timer != null)
      {
        s_timer.Tick -= OnTimerTick;
      }
      if (SystemInstances.MessageStorage is IMessageStorage2)
        (SystemInstances.MessageStorage as IMessageStorage2).MessagesRemoved -= OnMessagesRemoved;
      SystemInstances.ObjectMgr.ObjectModified -= OnObjectMgrObjectModified;
    }

    public CFCEditor CFCEditor { get; private set; }

    public List<MessageIndication> MessageIndications { get; private set; }

    private void InvalidateEditorControl()
    {
      CFCEditor.GfxEdControl.Invalidate();
    }

    /// <summary>
    /// Lazily yields indications only while the editor is offline, the precompile check option is
    /// on and an implementation object exists. It skips negative item ids and any indication the
    /// predicate rejects.
    /// </summary>
    public IEnumerable<MessageIndication> GetMessageIndications(Predicate<MessageIndication> predicate)
    {
      if (CFCEditor.Offline && Enabled)
      {
        ICFCImplementationObject implementationObject = CFCEditor.ImplementationObject;
        if (implementationObject != null)
        {
          foreach (MessageIndication m in MessageIndications)
          {
            if (m.ItemId >= 0 && predicate(m))
              yield return m;
          }
        }
      }
    }

    private bool Enabled
    {
      get
      {
        return SmartCodingOptionsHelper.EnablePreCompileCheck;
      }
    }

    /// <summary>
    /// Returns the first indication for the item in list order, which is the order of addition, or
    /// null when the same offline and option conditions are not met.
    /// </summary>
    public MessageIndication GetMessageIndication(long nItemId)
    {
      if (!(CFCEditor.Offline && Enabled))
        return null;

      foreach (MessageIndication error in MessageIndications)
      {
        if (error.ItemId == nItemId)
          return error;
      }
      return null;
    }

    private void OnMessageAdded(IMessageCategory category, IMessage message)
    {
      // When Create returns null the message is ignored, and neither the event nor the repaint
      // happens.
      MessageIndication i = MessageIndication.Create(message, category, CFCEditor);
      if (i != null)
      {
        MessageIndications.Add(i);
        OnMessagesModified(EventArgs.Empty);
        
        InvalidateEditorControl();
      }
    }

    private void OnMessagesRemoved(object sender, MessagesRemovedEventArgs args)
    {
      // The category is identified by its type guid. Messages in any category other than the two
      // known ones are ignored here.
      Guid guid = TypeGuidAttribute.FromObject(args.Category).Guid;
      if (guid == GUID_PRECOMPILEMESSAGECATEGORY)
      {
        // Only precompile indications whose message matches the removal arguments are dropped, so
        // compile indications survive.
        MessageIndications.RemoveAll(p => p.Precompile && args.Match(p.Message));
        OnMessagesModified(EventArgs.Empty);
        InvalidateEditorControl();
      }
      else if (guid == GUID_COMPILEMESSAGECATEGORY)
      {
        MessageIndications.RemoveAll(p => p.Precompile == false && args.Match(p.Message));
        OnMessagesModified(EventArgs.Empty);
        InvalidateEditorControl();
      }
    }

    /// <summary>
    /// Clearing a category drops all indications of the matching kind, keyed by the same guid test
    /// as removal.
    /// </summary>
    private void OnMessagesCleared(IMessageCategory category)
    {
      Guid guid = TypeGuidAttribute.FromObject(category).Guid;
      if (guid == GUID_PRECOMPILEMESSAGECATEGORY)
      {
        MessageIndications.RemoveAll(p => p.Precompile);
        OnMessagesModified(EventArgs.Empty);
        InvalidateEditorControl();
      }
      else if(guid == GUID_COMPILEMESSAGECATEGORY)
      {
        MessageIndications.RemoveAll(p => p.Precompile == false);
        OnMessagesModified(EventArgs.Empty);
        InvalidateEditorControl();
      }
    }

    /// <summary>
    /// Set by cell events and consumed by the next timer tick, which batches any number of changes
    /// within one interval into a single save pass.
    /// </summary>
    private bool _requiresUpdateLanguageModel = false;
    /// <summary>
    /// Once set, nothing in this class clears it, so later ticks skip saving for the rest of this
    /// instance's life.
    /// </summary>
    private bool _updateLanguageModelTakesTooLong = false;

    private void OnTimerTick(object sender, EventArgs e)
    {
      if (_requiresUpdateLanguageModel)
      {
        // Cleared before saving, so changes that arrive during the pass trigger another pass on a
        // later tick.
        _requiresUpdateLanguageModel = false;
        if (!_updateLanguageModelTakesTooLong)
        {
          // Stays true while the editors are saved, so other code can tell that these saves come
          // from the automatic update.
          DuringUpdateLanguageModel = true;

          long ticksStart = DateTime.Now.Ticks;

          var editors = SystemInstances.Engine.EditorManager.GetEditors(CFCEditor.ProjectHandle, CFCEditor.ObjectGuid);
          foreach (IEditor editor in editors)
          {
            // Each open editor for this project and object is saved, passing true as the second
            // argument.
            SystemInstances.Engine.EditorManager.SaveEditor(editor, true);
          }

          long ticksEnd = DateTime.Now.Ticks;

          DuringUpdateLanguageModel = false;

          // DateTime ticks are 100 ns, so 1,000,000 ticks is 0.1 s; a pass that takes 0.15 s turns
          // automatic updates off.
          if (ticksEnd - ticksStart > 1000000)
          {
            _updateLanguageModelTakesTooLong = true;
          }
        }
      }
    }

    public bool DuringUpdateLanguageModel { get; private set; }

    public event MessagesModifiedEventHandler MessagesModified;

    /// <summary>
    /// Picks the most severe indication among items owned by the page, ranking precompile errors
    /// above compile errors, then precompile warnings, then compile warnings. For example, a page
    /// with a compile error and a precompile warning returns the compile error.
    /// </summary>
    internal MessageIndication GetPageMessage(ICFCPage page)
    {
      if (!(CFCEditor.Offline && Enabled))
        return null;

      MessageIndication precompileError = null;
      MessageIndication compileError = null;
      MessageIndication precompileWarning = null;
      MessageIndication compileWarning = null;

      foreach (MessageIndication i in this.MessageIndications)
      {
        ICFCElement2 e = CFCEditor.ImplementationObject.Find(i.ItemId) as ICFCElement2;
        if (e != null && e.OwningPageId == page.Id)
        {
          // Each slot keeps the first matching indication it finds; the null checks stop later
          // indications from replacing it.
          if(precompileError == null)
            precompileError = IsPrecompileError(i) ? i : null;
          if (compileError == null)
            compileError = IsCompileError(i) ? i : null;
          if (precompileWarning == null)
            precompileWarning = IsPrecompileWarning(i) ? i : null;
          if (compileWarning == null)
            compileWarning = IsCompileWarning(i) ? i : null;
        }
      }

      if (precompileError != null)
        return precompileError;
      if (compileError != null)
        return compileError;
      if (precompileWarning != null)
        return precompileWarning;
      if (compileWarning != null)
        return compileWarning;

      return null;
    }

    /// <summary>
    /// These four tests split indications by precompile flag and severity. FatalError counts as an
    /// error, and severities other than Warning, Error and FatalError match none of them.
    /// </summary>
    internal static bool IsCompileWarning(MessageIndication message)
    {
      return !message.Precompile && message.Severity == Severity.Warning;
    }

    internal static bool IsPrecompileWarning(MessageIndication message)
    {
      return message.Precompile && message.Severity == Severity.Warning;
    }

    internal static bool IsCompileError(MessageIndication message)
    {
      return !message.Precompile && (message.Severity == Severity.Error || message.Severity == Severity.FatalError);
    }

    internal static bool IsPrecompileError(MessageIndication message)
    {
      return message.Precompile && (message.Severity == Severity.Error || message.Severity == Severity.FatalError);
    }

    #endregion
  }

}
