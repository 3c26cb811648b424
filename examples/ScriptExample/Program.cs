using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ScriptDriverProjects;
using PELTELOR.ElreVia.ScriptEngine;
using PELTELOR.ElreVia.ScriptEngine.BasicFunctionality;

namespace ScriptExample
{
	/// <summary>
	/// The script engine's part: starts the platform with the default profile and makes one call a
	/// line from standard input on the script drivers' classes, printing each result. The drivers'
	/// classes that are internal to their assemblies (039's command wrapper, 059's online device,
	/// 125's error-catching service, 051's error report) are reached by reflection. The calls:
	/// new NAME, open FILE, objects, rename OBJECT NEWNAME, remove OBJECT, command GUID [ARGS...],
	/// online DEVICE (its state), reset_origin DEVICE, device NAME, device TYPE ID VERSION; an OBJECT
	/// or DEVICE is an object of the primary project, by name or GUID; "double quotes" hold blanks.
	/// </summary>
	public static class Program
	{
		private static readonly ScriptProjects s_projects = new ScriptProjects();
		private static readonly Type s_commandWrapper = Type.GetType("PELTELOR.ElreVia.ScriptDriverDeviceObject.CommandWrapper, PELTELOR.ElreVia.ScriptDriverDeviceObject", true);
		private static readonly Type s_onlineDevice = Type.GetType("PELTELOR.ElreVia.ScriptDriverOnline.OnlineDevice, PELTELOR.ElreVia.ScriptDriverOnline", true);
		private static readonly Type s_pseudoMessageService = Type.GetType("PELTELOR.ElreVia.ScriptDriverProjects.PseudoMessageService, PELTELOR.ElreVia.ScriptDriverProjects", true);
		private static readonly Type s_common = Type.GetType("PELTELOR.ElreVia.ScriptEngine.Common, PELTELOR.ElreVia.ScriptEngine", true);

		public static int Main(string[] args)
		{
			new ComponentManager5();
			bool bRestart;
			ComponentManager.Singleton.InitializePlugInCache(AppDomain.CurrentDomain.BaseDirectory, null, out bRestart);
			ComponentManager.Singleton.ActiveProfileName = "ElreVia";
			ComponentManager.Singleton.CreateSystemInstances(null);
			SystemInstances.Engine.Initialize();
			// The launcher's console message service: errors on standard error, with key and arguments.
			((IEngine2)SystemInstances.Engine).SetMessageService((IMessageService)Activator.CreateInstance(
				Type.GetType("ElreVia.ConsoleMessageService, ElreVia", true), new object[] { true }));
			try
			{
				return Run(Console.In, Console.Out);
			}
			finally
			{
				SystemInstances.Engine.Shutdown();
			}
		}

		/// <summary>Makes the calls, one a line, in one script run; gives the number of calls that failed.</summary>
		public static int Run(TextReader input, TextWriter output)
		{
			ScriptExecutionEventArgs run = new ScriptExecutionEventArgs();
			Dictionary<Guid, IScriptOnlineDevice> online = new Dictionary<Guid, IScriptOnlineDevice>();
			MessageEventHandler print = (category, message) => output.WriteLine(message.Text);
			SystemInstances.MessageStorage.MessageAdded += print;
			int nFailed = 0;
			try
			{
				string stLine;
				while ((stLine = input.ReadLine()) != null)
				{
					string[] a = CommandManager.Split(stLine);
					if (a.Length == 0 || a[0].StartsWith("#"))
						continue;
					if (a[0] == "exit")
						break;
					try
					{
						// Each call runs inside 125's error-catching service; an error that it caught is the call's error.
						using (IDisposable service = (IDisposable)Activator.CreateInstance(s_pseudoMessageService, true))
						{
							Call(a, run, online, output);
							string stCaught = (string)s_pseudoMessageService.GetProperty("ErrorMessage").GetValue(service);
							if (stCaught != null)
								throw new InvalidOperationException(stCaught);
						}
					}
					catch (Exception e)
					{
						nFailed++;
						// 051's error report: the message with the call as its key and the call's arguments.
						Invoke(s_common.GetMethod("Error", BindingFlags.Static | BindingFlags.NonPublic), e.Message, a[0], a.Skip(1).ToArray());
					}
				}
			}
			finally
			{
				SystemInstances.MessageStorage.MessageAdded -= print;
				foreach (IScriptOnlineDevice device in online.Values)
					((IDisposable)device).Dispose();
			}
			return nFailed;
		}

		private static void Call(string[] a, ScriptExecutionEventArgs run, Dictionary<Guid, IScriptOnlineDevice> online, TextWriter output)
		{
			switch (a.Length < 2 ? a[0] : a[0] + "/" + (a.Length - 1))
			{
				case "new/1":
				case "open/1":
					Execute(TypeGuidAttribute.FromType(a[0] == "new" ? typeof(NewProjectCommand) : typeof(OpenProjectCommand)).Guid, a[1]);
					output.WriteLine(s_projects.PrimaryScriptProject == null ? "no primary project"
						: "primary project: " + SystemInstances.Engine.Projects.PrimaryProject.Name);
					break;
				case "objects":
					foreach (IScriptObject o in Objects())
						output.WriteLine("{0}  {1:B}  type {2:B}  index {3}  below {4}", o.get_name(false), o.guid, o.type, o.index,
							o.parent is IScriptObject parent ? parent.get_name(false) : "the project");
					break;
				case "rename/2":
				{
					IScriptObject o = Find(a[1]).BaseObject;
					o.rename(a[2]);
					output.WriteLine("renamed to " + o.get_name(false));
					break;
				}
				case "remove/1":
					Find(a[1]).BaseObject.remove();
					output.WriteLine("removed " + a[1]);
					break;
				case "online/1":
				{
					IScriptObject device = Online(a[1], run, online).device.BaseObject;
					output.WriteLine("{0}: {1}", device.get_name(false),
						SystemInstances.OnlineMgr.GetOnlineDevice(device.guid).IsConnected ? "connected" : "not connected");
					break;
				}
				case "reset_origin/1":
					Online(a[1], run, online).reset_origin();
					output.WriteLine("origin reset");
					break;
				case "device/1":
					foreach (IDeviceDescription d in PELTELOR.ElreVia.Simulation.Common.DeviceRepository.GetAllDevices().Where(d => d.DeviceInfo.Name == a[1]))
						output.WriteLine("{0}  type {1}  id \"{2}\"  version {3}", d.DeviceInfo.Name,
							d.DeviceIdentification.Type, d.DeviceIdentification.Id, d.DeviceIdentification.Version);
					break;
				case "device/3":
				{
					IDeviceRepository repository = PELTELOR.ElreVia.Simulation.Common.DeviceRepository;
					IDeviceDescription d = repository.GetDevice(repository.CreateDeviceIdentification(int.Parse(a[1]), a[2], a[3]));
					output.WriteLine(d == null ? "not installed" : string.Format("{0}  vendor {1}  order number {2}  {3}",
						d.DeviceInfo.Name, d.DeviceInfo.Vendor, d.DeviceInfo.OrderNumber, d.DeviceInfo.Description));
					break;
				}
				default:
					if (a[0] != "command" || a.Length < 2)
						throw new ArgumentException("Unknown call: " + string.Join(" ", a));
					Execute(new Guid(a[1]), a.Skip(2).ToArray());
					break;
			}
		}

		/// <summary>Runs a platform command by its GUID through 039's command wrapper, which throws the command's error.</summary>
		private static void Execute(Guid command, params string[] arguments)
		{
			Invoke(s_commandWrapper.GetMethod("ExecuteCommand"), command, arguments);
		}

		/// <summary>The script objects of the primary project; none without one.</summary>
		private static List<IScriptObject> Objects()
		{
			IProject primary = SystemInstances.Engine.Projects.PrimaryProject;
			Guid[] guids = primary == null ? new Guid[0] : SystemInstances.ObjectMgr.GetAllObjects(primary.Handle);
			return guids.Select(g => s_projects.CreateScriptObject(s_projects.PrimaryScriptProject, g).BaseObject).ToList();
		}

		/// <summary>The script object of the primary project's object of this name or GUID.</summary>
		private static IExtendedObject<IScriptObject> Find(string stObject)
		{
			IProject primary = SystemInstances.Engine.Projects.PrimaryProject;
			Guid guid;
			if (!Guid.TryParse(stObject, out guid) && primary != null)
				guid = SystemInstances.ObjectMgr.GetAllObjects(primary.Handle, stObject).FirstOrDefault();
			return s_projects.CreateScriptObject(s_projects.PrimaryScriptProject, guid);
		}

		/// <summary>059's online device of the device object, one a device in this run.</summary>
		private static IScriptOnlineDevice Online(string stObject, ScriptExecutionEventArgs run, Dictionary<Guid, IScriptOnlineDevice> online)
		{
			IExtendedObject<IScriptObject> device = Find(stObject);
			IScriptOnlineDevice onlineDevice;
			if (!online.TryGetValue(device.BaseObject.guid, out onlineDevice))
				online[device.BaseObject.guid] = onlineDevice = (IScriptOnlineDevice)Invoke(s_onlineDevice.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic,
					null, new[] { typeof(IExtendedObject<IScriptObject>), typeof(ScriptExecutionEventArgs) }, null), device, run);
			return onlineDevice;
		}

		/// <summary>Calls the method or constructor; the exception that it throws is passed on as it is.</summary>
		private static object Invoke(MethodBase method, params object[] arguments)
		{
			try
			{
				return method is ConstructorInfo constructor ? constructor.Invoke(arguments) : method.Invoke(null, arguments);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}
}
