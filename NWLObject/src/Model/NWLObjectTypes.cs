using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>A box whose body is a Structured Text snippet ("execute" box).</summary>
    public interface IBoxTreeBox7 : IBoxTreeBox6
    {
        ISTSnippet STSnippet { get; }
    }

    public interface IBoxTreeBox8 : IBoxTreeBox7
    {
        bool ProvidesSTSnippet { get; }
    }

    /// <summary>A Structured Text snippet inside a network.</summary>
    public interface ISTSnippet : INWLItem
    {
        IExplicitSTSnippet Snippet { get; }
    }

    public interface IExplicitSTSnippet
    {
        ITextDocument TextDocument { get; }
        string GetPositionText(long nPosition);
    }

    public enum NetworkOperation
    {
        Append,
        Replace,
        Remove
    }

    /// <summary>Tells which network of an implementation object was added, replaced or removed.</summary>
    public class NetworkEventArgs2 : EventArgs
    {
        public NetworkEventArgs2(INetwork oldNetwork, long nNetworkId, int nIndex, NetworkOperation operation)
        {
            OldNetwork = oldNetwork;
            NetworkId = nNetworkId;
            Index = nIndex;
            Operation = operation;
        }

        public INetwork OldNetwork { get; }
        public long NetworkId { get; }
        public int Index { get; }
        public NetworkOperation Operation { get; }
    }

    public delegate void NetworkEventHandler(object sender, NetworkEventArgs2 e);

    /// <summary>
    /// Splits the position of an element of a network into the element's id (the low 44 bits) and
    /// the kind of its text (the bits above): the operand or box itself (0), a network's title, its
    /// label, or the comment of a network or operand.
    /// </summary>
    public static class NWLElementPosition
    {
        private const long IdMask = (1L << 44) - 1;

        public const long Title = 17592186044416L;
        public const long Label = 35184372088832L;
        public const long Comment = 123145302310912L;

        public static void Split(long nCombined, out long nPosition, out long nType)
        {
            nPosition = nCombined & IdMask;
            nType = nCombined & ~IdMask;
        }

        public static long Combine(long nPosition, long nType)
        {
            return (nPosition & IdMask) | nType;
        }
    }

    /// <summary>An object whose language model is put again once the project has been loaded.</summary>
    public class ObjectToCheckAfterProjectLoad
    {
        public ObjectToCheckAfterProjectLoad(Guid objectGuidToLoad, Guid objectGuidSignature)
        {
            ObjectGuidToLoad = objectGuidToLoad;
            ObjectGuidSignature = objectGuidSignature;
        }

        public Guid ObjectGuidToLoad { get; }
        public Guid ObjectGuidSignature { get; }
    }

    /// <summary>
    /// The state of the network language across the objects: the compiler version each project was
    /// stored with, and whether the warning about changed semantics was shown.
    /// </summary>
    public static class NWLSystemInterface
    {
        public static LDictionary<int, Version> ProjectVersions { get; } = new LDictionary<int, Version>();
        public static bool CriticalWarning { get; set; }
        public static bool AlreadySeen { get; set; }
        public static bool CompilerVersionChangeover { get; set; }
    }

    [Flags]
    public enum SnippetParams
    {
        None = 0
    }
}
