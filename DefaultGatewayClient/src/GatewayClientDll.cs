/*
 * Declares the marshaling structs and native entry points of GWClient.dll, the gateway client
 * library used to connect to gateways, resolve nodes, open and close channels and send requests.
 * The structs carry parameters, node and peer addresses and PDUs across the boundary, and several
 * of them own unmanaged memory from Marshal.AllocHGlobal that their Dispose methods release with
 * FreeHGlobal. Dispose then sets the pointer back to IntPtr.Zero, so a second Dispose on the same
 * instance does nothing. The asynchronous functions are Begin calls that fill a ref ASYNCRESULT,
 * End calls that read results back through the same struct, and Adjust calls that change a running
 * timeout. The delegates are the signatures of the callbacks the library invokes with driver or
 * node data.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DefaultGatewayClient
{
	/// <summary>
	/// One connect parameter; pValue must come from Marshal.AllocHGlobal or be IntPtr.Zero, because
	/// Dispose frees it with FreeHGlobal. As a struct it is copied on assignment, and Dispose
	/// clears only the copy it runs on, so only one copy may be disposed.
	/// </summary>
	internal struct PARAMETER
	{
		public UInt32 dwParamId;
		public UInt32 dwType;
		public IntPtr pValue;

		public void Dispose()
		{
			if (pValue != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(pValue);
				pValue = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// A parameter count plus an inline parameter array, laid out for native code.
	/// </summary>
	internal struct PARAMLIST
	{
		public int nNumParams;

		/// <summary>
		/// SizeConst=1 makes the marshaler copy exactly one PARAMETER inline, whatever the managed
		/// array's length.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
		public PARAMETER[] paramsList;

		public void Dispose()
		{
			if (paramsList != null)
			{
				// The loop is bounded by nNumParams, not paramsList.Length, so a count larger than
				// the array throws IndexOutOfRangeException.
				for (int i=0;i<nNumParams;i++)
				{
					paramsList[i].Dispose();
				}
			}
		}
	}

	/// <summary>
	/// A node address: address points to usLength components of two bytes each, 2 * usLength bytes
	/// in all.
	/// </summary>
	internal struct NODEADDR : IDisposable
	{
		public IntPtr address;
		public UInt16 usLength;

		public void Dispose()
		{
			if (address != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(address);
				address = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Formats each component as four hex digits, high byte first, joined by dots; usLength 2
		/// over bytes 01 2A 00 FF gives "012A.00FF", and usLength 0 gives an empty string.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			for(int i=0; i<usLength; i++)
			{
				if(i > 0)
					sb.Append(".");
				sb.Append(Marshal.ReadByte(address, 2*i).ToString("X2"));
				sb.Append(Marshal.ReadByte(address, 2*i+1).ToString("X2"));
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// Values for PEERADDR.nAddressType; the PEERADDR constructor only ever uses Absolute.
	/// </summary>
	internal class AddressType
	{
		public static readonly int Absolute = 0;
		public static readonly int Relative = 1;
	}

	/// <summary>
	/// A peer address in the same two-byte-per-component encoding as NODEADDR, with an address type
	/// and an offset added; nLength counts components, not bytes.
	/// </summary>
	internal struct PEERADDR : IDisposable
	{
		public Int32 nAddressType;
		public Int32 nAddressOffset;
		public Int32 nLength;
		public IntPtr pAddress;

		/// <summary>
		/// Builds the buffer from the dot-separated text of the device address, parsing each piece
		/// as a 16-bit hex number and writing it high byte first. For "12.AB" nLength is 2 and the
		/// bytes are 00 12 00 AB; an empty piece throws FormatException and a piece above FFFF
		/// throws OverflowException.
		/// </summary>
		public PEERADDR(IDeviceAddress addr)
		{
			string[] sa = addr.ToString().Split(new char[] {'.'});
			// Assigned before the try so the catch block can tell whether the buffer was
			// allocated.
			this.pAddress = IntPtr.Zero;
			try
			{
				this.nAddressType = AddressType.Absolute;
				this.nAddressOffset = 0;
				this.nLength = sa.Length;
				this.pAddress = Marshal.AllocHGlobal(sa.Length*2);
				int pos = 0;
				foreach(string s in sa)
				{
					ushort temp = UInt16.Parse(s, System.Globalization.NumberStyles.HexNumber);
					Marshal.WriteByte(this.pAddress, pos, (byte)((temp >> 8) & 0xff));
					Marshal.WriteByte(this.pAddress, pos+1, (byte)(temp & 0xff));
					pos += 2;
				}
			}
			catch(Exception)
			{
				// On a parse failure the partly written buffer is freed before rethrowing, because
				// a throwing constructor gives the caller no struct to dispose.
				if (this.pAddress != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(this.pAddress);
					this.pAddress = IntPtr.Zero;
				}
				throw;
			}
		}

		public void Dispose()
		{
			if (pAddress != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.pAddress);
				this.pAddress = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// A data buffer for a request or response, holding nCount bytes at data.
	/// </summary>
	internal struct PDU
	{
		public IntPtr data;
		public uint nCount;

		public void Dispose()
		{
			if (data != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(data);
				data = IntPtr.Zero;
				// nCount is reset only when there was a buffer, so a zero pointer with a nonzero
				// count stays as it is.
				nCount = 0;
			}
		}
	}

	/// <summary>
	/// The class declares all native functions of the Gateway client API.
	/// </summary>
	internal abstract class GatewayClientDll
	{
		/// <summary>
		/// Callback for EnumCommDrivers; gets a driver handle plus the driver's GUID, name and
		/// parameter definitions, with the structs passed by reference.
		/// </summary>
		public delegate void EnumCommDriversCallback(UInt32 hDriver,[In]ref GUID pGuid, [In, MarshalAs(UnmanagedType.LPWStr)]string pstName, [In]ref PARAMDEFLIST pParams, byte bLast, Int32 nMinPingInterval);
		/// <summary>
		/// Node callback for the first resolve functions; dwUser is the value passed to the Begin
		/// call, and both addresses arrive as NODEADDR structs.
		/// </summary>
		public delegate void NodeInfoCallback(UIntPtr dwUser , [In, MarshalAs(UnmanagedType.Struct)]NODEADDR addrTo, [In, MarshalAs(UnmanagedType.Struct)]NODEADDR addrParent, Int32 nMaxChannels, UInt32 dwTargetId, [In, MarshalAs(UnmanagedType.LPWStr)]string pstNodeName, [In, MarshalAs(UnmanagedType.LPWStr)]string pstTargetName);
		/// <summary>
		/// Variant that also gets target type and version and separate device and vendor names.
		/// </summary>
		public delegate void NodeInfoCallback2(UIntPtr dwUser , [In, MarshalAs(UnmanagedType.Struct)]NODEADDR addrTo, [In, MarshalAs(UnmanagedType.Struct)]NODEADDR addrParent, Int32 nMaxChannels, UInt32 dwTargetType, UInt32 dwTargetId, UInt32 dwTargetVersion, [In, MarshalAs(UnmanagedType.LPWStr)]string pstNodeName, [In, MarshalAs(UnmanagedType.LPWStr)]string pstDeviceName, [In, MarshalAs(UnmanagedType.LPWStr)]string pstVendorName);
		/// <summary>
		/// Variant used by the version-3 resolve functions; node details come in a GWCLIENTNODEINFO
		/// by reference, the serial number as an ANSI string and OEM data as a raw pointer with its
		/// length.
		/// </summary>
		public delegate void NodeInfoCallback3(UIntPtr dwUser , [In, MarshalAs(UnmanagedType.Struct)]NODEADDR addrTo, [In, MarshalAs(UnmanagedType.Struct)]NODEADDR addrParent, ref GWCLIENTNODEINFO pGwClientNodeInfo, [In, MarshalAs(UnmanagedType.LPWStr)]string pstNodeName, [In, MarshalAs(UnmanagedType.LPWStr)]string pstDeviceName, [In, MarshalAs(UnmanagedType.LPWStr)]string pstVendorName, [In, MarshalAs(UnmanagedType.LPStr)]string pszSerialNumber, IntPtr pOemData, UInt32 uiOemDataLength);

		/// <summary>
		/// Only the first four imports set CharSet.Auto; the later imports marshal each string
		/// explicitly as LPWStr or LPStr instead.
		/// </summary>
		[DllImport("GWClient.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
		public static extern void GetInterfaceVersion(out ushort wMajor, out ushort wMinor);

		[DllImport("GWClient.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
		public static extern void EnumCommDrivers(EnumCommDriversCallback pfCallback);

		[DllImport("GWClient.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
		public static extern int MainClientInit();

		[DllImport("GWClient.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
		public static extern int MainClientExit();

		/// <summary>
		/// The parameters go as a native array whose length the library takes from nNumParams, so
		/// the two must agree.
		/// </summary>
		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginConnectToGateway(UInt32 hDriver /*HCD_DRIVER*/, 
												int nNumParams , [In, MarshalAs(UnmanagedType.LPArray)]PARAMETER[] pParams, 
												out UInt32 phGateway /*HCD_GATEWAY*/, 
												ref ASYNCRESULT pAsyncRes);

		/// <summary>
		/// Takes the same ASYNCRESULT that was filled by the Begin call and writes the gateway
		/// handle through phGateway.
		/// </summary>
		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int EndConnectToGateway(ref ASYNCRESULT pAsyncResult, ref UInt32 phGateway /*HCD_GATEWAY*/);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int DisconnectFromGateway(UInt32 hGateway /*HCD_GATEWAY*/);
	
		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginIncrementalResolveAllNodes(UInt32 hGateway /*HCD_GATEWAY*/, UIntPtr dwUser, 
													NodeInfoCallback pfCallback,
													ref ASYNCRESULT pAsyncRes);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginIncrementalResolveAllNodes2(UInt32 hGateway /*HCD_GATEWAY*/, UIntPtr dwUser, 
													NodeInfoCallback2 pfCallback2,
													ref ASYNCRESULT pAsyncRes);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int EndIncrementalResolveAllNodes(ref ASYNCRESULT pAsyncResult);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginIncrementalResolveName([In, MarshalAs(UnmanagedType.LPWStr)] string stNodeName, 
													UInt32 hGateway /*HCD_GATEWAY*/, UIntPtr dwUser, 
													NodeInfoCallback pfCallback,
													ref ASYNCRESULT pAsyncRes);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int EndIncrementalResolveName(ref ASYNCRESULT pAsyncResult);

		/// <summary>
		/// NODEADDR is passed by value, so only its pointer is copied and the address bytes stay in
		/// the caller's unmanaged buffer.
		/// </summary>
		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginOpenChannel(UInt32 hGateway /*HCD_GATEWAY*/, 

												[In, MarshalAs(UnmanagedType.Struct)]NODEADDR addrTo, 
												[In, MarshalAs(UnmanagedType.Struct)]CHANNELQOS qosChannel,  
												out UInt32 phChannel /*HCD_CHANNEL*/, 

												out UInt32 pdwCommBufferSize, out byte pbyTargetByteOrder, 

												ref ASYNCRESULT pAsyncRes);

		/// <summary>
		/// Same as BeginOpenChannel, but the target is given as a PEERADDR.
		/// </summary>
		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginOpenChannel2(UInt32 hGateway /*HCD_GATEWAY*/, 

			[In, MarshalAs(UnmanagedType.Struct)]PEERADDR addrTo, 
			[In, MarshalAs(UnmanagedType.Struct)]CHANNELQOS qosChannel,  
			out UInt32 phChannel /*HCD_CHANNEL*/, 

			out UInt32 pdwCommBufferSize, out byte pbyTargetByteOrder, 

			ref ASYNCRESULT pAsyncRes);

		/// <summary>
		/// Returns the channel handle, communication buffer size and target byte order of a
		/// completed open.
		/// </summary>
		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int EndOpenChannel(ref ASYNCRESULT pAsyncRes, 
												out UInt32 phChannel /*HCD_CHANNEL*/, 
												out UInt32 pdwCommBufferSize, out byte pbyTargetByteOrder);

		/// <summary>
		/// The request PDU is passed by value and the response PDU by reference, so the library can
		/// fill in the response buffer.
		/// </summary>
		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginSendRequest(UInt32 hGateway /*HCD_GATEWAY*/, UInt32 hChannel /*HCD_CHANNEL*/,
												PDU pduRequest, ref PDU ppduResponse,
												ref ASYNCRESULT pAsyncRes);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int EndSendRequest(ref ASYNCRESULT pAsyncRes,
												ref PDU ppduResp);

		/// <summary>
		/// Reports the progress of a pending request, identified by its ASYNCRESULT, as a status
		/// word, a scaling factor and completed and total item counts.
		/// </summary>
		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int GetRequestStatus(ref ASYNCRESULT pAsyncRes,
												out ushort pwStatus, 
												out byte pbyScalingFactor,
												out int pnItemsComplete, 
												out int pnTotalItems);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginCloseChannel(UInt32 hGateway /*HCD_GATEWAY*/, UInt32 hChannel /*HCD_CHANNEL*/,
												ref ASYNCRESULT pAsyncRes);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int EndCloseChannel(ref ASYNCRESULT pAsyncRes);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginResolveBlockDriverAddress(byte byBlkDrvType, byte byBlkDrvFlags, byte byAddrBitLength,
			[In, MarshalAs(UnmanagedType.LPArray)]byte[] byAddress,
			UInt32 hGateway, UIntPtr dwUser, NodeInfoCallback2 pfCallback, ref ASYNCRESULT pAsyncRes);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int EndResolveBlockDriverAddress(ref ASYNCRESULT pAsyncResult);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginResolveAddress(byte byAddrComponentLength, [In, MarshalAs(UnmanagedType.LPArray)]byte[] byAddress, UInt32 hGateway, UIntPtr dwUser, NodeInfoCallback2 pfCallback, ref ASYNCRESULT pAsyncRes);

		[DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int EndResolveAddress(ref ASYNCRESULT pAsyncResult);

        /// <summary>
        /// The version-3 resolve functions add a dwTimeout, and each has an Adjust function that
        /// sets the remaining timeout on the operation identified by the same ASYNCRESULT.
        /// </summary>
        [DllImport("GWClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int BeginIncrementalResolveAllNodes3(
            UInt32 hGateway,  /*HCD_GATEWAY*/
            UInt32 dwTimeout,
            UIntPtr dwUser, 
            NodeInfoCallback3 pfCallback3,
            ref ASYNCRESULT pAsyncRes
            );

        [DllImport("GWClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int AdjustIncrementalResolveAllNodesTimeout(
            UInt32 dwRemainingTimeout,
            ref ASYNCRESULT pAsyncRes
            );

        /// <summary>
        /// nFinishWithFirstNode is passed as an int rather than a managed bool.
        /// </summary>
        [DllImport("GWClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int BeginIncrementalResolveName3(
            [In, MarshalAs(UnmanagedType.LPWStr)] string stNodeName, 
            UInt32 hGateway, /*HCD_GATEWAY*/
            UInt32 dwTimeout,
            int nFinishWithFirstNode,
            UIntPtr dwUser, 
            NodeInfoCallback3 pfCallback3,
            ref ASYNCRESULT pAsyncRes
            );

        [DllImport("GWClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int AdjustIncrementalResolveNameTimeout(
            UInt32 dwRemainingTimeout,
            ref ASYNCRESULT pAsyncRes
            );

        [DllImport("GWClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int BeginResolveBlockDriverAddress3(
            byte byBlkDrvType, 
            byte byBlkDrvFlags, 
            byte byAddrBitLength,
            [In, MarshalAs(UnmanagedType.LPArray)]byte[] byAddress,
			UInt32 hGateway, /*HCD_GATEWAY*/ 
            UInt32 dwTimeout,
            UIntPtr dwUser, 
            NodeInfoCallback3 pfCallback3, 
            ref ASYNCRESULT pAsyncRes
            );

        [DllImport("GWClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int AdjustResolveBlockDriverAddressTimeout(
            UInt32 dwRemainingTimeout,
            ref ASYNCRESULT pAsyncRes
            );
        
        [DllImport("GWClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int BeginResolveAddress3(
            byte byAddrComponentLength, 
            [In, MarshalAs(UnmanagedType.LPArray)]byte[] byAddress, 
            UInt32 hGateway, /*HCD_GATEWAY*/
            UInt32 dwTimeout,
            UIntPtr dwUser, 
            NodeInfoCallback3 pfCallback3, 
            ref ASYNCRESULT pAsyncRes
            );

        [DllImport("GWClient.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern int AdjustResolveAddressTimeout(
            UInt32 dwRemainingTimeout,
            ref ASYNCRESULT pAsyncRes
            );


        /// <summary>
        /// Unlike BeginConnectToGateway, phGateway is ref rather than out, so the caller must
        /// initialize it; it also takes a gateway inactivity timeout.
        /// </summary>
        [DllImport("GWClient.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int BeginConnectToGateway2(UInt32 hDriver /*HCD_DRIVER*/, 
			int nNumParams , [In, MarshalAs(UnmanagedType.LPArray)]PARAMETER[] pParams,
			UInt32 ui32GwInactivityTimeout, 
			ref UInt32 phGateway /*HCD_GATEWAY*/, 
			ref ASYNCRESULT pAsyncRes);


	}
}
