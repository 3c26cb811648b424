/*
 * Refreshes the FDT DTM catalog and registers each device type it lists in the device repository
 * through plug-in factories. InstallDtmsToDeviceRepository reuses the shared FdtIntegration or
 * creates a private one, opens the catalog, subscribes to its Updated and Progress events and
 * starts Update. OnCatalogUpdated then saves the catalog, passes its DTM entries to CreateDevdescs
 * and calls CleanUp. The four fields carry state from the starting call to the event handlers, and
 * CleanUp disposes a frame only if this class created it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;

using FDTContainer = OEMFDTContainer;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

using PELTELOR.ElreVia.DeviceObject;

using PELTELOR.ElreVia.FdtOemFrameManager;
using PELTELOR.ElreVia.FdtCommunicationManager;



namespace PELTELOR.ElreVia.FdtIntegration
{
	[TypeGuidAttribute("{43FD7333-2690-46ef-BB9C-07D1F1CAEE83}")]
	public class DtmCatalogHelper : IDtmCatalogManager, FDTContainer.Runtime.Callbacks.ILogEventListener
	{
		#region private properties

		/// <summary>
		/// Set only when the engine and its frame exist; every use checks it for null first.
		/// </summary>
		Core.IProgressCallback _progressCallback;
		FDTContainer.Runtime.IDTMCatalog _catalog;
		FdtIntegration _fdt;
		/// <summary>
		/// True only when this class created _fdt itself; CleanUp then disposes that frame, while a
		/// shared instance is left alone.
		/// </summary>
		bool	_bCleanUpNeeded;

		public void InstallDtmsToDeviceRepository()
		{
			FDTContainer.Runtime.RuntimeFrame runtimeFrame = null;
			// get user information without any UI (login or others)
			FDTContainer.Runtime.UserInformation userInformation = FdtHelper.CreateDefaultUserInfo(null);

			// create catalog human interface
			_fdt = FdtHelper.GetFdtIntegration();
			_bCleanUpNeeded = false;
			_catalog = null;
			_progressCallback = null;

			if (_fdt == null)
			{
				_fdt = new FdtIntegration(true); // create and initialize
				_bCleanUpNeeded = true;
			}

			if (_fdt != null)
			{
				runtimeFrame = _fdt.RuntimeFrame;
				try
				{
					// Owner access mode; this instance is the log listener, and its LogEvent
					// methods discard every entry.
					_catalog = runtimeFrame.GetDTMCatalog(FDTContainer.Runtime.DataAccessModeEnum.DataAccessMode_Owner, userInformation, this as FDTContainer.Runtime.Callbacks.ILogEventListener);
					
					// Handlers are attached before Update runs so that completion and progress
					// raised during it are received.
					_catalog.Events.Updated += new FDTContainer.Runtime.DTMCatalogUpdatedEventHandler(OnCatalogUpdated);
                    			_catalog.Events.Progress += new FDTContainer.Runtime.ProgressEventHandler(OnProgress);

					if ( SystemInstances.Engine != null && SystemInstances.Engine.Frame != null )
					{
						_progressCallback = SystemInstances.Engine.StartLengthyOperation ();
						_progressCallback.NextTask(Strings.UpdatingDtmCatalog, -1, String.Empty);
					}

					// Any exception here finishes the progress, disposes the catalog and any
					// private frame, and is passed on to the caller.
					_catalog.Update();
				}
				catch
				{
					if (_catalog != null)
					{
						// Removing with new delegate instances works because delegates compare
						// equal by target and method.
						_catalog.Events.Updated -= new FDTContainer.Runtime.DTMCatalogUpdatedEventHandler(OnCatalogUpdated);
						_catalog.Events.Progress -= new FDTContainer.Runtime.ProgressEventHandler(OnProgress);
					}
					CleanUp();
					throw;
				}
			}
		}

		/// <summary>
		/// Reports only package-read progress, as a percentage: Progress 42 becomes "42%". DoEvents
		/// pumps pending window messages so the UI keeps updating, and any exception is swallowed
		/// so a reporting failure cannot interrupt the catalog update.
		/// </summary>
		private void OnProgress(object sender, FDTContainer.Runtime.ProgressEventArgs args)
		{
			try
			{
				if (args.Show && args.ProgressingType == FDTContainer.Runtime.ProgressEventArgs.ProgressType.ReadFromPackage)
				{
					if (_progressCallback != null && args.Show) _progressCallback.TaskProgress(args.Progress.ToString() + "%");

					Application.DoEvents();
				}
			}
			catch 
			{ 
				// Relax - do nothing 
			}
		}

		//---OnCatalogUpdated--------------------------------------------------------------------
		private void OnCatalogUpdated(object sender, string resultMessage)
		{
			try
			{
				// The catalog is saved before the handlers are removed and the repository is
				// filled; the finally block releases the catalog and any private frame even when
				// saving or registering throws.
				_catalog.Save();
				_catalog.Events.Updated -= new FDTContainer.Runtime.DTMCatalogUpdatedEventHandler(OnCatalogUpdated);
                _catalog.Events.Progress -= new FDTContainer.Runtime.ProgressEventHandler(OnProgress);
				if (_progressCallback != null) _progressCallback.TaskProgress(Strings.UpdatingDeviceRepository);
				CreateDevdescs(_catalog.DTMInfoQuery(string.Empty, string.Empty));
			}
			finally
			{
				CleanUp();
			}
		}

		// Finishes the progress, disposes the catalog and a private frame, and clears them.
		private void CleanUp()
		{
			if (_progressCallback != null) _progressCallback.Finish();
			if (_catalog != null) _catalog.Dispose();
			_progressCallback = null;
			_catalog = null;
			if (_bCleanUpNeeded)
            {
				// DisposeRequest(true) releases the private frame; clearing _fdt makes a later
				// call look up or create one again.
				_fdt.RuntimeFrame.DisposeRequest(true);
				_fdt = null;
				_bCleanUpNeeded = false;
			}
		}

		//---CreateDevdescs-----------------------------------------------------------------------------
		private void CreateDevdescs(FDTContainer.Runtime.DTMCatalogData.DTMInfo[] infos)
		{
			// Factories are keyed by bus category, so a later factory with the same category
			// replaces an earlier one; the one whose category equals FDTUUID_GENERIC is kept apart
			// as the generic fallback.
			Dictionary<Guid,IFdtCreateDevDescFactory3> devDescFactoryMap = new Dictionary<Guid, IFdtCreateDevDescFactory3>();
			IFdtCreateDevDescFactory3 genericFactory = null;
			
			foreach( Guid guid in ComponentManager.Singleton.PlugInCache.GetTypesFast(typeof(IFdtCreateDevDescFactory3).FullName, null) )
			{
				try
				{
					IFdtCreateDevDescFactory3 factory = (IFdtCreateDevDescFactory3)ComponentManager.Singleton.CreateInstance(guid);
					if (factory.GetBusCategory == FdtConstants.FDTUUID_GENERIC)
					{
						genericFactory = factory;
					}
					else
					{
						devDescFactoryMap[factory.GetBusCategory] = factory;
					}
				}
				catch(Exception ex)
				{
					// A factory that fails to load is written to debug output and skipped, so the
					// others still run.
					Debug.WriteLine(GetType().Name + " - Could not create factory: " + guid.ToString() + " (" + ex.Message + ")");
				}
			}

            foreach (FDTContainer.Runtime.DTMCatalogData.DTMInfo DTMInfo in infos)
			{
				for (int i = 0; i < DTMInfo.DeviceTypes.Length; ++i)
				{
                    FDTContainer.Runtime.DTMCatalogData.DeviceTypeInfo DeviceType = DTMInfo.DeviceTypes[i];

						// Gateway device types go only to the generic factory; other types go to
						// each primary factory whose CheckRequiredProtocols result is anything but
						// NotSupported, and then to the generic one as well.
						if (DeviceType.DTMType == FDTContainer.Runtime.DTMType.DTMType_Gateway)
						{
							if (genericFactory != null)
							{
								try
								{
									// The index i tells the factory which entry of
									// DTMInfo.DeviceTypes to add; failures are ignored so one DTM
									// cannot stop the rest.
									genericFactory.AddDtmToDeviceRepository(DTMInfo, i, null);
								}
								catch
								{
								}
							}
						}
						else
						{
							List<string> protocolIds = new List<string>();
							foreach(FDTContainer.Runtime.DTMCatalogData.ProtocolInfo protocolInfo in DeviceType.RequiredProtocols)
							{
								protocolIds.Add(protocolInfo.ProtocolID.ToLowerInvariant());
							}

							foreach (IFdtCreateDevDescFactory3 factory in devDescFactoryMap.Values)
							{
								if (factory.CheckRequiredProtocols(DeviceType.RequiredProtocols) != FdtProtocolSupport.NotSupported)
								{
									if (factory.IsPrimaryFactory == true)
									{
										try
										{
											factory.AddDtmToDeviceRepository(DTMInfo, i, null);
										}
										catch
										{
											// do nothing
										}
									}
								}
							}
							if (genericFactory != null)
							{
								try
								{
									genericFactory.AddDtmToDeviceRepository(DTMInfo, i, null);
								}
								catch
								{
								}
							}
						}
				}

				// Pumps window messages once per DTM so the UI stays responsive during a long
				// fill.
				Application.DoEvents();
			}
		}

		#endregion Private_properties

		#region Implementation_of__ILogEventListener

		/// <summary>
		/// Catalog log events are accepted and discarded.
		/// </summary>
		public void LogEvent(FDTContainer.Runtime.LogEventTypeEnum eventType, string eventSource, string message, string parameters)
		{
		}
		public void LogEvent(FDTContainer.Runtime.LogEventTypeEnum eventType, string eventSource, string message)
		{
		}
		#endregion Implementation_of__ILogEventListener

	}
}
