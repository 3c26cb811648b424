// Stand-in for the IDE platform: a smart tag that a text editor shows at a word; a click runs its action.
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ISmartTag
    {
        SmartTagPosition Position { get; }

        /// <summary>The word that the tag stands at: its offset in the text and its length.</summary>
        int Offset { get; }

        int Length { get; }

        Icon Icon { get; }

        string Text { get; }

        void ExecuteAction();
    }
}
