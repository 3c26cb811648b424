using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using System;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// This class implements the only IVisuFbClientManager
	/// that is allowed to exist in an applicationt.
	/// </summary>
	public class VisuClientManager : IClientManager6
	{
		/// <summary>
		/// Constant for generating always the same ID for the client
		/// in Visu_CBGetNextClient. In fact, because only one client
		/// is supported, the ID is irrelevant.
		/// </summary>
		public const int THECLIENTID = 1234;

		/// <summary>
		/// The only Client
		/// </summary>
		private ClientData2 _theClient;
		
		/// <summary>
		/// A flag set when an iteration by calls to GetNextClient is started.
		/// </summary>
		private bool _bInIteration = false;
		
		/// <summary>
		/// IsClientCreated
		/// </summary>
		private bool _bClientCreated = false;
	


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="GlobalContext"></param>
		public VisuClientManager(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		


        /// <summary>
        /// Returns the client application id corresponding to the given ClientData.
        /// </summary>
		/// <param name="GlobalContext"> Instance specific context </param>
		public long GetClientExternalId(ClientData2 ClientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Every client reports the same external ID, because only one client exists and no
			// lookup ever depends on it.
			return THECLIENTID;
		}


        /// <summary>
        /// Always reports a match, because only one client exists.
        /// </summary>
		/// <param name="GlobalContext"> Instance specific context </param>
		public bool MatchClientExternalId(ClientData2 clientToSearch, long externID, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return true;
		}


        



        /// <summary>
        /// Closes the client manager; there is nothing to release.
        /// </summary>
		/// <param name="GlobalContext"> Instance specific context </param>
		public void CloseManager(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		



		/// <summary>
		/// Create the Client
		/// </summary>
		/// <param name="GlobalContext"></param>
		private void CreateClient(__GlobalContext GlobalContext)
		{
			// Create the client
			_theClient = new ClientData2(GlobalContext);

			int nBPP = GlobalContext.Visuelembase.Commands.Counter;

			// The rectangle pool grows with the theme value bw but is capped at 50. For example,
			// bw = 8 gives 17 and bw = 30 gives 50. When bw is 0, the pool has one entry.
			int nSize = Math.Min(50, 2 * nBPP + 1);

			_theClient.GlobalData.Canvas.Initialize(
				nSize, new VisuRectangle[nSize], GlobalContext);

			_theClient.GlobalData.by.Push(0, GlobalContext);
			// This must be set before any paint or input code reads the client, because activation
			// is taken as already done.
			_theClient.GlobalData.ahn = (byte)1;		// Activation is already set

			// Paint colors
			_theClient.Info.Items = new VisuElement2[nBPP];
			// The count stored in ItemCount must match the length of the Items array, since the loop below
			// fills exactly that many entries.
			_theClient.Info.ItemCount = nBPP;

			// Paintbuffer nur als Platzhalter
			_theClient.PaintBuffer.SetClientData(_theClient, GlobalContext);

			// nur als Platzhalter
			_theClient.InputData.Palette.Initialize(_theClient, GlobalContext);
			// The three input members are each bound to the same client instance. They must run
			// after the paint buffer is bound to the client.
			_theClient.InputData.Timers.Initialize(_theClient, GlobalContext);
			_theClient.InputData.Bindings.Initialize(_theClient, GlobalContext);

			// Create the PaintbufferSize in the Memory
			int nPaintbufferSize = GlobalContext.Visuelembase.Commands.SettingsManager.GetDintValue(
				GlobalContext.Visuelembase.VariableNames.PaintbufferSizeKey.GetString(),
				GlobalContext.Visuelembase.VariableNames.PaintbufferLimit, 
				GlobalContext);

			// The paint buffer size comes from the configuration key, and PaintbufferLimit is the
			// value used when the key supplies none. A negative configured size makes this
			// allocation throw.
			byte[] ContiguousArray = new byte[nPaintbufferSize];
			_theClient.PaintBuffer.Initialize(ContiguousArray, nPaintbufferSize, GlobalContext);
			
			// Provide the Handler with any VisualElement
			// because the device context must be in the client's array.
			// The __theglobalvisualizationinstance__ will be recreated for each client
			// When the property Visu_PaintResult is read.
			GlobalContext.__theglobalvisualizationinstance__._paintResult =new __PaintResultClass(_theClient.PaintBuffer,GlobalContext);

			// Create the paint colors dynamically for the BPP!
			for (int i = 0; i < nBPP; i++)
			{
				// Each paint color slot gets its own element and rectangle. Until this loop runs,
				// the entries of cc are null.
				_theClient.Info.Items[i] = new VisuElement2(GlobalContext);
				_theClient.Info.Items[i].Bounds = new VisuRectangle(GlobalContext);
			}
			// This flag is set only after every step above succeeds. If any step throws, the next
			// call to GetClientData or GetNextClient runs CreateClient again from the start.
			_bClientCreated = true;
		}


		/// <summary>
		/// Restores the iteration state returned by SaveIteration.
		/// </summary>
		/// <param name="savedState"></param>
		/// <param name="GlobalContext"></param>
		public bool RestoreIteration(short savedState, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Any nonzero saved state restores the iteration as started, matching the 0/1 values
			// that SaveIteration produces.
			_bInIteration = (savedState == 0) ?false : true;
			return true;
		}
	

		/// <summary>
		/// Scan clients in iteration format. Return null if not found. 
		/// </summary>
		public IVisuStructClientData GetClientData(short clientIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// The client is created lazily on first access. That requires the context to be a
			// __GlobalContext, otherwise the cast throws.
			if (_bClientCreated == false)
				// Create the Client
				CreateClient((__GlobalContext)GlobalContext);

			// Only index 0 refers to the single client. Every other index returns null, even
			// though the client was created just above.
			return (clientIndex == 0) ? _theClient : null;
		}



		/// <summary>
		/// Scan clients in iteration format. Return null if not found. 
		/// </summary>
		public IVisuStructClientData GetNextClient(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// With no theme value source in bz, no client can be created, because CreateClient
			// reads its paint buffer size from bz. Returning null here ends any iteration without
			// creating one.
			if (((__GlobalContext)GlobalContext).Visuelembase.Commands.SettingsManager == null)
			{
				return null;
			}

			if (_bClientCreated == false)
				CreateClient((__GlobalContext)GlobalContext);

			// An iteration yields the single client exactly once. The flag is cleared, so the
			// following call returns null and the loop ends.
			if (_bInIteration == true)
			{
				_bInIteration = false;
				return _theClient;
			}

			return null;
		}




		/// <summary>
		/// Scan clients in iteration format. Return -1 if not found. 
		/// </summary>
		public short getClientId(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Reference equality with the single client gives index 0, and anything else,
			// including null, gives -1.
			return (clientData == _theClient) ? (short)0 : (short)(-1);
		}

		/// <summary>
		/// Reports whether the client with the given index can be restored.
		/// </summary>
		/// <param name="clientIndex"></param>
		/// <param name="GlobalContext"></param>
		public virtual bool CanRestoreClient(short clientIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return true;
		}

		/// <summary>
		/// The iteration state is encoded as 1 when an iteration is running and 0 when it is not.
		/// RestoreIteration accepts this value back.
		/// </summary>
		public short SaveIteration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return (short)((_bInIteration) ? 1 : 0);
		}

		public bool BeginIteration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Starting an iteration arms GetNextClient to return the client once.
			_bInIteration = true;
			return true;
		}



		public virtual short GetClientStatus(ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return -1;
		}

		/// <summary>
		/// Not supported by generated code.
		/// </summary>
		public virtual short AddClient(long clientHandle, long externalId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			throw new VisuGenerated.InvalidGeneratedOperationCalledException("Visufbclientmanager.AddClient");
		}


		public bool AddClientManagerListener(IClientManagerListener listener, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return false;
		}


		public void RemoveClientManagerListener(IClientManagerListener listener, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}


        public object AllocateMemory(IVisualElementIEC visualElement, IVisuStructClientData clientData, long size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return null;
        }


        public bool FreeMemoryForClient(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return true;
        }



		public bool FreeMemoryForVisualElement(IVisualElementIEC visualElement, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return false;
        }


        public bool FreeMemoryForVisualElementAndClient(IVisualElementIEC visualElement, IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return true;
        }


        public IVisuStructClientData GetClientDataByExtId(uint externalId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return null;
        }

        public short GetClientType(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return 0;
        }

        public uint GetCreationFlags(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return 0;
        }

        public uint GetExtId(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return 0;
        }

        public IVisuStructClientTagData GetTagData(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return null;
        }

        public bool StartVisualizationSet(IVisuStructClientData clientData, string visualizationName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return false;
        }

        public bool ClientSizeChanged(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			return false;
        }



        public object AllocateMemory2(IVisualElementIEC visualElement, IVisuStructClientData clientData, long size, long typeCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
			object pValue = null;

			// The type code is cast to ScalarTypes, whose values are fixed by the enum below and
			// must match the codes the caller passes.
			ScalarTypes dataType = (ScalarTypes)typeCode;

			// The first switch only finds the element width in bytes, so the byte size can be
			// turned into an item count. Unknown codes throw here, before anything is allocated.
			int typeSize = 0;
			switch (dataType)
			{
				case ScalarTypes.Byte:
				case ScalarTypes.Bool:
				case ScalarTypes.SInt:
				case ScalarTypes.USInt:
					typeSize = 1;
					break;
				case ScalarTypes.Int:
				case ScalarTypes.UInt:
				case ScalarTypes.Word:
					typeSize = 2;
					break;
				case ScalarTypes.DWord:
				case ScalarTypes.DInt:
				case ScalarTypes.Real:
				case ScalarTypes.UDInt:
				case ScalarTypes.Time:
				case ScalarTypes.Date:
				case ScalarTypes.DateAndTime:
				case ScalarTypes.TimeOfDay:
					typeSize = 4;
					break;
				case ScalarTypes.LWord:
				case ScalarTypes.LInt:
				case ScalarTypes.LReal:
				case ScalarTypes.ULInt:
				case ScalarTypes.LTime:
				case ScalarTypes.LDate:
				case ScalarTypes.LDateAndTime:
				case ScalarTypes.LTimeOfDay:
					typeSize = 8;
					break;
				// Size checks happens in Visualization
				default:
					// Codes that are not listed, such as 1, 16, 17 or 32 through 35, are rejected
					// as invalid.
					throw new ArgumentException(string.Format("Invalid type value {0} passed to method AllocateMemory2", typeCode));
			}

			// Lenght in Bytes -> Length in Array Items
			int nLength = (int)(size / typeSize);

			// The second switch picks the managed array type. It is chosen independently of the
			// byte width above, so the count stays the one computed from the IEC size.
			switch (dataType)
			{
				case ScalarTypes.Bool:
					pValue = new bool[nLength];
					break;
				case ScalarTypes.SInt:
					pValue = new sbyte[nLength];
					break;
				case ScalarTypes.Byte:
				case ScalarTypes.Int:
				case ScalarTypes.USInt:
					pValue = new Int16[nLength];
					break;
				case ScalarTypes.Word:
				case ScalarTypes.DInt:
				case ScalarTypes.UInt:
					pValue = new Int32[nLength];
					break;
				case ScalarTypes.DWord:
				case ScalarTypes.LWord:
				case ScalarTypes.LInt:
				case ScalarTypes.UDInt:
				case ScalarTypes.ULInt:
				case ScalarTypes.Time:
				case ScalarTypes.Date:
				case ScalarTypes.DateAndTime:
				case ScalarTypes.TimeOfDay:
				case ScalarTypes.LTime:
				case ScalarTypes.LDate:
				case ScalarTypes.LDateAndTime:
				case ScalarTypes.LTimeOfDay:
					pValue = new Int64[nLength];
					break;
				case ScalarTypes.Real:
					pValue = new Single[nLength];
					break;
				case ScalarTypes.LReal:
					pValue = new Double[nLength];
					break;
				// Size checks happens in Visualization
				default:
					break;
			}
			return pValue;
        }


		/// <summary>
		/// These numeric codes are the type codes passed into AllocateMemory2. The gaps are
		/// intentional, and any code in a gap fails the first switch.
		/// </summary>
		private enum ScalarTypes : long
		{
			Bool = 0, 
			Byte = 2, 
			Word = 3, 
			DWord = 4, 
			LWord = 5,
			SInt = 6, 
			Int = 7,
			DInt = 8,
			LInt = 9,
			USInt = 10, 
			UInt = 11,
			UDInt = 12,
			ULInt = 13,
			Real = 14,
			LReal = 15,
			Time = 18, 
			Date = 19, 
			DateAndTime = 20,
			TimeOfDay = 21, 
			LTime = 37,
			LDate = 46, 
			LDateAndTime = 47, 
			LTimeOfDay = 48
		}

    }
}
