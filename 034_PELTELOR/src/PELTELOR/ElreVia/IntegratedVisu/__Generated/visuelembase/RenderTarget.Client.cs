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

        /// <summary>
        /// Runs at most once per Reset. Trimming comes first so dsp appends after the last complete
        /// result. Overflowed is set only after this returns, so appends made during dsp are not
        /// yet blocked.
        /// </summary>
        partial void prvAddBufferOverflowDrawingCommand(IGlobalContext GlobalContext)
		{
			if ( overflowCommandAdded)
				return;
			overflowCommandAdded = true;
			TrimToFittingResults(GlobalContext);
			((__GlobalContext)GlobalContext).Visuelembase.dsp(clientData, GlobalContext);
		}
    }
}
