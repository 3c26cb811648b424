using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// The check boxes drawn in front of the rows of the archive trees (the 20 pixels that a click on
	/// the row toggles).
	/// </summary>
	internal static class CheckImages
	{
		private static Image s_checked;
		private static Image s_unchecked;

		internal static Image Get(bool bChecked)
		{
			if (bChecked)
				return s_checked ?? (s_checked = Draw(ButtonState.Checked));
			return s_unchecked ?? (s_unchecked = Draw(ButtonState.Normal));
		}

		private static Image Draw(ButtonState state)
		{
			Bitmap bitmap = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(bitmap))
				ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, state | ButtonState.Flat);
			return bitmap;
		}
	}
}
