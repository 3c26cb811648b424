using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>The implementation object of networks: its networks and its owner (POU, action, transition).</summary>
    public interface INWLImplementationObject
    {
        IObject OwnerObject { get; set; }
        string NWLComment { get; set; }
        string DefaultViewMode { get; set; }
        INetwork[] NetworkList { get; }
        INetwork GetNetwork(int i);
        void AppendNetwork(INetwork inw);
        void InsertNetwork(int i, INetwork inw);
        void ReplaceNetwork(int i, INetwork inw);
        void RemoveNetwork(int i);
        int GetNextBranchCounter();
        event NetworkEventHandler Changed;
    }

    public interface INWLImplementationObject2 : INWLImplementationObject
    {
        /// <summary>The attributes that the owner's implicit declarations need.</summary>
        string SignatureAttributes { get; }
        bool IsConsistent { get; }
    }

    /// <summary>One entry of the IL-to-ST stack: the state that an opening bracket saves.</summary>
    public class ILStackEntry
    {
        public ILStackEntry(string stCurrentLine, string stLastInFixOperator, string stLastOperatorPosition, string stLastAssign, bool bNegation)
        {
            CurrentLine = stCurrentLine;
            LastInFixOperator = stLastInFixOperator;
            LastOperatorPosition = stLastOperatorPosition;
            LastAssign = stLastAssign;
            Negation = bNegation;
        }

        public string CurrentLine { get; }
        public string LastInFixOperator { get; }
        public string LastOperatorPosition { get; }
        public string LastAssign { get; }
        public bool Negation { get; }
    }

    /// <summary>A hidden variable that keeps a network result that nothing stores.</summary>
    public class ImplicitVariable
    {
        public ImplicitVariable(string stActionName, long nId, int nIndex)
        {
            ActionName = stActionName;
            Id = nId;
            Index = nIndex;
        }

        public string ActionName { get; }
        public long Id { get; }
        public int Index { get; }

        public string Name
        {
            get { return "__nwl_" + Id + "_" + Index + (ActionName == null ? "" : "_" + ActionName); }
        }
    }

    public class ImplicitVariableList
    {
        public LList<ImplicitVariable> List { get; } = new LList<ImplicitVariable>();

        public bool Contains(string stActionName, long nId, int nIndex)
        {
            return Find(stActionName, nId, nIndex) != null;
        }

        public string GetName(string stActionName, long nId, int nIndex)
        {
            return Find(stActionName, nId, nIndex)?.Name;
        }

        private ImplicitVariable Find(string stActionName, long nId, int nIndex)
        {
            return List.Find(v => v.ActionName == stActionName && v.Id == nId && v.Index == nIndex);
        }
    }

    /// <summary>
    /// The implicit variables of an IL network: one that keeps the result of the network, under
    /// the network's id, named with the action when the owner is an action.
    /// </summary>
    public class NWLImplicitVariablesGenerator
    {
        public NWLImplicitVariablesGenerator(INetworkWithIL inwil, INWLImplementationObject implObj)
        {
            IObject owner = implObj?.OwnerObject;
            string stActionName = owner is ActionObject.IActionObject ? owner.MetaObject.Name : null;
            Vars.List.Add(new ImplicitVariable(stActionName, inwil.Id, 0));
        }

        /// <summary>A box tree keeps each of its results in a variable that it names: it needs none.</summary>
        public NWLImplicitVariablesGenerator(IBoxTree tree, INWLImplementationObject implObj)
        {
        }

        public ImplicitVariableList Vars { get; } = new ImplicitVariableList();
    }
}
