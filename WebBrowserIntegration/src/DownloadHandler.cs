/*
 * Connects CefSharp download callbacks to an IWBIDownloadHandler. OnBeforeDownload asks that
 * handler whether a download may start, and only after approval raises OnBeforeDownloadFired and
 * continues the download through the save dialog. OnDownloadUpdated relays progress through
 * OnDownloadUpdatedFired. Both callbacks do nothing when no handler was supplied.
 */
using CefSharp;
using System;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
	//
	// Summary:
	// passes the downloads of the browser on to an IWBIDownloadHandler
	//
	internal class DownloadHandler : IDownloadHandler
	{
		private WBIChromiumWebBrowser _wrapper;
		/// <summary>
		/// May be null; then both callbacks return early and neither event is raised.
		/// </summary>
		private IWBIDownloadHandler _iWBIDownloadHandler;
		public DownloadHandler(IWBIDownloadHandler _iWBIDownloadHandler, WBIChromiumWebBrowser wrapper)
		{
			this._iWBIDownloadHandler = _iWBIDownloadHandler;
			_wrapper = wrapper;
		}

		public event EventHandler<DownloadItem> OnBeforeDownloadFired;
		public event EventHandler<DownloadItem> OnDownloadUpdatedFired;

		/// <summary>
		/// Called before a download begins. -->IBeforeDownloadCallback.Continue
		/// </summary>
		/// <param name="chromiumWebBrowser">The ChromiumWebBrowser control</param>
		/// <param name="browser">The browser object</param>
		/// <param name="downloadItem">The download item Read Only information.</param>
		/// <param name="callback">Use the ICallback interface to continue or cancel a download</param>
		public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
		{
			var isCancelled = false;
			if (_iWBIDownloadHandler != null)
			{
				//false means cancel
				isCancelled = !_iWBIDownloadHandler.OnBeforeDownload(_wrapper, new WBIDownloadItem(downloadItem.Url));
				if (isCancelled == true)
				{
					return; //cancel
				}
			}
			else
			{
				// Without a handler the callback is never continued, so the download never starts.
				return;
			}

			//if !iscancelled
			OnBeforeDownloadFired?.Invoke(this, downloadItem);
			// Continue is skipped on a callback that is already disposed; the using block disposes
			// it after the single Continue.
			if (!callback.IsDisposed)
			{
				using (callback)
				{
					// showDialog true lets the user choose the target, starting from the suggested
					// file name.
					callback.Continue(downloadItem.SuggestedFileName, showDialog: true);
				}
			}
		}

		/// <summary>
		/// Called when a download's status or progress information has been updated. This may be called
		/// multiple times before and after OnBeforeDownload.
		/// Execute actions based on the current state of the download, retrieve information using the
		/// <see cref="T:CefSharp.DownloadItem" /> object.
		/// To cancel the download, use the <see cref="T:CefSharp.IDownloadItemCallback" />
		/// callback object; you can also pause / play a download using this callback.
		/// </summary>
		/// <param name="chromiumWebBrowser">The ChromiumWebBrowser control</param>
		/// <param name="browser">The browser object</param>
		/// <param name="downloadItem">The download item Read Only information.</param>
		/// <param name="callback">Use the <see cref="T:CefSharp.IDownloadItemCallback" /> callback
		/// interface to pause / resume / cancel a download</param>
		public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
		{
			if (_iWBIDownloadHandler == null)
			{
				return;
			}

			// This fires for every status or progress update, which can arrive before and after
			// OnBeforeDownload. Subscribers may therefore see updates for a download the handler
			// has not yet approved.
			OnDownloadUpdatedFired?.Invoke(this, downloadItem);
		}
	}
}
