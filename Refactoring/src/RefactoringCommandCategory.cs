/*
 * Gives the command category for refactoring commands: the menu text shown to users and a one-line
 * description of the category.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The "Refactor" menu.</summary>
    [TypeGuid("{3E7B91C4-0A26-4D58-B1F3-8C2D6E4A7F90}")]
    public class RefactoringCommandCategory : ICommandCategory
    {
        public string Text => "Refactor";

        public string Description => "Changes that keep the meaning of the code";
    }
}
