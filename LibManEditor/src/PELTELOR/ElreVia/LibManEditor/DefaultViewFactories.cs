/*
 * Supplies the views that the library manager editor can show for a selected item: inputs and
 * outputs, a parameter list, a graphical view and documentation. Each factory reads its name,
 * description and icon from resources, decides in AcceptsObject whether it applies and builds its
 * control in CreateView. Each factory finds the item's signature or property info through Common,
 * passing the object together with its parent object. The inputs/outputs and parameter factories
 * split items between them, because InputsOutputsViewFactory refuses any item that passes
 * ParameterViewFactory.TestParameterList. The documentation factory keeps a single view and
 * decides whether library documentation is shown, created or rebuilt, and a tool strip text box
 * that stretches into free width is defined alongside.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ObjectManagerUtilities;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.UserManagement;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Every CreateView overload ends in the one that takes variableToSelect; the shorter overloads
	/// pass false for bTopLevelItem, a null owner and a null variable name.
	/// </summary>
	[TypeGuid("{004A3CAF-3951-43a4-8791-47DC217FB232}")]
	public class InputsOutputsViewFactory : ILibManEditorViewFactory4
	{
		// ILibManEditorViewFactory4-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner, bool bTopLevelItem, string variableToSelect, out Control variableControlToFocus)
		{
			InputsOutputsView.InputsOutputsView control = new InputsOutputsView.InputsOutputsView();
			SignatureOrPropertyInfo info = Common.GetSignatureOrPropertyInfo(item, objectGuid, Common.GetParentObjectGuid(nProjectHandle, objectGuid));
			Guid applicationGuid = Common.GetApplicationOfLibMan(owner);
			// variableToSelect may be null, and the control reports through the out parameter
			// which child control should get focus.
			control.Initialize(info, variableToSelect, applicationGuid, out variableControlToFocus);
			return control;
		}

		// ILibManEditorViewFactory2-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner, bool bTopLevelItem)
		{
			Control variableControlToFocus;
			return CreateView(item, nProjectHandle, objectGuid, owner, bTopLevelItem, null, out variableControlToFocus);
		}

		// ILibManEditorViewFactory-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner)
		{
			return CreateView(item, nProjectHandle, objectGuid, owner, false);
		}

		// ILibManEditorViewFactory-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid)
		{
			return CreateView(item, nProjectHandle, objectGuid, null);
		}

		/// <summary>
		/// The large icon is the same resource as the small one; the other factories do the same.
		/// </summary>
		public Icon LargeIcon
		{
			get { return SmallIcon; }
		}

		public string Description
		{
			get { return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "InputsOutputsViewFactory_Description"); }
		}

		public string Name
		{
			get { return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "InputsOutputsViewFactory_Name"); }
		}

		public Icon SmallIcon
		{
			get { return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.LibManEditor.Resources.InputsOutputsView.ico"); }
		}

		public bool AcceptsObject(ILibManItem item, int nProjectHandle, Guid objectGuid)
		{
			// Items with a non-empty parameter list belong to ParameterViewFactory, so they are
			// refused here even though they have signature info.
			if (ParameterViewFactory.TestParameterList(item, nProjectHandle, objectGuid))
				return false;
			SignatureOrPropertyInfo info = Common.GetSignatureOrPropertyInfo(item, objectGuid, Common.GetParentObjectGuid(nProjectHandle, objectGuid));
			return info != null;
		}

		public bool SupportsVariableSelection
		{
			get { return true; }
		}
	}

	/// <summary>
	/// Offered only for items that pass TestParameterList, meaning signatures that carry the
	/// parameter-list attribute and have parameter values.
	/// </summary>
	[TypeGuid("{A04876EE-9893-4957-B625-9A88F1DD1AC3}")]
	public class ParameterViewFactory : ILibManEditorViewFactory3
	{
		// ILibManEditorViewFactory2-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner, bool bTopLevelItem)
		{
			ParameterView view = new ParameterView();
			SignatureOrPropertyInfo info = Common.GetSignatureOrPropertyInfo(item, objectGuid, Common.GetParentObjectGuid(nProjectHandle, objectGuid));
			// AcceptsObject, through TestParameterList, checks that item is an ILibManItem3 and
			// that info and its Signature exist before this view is built.
			view.Initialize(info.Signature, (ILibManItem3)item, owner, bTopLevelItem);
			return view;
		}

		// ILibManEditorViewFactory-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner)
		{
			ParameterView view = new ParameterView();
			SignatureOrPropertyInfo info = Common.GetSignatureOrPropertyInfo(item, objectGuid, Common.GetParentObjectGuid(nProjectHandle, objectGuid));
			// This overload always treats the item as top level, while the five-argument overload
			// passes on the caller's flag.
			view.Initialize(info.Signature, (ILibManItem3)item, owner, true);
			return view;
		}

		// ILibManEditorViewFactory-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid)
		{
			return CreateView(item, nProjectHandle, objectGuid, null);
		}

		public Icon LargeIcon
		{
			get { return SmallIcon; }
		}

		public string Description
		{
			get { return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ParameterViewFactory_Description"); }
		}

		public string Name
		{
			get { return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ParameterViewFactory_Name"); }
		}

		public Icon SmallIcon
		{
			get { return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.LibManEditor.Resources.ParameterView.ico"); }
		}

		/// <summary>
		/// Returns true only when every check passes: the item is an ILibManItem3, info and its
		/// Signature exist, the signature has the parameter-list attribute, and the item returns at
		/// least one parameter value. A null or empty dictionary counts as no parameter list.
		/// </summary>
		internal static bool TestParameterList(ILibManItem item, int nProjectHandle, Guid objectGuid)
		{
			if (!(item is ILibManItem3))
				return false;
			SignatureOrPropertyInfo info = Common.GetSignatureOrPropertyInfo(item, objectGuid, Common.GetParentObjectGuid(nProjectHandle, objectGuid));
			if (info == null)
				return false;
			if (info.Signature == null)
				return false;
			if (!info.Signature.HasAttribute(CompileAttributes.ATTRIBUTE_PARAMETERLIST))
				return false;
			Dictionary<string, IExpression> values = ((ILibManItem3)item).GetParameterValues();
			if ((values == null) || (values.Count == 0))
				return false;
			return true;
		}

		public bool AcceptsObject(ILibManItem item, int nProjectHandle, Guid objectGuid)
		{
			return TestParameterList(item, nProjectHandle, objectGuid);
		}
	}

	/// <summary>
	/// Offered only for signatures whose POU type appears in the switch in AcceptsObject.
	/// </summary>
	[TypeGuid("{08E0B72A-BFCD-4fd6-9907-68529F3205BC}")]
	public class GraphicalViewFactory : ILibManEditorViewFactory2
	{
		// ILibManEditorViewFactory2-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner)
		{
			GraphicalView control = new GraphicalView();

			SignatureOrPropertyInfo info = Common.GetSignatureOrPropertyInfo(item, objectGuid, Common.GetParentObjectGuid(nProjectHandle, objectGuid));
			Guid applicationGuid = Common.GetApplicationOfLibMan(owner);
			// info.Signature is used directly, and AcceptsObject refuses items whose info or
			// Signature is null.
			control.Initialize(info.Signature, nProjectHandle, objectGuid, applicationGuid);

			return control;
		}

		// ILibManEditorViewFactory-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid)
		{
			return CreateView(item, nProjectHandle, objectGuid, null);
		}

		public Icon LargeIcon
		{
			get { return SmallIcon; }
		}

		public string Description
		{
			get { return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "GraphicalViewFactory_Description"); }
		}

		public string Name
		{
			get { return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "GraphicalViewFactory_Name"); }
		}

		public Icon SmallIcon
		{
			get { return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.LibManEditor.Resources.GraphicalView.ico"); }
		}

		public bool AcceptsObject(ILibManItem item, int nProjectHandle, Guid objectGuid)
		{
			SignatureOrPropertyInfo info = Common.GetSignatureOrPropertyInfo(item, objectGuid, Common.GetParentObjectGuid(nProjectHandle, objectGuid));
			if (info == null)
				return false;
			if (info.Signature == null)
				return false;
			// Any POU type not listed falls through to default and is refused.
			switch (info.Signature.POUType)
			{
				case Operator.PROGRAM:
				case Operator.FUNCTION_BLOCK:
				case Operator.DUT:
				case Operator.FUNCTION:
				case Operator.METHOD:
					return true;
				default:
					return false;
			}
		}
	}

	/// <summary>
	/// Shows documentation for a library or an object; a single DocumentationView is kept in _view
	/// and reused by later CreateView calls.
	/// </summary>
	[TypeGuid("{6D8A06A8-188F-49ad-BD1C-C29ACDE9F49D}")]
	public class DocumentationViewFactory : ILibManEditorViewFactory2
	{
		/// <summary>
		/// Created on the first CreateView and initialized again on each call. It is set back to
		/// null when no browser is available, so the next call builds a new one.
		/// </summary>
		private DocumentationView _view;
		
		#region ILibManEditorViewFactory2 Members

		public string Name
		{
			get { return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "DocumentationViewFactory_Name"); }
		}

		public string Description
		{
			get { return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "DocumentationViewFactory_Description"); }
		}

		public Icon SmallIcon
		{
			get { return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.LibManEditor.Resources.HelpSmall.ico"); }
		}

		public Icon LargeIcon
		{
			get { return SmallIcon; }
		}

		public bool AcceptsObject(ILibManItem item, int nProjectHandle, Guid objectGuid)
		{
			string stDisplayName;
			bool bLibrary;
			// The item is accepted when signature info exists, a documentation property exists, or
			// the object is a library. Because of short-circuiting, GetDocumentationProperty runs
			// only when no signature info is found.
			return Common.GetSignatureOrPropertyInfo(item, objectGuid, Common.GetParentObjectGuid(nProjectHandle, objectGuid)) != null ||
				Common.GetDocumentationProperty(nProjectHandle, objectGuid, out stDisplayName, out bLibrary) != null || bLibrary;
		}

		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid, ILibManEditor owner)
		{
			// The library depends on the item's kind: a managed item's own library, a
			// placeholder's effective resolution, or a synthesized item's library. For any other
			// kind it stays null, and only the non-library branch further down runs.
			IManagedLibrary library = null;
			if (item is IManagedLibManItem)
				library = (item as IManagedLibManItem).ManagedLibrary;
			else if (item is IPlaceholderLibManItem)
				library = (item as IPlaceholderLibManItem).EffectiveResolution;
			else if (item is SynthesizedLibManItem)
				library = ((SynthesizedLibManItem)item).ManagedLibrary;

			bool verified = false;
			if (library is IManagedLibrary6)
			{
				IManagedLibrary6 library6 = library as IManagedLibrary6;
				// Verified only when a certificate is present and IsVerified returns true;
				// libraries that do not implement IManagedLibrary6 count as unverified.
				verified = library6.Certificate != null && library6.IsVerified();
			}

			// HTML is the default. A DocFormat project-info value of RESTRUCTUREDTEXT or REST
			// switches to reStructuredText, and because the comparison is done in upper case, any
			// casing matches.
			DocFormat docFormat = DocFormat.Html;
			string libraryDisplayName = null;
			Version libVersion = null;
			string stLibPath = item.FileReference.GetAbsolutePath(false);
			// isCompiledLib blocks the version-based rebuild and the first-time creation below,
			// and it makes existsNewerDocumentation depend only on docVersion being null.
			bool isCompiledLib = APEnvironment.CompiledLibraryCreator.IsCompiledLibraryPath(stLibPath);

			if (library != null)
			{
				libraryDisplayName = library.DisplayName;
				libVersion = library.Version;
				IProjectInfoObject projInfO = library.ProjectInfo;
				if (projInfO != null && projInfO.ContainsValue("DocFormat"))
				{
					string stVal = projInfO.GetValue("DocFormat") as string;
					if (!string.IsNullOrEmpty(stVal))
					{
						if (stVal.ToUpperInvariant() == "RESTRUCTUREDTEXT" || stVal.ToUpperInvariant() == "REST")
							docFormat = DocFormat.ReStructuredText;
					}
				}
			}

			if (_view == null)
				_view = new DocumentationView();

			DocumentationInfoMode embeddedInfoMode = DocumentationInfoMode.Normal;
			// The documentation provider is asked only for a resolved library documented in
			// reStructuredText. Otherwise the view is filled from signature info or from a
			// documentation property.
			if (libraryDisplayName != null && docFormat == DocFormat.ReStructuredText)
			{
				ILibraryDocumentationProvider libDocProvider = Common.LibraryDocumentationProvider;
				bool libDocProviderAvailable = false;
				Version docVersion;
				Uri documentationUrl = null;
				// With ILibraryDocumentationProvider2 the documentation is requested for the
				// library's exact version, so docVersion is taken as the library version; the
				// older interface reports the version it found.
				var libDocProviderEx = libDocProvider as ILibraryDocumentationProvider2;
				if (libDocProviderEx != null)
				{
					documentationUrl = libDocProviderEx.TryGetLibraryDocumentationSpecificVersion(libraryDisplayName, objectGuid, out libDocProviderAvailable);
					docVersion = libVersion;
				}
				else
					documentationUrl = libDocProvider.TryGetLibraryDocumentation(libraryDisplayName, objectGuid, out libDocProviderAvailable, out docVersion);
				// && binds tighter than ||, so this is true when docVersion is null, or when the
				// library is not compiled and docVersion is at most libVersion. For example,
				// docVersion 2.0 and libVersion 2.0 give true for a non-compiled library and false
				// for a compiled one.
				bool existsNewerDocumentation = docVersion != null && !isCompiledLib && docVersion <= libVersion || docVersion == null;
				// For a non-compiled library, a missing or older documentation version forces
				// regeneration before the provider's availability is checked; docVersion 1.2
				// against libVersion 1.3 lands here.
				if (!isCompiledLib && (docVersion == null || docVersion < libVersion))
				{
					documentationUrl = StartCreateDocumentation(libDocProvider, libraryDisplayName, objectGuid, true);
					embeddedInfoMode = DocumentationInfoMode.Recreating;
				}
				else if (libDocProviderAvailable)
				{
					// The provider is available but returned no URL, so the view reports that no
					// documentation exists.
					if (documentationUrl == null)
						embeddedInfoMode = DocumentationInfoMode.NoDocumentation;
					else if(documentationUrl.IsFile)
					{
						string stFileName = documentationUrl.LocalPath;

						// strip off anchor, AuthFile.Exists cannot deal with a path including an anchor (i.e. '#<anchor>')
						if (!stFileName.EndsWith(".html"))
						{
							// For example, with "doc/index.html#fb" the text ".html#" starts at 9,
							// so Substring(0, 14) keeps "doc/index.html".
							int iLoc = stFileName.LastIndexOf(".html#");
							if (iLoc != -1)
								stFileName = stFileName.Substring(0, iLoc + 5);
						}

						if(!AuthFile.Exists(stFileName))
						{
							// A missing file is rebuilt only when existsNewerDocumentation holds;
							// otherwise the view reports that no update is possible for the newer
							// library.
							if(existsNewerDocumentation)
							{
								documentationUrl = StartCreateDocumentation(libDocProvider, libraryDisplayName, objectGuid, true);
								embeddedInfoMode = DocumentationInfoMode.Recreating;
							}
							else
								embeddedInfoMode = DocumentationInfoMode.UpdateImpossibleNewerLibrary;
						}
						else
						{
							DateTime dtDocTime = AuthFile.GetLastWriteTime(stFileName);
							DateTime dtLibTime = item.FileReference.LastModification;
							// Documentation older than the library file's last modification is
							// rebuilt when existsNewerDocumentation holds. Otherwise the existing
							// file is shown in Normal mode.
							if(DateTime.Compare(dtDocTime, dtLibTime) < 0)
							{
								if(existsNewerDocumentation)
								{
									documentationUrl = StartCreateDocumentation(libDocProvider,libraryDisplayName,objectGuid,true);
									embeddedInfoMode = DocumentationInfoMode.Recreating;
								}
							}
						}
					}
				}
				else
				{
					// When the provider is unavailable, a non-compiled library gets documentation
					// created without forcing and is shown as Creating. A compiled one keeps the
					// looked-up URL in Normal mode.
					if(!isCompiledLib)
					{
						documentationUrl = StartCreateDocumentation(libDocProvider, libraryDisplayName, objectGuid, false);
						embeddedInfoMode = DocumentationInfoMode.Creating;
					}
				}
				_view.Initialize(embeddedInfoMode, docVersion, libraryDisplayName, objectGuid, documentationUrl, verified);
				// Without a browser the cached view is dropped, so this call returns null and the
				// next call creates a fresh DocumentationView.
				if(!_view.BrowserAvailable)
					_view = null;
			}
			else
			{
				SignatureOrPropertyInfo info = Common.GetSignatureOrPropertyInfo(item, objectGuid, Common.GetParentObjectGuid(nProjectHandle, objectGuid));
				if (info != null)
				{
					Guid applicationGuid = Common.GetApplicationOfLibMan(owner);
					_view.Initialize(info, verified, applicationGuid);
				}
				else
				{
					string stDisplayName;
					bool bIsLibrary;
					IDocumentationProperty docProperty = Common.GetDocumentationProperty(nProjectHandle, objectGuid, out stDisplayName, out bIsLibrary);
					// With no signature info, no documentation property and no library, the view
					// is returned without a new Initialize call.
					if (docProperty != null || bIsLibrary)
						_view.Initialize(docProperty, stDisplayName, bIsLibrary, verified);
				}
			}

			return _view;
		}
		#endregion

		/// <summary>
		/// Asks the provider to produce documentation and returns its URL; a null provider gives a
		/// null URL. Rebuilds of outdated or missing files pass true for bForceCreation, and
		/// first-time creation passes false.
		/// </summary>
		internal Uri StartCreateDocumentation(ILibraryDocumentationProvider libDocProvider, string stDisplayName, Guid objectGuid, bool bForceCreation)
		{
			Uri url = null;
			if (libDocProvider != null)
			{
				url = libDocProvider.GetLibraryDocumentation(stDisplayName, objectGuid, bForceCreation, null);
			}
			return url;
		}

		// ILibManEditorViewFactory-CreateView
		public Control CreateView(ILibManItem item, int nProjectHandle, Guid objectGuid)
		{
			return CreateView(item, nProjectHandle, objectGuid, null);
		}
	}

	/// <summary>
	/// Tool strip text box that takes the width left over by the other items, shares it equally
	/// with any other such boxes, and can show a cue banner.
	/// </summary>
	internal class ToolStripSpringTextBox : ToolStripTextBox
	{
		private const uint ECM_FIRST = 0x1500;

		/// EM_SETCUEBANNER message.
		private const uint EM_SETCUEBANNER = ECM_FIRST + 1;

		/// <summary>
		/// Win32 SendMessage taking a wide string as lParam, used here to send EM_SETCUEBANNER.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

		private string _cueBannerText;
		public override Size GetPreferredSize(Size constrainingSize)
		{
			// In the overflow menu or on a vertical strip there is no row width to fill, so the
			// default size is used.
			if (IsOnOverflow || Owner.Orientation == Orientation.Vertical)
			{
				return DefaultSize;
			}
			// Get the base preferred size.
			Size size = base.GetPreferredSize(constrainingSize);

			// Calculate width available for spring. Do it locally for performance and animation
			// reasons. This will be called quite often, specially during animations. 
			int availableWidth = Owner.DisplayRectangle.Width;
			if (Owner.OverflowButton.Visible)
			{
				availableWidth -=
					(Owner.OverflowButton.Width + Owner.OverflowButton.Margin.Horizontal);
			}

			// Count Springs
			int springCount = 0;
			// Each visible item that is not a spring box takes up its width plus its margin.
			// Spring boxes, including this one, take up only their margin and are counted. For
			// example, display width 500 with no overflow button, one button 60 wide with margin
			// 4, and two springs with margin 2 each gives 500-64-2-2 = 432, which is 216 per
			// spring.
			foreach (ToolStripItem item in Owner.Items)
			{
				if (item.IsOnOverflow) { continue; } // Ignore these
				var spring = item as ToolStripSpringTextBox;
				if (spring != null)
				{
					springCount++;
					availableWidth -= spring.Margin.Horizontal;
				}
				else
				{
					availableWidth -= (item.Width + item.Margin.Horizontal);
				}
			}

			if (springCount > 1)
			{
				availableWidth /= springCount;
			}
			// The width never drops below the default width, even when other items fill the strip.
			if (availableWidth < DefaultSize.Width)
			{
				availableWidth = DefaultSize.Width;
			}
			// Set the width. We keep the height returned by base class.
			size.Width = availableWidth;

			// Return the modified size.
			return size;
		}

		public string CueBannerText
		{
			get { return _cueBannerText; }
			set
			{
				// The message is sent only when the value changes. wParam 0 tells the edit control
				// to hide the banner while it has focus.
				if (value != _cueBannerText)
				{
					_cueBannerText = value;
					SendMessage(this.TextBox.Handle, EM_SETCUEBANNER, 0, _cueBannerText);
				}
			}
		}
	}
}
