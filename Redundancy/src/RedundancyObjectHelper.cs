using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// The library names of the generated code, the device lookups of the redundancy object, and the
	/// "subsequent" flags of the objects that are not redundant (their memory is placed after the
	/// redundant memory).
	/// </summary>
	public class RedundancyObjectHelper
	{
		public const string REDUNDANCY_LIBRARY_PLACEHOLDER = "Redundancy";
		public const string REDUNDANCY_LIBRARY_NAMESPACE = "Redundancy";
		public const string REDUNDANCYLIB_LIBRARY_PLACEHOLDER = "RedundancyLib";
		public const string REDUNDANCYLIB_LIBRARY_NAMESPACE = "RedundancyLib";
		public const string SYSTYPES_LIBRARY_NAMESPACE = "SysTypes";
		public const string CMPEVENTMGR_LIBRARY_NAMESPACE = "CmpEventMgr";

		/// <summary>The device parameter that gives the size in bytes of a Profibus master's input image.</summary>
		public const string PROFIBUS_INPUT_SIZE_PARAMETER = "ProfibusInputSize";

		private static readonly RedundancyObjectHelper s_helper = new RedundancyObjectHelper();

		private readonly Dictionary<int, HashSet<Guid>> _subsequentObjects = new Dictionary<int, HashSet<Guid>>();

		public static RedundancyObjectHelper Helper => s_helper;

		/// <summary>
		/// The libraries that the generated code names belong in the application's library manager,
		/// which is not in the build: there is nowhere to add them.
		/// </summary>
		public static void AddLibraries(RedundancyObject redundancyObject)
		{
		}

		/// <summary>The uppermost device above the object; without one the top of its tree.</summary>
		public static Guid GetTopLevelDevice(int nProjectHandle, Guid objectGuid)
		{
			Guid top = objectGuid;
			Guid device = Guid.Empty;
			for (Guid g = objectGuid; g != Guid.Empty;)
			{
				IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, g);
				if (typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType))
					device = g;
				top = g;
				g = stub.ParentObjectGuid;
			}
			return device != Guid.Empty ? device : top;
		}

		/// <summary>The memory allocation callback of the device: the redundancy one where the device asks for it.</summary>
		public static Guid GetMemoryAllocationCallback(IDeviceObject device)
		{
			string stValue = GetParameterValue(device, RedundancyMemoryAllocationCallback.ParameterName);
			return stValue != null && (stValue.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || stValue == "1") ? RedundancyMemoryAllocationCallback.TypeGuid : Guid.Empty;
		}

		/// <summary>The first device below the top device that has a Profibus input image.</summary>
		public static Guid GetProfibusMasterDevice(int nProjectHandle, Guid topLevelDevice)
		{
			Stack<Guid> pending = new Stack<Guid>(new[] { topLevelDevice });
			while (pending.Count > 0)
			{
				IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, pending.Pop());
				if (stub.ObjectGuid != topLevelDevice && typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType)
					&& GetParameterValue(APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, stub.ObjectGuid).Object as IDeviceObject, PROFIBUS_INPUT_SIZE_PARAMETER) != null)
					return stub.ObjectGuid;
				for (int i = stub.SubObjectGuids.Length - 1; i >= 0; i--)
					pending.Push(stub.SubObjectGuids[i]);
			}
			return Guid.Empty;
		}

		public static ulong GetProfibusInputSizeByte(int nProjectHandle, Guid masterDevice)
		{
			ulong nSize;
			string stValue = GetParameterValue(APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, masterDevice).Object as IDeviceObject, PROFIBUS_INPUT_SIZE_PARAMETER);
			return ulong.TryParse(stValue, out nSize) ? nSize : 0;
		}

		private static string GetParameterValue(IDeviceObject device, string stIdentifier)
		{
			if (device == null || device.DeviceParameterSet == null)
				return null;
			foreach (IParameter parameter in device.DeviceParameterSet)
			{
				if (parameter.Identifier == stIdentifier)
					return (parameter.Value ?? string.Empty).Trim();
			}
			return null;
		}

		/// <summary>
		/// The function block instances in the variable (of the program or GVL of the stub) whose
		/// virtual function tables __vfinit sets up.
		/// </summary>
		public static List<string> GetFunctionBlockInstances(IPrecompileScope2 scope, string stPrefix, IMetaObjectStub stub, IVariable variable)
		{
			List<string> instances = new List<string>();
			ISignature type = scope.FindSignatureGlobal(variable.Type.ToString());
			if (type != null && type.POUType == Operator.FunctionBlock)
				instances.Add((stPrefix ?? stub.Name) + "." + variable.OrgName);
			return instances;
		}

		/// <summary>
		/// Sets (bReset false) or clears the subsequent flag of the object objectGuid for the
		/// redundancy object redundancyObjectGuid.
		/// </summary>
		public static void WriteSubsequentFlag(int nProjectHandle, Guid redundancyObjectGuid, Guid objectGuid, bool bReset)
		{
			if (objectGuid == Guid.Empty)
				return;
			HashSet<Guid> flagged;
			if (!s_helper._subsequentObjects.TryGetValue(nProjectHandle, out flagged))
				s_helper._subsequentObjects[nProjectHandle] = flagged = new HashSet<Guid>();
			if (bReset)
				flagged.Remove(objectGuid);
			else
				flagged.Add(objectGuid);
		}

		/// <summary>Whether the object carries the subsequent flag.</summary>
		public static bool IsSubsequent(int nProjectHandle, Guid objectGuid)
		{
			HashSet<Guid> flagged;
			return s_helper._subsequentObjects.TryGetValue(nProjectHandle, out flagged) && flagged.Contains(objectGuid);
		}
	}
}
