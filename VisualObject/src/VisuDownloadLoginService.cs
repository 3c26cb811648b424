/*
 * Tracks whether a compound login is in progress by handling the start and finish events of a
 * login service created through the component manager. DuringLogin reads the flag, which stays
 * false until InitializeLoginService has attached both handlers.
 */
using System;
using PELTELOR.ElreVia.OnlineCommands;


namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// Supports the notification, if a download is still going on.
	/// </summary>
	internal class VisuDownloadLoginService
	{
		/// <summary>
		/// Static, so every call to InitializeLoginService replaces the one instance shared by all
		/// objects of this class.
		/// </summary>
		internal static ILoginService _svc;
		private bool _bDuringLogin = false;

		public VisuDownloadLoginService()
		{
		}

		private void CompoundAfterLoginFinished(object sender, LoginServiceEventArgs e)
		{
			_bDuringLogin = false;
		}

		private void CompoundLoginStarted(object sender, LoginServiceEventArgs e)
		{
			_bDuringLogin = true;
		}

		/// <summary>
		/// placeholder for attribute _bDuringLogin
		/// </summary>
		public bool DuringLogin
		{
			get
			{
				return _bDuringLogin;
			}
		}

		internal void InitializeLoginService()
		{
            try
            {
                // Any exception here, including a created component that is not an ILoginService,
                // is swallowed and leaves the handlers unattached.
                _svc = Core.Components.ComponentManager.Singleton.CreateInstance(new Guid("{560CFF22-3AAB-4707-853D-91B6D702C666}")) as ILoginService;
                _svc.CompoundLoginStarted += new CompoundLoginStartedHandler(CompoundLoginStarted);
                _svc.CompoundAfterLoginFinished += new CompoundAfterLoginFinishedHandler(CompoundAfterLoginFinished);
            }
            catch
            { 
            }
        }
	}

}
