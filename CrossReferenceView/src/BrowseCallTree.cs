using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Resources;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.LanguageModelUtilities;

namespace PELTELOR.ElreVia.CrossReferenceView
{
  [TypeGuid("{3F4567D6-13E3-463C-8C7C-6EDFEFE488A4}")]
  [AssociatedOnlineHelpTopic("elrevia.chm::/_fenvavel_cmd_view_call_tree.htm")]
  public class BrowseCallTree : IStandardCommand
  {
    #region IStandardCommand Members
    /// <summary>
    /// Command added to the UI.
    /// </summary>
    public void AddedToUI()
    {
    }

    /// <summary>
    /// Command removed from the UI.
    /// </summary>
    public void RemovedFromUI()
    {
    }

    /// <summary>
    /// Category for this command.
    /// </summary>
    public Guid Category
    {
      get
      {
        return Common.GUID_BROWSINGCOMMANDCATEGORY;
      }
    }

    /// <summary>
    /// Command name.
    /// </summary>
    public string Name
    {
      get
      {
        // The name stays fixed and never includes the selection, unlike the cross reference
        // commands.
        return Strings.BrowseCallTreeCommandName;
      }
    }

    /// <summary>
    /// Command description.
    /// </summary>
    public string Description
    {
      get
      {
        return Strings.BrowseCallTreeCommandDescription;
      }
    }

    /// <summary>
    /// ToolTip text for this command.
    /// </summary>
    public string ToolTipText
    {
      get
      {
        return this.Name;
      }
    }

    /// <summary>
    /// Icon for the ToolBar.
    /// </summary>
    public Icon SmallIcon
    {
      get
      {
        return APEnvironment.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CrossReferenceView.Resources.CallTreeSmall.ico");
      }
    }

    /// <summary>
    /// Icon for the ContextMenu.
    /// </summary>
    public Icon LargeIcon
    {
      get
      {
        return this.SmallIcon;
      }
    }

    /// <summary>
    /// The command is enabled when it is visible in the context menu.
    /// </summary>
    public bool Enabled
    {
      get
      {
        // Enabled uses the context menu check even when the command is shown elsewhere.
        return this.IsVisible(true);
      }
    }

    /// <summary>
    /// In the context menu the command is visible only for a selection with a declaration and a category.
    /// </summary>
    /// <returns></returns>
    public bool IsVisible(bool bContextMenu)
    {
      if (bContextMenu)
      {
        IExpression6 expression; string declaration; Guid category; IIdentifierInfo[] identifierInfos;
        Common.GetSelection(out expression, out declaration, out category, out identifierInfos);
        // Same rule as the cross reference command: both a declaration and a category must exist
        // before the call tree can be shown.
        if (String.IsNullOrEmpty(declaration) || category == Guid.Empty)
          return false;
        else
          return true;
      }
      else
        return true;
    }
    #endregion

    #region IContainableObject Members
    #region IBatchCommand Members
    /// <summary>
    /// Returns the command line for this command.
    /// </summary>
    /// <value></value>
    public string[] BatchCommand
    {
      get
      {
        return BATCH_COMMAND;
      }
    }

    static readonly string[] BATCH_COMMAND = { "browse", "calltree" };

    /// <summary>
    /// Executes this command in a non interactive way.
    /// </summary>
    /// <param name="arguments"></param>
    /// <remarks>
    /// <para>This function is called for the batch execution. For the interactive execution the Invoke function is called.</para>
    /// </remarks>
    /// <exception cref="BatchTooManyArgumentsException">
    /// If more arguments are provided in the given <paramref name="arguments"/> array than required for this command.
    /// </exception>
    /// <exception cref="BatchInteractiveException">
    /// If a required argument is missing and this command requires user interaction for input.
    /// </exception>
    public void ExecuteBatch(string[] arguments)
    {
      if (null == arguments) throw new ArgumentNullException("arguments");
      // The batch form takes no arguments.
      if (0 != arguments.Length) throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
      // The call tree opens in a frame, so a run without a user interface fails here.
      if (null == APEnvironment.Engine.Frame) throw new BatchInteractiveException(BatchCommand);
      // Goes to the call tree view instead of the cross reference view; the selection must already
      // be in place.
      Common.UpdateContextInformationForCurrentSelection(Common.GUID_CALLTREEVIEW, false);
    }

    /// <summary>
    /// Creates the argument array to call <see cref="ExecuteBatch"/>.
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// <para />
    /// </remarks>
    public string[] CreateBatchArguments()
    {
      // Returns an empty array because ExecuteBatch rejects any argument.
      var arguments = new string[]
              {
              };
      return arguments;
    }
    #endregion
    #endregion
  }
}
