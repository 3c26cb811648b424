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

        /// <summary>
        /// Hands the client two values, a text and the list's online variables:
        /// ElementList3.Dispatch passes its array with its ElementCount, of which only the first ElementCount are
        /// meant, and a variable. One result, as the buffer's other calls write theirs: the two values, the text, the count
        /// and the names of the first count variables; nothing of the variable is written.
        /// </summary>
        public virtual bool amb(long firstValue, long secondValue, __Predefined.__IecString text, OnlineVariableElement2[] elements, short count, VariableBase2 variable, IGlobalContext GlobalContext)
        {
            if (!BeginCall(CommandAmb, GlobalContext))
            {
                return false;
            }
            WriteArgument(firstValue, GlobalContext);
            WriteArgument(secondValue, GlobalContext);
            WriteArgument(text.value, GlobalContext);
            WriteArgument(count, GlobalContext);
            for (int index = 0; index < count && elements != null && index < elements.Length; index++)
            {
                WriteArgument((elements[index].VariableName ?? "").ToCharArray(), GlobalContext);
            }
            return WriteLengthField(GlobalContext);
        }
    }
}
