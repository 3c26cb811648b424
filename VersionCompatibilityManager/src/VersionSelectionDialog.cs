using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VersionCompatibilityManager
{
	/// <summary>
	/// The version selection dialog: a page for each <see cref="IVersionSelectionControlProvider"/>
	/// that the plug-ins hold. OK saves every page, Cancel drops every page.
	/// </summary>
	public class VersionSelectionDialog : Form
	{
		private readonly List<IVersionSelectionControl> _pages = new List<IVersionSelectionControl>();

		public VersionSelectionDialog()
		{
			Text = "Version selection";
			ClientSize = new System.Drawing.Size(600, 560);
			StartPosition = FormStartPosition.CenterParent;
			TabControl tabs = new TabControl { Dock = DockStyle.Fill };
			foreach (IVersionSelectionControlProvider provider in CreateProviders())
			{
				UserControl control = provider.GetControl();
				IVersionSelectionControl page = control as IVersionSelectionControl;
				if (page == null)
				{
					continue;
				}
				page.Initialize();
				_pages.Add(page);
				control.Dock = DockStyle.Fill;
				TabPage tab = new TabPage(provider.ProviderName);
				tab.Controls.Add(control);
				tabs.TabPages.Add(tab);
			}
			Button newest = new Button { Text = "Set all to newest", Width = 140 };
			newest.Click += (s, e) => SetAllItemsToNewestVersion();
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.AddRange(new Control[] { cancel, ok, newest });
			Controls.Add(tabs);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The providers of the pages, created from the plug-ins that the profile loads.</summary>
		public static IEnumerable<IVersionSelectionControlProvider> CreateProviders()
		{
			ComponentManager cm = ComponentManager.Singleton;
			return cm.GetTypeGuids(typeof(IVersionSelectionControlProvider)).Select(g => cm.CreateInstance<IVersionSelectionControlProvider>(g)).ToList();
		}

		/// <summary>Chooses the newest version in every row of every page; returns what changed ("name: version" to the new version).</summary>
		public Dictionary<string, string> SetAllItemsToNewestVersion()
		{
			Dictionary<string, string> changes = new Dictionary<string, string>();
			foreach (IVersionSelectionControl page in _pages)
			{
				Dictionary<string, string> pageChanges = page.SetAllItemsToNewestVersion();
				if (pageChanges != null)
				{
					foreach (KeyValuePair<string, string> change in pageChanges)
					{
						changes[change.Key] = change.Value;
					}
				}
			}
			return changes;
		}

		/// <summary>Applies the versions chosen on every page.</summary>
		public void Save() => _pages.ForEach(page => page.Save());

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				Save();
			}
			else
			{
				_pages.ForEach(page => page.Cancel());
			}
			base.OnFormClosed(e);
		}
	}
}
