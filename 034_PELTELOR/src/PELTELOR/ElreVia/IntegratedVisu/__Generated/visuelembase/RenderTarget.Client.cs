using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    /// <summary>
    /// The paint buffer's client: moved out of ByteBufferWriter.cs, left out until ClientData2 comes in.
    /// </summary>
    public partial class RenderTarget
    {
        private  ClientData2 clientData;

        public  void SetClientData(ClientData2 ClientData, IGlobalContext GlobalContext)
		{
			clientData = ClientData;
		}

        partial void AppendOverflowCommand(IGlobalContext GlobalContext)
		{
			((__GlobalContext)GlobalContext).Visuelembase.dsp(clientData, GlobalContext);
		}
    }
}
