/*
 * Runs an engine command and rethrows any error the command manager reports for it through its
 * event, suppressing the manager's own message, as an exception the caller can catch.
 */
using System;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.ScriptDriverDeviceObject
{
	static class CommandWrapper
	{
		static readonly ICommandManager7 MANAGER = (ICommandManager7) SystemInstances.Engine.CommandManager;
		
		public static void ExecuteCommand(Guid guid, string[] batchArguments)
		{
			Exception exception = null;
			var handler = new EventHandler<CommandExceptionEventArgs>((sender, args) =>
			{
				// Errors from commands with other guids are left alone.
				if (args.CommandGuid == guid)
				{
					exception = args.Exception;
					args.SuppressMessage();
				}
			});
			try
			{
				MANAGER.CommandRaisedException += handler;
				MANAGER.ExecuteCommand(guid, batchArguments);
			}
			finally
			{
				// Detaching in finally means the handler never outlives this call, even when
				// ExecuteCommand itself throws.
				MANAGER.CommandRaisedException -= handler;
				if (exception != null)
				{
					throw new Exception(string.Format(Strings.ExceptionWasRaisedX0, exception.Message), exception);
				}
			}
		}
	}
}
