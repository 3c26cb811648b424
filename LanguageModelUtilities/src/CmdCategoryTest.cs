/*
 * Declares the command category that groups the internal test commands; the two test commands in
 * this document return this class's TypeGuid from their Category property.
 */
using System.Diagnostics.CodeAnalysis;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
  [TypeGuid("{E43E3D71-7A87-4797-B4BA-6DD34B4754EE}")]
  [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Created via manifest")]
  sealed class CmdCategoryTest : ICommandCategory
  {
    public string Text { get { return "Internal tests"; } }
    /// <summary>
    /// The description simply repeats the category text.
    /// </summary>
    public string Description { get { return Text; } }
  }
}
