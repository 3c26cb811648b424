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
  [TypeGuid("{2D499D13-AF93-43b4-AFDA-E98349935B51}")]
  [AssociatedOnlineHelpTopic("elrevia.chm::/_fenvavel_cmd_browse_cross_references.htm")]
  [AssociatedOnlineHelpTopic("core.CrossReferenceView.View.chm::/Cross_Reference_View.htm")]
  public class BrowseCrossReferences : IStandardCommand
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
        IExpression6 expression; string declaration; Guid category; IIdentifierInfo[] identifierInfos;
        Common.GetSelection(out expression, out declaration, out category, out identifierInfos);
        // Only a non-null expression puts the declaration into the name, so the menu entry names
        // what will be browsed; otherwise the generic name is used.
        if (expression != null)
          return string.Format(Strings.BrowseCrossReferencesCommandTemplate, declaration);
        else
          return Strings.BrowseCrossReferencesCommandName;
      }
    }

    /// <summary>
    /// Command description.
    /// </summary>
    public string Description
    {
      get
      {
        return Strings.BrowseCrossReferencesCommandDescription;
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
        return APEnvironment.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CrossReferenceView.Resources.CrossRefSmall.ico");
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
        // Enabled always uses the context menu rules, so a command shown in the main menu is still
        // greyed out without a usable selection.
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
        // Both a declaration and a category are required; a missing category means the selection
        // cannot be looked up, so the entry stays hidden.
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

    static readonly string[] BATCH_COMMAND = { "browse", "crossreferences" };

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
      // The batch form takes no arguments; any argument is rejected instead of being ignored.
      if (0 != arguments.Length) throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
      // The view has to be opened in a frame, so a run without a user interface fails here before
      // the selection is read.
      if (null == APEnvironment.Engine.Frame) throw new BatchInteractiveException(BatchCommand);
      // The search uses the current selection, so a script has to select the identifier before
      // this command runs.
      Common.UpdateContextInformationForCurrentSelection(Common.GUID_CROSSREFERENCEVIEW, false);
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
      // Returns an empty array because ExecuteBatch accepts no arguments.
      var arguments = new string[]
              {
              };
      return arguments;
    }
    #endregion
    #endregion
  }
}
