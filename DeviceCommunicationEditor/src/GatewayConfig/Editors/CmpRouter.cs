using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors
{
	/// <summary>The gateway's router component: how many routers it runs.</summary>
	public class CmpRouter
	{
		public int NumRouters { get; set; }
	}

	/// <summary>A router of the gateway: its main net and its subnets, each a block driver by name.</summary>
	public class CmpRouterInstance : AbstractViewModel
	{
		private string _stName;

		public string Name
		{
			get { return _stName; }
			set { _stName = value; NotifyPropertyChanged("Name"); }
		}

		/// <summary>The gateway's index of the router; -1 for a new one.</summary>
		public int InstanceNr { get; set; }

		public IBlockDriverReference MainNet { get; set; }

		public List<IBlockDriverReference> SubnetInterfaces { get; } = new List<IBlockDriverReference>();

		/// <summary>The number of subnets that the gateway holds for the router.</summary>
		public int NumSubnets { get; set; }

		public override string ToString() => Name;
	}
}
