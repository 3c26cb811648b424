/*
 * Defines a tree node contract with a filled-state flag and a Browse call.
 */
using System.Resources;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;

namespace AEConfiguration
{
	public interface IBrowableTreeNode
	{
		bool	IsFilled { get; }
		void	Browse();
	}
}
