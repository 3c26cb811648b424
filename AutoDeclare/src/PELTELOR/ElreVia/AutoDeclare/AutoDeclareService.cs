using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>
    /// The auto declare service that the editors create by its type GUID: when the text uses the
    /// name and nothing declares it, the auto-declare dialog offers it (with the given type, else the
    /// one that the text gives it) and OK declares it as the dialog says.
    /// </summary>
    [TypeGuid("{6E2568C1-9E75-4f9e-891B-A13CEE274F51}")]
    public class AutoDeclareService : IAutoDeclareService4
    {
        public void Invoke(int nProjectHandle, Guid objectGuid, string stName, bool bSilent, string stType)
        {
            Invoke2(nProjectHandle, objectGuid, stName, bSilent, stType, stName);
        }

        public void Invoke(int nProjectHandle, Guid objectGuid, string stStatements, bool bSilent, string stType, string stName)
        {
            // The name is offered even where the statements leave it out (they give its type where they use it).
            Declare(nProjectHandle, objectGuid, stStatements + "\n" + stName, stName, bSilent, stType, stName);
        }

        /// <summary>The declared variable; none when the name is declared, null when the dialog was cancelled.</summary>
        public IAutoDeclare[] Invoke2(int nProjectHandle, Guid objectGuid, string stName, bool bSilent, string stType, string stProposedName)
        {
            return Declare(nProjectHandle, objectGuid, stName, stName, bSilent, stType, stProposedName);
        }

        private static IAutoDeclare[] Declare(int nProject, Guid objectGuid, string stText, string stName, bool bSilent, string stType, string stProposedName)
        {
            IDeclarationInfo unknown = AutoDeclareCommand.Unknown(nProject, objectGuid, stName, stText);
            if (unknown == null)
                return new IAutoDeclare[0];
            AutoDeclare declaration = new AutoDeclare(APEnvironment.ObjectMgr.GetMetaObjectStub(nProject, objectGuid), stProposedName, stType ?? Convert.ToString(unknown.DerivedType), null);
            return AutoDeclareCommand.Declare(declaration, !bSilent) ? new IAutoDeclare[] { declaration } : null;
        }
    }
}
