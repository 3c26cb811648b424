/*
 * Represents one editable leaf value of a trace configuration in the compare view's tree, and can
 * write a chosen value back into a trace packet. Each node keeps the compared value, the
 * configuration entry that decides which packet, variable or axis property the value belongs to,
 * and an optional assignment description that locates a variable or an axis. EqualsFlat and
 * GetString work only on the stored value. AssignValue first finds the target packet through
 * GetPacketToModify, then resolves the variable or axis the entry needs, and finally sets the one
 * property the entry selects. Derived node types override display, icon, comparison or assignment
 * for special values.
 */
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.VisualElem.Trace.Compare.AssignmentDescription;
using PELTELOR.ElreVia.ObjectManager;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
    /// <summary>
    /// Allgemeiner Node-Typ fuer simple Zweige im Baum.
    /// </summary>
    internal class EditableDiffNode : AttributedDiffNode, IDiffGenericNode, IDiffGenericNodeWithSimpleValue, IDiffGenericNodeWithProvider
    {
        /// <summary>
        /// Contentprovider.
        /// </summary>
        private IDiffGenericContentProviderBase _provider;
        
        /// <summary>
        /// Works with all the basic types which support the interface ICloneable.
        /// </summary>
        protected object _value;

        /// <summary>
        /// Konfigurations-Bereich. Z.B. ConfigurationEntry.Microseconds;
        /// </summary>
        protected ConfigurationEntry _eConfigurationEntry;

        /// <summary>
        /// Assignment Description.
        /// </summary>
        protected readonly IAssignmentDescription _assignmentDescription;

        /// <summary>
        /// Icon.
        /// </summary>
        protected Icon _icon;

        /// <summary>
        /// VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.
        /// </summary>
        protected int _iElemId;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="value">Value.</param>
        /// <param name="eConfigurationEntry">Konfigurations-Bereich. Z.B. ConfigurationEntry.Microseconds</param>
        /// <param name="assignmentDescription">Assignment Description.</param>
        internal EditableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, object value, ConfigurationEntry eConfigurationEntry, IAssignmentDescription assignmentDescription)
        {
            // This constructor and the next store an assignment description. The two constructors
            // without one leave it null, so AssignValue can then write only packet-level entries,
            // because the variable and axis lookups need the description.
            _iElemId = iElemId;
            _provider = provider;
            _value = value;
            _eConfigurationEntry = eConfigurationEntry;
            _assignmentDescription = assignmentDescription;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="value">Value.</param>
        /// <param name="eConfigurationEntry">Konfigurations-Bereich. Z.B. ConfigurationEntry.Microseconds</param>
        /// <param name="assignmentDescription">Assignment Description.</param>
        /// <param name="icon">Icon.</param>
        internal EditableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, object value, ConfigurationEntry eConfigurationEntry, IAssignmentDescription assignmentDescription, Icon icon)
        {
            // Same as the constructor above, but it also stores a fixed icon that Icon returns as
            // it is.
            _iElemId = iElemId;
            _provider = provider;
            _value = value;
            _eConfigurationEntry = eConfigurationEntry;
            _assignmentDescription = assignmentDescription;
            _icon = icon;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="value">Value.</param>
        /// <param name="eConfigurationEntry">Konfigurations-Bereich. Z.B. ConfigurationEntry.Microseconds</param>
        internal EditableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, object value, ConfigurationEntry eConfigurationEntry)
        {
            // No assignment description is stored here, so _assignmentDescription stays null and
            // AssignValue ignores every entry that targets a variable or an axis for this node.
            _iElemId = iElemId;
            _provider = provider;
            _value = value;
            _eConfigurationEntry = eConfigurationEntry;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="value">Value.</param>
        /// <param name="eConfigurationEntry">Konfigurations-Bereich. Z.B. ConfigurationEntry.Microseconds</param>
        /// <param name="icon">Icon.</param>
        internal EditableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, object value, ConfigurationEntry eConfigurationEntry, Icon icon)
        {
            // The icon is stored, but the assignment description stays null, with the same limits
            // as the previous constructor.
            _iElemId = iElemId;
            _provider = provider;
            _value = value;
            _eConfigurationEntry = eConfigurationEntry;
            _icon = icon;
        }

        /// <summary>
        /// See <see cref="IDiffGenericNodeWithProvider.Provider"/>.
        /// </summary>
        public IDiffGenericContentProviderBase Provider
        {
            // This is the same provider that GetPacketToModify casts to a snippet provider to
            // reach the packet.
            get { return _provider; }
        }
        
        /// <summary>
        /// See <see cref="IDiffGenericNode.ChildNodes"/>.
        /// </summary>
        public virtual IList<IDiffGenericNode> ChildNodes
        {
            // A new empty array on each call marks the node as a leaf. Because an array has a
            // fixed size, callers cannot add children through this list.
            get { return new IDiffGenericNode[0]; }
        }

        /// <summary>
        /// See <see cref="IDiffGenericNode.EqualsFlat"/>.
        /// </summary>
        public virtual bool EqualsFlat(IDiffGenericNode other)
        {
            // Only another EditableDiffNode, including any derived type, can be equal. Any other
            // node type, or null, yields false.
            EditableDiffNode node = other as EditableDiffNode;
            if (node==null)
                return false;
            // Two null values count as equal, and a null value never equals a non-null one.
            if (_value==null)
                return node._value==null;
            // The value's own Equals is used, so the boxed types must match. A boxed int 5 and a
            // boxed uint 5 are not equal, while two boxed true values are.
            return _value.Equals(node._value);
        }

        /// <summary>
        /// See <see cref="IDiffGenericNode.Icon"/>.
        /// </summary>
        public virtual Icon Icon
        {
            // This is null unless a constructor received an icon. Derived types may fill it
            // lazily.
            get { return _icon; }
        }

        /// <summary>
        /// See <see cref="IDiffGenericNode.GetString"/>.
        /// </summary>
        public virtual string GetString()
        {
            // A null value shows as an empty cell instead of throwing. Otherwise the value's
            // ToString is used, so a boxed uint 250 shows as "250".
            if (_value == null)
                return string.Empty;

            return _value.ToString();
        }

        /// <summary>
        /// See <see cref="IDiffGenericNodeWithSimpleValue.Value"/>.
        /// </summary>
        public object Value
        {
            // Returns the stored object itself, not a formatted string.
            get { return _value; }
        }
        
        /// <summary>
        /// See <see cref="IDiffGenericNodeWithSimpleValue.AssignValue"/>.
        /// </summary>
        public virtual void AssignValue(IObject modifiableObject, object value)
        {
            // If no packet is found for the object, packet is null and the method changes nothing,
            // because every write below checks for it.
            ITraceMgrPacket packet = GetPacketToModify (modifiableObject);
            // All targets start null and only the lookups that match the entry set them. The write
            // switches skip any target that is still null.
            ITraceMgrVariable variable = null;
            ITraceMgrVariable3 variable3 = null;
            ITraceMgrVariable5 variable5 = null;
            ITraceMgrVariable7 variable7 = null;
            IAxisSettings iAxisSettings = null;
            IAxisSettings2 iAxisSettings2 = null;

            // Variablen
            ITraceMgrVariableAssignmentDescription assignmentDescription = _assignmentDescription as ITraceMgrVariableAssignmentDescription;
            // First phase: for variable entries, fetch the variable at the description's Index and
            // cast it to the interface version that carries the property. A variable that lacks
            // that version leaves the typed reference null, and the write is then skipped.
            switch (_eConfigurationEntry)
            {
                case ConfigurationEntry.PointType:
                case ConfigurationEntry.LineType:
                case ConfigurationEntry.MaxWarningArea:
                case ConfigurationEntry.ActivateMaxWarning:
                case ConfigurationEntry.MinWarningArea:
                case ConfigurationEntry.ActivateMinWarning:
                case ConfigurationEntry.VisibilityVariableName:
                    // Both a variable description and a packet are required. A node built without
                    // a description, or with a description of another kind, cannot reach any
                    // variable.
                    if (assignmentDescription != null && packet != null)
                    {
                        variable = packet.Variables[assignmentDescription.Index];
                        variable3 = variable as ITraceMgrVariable3;
                    }
                    break;
                case ConfigurationEntry.LineStyle:
                case ConfigurationEntry.LineWidth:
                    if (assignmentDescription != null && packet != null)
                    {
                        variable = packet.Variables[assignmentDescription.Index];
                        variable5 = variable as ITraceMgrVariable5;
                    }
                    break;
                case ConfigurationEntry.CurveType:
                case ConfigurationEntry.FillingType:
                case ConfigurationEntry.FillingAlphaColor:
                case ConfigurationEntry.GradientType:
                case ConfigurationEntry.GradientAngle:
                case ConfigurationEntry.GradientCenterX:
                case ConfigurationEntry.GradientCenterY:
                case ConfigurationEntry.GradientUseTwoColors:
                case ConfigurationEntry.GradientBrightness:
                case ConfigurationEntry.UseFillColor:
                    if (assignmentDescription != null && packet != null)
                    {
                        variable = packet.Variables[assignmentDescription.Index];
                        variable7 = variable as ITraceMgrVariable7;
                    }
                    break;
            }

            // Second phase: for axis entries, pick the time axis or the common Y axis, depending
            // on the description's TimeAxis flag.
            switch (_eConfigurationEntry)
            {
                case ConfigurationEntry.Mode:
                case ConfigurationEntry.MinVal:
                case ConfigurationEntry.MaxVal:
                case ConfigurationEntry.Range:
                case ConfigurationEntry.DrawDescription:
                case ConfigurationEntry.Description:
                case ConfigurationEntry.Color:
                case ConfigurationEntry.Font:
                case ConfigurationEntry.DrawGrid:
                case ConfigurationEntry.GridColor:
                case ConfigurationEntry.TickMarkFixedSpacing:
                case ConfigurationEntry.TickMarkFixedDistance:
                case ConfigurationEntry.TickMarkFixedSubdivisions:
                case ConfigurationEntry.GridStyleColor:
                case ConfigurationEntry.StyleFont:
                    // Axis
                    IAxisSettingsAssignmentDescription assignmentDescriptionAxis = _assignmentDescription as IAxisSettingsAssignmentDescription;
                    if (assignmentDescriptionAxis!=null && packet!=null)
                    {
                        if (assignmentDescriptionAxis.TimeAxis)
                            iAxisSettings = packet.Appearance.TimeAxis;
                        else
                            iAxisSettings = packet.Appearance.YAxisCommon;
                        // This is null when the axis object lacks the second interface version. In
                        // that case the tick-mark entries below do nothing.
                        iAxisSettings2 = iAxisSettings as IAxisSettings2;
                    }
                    break;
            }

            // Third phase writes the value. Each cast is an unboxing cast, so value must be boxed
            // as exactly the target type. For PostTriggerSamples a boxed uint works, but a boxed
            // int throws InvalidCastException. Entries that appear in no switch are ignored.
            if (packet!=null)
            {
                // Packet
                switch (_eConfigurationEntry)
                {
                    case ConfigurationEntry.Comment:
                        packet.Comment = (string)value;
                        break;
                    case ConfigurationEntry.TaskName:
                        packet.TaskName = (string)value;
                        break;
                    case ConfigurationEntry.TriggerVariable:
                        packet.TriggerVariable = (string)value;
                        break;
                    case ConfigurationEntry.TriggerLevel:
                        packet.TriggerLevel = (string)value;
                        break;
                    case ConfigurationEntry.TriggerEdge:
                        packet.TriggerEdge = (TriggerEdge)value;
                        break;
                    case ConfigurationEntry.PostTriggerSamples:
                        packet.PostTriggerSamples = (uint)value;
                        break;
                    case ConfigurationEntry.Condition:
                        packet.Condition = (string)value;
                        break;
                    case ConfigurationEntry.EveryNCycles:
                        packet.EveryNCycles = (uint)value;
                        break;
                    case ConfigurationEntry.Autostart:
                        // Boolean entries that are stored as packet flags change only their own
                        // bit, through ModifyPacketFlag.
                        ModifyPacketFlag(packet, PacketFlags.PF_AUTOSTART, (bool)value);
                        break;
                    case ConfigurationEntry.Microseconds:
                        ModifyPacketFlag(packet, PacketFlags.PF_US, (bool)value);
                        break;
                    case ConfigurationEntry.AdditionalRuntimeBufferForNMilliseconds:
                        // A packet that does not implement ITraceMgrPacket2 has no such property,
                        // so the value is dropped without an error.
                        ITraceMgrPacket2 packet2 = packet as ITraceMgrPacket2;
                        if (packet2!=null)
                            packet2.AdditionalRuntimeBufferForNMilliseconds = (uint)value;
                        break;
                    case ConfigurationEntry.UseBgColor:
                        // The diagram background settings are reached through version interfaces.
                        // If the diagram object lacks the needed interface, the entry is skipped.
                        IDiagramSettings2 diaSettings2 = packet.Appearance.Diagram as IDiagramSettings2;
                        if (diaSettings2!=null)
                            diaSettings2.UseBgColor = (bool)value;
                        break;
                    case ConfigurationEntry.DrawBackground:
                        IDiagramSettings4 diaSettings4 = packet.Appearance.Diagram as IDiagramSettings4;
                        if (diaSettings4!=null)
                            diaSettings4.DrawBackground = (EDiagramBackground)value;
                        break;

                    case ConfigurationEntry.TriggerEnabled:
                        // nicht default-modifizierbar
                        break;

                }

                // Variable
                if (variable!=null)
                {
                    // The variable is non-null only when the first phase matched a variable entry,
                    // so this switch runs for those entries alone.
                    switch (_eConfigurationEntry)
                    {
                        // Point type and line type both write the same GraphType property. The two
                        // node types differ only in how they display the shared value.
                        case ConfigurationEntry.PointType:
                        case ConfigurationEntry.LineType:
                            variable.GraphType = (EGraphType)value;
                            break;
                        case ConfigurationEntry.ActivateMaxWarning:
                            variable.ActivateMaxWarning = (bool)value;
                            break;
                        case ConfigurationEntry.ActivateMinWarning:
                            variable.ActivateMinWarning = (bool)value;
                            break;
                        case ConfigurationEntry.MaxWarningArea:
                            // The warning areas need a boxed float; a boxed double would fail the
                            // unboxing cast.
                            variable.MaxWarningArea = (float)value;
                            break;
                        case ConfigurationEntry.MinWarningArea:
                            variable.MinWarningArea = (float)value;
                            break;
                        case ConfigurationEntry.VisibilityVariableName:
                            if (variable3 != null)
                                variable3.VisibilityVariableName = (string)value;
                            break;
                        case ConfigurationEntry.LineStyle:
                            if (variable5 != null)
                                variable5.LineStyle = (EPenStyle)value;
                            break;
                        case ConfigurationEntry.LineWidth:
                            if (variable5 != null)
                                variable5.LineWidth = (byte)value;
                            break;
                        case ConfigurationEntry.CurveType:
                            if (variable7 != null)
                                variable7.CurveType = (ECurveType)value;
                            break;
                        case ConfigurationEntry.FillingType:
                            if (variable7 != null)
                                variable7.CurveAreaFillingType = (EFillingType)value;
                            break;
                        case ConfigurationEntry.FillingAlphaColor:
                            if (variable7 != null)
                                variable7.CurveAreaFillAlphaColor = (int)value;
                            break;
                        case ConfigurationEntry.GradientType:
                            if (variable7!=null)
                                variable7.CurveAreaFillGradient.GradientType = (int)value;
                            break;
                        case ConfigurationEntry.GradientAngle:
                            if (variable7!=null)
                                variable7.CurveAreaFillGradient.Angle = (int)value;
                            break;
                        case ConfigurationEntry.GradientCenterX:
                            if (variable7!=null)
                                variable7.CurveAreaFillGradient.CenterX = (int)value;
                            break;
                        case ConfigurationEntry.GradientCenterY:
                            if (variable7!=null)
                                variable7.CurveAreaFillGradient.CenterY = (int)value;
                            break;
                        case ConfigurationEntry.GradientUseTwoColors:
                            if (variable7!=null)
                                variable7.CurveAreaFillGradient.UseTwoColors = (((bool)value)?(byte)0:(byte)1);
                            break;
                        case ConfigurationEntry.GradientBrightness:
                            if (variable7!=null)
                                variable7.CurveAreaFillGradient.Brightness = (int)value;
                            break;
                        case ConfigurationEntry.UseFillColor:
                            if (variable7!=null)
                                variable7.CurveAreaUseFillColor = (bool)value;
                            break;
                    }
                }

                // Axis
                if (iAxisSettings!=null)
                {
                    // This runs only when the second phase found an axis. Second-phase entries
                    // that have no case here leave the axis unchanged.
                    switch (_eConfigurationEntry)
                    {
                        case ConfigurationEntry.Mode:
                            iAxisSettings.Mode = (EAxisScaleMode)value;
                            break;
                        case ConfigurationEntry.MinVal:
                            // Min, max and range need boxed doubles.
                            iAxisSettings.MinVal = (double)value;
                            break;
                        case ConfigurationEntry.MaxVal:
                            iAxisSettings.MaxVal = (double)value;
                            break;
                        case ConfigurationEntry.Range:
                            iAxisSettings.Range = (double)value;
                            break;
                        case ConfigurationEntry.DrawDescription:
                            iAxisSettings.DrawDescription = (bool)value;
                            break;
                        case ConfigurationEntry.Description:
                            iAxisSettings.Description = (string)value;
                            break;
                        case ConfigurationEntry.Color:
                            // This expects a boxed System.Drawing.Color.
                            iAxisSettings.Color = (Color)value;
                            break;
                        case ConfigurationEntry.DrawGrid:
                            iAxisSettings.DrawGrid = (bool)value;
                            break;
                        case ConfigurationEntry.TickMarkFixedSpacing:
                            // The tick-mark settings exist only on IAxisSettings2, so they are
                            // written only when the axis implements it.
                            if (iAxisSettings2!=null)
                                iAxisSettings2.TickMarkFixedSpacing = (bool) value;
                            break;
                        case ConfigurationEntry.TickMarkFixedDistance:
                            if (iAxisSettings2!=null)
                                iAxisSettings2.TickMarkFixedDistance = (double) value;
                            break;
                        case ConfigurationEntry.TickMarkFixedSubdivisions:
                            if (iAxisSettings2!=null)
                                iAxisSettings2.TickMarkFixedSubdivisions = (int) value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Aendert die PacketFlags.
        /// </summary>
        /// <param name="packet">ITraceMgrPacket.</param>
        /// <param name="ePacketFlag">Attribut, z.B. PF_ASTASTART.</param>
        /// <param name="bFlagSet">neuer Wert (=true), z.B. US-Attribut gesetzt</param>
        private void ModifyPacketFlag(ITraceMgrPacket packet, PacketFlags ePacketFlag, bool bFlagSet)
        {
            // The flags are read, changed in a local copy and written back as a whole. Changing
            // the local copy alone would not affect the packet.
            PacketFlags packetFlags = packet.PacketFlags;
            // Setting ORs the bit in and clearing ANDs with its complement, so other bits survive.
            // With PF_AUTOSTART already set, setting PF_US yields both flags, and clearing PF_US
            // afterwards leaves PF_AUTOSTART alone. Clearing a bit that is not set changes
            // nothing.
            if (bFlagSet)
                packetFlags |= ePacketFlag;
            else
                packetFlags &= ~ePacketFlag;

            packet.PacketFlags = packetFlags;
        }
        
        /// <summary>
        /// Node-Attribut "TriggerEnabledNode".
        /// </summary>
        internal static readonly string ATTRIBUTE_TRIGGER_ENABLED = "TriggerEnabledNode";

        /// <summary>
        /// Node-Attribut "VariableRootNode".
        /// </summary>
        internal static readonly string ATTRIBUTE_VARIABLE_ROOT_NODE = "VariableRootNode";

        /// <summary>
        /// Node-Attribut "GraphTypeNode".
        /// </summary>
        internal static readonly string ATTRIBUTE_GRAPH_TYPE = "GraphTypeNode";

        /// <summary>
        /// Gibt das TraceMgrPacket zurueck welches veraendert werden soll.
        /// </summary>
        /// <param name="modifiableObject">Modifizierbarer Knoten.</param>
        protected ITraceMgrPacket GetPacketToModify(IObject modifiableObject)
        {
            // The packet stays null if the provider is not a snippet provider, or if its Parent
            // implements neither packet provider interface. AssignValue treats null as nothing to
            // modify.
            ITraceMgrPacket packet = null;

            IDiffGenericSnippetProvider diffSource = _provider as IDiffGenericSnippetProvider;
            if (diffSource != null)
            {
                ITraceMgrPacketDiffGenericContentProvider packetProv = diffSource.Parent as ITraceMgrPacketDiffGenericContentProvider;
                ITraceMgrPacketDiffGenericContentProvider2 packetProv2 = diffSource.Parent as ITraceMgrPacketDiffGenericContentProvider2;

                // The second interface version is tried first because it passes this node's
                // element id along with the object. The older version receives only the object.
                if (packetProv2 != null)
                    packet = packetProv2.GetPacket(modifiableObject, _iElemId);
                else
                    if (packetProv != null)
                        packet = packetProv.GetPacket(modifiableObject);
            }

            return packet;
        }
    }   // EditableDiffNode
}
