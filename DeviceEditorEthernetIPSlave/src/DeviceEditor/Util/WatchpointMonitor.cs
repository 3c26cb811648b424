/*
 * Turns online-manager notifications into StartMonitoring and StopMonitoring events. Start
 * subscribes to login, logout and operating-state events and must run before Stop or Dispose,
 * which unsubscribe from the manager Start stores. The _monitoring flag lets each event fire only
 * when the state flips, so repeated starts or stops raise nothing. A login to an application that
 * isn't running sets _pending, and a later operating-state change with the RUNNING flag starts
 * monitoring.
 */
using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
	internal class WatchpointMonitor: IDisposable
	{
		public event MonitoringEventHandler StartMonitoring
		{
			add { _start += value; }
			remove { _start -= value; }
		}
		
		public event MonitoringEventHandler StopMonitoring
		{
			add { _stop += value; }
			remove { _stop -= value; }
		}
		
		#region IDisposable Member
		
		public void Dispose()
		{
			// Stop fires the stop event too; the flag makes that second call a no-op.
			FireStop();
			Stop();
		}
		
		#endregion
		
		#region IsOnline
		private void FireStart()
		{
			if ( !_monitoring )
			{
				_monitoring = true;
				if ( _start != null ) 
				{
					_start( this, EventArgs.Empty );
				}
			}
		}

		private void FireStop()
		{
			if ( _monitoring )
			{
				_monitoring = false;
				if ( _stop != null ) 
				{
					_stop( this, EventArgs.Empty );
				}
			}
		}

		public void Start()
		{
			_onlineMgr = SystemInstances.OnlineMgr as IOnlineManager5;
			_onlineMgr.AfterApplicationLogin += OnAfterApplicationLogin;
			_onlineMgr.BeforeApplicationLogout += OnBeforeApplicationLogout;
			_onlineMgr.OperatingStateChanged += OnOperatingStateChanged;
			_onlineMgr.AfterDeviceLogout += OnAfterDeviceLogout;
			// Starts at once if the active application is already logged in, whatever its
			// operating state.
			if ( IsOnline() ) 
			{
				FireStart();
			}
		}

		private void OnAfterApplicationLogin( object sender, OnlineEventArgs e )
		{
			IProject proj = SystemInstances.Engine.Projects.PrimaryProject;
			if ( proj == null )
			{
				return;
			}
			Guid appGuid = proj.ActiveApplication;
			IOnlineApplication app = SystemInstances.OnlineMgr.GetApplication(appGuid);
			if ( app == null )
			{
				return;
			}
			// RUNNING is tested as a flag, so the check holds whenever that bit is set alongside
			// other state bits.
			if ( ( app.OperatingState & OperatingState.RUNNING ) > 0 )
			{
				_pending = false;
				FireStart();
			}
			else
			{
				_pending = true;
			}
		}

		private void OnBeforeApplicationLogout( object sender, OnlineCancelEventArgs e )
		{
			FireStop();
		}
		
		private void OnAfterDeviceLogout( object sender, OnlineEventArgs e )
		{
			FireStop();
		}

		private void OnOperatingStateChanged( object sender, OnlineEventArgs e )
		{
			// Looks up the application named by the event's GUID, with no check that it is the
			// active application used at login.
			IOnlineApplication onlineApp = SystemInstances.OnlineMgr.GetApplication( e.GuidObject );
			if ( onlineApp != null )
			{
				_operatingState = onlineApp.OperatingState;
				if ( _pending )
				{
					if ( ( _operatingState & OperatingState.RUNNING ) > 0 )
					{
						_pending = false;
						FireStart();
					}
				}
			}
		}

		public void Stop()
		{
			_onlineMgr.AfterApplicationLogin -= OnAfterApplicationLogin;
			_onlineMgr.BeforeApplicationLogout -= OnBeforeApplicationLogout;
			_onlineMgr.OperatingStateChanged -= OnOperatingStateChanged;
			_onlineMgr.AfterDeviceLogout -= OnAfterDeviceLogout;
			FireStop();
		}

		private bool IsOnline()
		{
			IProject proj = SystemInstances.Engine.Projects.PrimaryProject;
            if (proj != null)
            {
                Guid appGuid = proj.ActiveApplication;
                IOnlineApplication app = SystemInstances.OnlineMgr.GetApplication(appGuid);
                // A missing primary project or application counts as offline.
                return app != null && app.IsLoggedIn;
            }
            return false;
		}
		#endregion
		
		#region Fields
		private MonitoringEventHandler _start;
		private MonitoringEventHandler _stop;
		private bool _monitoring;
		private IOnlineManager5 _onlineMgr;
		private bool _pending;
		private OperatingState _operatingState;
		
		public delegate void MonitoringEventHandler(object sender, EventArgs e);
		#endregion
	}
}
