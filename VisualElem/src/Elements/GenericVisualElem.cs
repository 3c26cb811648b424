using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>
    /// A visual element of an element block (its type name: VisuFbElemSimple, VisuFbFrame, ...; its kind, ElementName, is the
    /// repository's name of the block: Rectangle, Frame, ...) with its place, its points and, for a frame, the visualisation it
    /// shows with its interface assignments.
    /// </summary>
    [TypeGuid("{F86C2928-8614-4cca-824B-E819AC4D58C4}")]
    [StorageVersion("3.3.0.0")]
    public class GenericVisualElem : GenericObject2, IVisualElem15
    {
        [DefaultSerialization("TypeName")]
        [StorageVersion("3.3.0.0")]
        private string _stTypeName;

        [DefaultSerialization("InstanceName")]
        [StorageVersion("3.3.0.0")]
        private string _stInstanceName;

        [DefaultSerialization("Rect")]
        [StorageVersion("3.3.0.0")]
        private Rectangle _rect;

        [DefaultSerialization("Points")]
        [StorageVersion("3.3.0.0")]
        private Point[] _points = new Point[0];

        [DefaultSerialization("ContainedVisu")]
        [StorageVersion("3.3.0.0")]
        private string _stContainedVisu;

        [DefaultSerialization("InterfaceAssignments")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Hashtable _assignments = new Hashtable();

        [DefaultSerialization("InputEvents")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Hashtable _inputEvents = new Hashtable();

        [DefaultSerialization("ToggleInputs")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private Hashtable _toggleInputs = new Hashtable();

        public GenericVisualElem()
        {
        }

        public GenericVisualElem(string stTypeName, string stInstanceName)
        {
            _stTypeName = stTypeName;
            _stInstanceName = stInstanceName;
        }

        public Guid Identification { get; set; }

        public Guid OwningObjectGuid { get; set; }

        public int Id { get; set; }

        /// <summary>The name of the element's kind in the element repository; the instance name where the type is not installed.</summary>
        public string ElementName =>
            ((PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(VisualElemRepository.IVisualElementRepository).FullName)
                as VisualElemRepository.IVisualElementRepository)?.FindInstalledElement(_stTypeName) as VisualElemRepository.IVisualElementIdentification)?.Name ?? _stInstanceName;

        public string InstanceName
        {
            get { return _stInstanceName; }
            set { _stInstanceName = value; }
        }

        public string TypeName => _stTypeName;

        public Rectangle Rect => _rect;

        public Point[] Points
        {
            get { return _points; }
            set { _points = value; }
        }

        /// <summary>The visualisation that a frame shows.</summary>
        public string ContainedVisu
        {
            get { return _stContainedVisu; }
            set { _stContainedVisu = value; }
        }

        /// <summary>A frame's interface variables and the expressions bound to them.</summary>
        public Hashtable InterfaceAssignments => _assignments;

        /// <summary>The element's toggle inputs: the input's implementation name and the variable that it toggles.</summary>
        public Hashtable ToggleInputs => _toggleInputs;

        /// <summary>A generic element has no type description of the element repository, so no
        /// property nodes and no member values.</summary>
        /// <summary>The element's members (the properties set on it), by their paths, as basic nodes.</summary>
        public ITypeNodeTree DescriptionTree
        {
            get
            {
                List<string> paths = new List<string>();
                foreach (object key in _assignments.Keys)
                    paths.Add((string)key);
                paths.Sort(StringComparer.OrdinalIgnoreCase);
                return new TypeNodeTree(paths.ConvertAll(p => (ITypeNode)new ElementMemberTypeNode(p, _assignments[p], (short)paths.IndexOf(p))).ToArray());
            }
        }

        public bool IsFrame => string.Equals(_stTypeName, "VisuFbFrame", StringComparison.OrdinalIgnoreCase);

        public IVisualFrameInfo FrameInformation => IsFrame ? new FrameInformation(this) : null;

        /// <summary>The element's input events (as the visual editor's input configuration names them) with their actions, and its toggle inputs.</summary>
        public IInputConfiguration InputConfiguration => new InputConfiguration(_inputEvents, _toggleInputs.Keys.Cast<string>().Select(st => (IComplexInput)new ToggleInput(st, _toggleInputs[st])).ToArray());

        /// <summary>Adds an action to the actions of an input event (OnMouseClick, ...).</summary>
        public void AddInputAction(string stEvent, IInputAction action)
        {
            if (!_inputEvents.ContainsKey(stEvent))
                _inputEvents[stEvent] = new ArrayList();
            ((ArrayList)_inputEvents[stEvent]).Add(action);
        }

        private class ToggleInput : IComplexInput
        {
            private readonly object _variable;

            public ToggleInput(string stImplementationName, object variable)
            {
                ImplementationName = stImplementationName;
                _variable = variable;
            }

            public string ImplementationName { get; }

            public string Name => ImplementationName;

            public ITypeNodeTree DescriptionTree => new TypeNodeTree(new ElementMemberTypeNode("Variable", _variable, 0));
        }

        /// <summary>A generic element holds no elements of its own.</summary>
        public IVisualElemList GetSubElements() => new VisualElemList();

        public IVisualElemMember GetVisualElemMember(string stPath)
        {
            return GetVisualElemMember(stPath, false, null);
        }

        /// <summary>A generic element groups no elements.</summary>
        public IVisualElem[] NestedElements => null;

        /// <summary>The members set on the element (its interface assignments), by their paths, as its description tree orders them.</summary>
        public IVisualElemMemberList MemberList =>
            new VisualElemMemberList(_assignments.Keys.Cast<string>().OrderBy(st => st, StringComparer.OrdinalIgnoreCase).Select(st => new Member(this, st)));

        public ITypeNodeTree GetDescriptionTree(VisualTargetType targetType) => DescriptionTree;

        public void SetRect(int nX, int nY, int nWidth, int nHeight)
        {
            _rect = new Rectangle(nX, nY, nWidth, nHeight);
        }

        public void Init(IVisualElemInitData4 initData)
        {
            _stTypeName = initData.TypeName;
            _stInstanceName = initData.Identifier;
            Id = initData.Id;
            OwningObjectGuid = initData.OwningObjectGuid;
        }

        public void GetRect(ref Rectangle rect, bool bAbsolute, bool bWithBorder)
        {
            rect = _rect;
        }

        /// <summary>The members are the element's interface assignments (path to value).</summary>
        public IVisualElemMember GetVisualElemMember(string stPath, bool bCreate, string stValue)
        {
            if (!_assignments.ContainsKey(stPath) && STATIC_POSITION.ContainsKey(stPath ?? ""))
                return new PositionMember(this, STATIC_POSITION[stPath]);
            if (!_assignments.ContainsKey(stPath))
            {
                if (!bCreate)
                    return null;
                _assignments[stPath] = stValue;
            }
            return new Member(this, stPath);
        }

        /// <summary>The members of the element's static position, which its place holds.</summary>
        private static readonly Dictionary<string, int> STATIC_POSITION = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "m_StaticPosition.iX", 0 }, { "m_StaticPosition.iY", 1 }, { "m_StaticPosition.iWidth", 2 }, { "m_StaticPosition.iHeight", 3 }
        };

        private class PositionMember : IVisualElemMember
        {
            private readonly GenericVisualElem _elem;
            private readonly int _nIndex;

            public PositionMember(GenericVisualElem elem, int nIndex)
            {
                _elem = elem;
                _nIndex = nIndex;
            }

            public long Id => _nIndex;

            public object Value
            {
                get { return new[] { _elem._rect.X, _elem._rect.Y, _elem._rect.Width, _elem._rect.Height }[_nIndex]; }
                set
                {
                    int[] rect = { _elem._rect.X, _elem._rect.Y, _elem._rect.Width, _elem._rect.Height };
                    rect[_nIndex] = Convert.ToInt32(value);
                    _elem.SetRect(rect[0], rect[1], rect[2], rect[3]);
                }
            }
        }

        private class Member : IVisualElemMember
        {
            private readonly GenericVisualElem _elem;
            private readonly string _stPath;

            public Member(GenericVisualElem elem, string stPath)
            {
                _elem = elem;
                _stPath = stPath;
            }

            /// <summary>The id of the description tree's node of the member's path.</summary>
            public long Id => new ElementMemberTypeNode(_stPath, null, 0).CRCIdNumber;

            public object Value
            {
                get { return _elem._assignments[_stPath]; }
                set { _elem._assignments[_stPath] = value; }
            }
        }

        public void Update(VisualUpdateFlags flags)
        {
        }

        public override object Clone()
        {
            GenericVisualElem copy = (GenericVisualElem)base.Clone();
            copy._points = (Point[])_points.Clone();
            copy._assignments = new Hashtable(_assignments);
            copy._inputEvents = new Hashtable();
            foreach (DictionaryEntry e in _inputEvents)
                copy._inputEvents[e.Key] = new ArrayList(((ArrayList)e.Value).Cast<ICloneable>().Select(a => a.Clone()).ToList());
            copy._toggleInputs = new Hashtable(_toggleInputs);
            return copy;
        }
    }
}
