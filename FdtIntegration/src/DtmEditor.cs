using System;

using Fdt.Dtm.Functions;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.CmpDeviceEditor;
using PELTELOR.ElreVia.Core.Controls;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Projects;
using PELTELOR.ElreVia.Core;
using System.Collections.Generic;
using OEMFDTContainer.Runtime;

namespace PELTELOR.ElreVia.FdtIntegration
{
	/// <summary>
	/// This class is responsible for providing the FDT editor.
	/// </summary>
	public class DtmEditor : IConnectorEditor, ICustomBaseDeviceEditor, IDisposable
	{
		IConnectorEditorFrame _connectorEditorFrame;
		int _nConnectorId;

		List<IEditorPage> _editorPages = new List<IEditorPage>();
		DtmMainEditorPage _dtmMainEditorPage;

		int _nBusType;

		bool _bReadOnly;

		static int instanceCounter;
		int _aInstanceNr;

		bool _bOpenedDefaultDtmFuncWithEditor = false;

		/// <summary>
		/// Initializes a new instance of the <see cref="DtmEditor"/> class.
		/// </summary>
		/// <param name="nBusType"></param>
		public DtmEditor(int nBusType)
		{
			// Instance numbers come from a static counter, so the first editor gets 0.
			_aInstanceNr = instanceCounter;
			instanceCounter++;

			_nBusType = nBusType;
			// The singleton keeps a reference to this editor until Dispose runs. Until then it
			// keeps delivering function events to it.
			FdtIntegration.Singleton.AddingNewDtmFunction += new AddingDtmFunctionEventHandler(OnAddingDtmFunction);
		}

		public void Dispose()
		{
			// A new delegate built from the same target and method removes the earlier
			// subscription, because delegates compare by target and method.
			FdtIntegration.Singleton.AddingNewDtmFunction -= new AddingDtmFunctionEventHandler(OnAddingDtmFunction);
		}

		/// <summary>
		/// Gets or sets the Connector editor frame.
		/// </summary>
		/// <value>The Connector editor frame.</value>
		/// <remarks>
		/// If a editor needs access to the connector editor frame itself or some properties for implementing a feature,
		/// it will be provided by the <see cref="IConnectorEditorFrame">frame</see>.
		/// </remarks>
		public IConnectorEditorFrame ConnectorEditorFrame
		{
			get
			{
				return _connectorEditorFrame;
			}
			set
			{
				// Assigning null is ignored and the previous frame is kept.
				if (value == null)
					return;
				_connectorEditorFrame = value;
			}
		}

		#region IConnectorEditor Members

		public int ConnectorId
		{
			get
			{
				return _nConnectorId;
			}
			set
			{
				_nConnectorId = value;
			}
		}
		#endregion

		#region IGlobalDeviceEditor Members

		/// <summary>
		/// Filters the parameters list. Used by Jig generated editor.
		/// </summary>
		/// <returns></returns>
		public HideParameterDelegate GetParameterFilter()
		{
			return null;
		}


		/// <summary>
		/// Returns true if the DTM is not to be shown in the 'Generic editor'
		/// </summary>
		public bool HideGenericEditor
		{
			get { return true; }
		}
		#endregion

		#region IBaseDeviceEditor Members

		/// <summary>
		/// Returns the editor pages.
		/// </summary>
		public IEditorPage[] Pages
		{
			get
			{
				return _editorPages.ToArray();
			}
		}

		/// <summary>
		/// Reloads the editor pages.
		/// </summary>
		public void Reload()
		{
			// Needs ConnectorEditorFrame to be set first. If the DTM instance cannot be locked,
			// the editor becomes read-only.
			this._bReadOnly = !DtmInstanceController.LockDtmInstance(this.ConnectorEditorFrame.Editor.ObjectGuid, false, true, false, false, false);

			this._dtmMainEditorPage = new DtmMainEditorPage(this._bReadOnly);
			this._dtmMainEditorPage.ConnectorEditorFrame = this.ConnectorEditorFrame;
			this._dtmMainEditorPage.ConnectorId = this.ConnectorId;
			this._dtmMainEditorPage.BusType = this._nBusType;

			// The main page is built before RefreshPages, so it becomes the first entry of the
			// rebuilt page list.
			this._dtmMainEditorPage.Reload();
			RefreshPages();
		}

		/// <summary>
		/// Save the editor pages.
		/// </summary>
		/// <param name="bCommit"></param>
		public void Save(bool bCommit)
		{
			_dtmMainEditorPage.Save(bCommit);
		}

		#endregion

		internal void RefreshPages()
		{
			// A new list is built while the old one stays, so the duplicate checks reuse the pages
			// that exist; pages that are left out have their host controls disposed.
			List<IEditorPage> newPages = new List<IEditorPage>();

			DtmFunctionStorage funcStorage = FdtIntegration.Singleton.DtmFunctionStorage;
			Guid aDtmDeviceId = this.ConnectorEditorFrame.Editor.ObjectGuid;

			// are there other Functions from the Function module; create a page for them too
			List<UiFunction> uiFuncList = funcStorage.GetFunctionList(aDtmDeviceId.ToString());

			// first page is always the 'DTM' page
			if (_dtmMainEditorPage != null)
				newPages.Add(_dtmMainEditorPage);

			// A read-only editor shows only the main page.
			if (this._bReadOnly)
			{
				ReplaceEditorPages(newPages);
				return;
			}

			// if we have exhausted our memory, don't try to create a page for every function
			if (FdtOptionHelper.RestrictDtmInstanceCount && DtmInstanceController.CheckMinimumFreeMemory() == false)
			{
				string sMessage = string.Format(Strings.ErrorExecutingDtmFunction_NotEnoughMemory, Strings.CommandCheckDtmInstances_Name);
				FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), sMessage);
				ReplaceEditorPages(newPages);
				return;
			}

			// Stays -1 after the default function has been opened once. Later refreshes then add
			// it from the stored list like any other function.
			int defaultFctIid = -1;
			// only once per DTM open its Function using the editor window (if editor is open)
			if (FdtIntegration.Singleton.OpenDefaultDtmFuncWithEditor && !this._bOpenedDefaultDtmFuncWithEditor)
			{
				List<FunctionItem> list = FdtIntegration.Singleton.GetDtmFunctionItems(this.ConnectorEditorFrame.Editor.ProjectHandle, this.ConnectorEditorFrame.Editor.ObjectGuid, out defaultFctIid);
				if (list != null && list.Count > 0 && defaultFctIid > -1)
				{

					foreach (FunctionItem item in list)
					{
						if (item is UiFunction && ((UiFunction)item).FunctionId == defaultFctIid)
						{
							// The flag is set before the page is created, so a failed creation is
							// not retried on the next refresh.
							this._bOpenedDefaultDtmFuncWithEditor = true;
							DtmEditorPage page = CreateDtmFunctionPageWithChecks(item as UiFunction);
							if (page == null)
								break;
							newPages.Add(page);
							break;
						}
					}
				}
			}

			// create tab pages for all stored functions except the default function
			if (uiFuncList != null)
			{
				for (int i = 0; i < uiFuncList.Count; i++)
				{
					Fdt.Dtm.Functions.ExecutableFunction execFunc = uiFuncList[i];
					if (execFunc.FunctionId != defaultFctIid)
					{
						DtmEditorPage page = CreateDtmFunctionPageWithChecks(uiFuncList[i]);
						if (page != null)
							newPages.Add(page);
					}
				}
			}
			ReplaceEditorPages(newPages);
		}

		private void ReplaceEditorPages(List<IEditorPage> newPages)
		{
			foreach (IEditorPage editorPage in _editorPages)
			{
				DtmEditorPage dtmEditorPage = editorPage as DtmEditorPage;
				if (dtmEditorPage != null && !newPages.Contains(editorPage))
					dtmEditorPage.DtmHostControl.Dispose();
			}
			_editorPages = newPages;
		}

		private void OnAddingDtmFunction(object sender, DtmFunctionEventArgs e)
		{
			// Every open editor receives this event, and only the one editing the same object
			// handles it.
			if (e.Editor.Equals(this.ConnectorEditorFrame.Editor))
			{
				if (this._bReadOnly)
				{
					// Opening a function retries the lock. On success the main page is reloaded as
					// editable.
					this._bReadOnly = !DtmInstanceController.LockDtmInstance(this.ConnectorEditorFrame.Editor.ObjectGuid, false, true, false, false, false);
					this._dtmMainEditorPage.ReadOnly = this._bReadOnly;
					this._dtmMainEditorPage.Reload();
				}
				IEditorTabManager tabManager = e.Editor as IEditorTabManager;
				if (tabManager != null)
				{
					int defaultFctIid;
					List<FunctionItem> list = FdtIntegration.Singleton.GetDtmFunctionItems(e.Editor.ProjectHandle, e.Editor.ObjectGuid, out defaultFctIid);
					if (list != null && list.Count > 0)
					{
						foreach (FunctionItem item in list)
						{
							if (item is UiFunction && ((UiFunction)item).FunctionId == e.FunctionId)
							{
								// cache the function for the DTM and create a new page for it
								if (FdtIntegration.Singleton.DtmFunctionStorage.AddFunctionToStorage(item as UiFunction, e.Editor.ObjectGuid.ToString()))
								{
									RefreshPages();
									// add a tab for the newly created page
									tabManager.AddEditorTab(this, e.FunctionName);
								}
								tabManager.SelectEditorTab(e.FunctionName);
								break;
							}
						}
					}
				}
			}
		}

		#region Helper methods for property sheet


		private DtmEditorPage CreateDtmFunctionPageWithoutChecks(UiFunction function)
		{
			if (function == null)
				return null;

			return new DtmEditorPage(this, function, FdtHelper.GetNameForFdtFunction(function), false);
		}

		private DtmEditorPage CreateDtmFunctionPageWithChecks(UiFunction function)
		{
			// reuse an existing page for the function to prevent opening it more than once
			if (this._editorPages != null && function != null)
			{
				string funcName = FdtHelper.GetNameForFdtFunction(function);
				foreach (IEditorPage iEditorPage in this._editorPages)
				{
					// A function with an empty name never matches an existing page and always gets
					// a new one.
					if (!String.IsNullOrEmpty(funcName))
					{
						if (iEditorPage.PageName == funcName)
							return iEditorPage as DtmEditorPage;
					}
				}
			}

			return CreateDtmFunctionPageWithoutChecks(function);
		}

		/// <summary>
		/// Creates the page for the function and adds it to the internal list
		/// </summary>
		internal DtmEditorPage AddDtmFunctionPage(UiFunction function)
		{
			DtmEditorPage dtmEditorPage = null;
			if (function != null)
			{
				string funcName = FdtHelper.GetNameForFdtFunction(function);
				// Unlike the other creation path, this one adds the page without checking for an
				// existing page of the same name.
				dtmEditorPage = new DtmEditorPage(this, function, funcName, true);
				this._editorPages.Add(dtmEditorPage);
			}

			return dtmEditorPage;
		}
		#endregion Helper methods

		public bool SkipReload { get { return true; } }
	}
}
