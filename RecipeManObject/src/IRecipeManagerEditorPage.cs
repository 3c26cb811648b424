using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RecipeManObject
{
   /// <summary>
   /// One page of the recipe manager editor.
   /// </summary>
   [ReleasedInterface]
   public interface IRecipeManagerEditorPage
   {
      /// <summary>
      /// Gets the name of the page without the '&' -accellerator.
      /// </summary>
      string PageName { get; }

      /// <summary>
      /// The icon to be displayed for this page.
      /// </summary>
      Icon Icon { get; }


      /// <summary>
      /// The Control implementing the editor page.
      /// </summary>
      Control Control { get; }

      /// <summary>
      /// Called by the editor when new data has been read/loaded.
      /// </summary>
      void Reload();
   }
}
