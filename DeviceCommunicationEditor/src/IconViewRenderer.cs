using System;
using System.Windows.Forms;
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	internal class IconViewRenderer : PELTELOR.ElreVia.Controls.Controls.IconLabelTreeTableViewRenderer
	{
	    #region constructor
	    /// <summary>
	    /// Passes false to the base renderer.
	    /// </summary>
	    internal IconViewRenderer() : base(false) { }
        #endregion

        #region public operations
        
		public override void DrawCell(PELTELOR.ElreVia.Controls.Controls.TreeTableViewNode node, int nColumnIndex, System.Drawing.Graphics g) 
		{
			if (node == null) 
			{
				throw new System.ArgumentNullException("node");
			}
			if (g == null)
			{
				throw new System.ArgumentNullException("g");
			}
			PELTELOR.ElreVia.Controls.Controls.TreeTableView ctv = node.View;
			// The model node is fetched through node.View before ctv is checked for null, so a
			// node with no view throws a NullReferenceException here rather than the
			// ArgumentException below.
			LicenseNode licnode = node.View.GetModelNode(node) as LicenseNode;
			if (ctv == null) 
			{
				throw new System.ArgumentException("The node is not associated with a view.");
			}
			// Any exception while measuring or drawing is swallowed, so a failing cell leaves it
			// blank instead of breaking the paint of the whole tree table.
			try
			{
				// Rows whose model node is not a LicenseNode get no icon at all.
				if (licnode != null)
				{
					Rectangle bound = node.GetBounds
						(nColumnIndex, PELTELOR.ElreVia.Controls.Controls.CellBoundsPortion.Content);
					// A state outside these three cases draws nothing.
					switch (licnode.State)
					{
						case PELTELOR.ElreVia.CodeMeter.LicenseState.Ok:
							// The icon is offset 5 pixels right and 1 down from the content area's
							// top-left, e.g. content at (100, 20) puts the icon at (105, 21).
							g.DrawImage(Strings.Lic_Ok, new Point(bound.Left + 5, bound.Top +1));
							break;
						case PELTELOR.ElreVia.CodeMeter.LicenseState.Error:
							g.DrawImage(Strings.Lic_Invalid, new Point(bound.Left + 5, bound.Top +1));
							break;
						case PELTELOR.ElreVia.CodeMeter.LicenseState.NotAvailable:
							g.DrawImage(Strings.Lic_NotAvailable, new Point(bound.Left + 5, bound.Top +1));
							break;
					}
				}
			}
			catch { }
		}
		#endregion
	}

    /// <summary>
    /// Represents a <see cref="Exception">Exception</see> thrown for situations 
    /// where a <see cref="PELTELOR.ElreVia.DeviceObject">DeviceObject</see> already has a subnode.
    /// </summary>
	public class NodeExistsException : Exception
	{
		#region constructor
        /// <summary>
        /// Gets a new instance of the <see cref="NodeExistsException">NodeExistsException</see> class.
        /// </summary>
        /// <param name="stMessage">A message detailing the exception.</param>
		public NodeExistsException(string stMessage) : base(stMessage) { }
        #endregion
	}

    /// <summary>
    /// Enumerates the modes for adding devices.
    /// </summary>
    public enum AddDeviceMode : byte
    {
        /// <summary>
        /// Indicates that ElreVia should identify this device by name.
        /// </summary>
		Name, 

        /// <summary>
        /// Indicates that ElreVia should identify this device by system address.
        /// </summary>
		SystemAddress, 

        /// <summary>
        /// Indicates that ElreVia should send UDP datagrams to the specified IP address
        /// in order to identify it.
        /// </summary>
		IPAddressUdp,

        /// <summary>
        /// Indicates that ElreVia should use TCP to the specified IP address
        /// in order to identify it.
        /// </summary>
        IPAddressTcp
    }
}
