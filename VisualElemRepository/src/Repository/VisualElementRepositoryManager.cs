/*
 * Extends the visualisation element repository with HTML5 elements kept in a folder on disk, and
 * offers batch commands that install, uninstall and list them. The HTML5 element list is read
 * lazily into a cache. Install and uninstall clear that cache, so the next read reloads it from
 * the folder. Lookups and the full element list ask the base repository first and then add the
 * HTML5 elements. The commands reach the manager through the registered system instance and report
 * through the script message category.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.RepositoryElementsResolver;

namespace PELTELOR.ElreVia.VisualElemRepository
{
    /// <summary>
    /// The element repository: the elements of the visualisation library and the HTML5 elements installed in
    /// its folder (application setting "VisualElementsFolder", else "VisualElements" beside the program).
    /// </summary>
    [TypeGuid("{7D5A2C94-1E3B-4F86-A0C7-9B4E6D2F1A58}")]
    [SystemInterface("PELTELOR.ElreVia.VisualElemRepository.IVisualElementRepository")]
    public class VisualElementRepositoryManager : VisualElementRepository
    {
        /// <summary>
        /// Computed anew on each access, so a changed setting takes effect on the next call; the
        /// fallback path is used only when the setting is absent.
        /// </summary>
        internal static RepositorySource Source =>
            new RepositorySource(ConfigurationManager.AppSettings["VisualElementsFolder"] ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VisualElements"));

        /// <summary>
        /// Cache behind Html5Elements: null means not yet read, and resetting it to null makes the
        /// next access read the folder again. An empty result is cached too.
        /// </summary>
        private IVisualElementIdentification[] _html5Elements;

        /// <summary>The HTML5 elements installed in the repository's folder, read once (again after an install or uninstall).</summary>
        public IVisualElementIdentification[] Html5Elements =>
            _html5Elements ?? (_html5Elements = Htlm5ControlsFileSystemRepositorySourceWrapper.ForReading(Source).LoadHtml5Controls()?.Elements ?? new IVisualElementIdentification[0]);

        /// <summary>
        /// The base repository wins: the HTML5 elements are searched, by type name and
        /// case-insensitively, only when the base finds nothing, so an HTML5 element sharing a base
        /// type name is never returned here.
        /// </summary>
        public override IVisualElementInformation FindInstalledElement(string stTypeName)
        {
            return base.FindInstalledElement(stTypeName) ?? Html5Elements.FirstOrDefault(e => string.Equals(e.TypeName, stTypeName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Builds a new array on each access, base elements first; an element present in both
        /// sources appears twice.
        /// </summary>
        public override IVisualElementIdentification[] AllInstalledElements => base.AllInstalledElements.Concat(Html5Elements).ToArray();

        /// <summary>Installs the HTML5 element of the folder (with its ElementDecription.json); null when an installed version is kept.</summary>
        public IVisualElementIdentification InstallHtml5Element(string stFolder)
        {
            try
            {
                return new Htlm5ControlsFileSystemRepositorySourceWrapper(Source).InstallElement(stFolder);
            }
            finally
            {
                // Cleared in finally, so the next read reloads the list from the folder whether
                // the install added an element, kept an existing version or threw.
                _html5Elements = null;
            }
        }

        public void UninstallHtml5Element(string stTypeName)
        {
            // Resolved through the cached list, so the name matches case-insensitively and an
            // unknown name fails with ArgumentException before any file is touched.
            IVisualElementIdentification ident = Html5Elements.FirstOrDefault(e => string.Equals(e.TypeName, stTypeName, StringComparison.OrdinalIgnoreCase));
            if (ident == null)
                throw new ArgumentException("No HTML5 element '" + stTypeName + "' is installed.");
            try
            {
                new Htlm5ControlsFileSystemRepositorySourceWrapper(Source).UninstallElement(ident);
            }
            finally
            {
                // Cleared even when the uninstall throws, so the next read shows the folder as it
                // then is.
                _html5Elements = null;
            }
        }

        /// <summary>
        /// Looks up the system instance registered under the repository interface's full name; the
        /// cast throws InvalidCastException if that instance is of another type.
        /// </summary>
        internal static VisualElementRepositoryManager Instance =>
            (VisualElementRepositoryManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IVisualElementRepository).FullName);

        internal static void Print(string stText)
        {
            // Adds the text as a plain-text message in the script category, the output channel of
            // the batch commands below.
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Text));
        }
    }

    /// <summary>"visuelements install FOLDER": installs the HTML5 element of a folder in the element repository.</summary>
    [TypeGuid("{E3B18F62-5A7C-4D09-9C2E-4F6A1B8D3E75}")]
    public class InstallHtml5ElementCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visuelements", "install" };

        public override string Name => "Install HTML5 element";

        public override string Description => "Installs the HTML5 element of a folder in the element repository.";

        public override void ExecuteBatch(string[] arguments)
        {
            // Takes exactly one argument, the folder. A null result means an installed version was
            // kept, which is printed as "kept".
            if (arguments.Length != 1)
                throw new ArgumentException("Give the folder of the element.");
            IVisualElementIdentification ident = VisualElementRepositoryManager.Instance.InstallHtml5Element(arguments[0]);
            VisualElementRepositoryManager.Print(ident == null ? "kept" : "installed " + ident.Name + " (" + ident.TypeName + ")");
        }
    }

    /// <summary>"visuelements uninstall TYPE": removes an installed HTML5 element; "visuelements list": the installed elements.</summary>
    [TypeGuid("{5B9C3E71-8D2A-4F64-B1E0-7A3C6F9D2B48}")]
    public class UninstallHtml5ElementCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visuelements", "uninstall" };

        public override string Name => "Uninstall HTML5 element";

        public override string Description => "Removes an HTML5 element from the element repository.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new ArgumentException("Give the type name of the element.");
            VisualElementRepositoryManager.Instance.UninstallHtml5Element(arguments[0]);
        }
    }

    [TypeGuid("{A61E4D28-3C9B-4E17-8F5A-2D0B7C4E9A63}")]
    public class ListHtml5ElementsCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visuelements", "list" };

        public override string Name => "HTML5 elements";

        public override string Description => "Lists the HTML5 elements of the element repository.";

        public override void ExecuteBatch(string[] arguments)
        {
            // Ignores its arguments. OfType skips identifications that are not HTML5 control ones,
            // and each line joins the element's additional files with commas.
            foreach (Html5ControlVisualElementIdentification ident in VisualElementRepositoryManager.Instance.Html5Elements.OfType<Html5ControlVisualElementIdentification>())
                VisualElementRepositoryManager.Print(ident.Name + " " + ident.TypeName + " " + ident.Company + " " + ident.Version + " " + string.Join(",", ident.AdditionalFiles));
        }
    }
}
