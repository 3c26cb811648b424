/*
 * Shows library documentation in an embedded Chromium browser hosted inside a WinForms user
 * control. One of the Initialize overloads must run first: it picks or creates a browser, with or
 * without JavaScript, and puts it in the panel. It then either loads a help URL or builds an HTML
 * page for an object, signature or property. Built pages go through DisplayHtml, which strips
 * script, embed, object and iframe tags before loading. While a library's documentation is being
 * created, the control shows a status message and listens once for the provider's
 * DocumentationCreated event. When the window handle is destroyed, both browser instances are torn
 * down through a hidden helper form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ELREVIA.WebBrowserIntegration;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.DeviceObject;

using System.Xml;

using System.Security.Permissions;
namespace PELTELOR.ElreVia.LibManEditor
{

	/// <summary>
	/// Besides displaying pages, it answers standard Copy and Select All commands and forwards
	/// generic event calls to a base extension provider when one exists.
	/// </summary>
	public class DocumentationView : UserControl, ILibManEditorViewHasExtendedFunctions, IGenericInterfaceExtensionProvider
	{
		public DocumentationView()
		{
			InitializeComponent();
			// The provider can be null; the event methods below then throw NotImplementedException
			// instead of forwarding.
			_baseGenericInterfaceExtensionProvider = APEnvironment.TryCreateGenericInterfaceExtensionProviderImpl();
		}

		///////////////////////////////////////////////////////////////////
		#region ILibManEditorView Members

		public void Initialize(bool firstCall)
		{
			// nothing to do
		}

		#endregion

		///////////////////////////////////////////////////////////////////
		#region Public & Internal Methods

		IWBIChromiumWebBrowser CreateChromiumBrowser(bool bSupportJs)
		{
			// Stays null when the integration service is missing or any step throws; callers treat
			// null as "no browser available".
			IWBIChromiumWebBrowser browser = null;
			try
			{
				// JavaScript starts disabled and is switched on only for callers that ask for it;
				// plugins and file access from file URLs stay disabled in both cases.
				WBIBrowserSettings settings = new WBIBrowserSettings()
				{
					WebSecurity = WBICefState.Enabled,
					Javascript = WBICefState.Disabled,
					Plugins = WBICefState.Disabled,
					FileAccessFromFileUrls = WBICefState.Disabled
				};

				if (bSupportJs)
				{
					settings.Javascript = WBICefState.Enabled;
				}

				// Launches with an empty address; content arrives later through Load or LoadHtml.
				browser = APEnvironment.WebBrowserIntegrationOrNull?.LaunchBrowserForWindowsForms(string.Empty, settings);
				if (browser == null)
				{
					return null;
				}

				browser.Control.Dock = DockStyle.Fill;
				browser.Control.Font = _panelBrowser.Font;
				// Drives the visibility of the back button; DisposeBrowserInstance removes this
				// handler again.
				browser.LoadingStateChanged += OnLoadingStateChanged;
				browser.MenuHandler = new MyCustomMenuHandler();
			}
			catch
			{
				browser = null;
			}

			return browser;
		}

		/// <summary>
		/// Creates at most one browser per JavaScript mode and keeps both alive, so switching modes
		/// reuses the existing instance. A mode whose creation returned null is tried again on the
		/// next call.
		/// </summary>
		void AddWebBrowser(bool bVerified)
		{
			if (bVerified && _webBrowserWithJs == null)
				_webBrowserWithJs = CreateChromiumBrowser(true);
			else if (!bVerified && _webBrowserNoJs == null)
				_webBrowserNoJs = CreateChromiumBrowser(false);

			// For example, a first call with true creates and shows the JavaScript browser, and a
			// later call with false creates the other one. That later call moves the JavaScript
			// browser out of the panel but keeps it in its field.
			this._webBrowser = bVerified ? this._webBrowserWithJs : this._webBrowserNoJs;

			// Browser may have already been added, must remove it first, if it is 
			// changing from one browser instance to another
			if (_panelBrowser.Controls.Count > 0)
				_panelBrowser.Controls.RemoveAt(0);

			// Add new browser if it has been created
			var control = _webBrowser?.Control;
			// The panel thus holds at most one control, the current browser, or none when creation
			// failed.
			if (control != null)
				_panelBrowser.Controls.Add(control);
		}
		/// <summary>
		/// False when the browser for the last requested mode could not be created; the display
		/// methods then do nothing.
		/// </summary>
		public bool BrowserAvailable
		{
			get { return this._webBrowser != null; }
		}

		/// <summary>
		/// Browsers are released here rather than in Dispose. Clearing the fields means a later
		/// AddWebBrowser would create fresh instances.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Each instance is moved to its own hidden helper form, so both are torn down
			// independently.
			DisposeBrowserInstance(_webBrowserWithJs);
			DisposeBrowserInstance(_webBrowserNoJs);

			_webBrowserWithJs = null;
			_webBrowserNoJs = null;

			base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// Does nothing for null, so it can be called for a mode that was never created.
		/// </summary>
		void DisposeBrowserInstance(IWBIChromiumWebBrowser browser)
		{
			if (browser != null)
			{
				browser.LoadingStateChanged -= OnLoadingStateChanged;

				// Workaround because of problems with destroying a browser instance
				// Problem is that after calling Dispose(), if the native CloseBrowser is called
				// via C# Bridge it won't work ("no active browser"). Then the window can only be closed
				// by the one minute timeout. It also seems that the Dispose should call CloseBrowser
				// but currently it doesn't do...
				// Idea: create a hidden form as a workaround as new cef parking window, add the
				// browser as child and close it after a few seconds. This will create a close message
				// for the cef parking window and it will really destroy it.
				// If Dispose would work correctly we could simply close the browser without hidden form.
				//
				WorkaroundForClosingParkingWindowForm workaround = new WorkaroundForClosingParkingWindowForm();
				// A control can have only one parent, so adding it to the helper form also takes
				// it out of _panelBrowser if it was shown there.
				workaround.Add(browser.Control);
				workaround.Show();

				// Exceptions from the native close are swallowed so that Dispose below always
				// runs.
				try
				{
					// From C# via bridge, this is the safest to destroy the browser at the moment...
					browser.GetBrowser().CloseBrowser(true);
				}
				catch
				{

				}

				// Now dispose it in C#
				browser.Dispose();
			}
		}

		/// <summary>
		/// The mode, version, display name and object guid stored here are read later by
		/// ShowCachedDocumentationPage and OnDocumentationCreated.
		/// </summary>
		internal void Initialize(
			DocumentationInfoMode docInfoMode,
			Version versionExisting,
			string stDisplayName,
			Guid objectGuid,
			Uri uriPage,
			bool bVerified)
		{
			this._docInfoMode = docInfoMode;
			this._versionExisting = versionExisting;
			this._stDisplayName = stDisplayName;
			this._objectGuid = objectGuid;

			AddWebBrowser(bVerified);

			SetUriPage(uriPage);
			// With a URL, the passed mode decides what appears: only Normal loads the URL, and
			// every other mode shows its status message.
			if (!String.IsNullOrEmpty(UriString))
			{
				ShowCachedDocumentationPage(docInfoMode, null);
				return;
			}
			//
			// else: UriString is empty

			if (_docInfoMode == DocumentationInfoMode.Creating
				|| _docInfoMode == DocumentationInfoMode.Recreating)
			{
				// Subscribed only for creation modes; OnDocumentationCreated unsubscribes itself,
				// so each Initialize call gets one notification.
				Common.LibraryDocumentationProvider.DocumentationCreated += OnDocumentationCreated;
			}

			// Without a URL this shows the message for the mode, e.g. the "creating" text, or an
			// empty page for Normal.
			ShowCachedDocumentationPage(_docInfoMode, null);
		}

		/// <summary>
		/// Set the uri "page string" for the current library documentation.
		/// ATTENTION: the uri must be in form "<HelpFile>#<Key>=<Value>"
		/// </summary>
		/// <param name="uriPage"></param>
		void SetUriPage(Uri uriPage)
		{
			// Every '%' in the URI text becomes '#', so "a.chm%Key=1" turns into "a.chm#Key=1".
			if (uriPage != null)
				UriString = uriPage.ToString().Replace('%', '#');
			else
				UriString = String.Empty;
		}

		/// <summary>
		/// Null until SetUriPage runs and empty afterwards when there is no page, which is why
		/// callers test it with IsNullOrEmpty.
		/// </summary>
		string UriString { get; set; }

		/// <summary>
		/// Builds a page with a grey heading line and the object's documentation text below it.
		/// </summary>
		internal void Initialize(IDocumentationProperty docuProperty, string stObjectName, bool bIsFolder, bool bActivateJs)
		{
			// An empty name is rejected as well as null.
			if (String.IsNullOrEmpty(stObjectName))
			{
				throw new ArgumentNullException("stObjectName");
			}

			AddWebBrowser(bActivateJs);

			LStringBuilder builder = new LStringBuilder();
			builder.AppendLine("<html>");
			builder.AppendLine("<head>");
			builder.AppendLine("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />");
			builder.AppendLine("</head>");
			builder.AppendLine("<body>");
			builder.AppendLine("<font face='Tahoma, Arial' size='-1'>");
			builder.AppendLine("<p style='background-color:rgb(224,224,224)'>");
			if (bIsFolder)
			{
				builder.AppendFormat("{0} <strong>{1}</strong>",
					APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "FolderObjectTitle"),
					stObjectName);
			}
			else
			{
				builder.AppendFormat("<strong>{0}</strong>", stObjectName);
			}
			builder.AppendLine("</p>");

			builder.AppendLine("<p>");
			// The documentation text is inserted as HTML without escaping, so markup in it
			// renders; DisplayHtml strips the listed tags afterwards. A null property yields an
			// empty paragraph.
			builder.AppendLine(!(docuProperty is null) ? docuProperty.Documentation : "");
			builder.AppendLine("</p>");

			builder.AppendLine("</font>");
			builder.AppendLine("</body>");
			builder.AppendLine("</html>");

			this.DisplayHtml(builder.ToString());
		}

		/// <summary>
		/// When both are set, Signature wins over PropertyInfo; when neither is set,
		/// ArgumentNullException is thrown.
		/// </summary>
		internal void Initialize(SignatureOrPropertyInfo signOrPropInfo, bool bActivateJs, Guid appGuid)
		{
			if (signOrPropInfo == null)
			{
				throw new ArgumentNullException("signOrPropInfo");
			}
			if (signOrPropInfo.Signature != null)
			{
				Initialize(signOrPropInfo.Signature, bActivateJs, appGuid);
			}
			else if (signOrPropInfo.PropertyInfo != null)
			{
				Initialize(signOrPropInfo.PropertyInfo, bActivateJs);
			}
			else
			{
				throw new ArgumentNullException("signOrVar");
			}
		}

		/// <summary>
		/// Builds a heading from POU type, visibility and name, adds an optional comment, and for
		/// anything that is not a method a table of its visible variables.
		/// </summary>
		void Initialize(ISignature signature, bool bActivateJs, Guid appGuid)
		{
			AddWebBrowser(bActivateJs);

			LStringBuilder builder = new LStringBuilder();
			builder.AppendLine("<html>");
			builder.AppendLine("<head>");
			builder.AppendLine("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />");
			builder.AppendLine("</head>");
			builder.AppendLine("<body>");
			builder.AppendLine("<font face='Tahoma, Arial' size='-1'>");
			builder.AppendLine("<p style='background-color:rgb(224,224,224)'>");
			// The heading shows the POU type, the visibility and the name; extra parts are
			// appended to the same grey paragraph.
			builder.AppendFormat("{0} {1} <strong>{2}</strong>",
				Common.GetPOUTypeString(signature),
				Common.GetVisibilityString(signature),
				signature.OrgName);

			ISignature2 signature2 = signature as ISignature2;
			if (signature2 != null)
			{
				if (signature2.BaseExpression != null)
				{
					builder.AppendFormat(" EXTENDS <strong>{0}</strong>", signature2.BaseExpression.ToString());
				}

				if (signature2.InterfaceExpressions != null)
				{
					// With interfaces I1 and I2 this yields " IMPLEMENTS <strong>I1</strong>,
					// <strong>I2</strong>": the keyword precedes only the first entry, and later
					// ones are comma-separated.
					for (int i = 0; i < signature2.InterfaceExpressions.Length; i++)
					{
						if (i == 0)
						{
							builder.AppendFormat(" IMPLEMENTS <strong>{0}</strong>", signature2.InterfaceExpressions[i].ToString());
						}
						else
						{
							builder.AppendFormat(", <strong>{0}</strong>", signature2.InterfaceExpressions[i].ToString());
						}
					}
				}
			}

			bool bHandledET = false;
			// For a method, entry 0 of All is shown as the return type after a colon. The flag
			// then suppresses the variable table further down.
			if (signature.GetFlag(SignatureFlag.Method) && signature.All.Length > 0)
			{
				//We want the memberobject for the return type of the method <Methodname> ?
				//   => use signature.All[0].Type
				builder.AppendFormat(" : {0}", signature.All[0].Type.ToString());
				bHandledET = true;
			}
			builder.AppendLine("</p>");

			// The documentation comment takes precedence; the normal comment is used only when no
			// documentation comment exists.
			if (signature.HasAttribute("''DOCU__COMMENT")
				|| signature.HasAttribute("''NORMAL__COMMENT"))
			{
				builder.AppendLine("<p>");
				if (signature.HasAttribute("''DOCU__COMMENT"))
				{
					builder.AppendLine(signature.GetAttributeValue("''DOCU__COMMENT"));
				}
				else if (signature.HasAttribute("''NORMAL__COMMENT"))
				{
					builder.AppendLine(signature.GetAttributeValue("''NORMAL__COMMENT"));
				}
				builder.AppendLine("</p>");
			}

			//we want to output the variables only if the documentation item doesn't describe a method
			if (!bHandledET)
			{
				builder.AppendLine("<p>");
				builder.AppendLine("<table style='border:1px solid rgb(0,0,0); border-collapse:collapse'>");

				builder.AppendLine("<tr>");
				builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; background-color:rgb(224,224,224); border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'>" + Strings.ColumnName + "</font></td>");
				builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; background-color:rgb(224,224,224); border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'>" + Strings.ColumnType + "</font></td>");
				builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; background-color:rgb(224,224,224); border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'>" + Strings.ColumnInheritedFrom + "</font></td>");
				builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; background-color:rgb(224,224,224); border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'>" + Strings.ColumnAddress + "</font></td>");
				builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; background-color:rgb(224,224,224); border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'>" + Strings.ColumnInitial + "</font></td>");
				builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; background-color:rgb(224,224,224); border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'>" + Strings.ColumnComment + "</font></td>");
				builder.AppendLine("</tr>");

				IList<VariableInfo> inputs;
				IList<VariableInfo> outputs;
				IList<VariableInfo> inouts;
				IList<VariableInfo> all;
				// Only the combined list is used here; the input, output and in-out lists are
				// filled but not read.
				Common.GetAllVariables(APEnvironment.LMServiceProvider.PreCompileService.GetPrecompileSetOfSignature(signature), signature, appGuid, out inputs, out outputs, out inouts, out all);
				foreach (VariableInfo varInfo in all)
				{
					// Variables hidden for library documentation never get a row.
					if (VisibilityUtil.IsHiddenVariable(signature, varInfo.Variable, GUIHidingFlags.HideVariablesInLibraryDocumentation))
					{
						continue;
					}

					// A variable gets a row when it has one of these kinds; for functions every
					// non-hidden variable gets a row.
					if (varInfo.Variable.GetFlag(VarFlag.Input)
						|| varInfo.Variable.GetFlag(VarFlag.Output)
						|| varInfo.Variable.GetFlag(VarFlag.Inout)
						|| varInfo.Variable.GetFlag(VarFlag.Constant)
						|| varInfo.Variable.GetFlag(VarFlag.Simple)
						|| signature.POUType == Operator.Function
						|| signature.GetFlag(SignatureFlag.Function))
					{
						builder.AppendLine("<tr>");
						builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'><b>" + varInfo.Variable.OrgName + "</b></font></td>");

						string stType = string.Empty;
						if (varInfo.Variable.Type != null)
						{
							// Enum-typed variables show their base type instead of the enum type
							// itself.
							if (varInfo.Variable.Type is IEnumType2)
							{
								stType = ((IEnumType2)varInfo.Variable.Type).BaseType.ToString();
							}
							else
							{
								stType = varInfo.Variable.Type.ToString();
							}
						}
						builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'><font size='-1'>" + stType + "</font></td>");

						string stInheritedFrom = varInfo.InheritedFrom;
						builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'><font size='-1'>" + stInheritedFrom + "</font></td>");

						// Missing address, initial value or comment become empty cells, so every
						// row keeps six columns.
						string stAddress = varInfo.Variable.Address != null ? varInfo.Variable.Address.ToString() : String.Empty;
						builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'><font size='-1'>" + stAddress + "</font></td>");

						string stInitial = varInfo.Variable.Initial != null ? varInfo.Variable.Initial.ToString() : String.Empty;
						builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'><font size='-1'>" + stInitial + "</font></td>");

						string stComment = varInfo.Variable.Comment != null ? varInfo.Variable.Comment.ToString() : String.Empty;
						builder.AppendLine("<td valign='top' style='padding-left:8px; padding-right:8px; border-bottom-style:solid; border-bottom-width:1px; border-bottom-color:rgb(192,192,192);'><font size='-1'><font size='-1'>" + stComment + "</font></td>");

						builder.AppendLine("</tr>");
					}
				}

				builder.AppendLine("</table>");
				builder.AppendLine("</p>");
			}

			builder.AppendLine("</font>");
			builder.AppendLine("</body>");
			builder.AppendLine("</html>");

			this.DisplayHtml(builder.ToString());
		}

		/// <summary>
		/// Builds a heading with name, type and accessors, plus an optional comment paragraph; no
		/// variable table.
		/// </summary>
		void Initialize(PropertyInfo propertyInfo, bool bActivateJs)
		{
			AddWebBrowser(bActivateJs);

			LStringBuilder builder = new LStringBuilder();
			builder.AppendLine("<html>");
			builder.AppendLine("<head>");
			builder.AppendLine("<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />");
			builder.AppendLine("</head>");
			builder.AppendLine("<body>");
			builder.AppendLine("<font face='Tahoma, Arial' size='-1'>");

			// Output: Get, Set,..
			string stGet = string.Empty;
			if (propertyInfo.Variable.HasAttribute(CompileAttributes.ATTRIBUTE_GET))
			{
				// Trim removes the trailing space when the visibility string is empty, leaving
				// just "GET".
				stGet = ("GET " + Common.GetVisibilityString(propertyInfo.GetterVisibility)).Trim();
			}

			string stSet = string.Empty;
			if (propertyInfo.Variable.HasAttribute(CompileAttributes.ATTRIBUTE_SET))
			{
				stSet = ("SET " + Common.GetVisibilityString(propertyInfo.SetterVisibility)).Trim();
			}

			string stGetSet;
			// Gives "(GET ..., SET ...)" when both accessors exist, one of them alone in
			// parentheses, or nothing when neither exists.
			if (propertyInfo.Variable.HasAttribute(CompileAttributes.ATTRIBUTE_GET) && propertyInfo.Variable.HasAttribute(CompileAttributes.ATTRIBUTE_SET))
			{
				stGetSet = String.Format("({0}, {1})", stGet, stSet);
			}
			else if (propertyInfo.Variable.HasAttribute(CompileAttributes.ATTRIBUTE_GET))
			{
				stGetSet = String.Format("({0})", stGet);
			}
			else if (propertyInfo.Variable.HasAttribute(CompileAttributes.ATTRIBUTE_SET))
			{
				stGetSet = String.Format("({0})", stSet);
			}
			else
			{
				stGetSet = String.Empty;
			}

			builder.AppendLine("<p style='background-color:rgb(224,224,224)'>");
			// The type is written through its ToString via the format call.
			builder.AppendFormat("PROPERTY <strong>{0}</strong>: {1} <em>{2}</em>",
				propertyInfo.Variable.OrgName,
				propertyInfo.Variable.Type,
				stGetSet);
			builder.AppendLine("</p>");

			// As for signatures, the documentation comment is preferred over the normal one.
			if (propertyInfo.Variable.HasAttribute("''DOCU__COMMENT")
				|| propertyInfo.Variable.HasAttribute("''NORMAL__COMMENT"))
			{
				builder.AppendLine("<p>");
				if (propertyInfo.Variable.HasAttribute("''DOCU__COMMENT"))
				{
					builder.AppendLine(propertyInfo.Variable.GetAttributeValue("''DOCU__COMMENT"));
				}
				else if (propertyInfo.Variable.HasAttribute("''NORMAL__COMMENT"))
				{
					builder.AppendLine(propertyInfo.Variable.GetAttributeValue("''NORMAL__COMMENT"));
				}
				builder.AppendLine("</p>");
			}

			builder.AppendLine("</font>");
			builder.AppendLine("</body>");
			builder.AppendLine("</html>");

			this.DisplayHtml(builder.ToString());
		}

		/// <summary>
		/// Every page built by the Initialize overloads goes through here; without a browser the
		/// HTML is dropped.
		/// </summary>
		void DisplayHtml(string stHtml)
		{
			if (_webBrowser == null)
			{
				return;
			}
			// script and embed may lack an end tag and are then cut up to their first '>'. object
			// and iframe are removed only when an end tag follows.
			stHtml = Sanitize(stHtml, "script", false);
			stHtml = Sanitize(stHtml, "embed", false);
			stHtml = Sanitize(stHtml, "object", true);
			stHtml = Sanitize(stHtml, "iframe", true);
			_webBrowser.LoadHtml(stHtml);
		}

		/// <summary>
		/// Repeatedly finds the first "&lt;tag" case-insensitively and removes the text from there
		/// up to the start of the next "&lt;/tag". When there is no such end tag and none is
		/// required, it removes through the first '&gt;' instead.
		/// </summary>
		string Sanitize(string stHtml, string stTag, bool bEndTagRequired)
		{
			System.Diagnostics.Debug.Assert(stHtml != null);

			while (true)
			{
				int nBeginStart = stHtml.IndexOf("<" + stTag, StringComparison.OrdinalIgnoreCase);
				if (nBeginStart < 0)
				{
					break;
				}

				// The end tag is searched only after the opening tag's position, so one that
				// appears earlier is ignored.
				int nEnd = stHtml.IndexOf("</" + stTag, nBeginStart + 1, StringComparison.OrdinalIgnoreCase);
				if (nEnd == -1 && !bEndTagRequired)
				{
					// For "a<embed src=x>b" the tag starts at 1 and '>' is at 13, so nEnd is 14
					// and removing 13 characters leaves "ab". A missing '>' gives -1 + 1 = 0,
					// which ends the loop below.
					nEnd = stHtml.IndexOf('>', nBeginStart + 1) + 1;
				}

				// Stops on a missing required end tag or a missing '>', leaving that occurrence
				// and everything after it untouched. Requiring nEnd to be past the start also
				// ensures each pass removes text, so the loop ends.
				if (nEnd <= nBeginStart)
				{
					break;
				}

				stHtml = stHtml.Remove(nBeginStart, nEnd - nBeginStart);
			}

			return stHtml;
		}

		#endregion

		///////////////////////////////////////////////////////////////////
		#region ILibManEditorViewHasExtendedFunctions Members

		public bool CanExecuteStandardCommand(Guid commandGuid)
		{
			// Answers true for Copy and Select All even when no browser exists;
			// ExecuteStandardCommand then does nothing.
			if (commandGuid == GUID_EDITCOPY)
			{
				return true;
			}
			if (commandGuid == GUID_EDITSELECTALL)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public void ExecuteStandardCommand(Guid commandGuid)
		{
			if (_webBrowser == null)
			{
				return;
			}
			if (commandGuid == GUID_EDITCOPY)
			{
				_webBrowser.Copy();
			}
			else if (commandGuid == GUID_EDITSELECTALL)
			{
				_webBrowser.SelectAll();
			}
		}

		#endregion

		///////////////////////////////////////////////////////////////////
		#region IGenericInterfaceExtensionProvider Members

		public void AttachToEvent(string stEvent, GenericEventDelegate callback)
		{
			// The three event methods only forward; without a base provider each one throws.
			if (_baseGenericInterfaceExtensionProvider != null)
			{
				_baseGenericInterfaceExtensionProvider.AttachToEvent(stEvent, callback);
			}
			else
			{
				throw new NotImplementedException();
			}
		}

		public void DetachFromEvent(string stEvent, GenericEventDelegate callback)
		{
			if (_baseGenericInterfaceExtensionProvider != null)
			{
				_baseGenericInterfaceExtensionProvider.DetachFromEvent(stEvent, callback);
			}
			else
			{
				throw new NotImplementedException();
			}
		}

		public void RaiseEvent(string stEvent, XmlDocument eventData)
		{
			if (_baseGenericInterfaceExtensionProvider != null)
			{
				_baseGenericInterfaceExtensionProvider.RaiseEvent(stEvent, eventData);
			}
			else
			{
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// The names are compared exactly and case-sensitively, and they match the cases handled in
		/// CallFunction.
		/// </summary>
		public bool IsFunctionAvailable(string stFunction)
		{
			if (stFunction == null)
			{
				throw new System.ArgumentNullException("stFunction");
			}

			if (stFunction == "CanExecuteStandardCommand"
				|| stFunction == "ExecuteStandardCommand")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Expects functionData to have a root element with a "commandGuid" child whose text parses
		/// as a Guid.
		/// </summary>
		public XmlDocument CallFunction(string stFunction, System.Xml.XmlDocument functionData)
		{
			if (stFunction == null)
			{
				throw new System.ArgumentNullException("stFunction");
			}
			if (functionData == null)
			{
				throw new System.ArgumentNullException("functionData");
			}

			// The result always has an "Output" root. It holds "true" or "false" for the query
			// case and stays empty for execution or an unknown name.
			XmlDocument outputData = new XmlDocument();
			outputData.AppendChild(outputData.CreateElement("Output"));

			switch (stFunction)
			{
				case "CanExecuteStandardCommand":
					Guid commandGuid1 = new Guid(functionData.DocumentElement["commandGuid"].InnerText);
					outputData.DocumentElement.InnerText = XmlConvert.ToString(this.CanExecuteStandardCommand(commandGuid1));
					break;
				case "ExecuteStandardCommand":
					Guid commandGuid2 = new Guid(functionData.DocumentElement["commandGuid"].InnerText);
					this.ExecuteStandardCommand(commandGuid2);
					break;
			}
			return outputData;
		}

		#endregion

		///////////////////////////////////////////////////////////////////
		#region Private Methods

		internal void ShowCachedDocumentationPage(DocumentationInfoMode docInfoMode, string stAlternativeMessage)
		{
			// Also runs from OnDocumentationCreated, so it checks whether the browser has already
			// been disposed.
			if (_webBrowser == null || _webBrowser.IsDisposed)
				return;

			// If url is not empty it is a html help file, have to use WBI navigation to
			// display it. But if it is a new library creation, some intermediate messages have to
			// be shown.
			if (!String.IsNullOrEmpty(UriString)
				&& docInfoMode == DocumentationInfoMode.Normal)
			{
				// Only Normal mode navigates to the help URL; every other mode falls through to a
				// generated message page.
				_webBrowser.Load(UriString);
				return;
			}

			if (stAlternativeMessage == null)
			{
				stAlternativeMessage = String.Empty;
			}
			LStringBuilder builder = new LStringBuilder();
			builder.AppendLine("<html>");
			builder.AppendLine("<body>");
			builder.AppendLine("<font face='Tahoma, Arial' size='-1'>");
			// The alternative message is used only for CreationError. Normal mode without a URL
			// produces an empty page.
			switch (docInfoMode)
			{
				case DocumentationInfoMode.Creating:
				case DocumentationInfoMode.Recreating:
					builder.AppendLine("<p style='color:blue'><i>");
					builder.AppendLine(Strings.LibraryDocumentationCreating);
					builder.AppendLine("</i></p>");
					break;

				case DocumentationInfoMode.NoDocumentation:
					builder.AppendLine("<p>");
					builder.AppendLine(Strings.LibraryDocumentationMissing);
					builder.AppendLine("</p>");
					break;

				case DocumentationInfoMode.UpdateImpossibleNewerLibrary:
					builder.AppendLine("<p>");
					builder.AppendLine(String.Format(Strings.UpdateImpossibleNewerLibrary, _versionExisting));
					builder.AppendLine("</p>");
					break;

				case DocumentationInfoMode.CreationError:
					builder.AppendLine("<p>");
					builder.AppendLine(String.Format(Strings.LibraryDocumentationCannotShow, stAlternativeMessage));
					builder.AppendLine("</p>");
					break;

				case DocumentationInfoMode.Normal:
					// nothing
					break;
			}
			builder.AppendLine("</font>");
			builder.AppendLine("</body>");
			builder.AppendLine("</html>");
			// This page is loaded directly, without the tag stripping done in DisplayHtml.
			this._webBrowser.LoadHtml(builder.ToString());
		}

		/// <summary>
		/// Unsubscribes first, so each subscription made in Initialize handles exactly one
		/// notification.
		/// </summary>
		public void OnDocumentationCreated(object sender, LibraryDocumentationEventArgs e)
		{
			ILibraryDocumentationProvider provider = Common.LibraryDocumentationProvider;
			provider.DocumentationCreated -= OnDocumentationCreated;

			switch (e.Status)
			{
				case DocumentationCreationStatus.Successful:
					{
						bool bNoDocumentation;
						Version versionExisting;
						// Queries the provider again with the display name and guid stored by
						// Initialize to get the page of the newly created documentation.
						Uri uriPage = provider.TryGetLibraryDocumentation(_stDisplayName, _objectGuid, out bNoDocumentation, out versionExisting);

						SetUriPage(uriPage);
						// The missing-documentation message appears only when the provider reports
						// no documentation and returns no page; otherwise Normal mode loads the
						// page.
						if (bNoDocumentation && String.IsNullOrEmpty(UriString))
						{
							ShowCachedDocumentationPage(DocumentationInfoMode.NoDocumentation, null);
						}
						else
						{
							ShowCachedDocumentationPage(DocumentationInfoMode.Normal, null);
						}
					}
					break;

				case DocumentationCreationStatus.Error:
					ShowCachedDocumentationPage(DocumentationInfoMode.CreationError, e.Message);
					break;

				// A canceled creation leaves the "creating" message on screen.
				case DocumentationCreationStatus.Canceled:
				default:
					break;
			}
		}

		void OnLoadingStateChanged(object sender, WBILoadingStateChangedEventArgs args)
		{
			// The loading event is marshalled to the UI thread before touching the button; when
			// the integration is missing, nothing happens.
			APEnvironment.WebBrowserIntegrationOrNull?.InvokeOnUiThreadIfRequired(this, () =>
			{
				// The back button is visible only while the browser has history to go back to.
				_buttonBack.Visible = args.CanGoBack;
			});
		}

		void OnBackClick(object sender, EventArgs e)
		{
			_webBrowser?.Back();
		}

		#endregion

		///////////////////////////////////////////////////////////////////
		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			// Releases only the designer components; the browsers are released in
			// OnHandleDestroyed.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout, texts and tooltip come from the form's resources; the panel hosts whichever
		/// browser AddWebBrowser selects.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentationView));
			this._buttonBack = new System.Windows.Forms.Button();
			this._panelBrowser = new System.Windows.Forms.Panel();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// _buttonBack
			// 
			resources.ApplyResources(this._buttonBack, "_buttonBack");
			this._buttonBack.BackColor = System.Drawing.Color.Transparent;
			this._buttonBack.Name = "_buttonBack";
			this._toolTip.SetToolTip(this._buttonBack, resources.GetString("_buttonBack.ToolTip"));
			this._buttonBack.UseVisualStyleBackColor = false;
			this._buttonBack.Click += new System.EventHandler(this.OnBackClick);
			// 
			// _panelBrowser
			// 
			resources.ApplyResources(this._panelBrowser, "_panelBrowser");
			this._panelBrowser.Name = "_panelBrowser";
			// 
			// _toolTip
			// 
			this._toolTip.AutomaticDelay = 400;
			// 
			// DocumentationView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._buttonBack);
			this.Controls.Add(this._panelBrowser);
			this.Name = "DocumentationView";
			this.ResumeLayout(false);
		}

		#endregion

		///////////////////////////////////////////////////////////////////
		#region Fields

		static readonly Guid GUID_EDITCOPY = new Guid("{E76B8E0B-9247-41e7-93D5-80FE36AF9449}");
		/// <summary>
		/// The two Guids identify the standard Copy and Select All commands that
		/// CanExecuteStandardCommand and ExecuteStandardCommand compare against.
		/// </summary>
		static readonly Guid GUID_EDITSELECTALL = new Guid("{1C36CA5E-E26D-4edc-9AB7-C7D87690C328}");

		/// <summary>
		/// Null when the environment could not create one; see the event methods.
		/// </summary>
		IGenericInterfaceExtensionProvider _baseGenericInterfaceExtensionProvider;
		/// <summary>
		/// Display name and guid identify the library when the provider is queried again after
		/// creation.
		/// </summary>
		string _stDisplayName;
		Guid _objectGuid;
		DocumentationInfoMode _docInfoMode;
		/// <summary>
		/// Used only in the "newer library" message.
		/// </summary>
		Version _versionExisting;
		/// <summary>
		/// Always one of the two instances below, or null, depending on the mode requested by the
		/// last AddWebBrowser call.
		/// </summary>
		IWBIChromiumWebBrowser _webBrowser;
		IWBIChromiumWebBrowser _webBrowserWithJs;
		IWBIChromiumWebBrowser _webBrowserNoJs;

		System.ComponentModel.IContainer components;
		System.Windows.Forms.Button _buttonBack;
		System.Windows.Forms.Panel _panelBrowser;
		System.Windows.Forms.ToolTip _toolTip;

		#endregion

		///////////////////////////////////////////////////////////////////

		private class WorkaroundForClosingParkingWindowForm : System.Windows.Forms.Form
		{
			/// <summary>
			/// Closes the form five seconds after it loads, which destroys the browser control
			/// parented to it.
			/// </summary>
			readonly System.Windows.Forms.Timer _assureShutdownTimer = new System.Windows.Forms.Timer();

			internal WorkaroundForClosingParkingWindowForm()
			{
				// Zero size, no border, minimized and no taskbar entry keep the helper form out of
				// sight.
				this.Size = new System.Drawing.Size(0, 0);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
				this.ShowInTaskbar = false;
			}

			protected override void OnLoad(System.EventArgs e)
			{
				base.OnLoad(e);
				this._assureShutdownTimer.Interval = 5000;
				this._assureShutdownTimer.Start();
				// Close on the first tick ends the form's life; OnClosing stops the timer so it
				// does not fire again.
				this._assureShutdownTimer.Tick += (s, ev) => this.Close();
			}

			protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
			{
				this._assureShutdownTimer.Stop();
			}

			/// <summary>
			/// Takes over the browser control from its previous parent.
			/// </summary>
			internal void Add(Control c)
			{
				this.Controls.Add(c);
			}
		}
	}
}
