using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;


namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// IDataElement interface, base interface for ChannelObject and others.
    /// </summary>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="ImplementersOnly"]'/>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="MandatoryTooltips"]'/>
    [ReleasedInterface]
    public interface IDataElement
    {
        /// <summary>
        /// Device description's data element identification string (for instance the variable or channel name).
        /// </summary>
        string Identifier { get; }

        /// <summary>
        /// Visible data element name.
        /// </summary>
        /// <since>2.3.8.0</since>
        string VisibleName { get; }

        /// <summary>
        /// Device description's data element description (for instance the variable or channel description).
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Device description's data element unit.
        /// </summary>
        string Unit { get; }

        /// <summary>
        /// Dataelement visibility flags in Device DataLogging View
        /// </summary>
        /// <since>3.4.1.0</since>
        string[] FilterFlags { get; }

        /// <summary>
        /// Bit Size of DataElement.
        /// </summary>
        long GetBitSize();

        /// <summary>
        /// Available for user objects ("Comment=User")
        /// </summary>
        string UserComment { get; set; }

        /// <summary>
        /// Answers if the data element is of an aggregate type.
        /// </summary>
        bool HasSubElements { get; }

        /// <summary>
        /// Indicates whether the data element has min and max values at all or not.
        /// Returns false as well if for instance only a min and not a max value for the data element available, or vice versa.
        /// </summary>
        bool IsRangeType { get; }

        /// <summary>
        /// Indicates whether the data element is an enumeration.
        /// </summary>
        bool IsEnumeration { get; }

        /// <summary>
        /// Gives access to the element's child data elements, in case of an aggregate type.
        /// Returns null in case of a non-aggregate variable.
        /// </summary>
        IDataElementCollection SubElements { get; }

        /// <summary>
        /// Accesses the element or one of his child elements by path which are specified in the format as described in the following table.
        /// <br>
        ///	<table border="0" width="100%">
        ///		<tr>
        ///			<td colspan="2">
        ///				<b> Parameter access by path </b>
        ///			</td>
        ///		</tr>
        ///
        ///		<tr>
        ///			<td>
        ///				<p align="center">stIdentifier </p>
        ///			</td>
        ///			<td>Access leaf element with matching identifier.</td>
        ///		</tr>
        ///
        ///		<tr>
        ///			<td>
        ///				<p align="center">stIdentifier1/stIdentifier2</p>
        ///			</td>
        ///			<td>For structs: Access aggregate's child element with matching identifier stIdentifier2.
        ///		</td>
        ///		</tr>
        ///		<tr>
        ///			<td>
        ///				<p align="center">stIdentifier1[i]</p>
        ///			</td>
        ///			<td>For arrays: Access array's ith element.
        ///				for aggregates: Access Subelement with index i.</td>
        ///		</tr>
        ///	</table>
        /// </br>
        /// </summary>
        IDataElement this[string stIdentifier] { get; }

        /// <summary>
        /// Gets the element's specified minimum value.
        /// </summary>
        string MinValue { get; }

        /// <summary>
        /// Gets the element's specified maximum value.
        /// </summary>
        string MaxValue { get; }

        /// <summary>
        /// Gets the element's specified default value.
        /// </summary>
        string DefaultValue { get; }

        /// <summary>
        /// Gets/Sets the element's value.
        /// </summary>
        string Value { get; set; }

        /// <summary>
        /// Gets/Sets enumerator value.
        /// </summary>
        IEnumerationValue EnumerationValue { get; set; }

        /// <summary>
        /// Gets the element's base type (or in case of a basic complex type, the same as GetTypeString), thus prime type resp.
        /// </summary>
        string BaseType { get; }

        /// <summary>
        /// Gets the element's type. This is typically a base type, i.e. INT or BOOL.
        /// </summary>
        string GetTypeString();

        /// <summary>
        /// Device description's data element custom extensions.
        /// </summary>
        ICustomItemList CustomItems { get; }

        /// <summary>
        /// Variable to IEC address mapping information.
        /// </summary>
        /// <remarks>Null if not mapped.</remarks>
        IIoMapping IoMapping { get; }
    }

    /// <summary>
    /// IDataElement interface, base interface for ChannelObject and others; with some additional read watch features.
    /// </summary>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="ImplementersOnly"]'/>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="MandatoryTooltips"]'/>
    [ReleasedInterface]
    public interface IDataElement2 : IDataElement
    {
        /// <summary>
        /// Support CreateWatch().
        /// </summary>
        bool CanWatch { get; }

        /// <summary>
        /// CreateWatch variable for direct read access.
        /// </summary>
        IOnlineVarRef CreateWatch();

        /// <summary>
        /// Language model address of variable - compiler generated property, do not show in GUI.
        /// </summary>
        long LanguageModelPositionId { get; }

        /// <summary>
        /// Address of variable reflecting the connection/position of the variable in the editor pane - compiler generated property, do not show in GUI.
        /// </summary>
        long EditorPositionId { get; }

        /// <summary>
        /// Whether a base type is available for this element; check it before relying on BaseType.
        /// </summary>
        bool HasBaseType { get; }
    }

    /// <summary>
    /// IDataElement interface, base interface for ChannelObject and others; with some additional read/write watch features.
    /// </summary>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="ImplementersOnly"]'/>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="MandatoryTooltips"]'/>
    [ReleasedInterface]
    public interface IDataElement3 : IDataElement2
    {
        /// <summary>
        /// CreateWatch variable for read/write access.
        /// </summary>
        IOnlineVarRef2 CreateWatch(bool bClientControlled);
    }

    /// <summary>
    /// IDataElement interface, base interface for ChannelObject and others.
    /// </summary>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="ImplementersOnly"]'/>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="MandatoryTooltips"]'/>
    [ReleasedInterface]
    public interface IDataElement4 : IDataElement3
    {
        /// <summary>
        /// Modify a name
        /// </summary>
        void SetName(IStringRef name);

        /// <summary>
        /// Modify a description
        /// </summary>
        void SetDescription(IStringRef description);

        /// <summary> Returns a data element's bit offset</summary>
        long GetBitOffset();
    }

    /// <summary>
    /// IDataElement interface, base interface for ChannelObject and others.
    /// </summary>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="ImplementersOnly"]'/>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="MandatoryTooltips"]'/>
    [ReleasedInterface]
    public interface IDataElement5 : IDataElement4
    {
        /// <summary>
        /// Indicates whether the data element is an union or not.
        /// </summary>
        bool IsUnion { get; }
    }

    /// <summary>
    /// IDataElement interface, base interface for ChannelObject and others.
    /// </summary>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="ImplementersOnly"]'/>
    /// <include file='comments-language-neutral.xml' path='DevelopersGuideNotifications/description[@name="MandatoryTooltips"]'/>
    [ReleasedInterface]
    public interface IDataElement6 : IDataElement5
    {
        /// <summary>
        /// Get access rights of element.
        /// </summary>
        /// <param name="bOnline">True: request check for current user context (online access), false: request check for developement user context (the current user during design time of device / library / PLC project or any airgap between).</param>
        AccessRight GetAccessRight(bool bOnline);
    }

    /// <summary>
    /// IDataElement interface with methods to modify the data element properties.
    /// </summary>
    [ReleasedInterface]
    public interface IDataElement7 : IDataElement6
    {
        /// <summary>
        /// Modify minimum value.
        /// </summary>
        void SetMinValue(string stValue);
        /// <summary>
        /// Modify maximum value.
        /// </summary>
        void SetMaxValue(string stValue);
        /// <summary>
        /// Modify default value.
        /// </summary>
        void SetDefaultValue(string stValue);
    }

    /// <summary>
    /// IDataElement interface with method to modify the data element properties.
    /// </summary>
    [ReleasedInterface]
    public interface IDataElement8 : IDataElement7
    {
        /// <summary>
        /// Sets the access rights that are specified for the IDataElement.
        /// </summary>
        /// <param name="bOnline">Indicates whether the access right is set for the online mode (true) or the offline mode (false).</param>
        /// <param name="access">The right access that has to be set.</param>
        void SetAccessRight(bool bOnline, AccessRight access);
    }

}
