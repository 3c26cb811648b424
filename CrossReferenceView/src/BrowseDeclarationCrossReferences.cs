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
  [TypeGuid("{DA4F9F18-E708-412D-8FB0-A8BBD6BD242F}")]
  [AssociatedOnlineHelpTopic("elrevia.chm::/_fenvavel_cmd_browse_cross_references.htm")]
  [AssociatedOnlineHelpTopic("core.CrossReferenceView.View.chm::/Cross_Reference_View.htm")]
  public class BrowseDeclarationCrossReferences : IStandardCommand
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
    /// Builds "Signature.Variable" from the original names of the first identifier info, for
    /// example "PLC_PRG.nCount"; returns null when there is no signature or no variable.
    /// </summary>
    private string GetCrossRefDeclaration()
    {
      IExpression6 expression; string declaration; Guid category; IIdentifierInfo[] identifierInfos;
      Common.GetSelection(out expression, out declaration, out category, out identifierInfos);
      // Only the first identifier info is used; any further entries are ignored.
      if (identifierInfos != null && identifierInfos.Any() && identifierInfos.First().Signature != null && identifierInfos.First().Variable != null)
      {
        return string.Format("{0}.{1}", identifierInfos.First().Signature.OrgName, identifierInfos.First().Variable.OrgName);
      }
      else
        return null;
    }

    /// <summary>
    /// Command name.
    /// </summary>
    public string Name
    {
      get
      {
        string declaration = GetCrossRefDeclaration();
        // An empty or null result falls back to the generic name, so the name never holds a broken
        // "x." text.
        if (!string.IsNullOrEmpty(declaration))
          return string.Format(Strings.BrowseCrossReferencesCommandTemplate, declaration);
        else
          return Strings.BrowseDeclarationCrossReferencesCommandName;
      }
    }

    /// <summary>
    /// Command description.
    /// </summary>
    public string Description
    {
      get
      {
        return Strings.BrowseDeclarationCrossReferencesCommandDescription;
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
    /// The command is enabled when it is visible.
    /// </summary>
    public bool Enabled
    {
      get
      {
        // Uses the same rules as IsVisible(true); those rules do not depend on the argument.
        return this.IsVisible(true);
      }
    }

    /// <summary>
    /// The command is visible only for a selected variable of a declaration.
    /// </summary>
    /// <returns></returns>
    public bool IsVisible(bool bContextMenu)
    {
      IExpression6 expression; string declaration; Guid category; IIdentifierInfo[] identifierInfos;
      Common.GetSelection(out expression, out declaration, out category, out identifierInfos);
      // Needs a signature and a variable on the first identifier info, and a declaration
      // containing a dot, that is, a qualified name; a plain identifier shows only the general
      // cross reference command.
      if (identifierInfos != null && identifierInfos.Any() && identifierInfos.First().Signature != null && identifierInfos.First().Variable != null && !string.IsNullOrEmpty(declaration) && declaration.Contains("."))
        return true;
      return false;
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

    static readonly string[] BATCH_COMMAND = { "browse", "declarationcrossreferences" };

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
      // No arguments are accepted; the variable comes from the current selection.
      if (0 != arguments.Length) throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
      // Opening a view needs a frame, so a run without a user interface is rejected before the
      // selection is read.
      if (null == APEnvironment.Engine.Frame) throw new BatchInteractiveException(BatchCommand);

      IExpression6 expression; string declaration; Guid category; IIdentifierInfo[] identifierInfos;
      Common.GetSelection(out expression, out declaration, out category, out identifierInfos);
      // The type checks are stricter than in IsVisible: SearchEntry needs ISignature6 and
      // IVariable4, and older interface versions go to the general path in the else branch.
      if (identifierInfos != null && identifierInfos.Any() && identifierInfos.First().Signature is ISignature6 && identifierInfos.First().Variable is IVariable4)
      {
        var sv = new SearchEntry(identifierInfos.First().Signature as ISignature6, identifierInfos.First().Variable as IVariable4);
        (APEnvironment.Engine.Frame.OpenView(Common.GUID_CROSSREFERENCEVIEW, null) as CrossReferenceView)?.ShowCrossReferences(new SearchEntry[] { sv });
      }
      else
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
      // Always empty, to match the check in ExecuteBatch that requires no arguments.
      var arguments = new string[]
              {
              };
      return arguments;
    }
    #endregion
    #endregion
  }
}
