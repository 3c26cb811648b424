/*
 * Declares interface contracts only, with no behaviour of their own, grouped into namespaces for
 * value validation, alarm management, alarm internals, data sources and element collections. Every
 * method takes an IGlobalContext as its last parameter, so an implementation gets the caller's
 * context on each call and no call can be made without one. The types link through their
 * signatures: IAlarmManager hands out an IAlarmIndexer, IDataSource opens an IDataBinder that
 * yields an IDataReader and drives an IDataWriter, and several alarm interfaces build on
 * IAlarmBase, IAlarmStateBase, IAlarmNotifier and the external IAlarmMetaObjectStub3. Values cross
 * as IEC strings, typed values, generic wrappers, and long or short wrappers passed in as a result
 * argument beside the return value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    /// <summary>
    /// Both members return bool and take a LongWrapper named result as well, so a caller gets a yes
    /// or no from the return and may also find data in the wrapper it passed.
    /// </summary>
    public interface IValueValidator
    {
        bool Validate(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Same as Validate plus an int index; the index is an int here, while the alarm indexer
        /// below works in short keys.
        /// </summary>
        bool ValidateIndex(int index, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    /// <summary>
    /// Every member is a getter with only the context as argument, so the whole interface reads
    /// manager state and offers nothing here that changes it.
    /// </summary>
    public interface IAlarmManager
    {
        long GetTimestamp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetPriority(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// The returned IAlarmIndexer is the only route in this interface to the key mapping
        /// declared just below.
        /// </summary>
        IAlarmIndexer GetIndexer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// The index is a short, the same type that IAlarmIndexer.Lookup returns, so a looked-up
        /// value can be passed here without a cast.
        /// </summary>
        TextFormatState GetEntry(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetStatus(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// All three members take a short key and return a short; only Map and MapIndex also take a
    /// ShortWrapper result.
    /// </summary>
    public interface IAlarmIndexer
    {
        /// <summary>
        /// Map and MapIndex have identical signatures, so code holding an IAlarmIndexer chooses
        /// between them by name alone.
        /// </summary>
        short Map(short key, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short Lookup(short key, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Same parameters and return type as Map above.
        /// </summary>
        short MapIndex(short key, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces
{
    /// <summary>
    /// Extends IAlarmBase, so an implementing type must supply all of its setters and getters as
    /// well as the time and identity members declared here.
    /// </summary>
    public interface IAlarmInstance : PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmBase
    {
        long GetCreated(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetAcknowledged(bool acknowledged, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// IsWithin and HasTimestamp both take a long timestamp, the same type that GetCreated,
        /// GetLastTime and GetDuration return, so their results can be passed straight back in.
        /// </summary>
        bool IsWithin(long timestamp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetLastTime(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool HasTimestamp(long timestamp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetDuration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool MatchesName(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetLabel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// The id is a long; IAlarmInfo.GetID returns an int, which C# widens to long implicitly,
        /// so its result can be passed here without a cast.
        /// </summary>
        bool Matches(long id, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Pairs SetText with GetText and SetGroup with GetGroup; SetName and SetPriority have no
    /// getter in this interface.
    /// </summary>
    public interface IAlarmBase
    {
        void SetPriority(short priority, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Takes an __IecString, the same type GetDescription, GetText and GetGroup return, so
        /// strings read from one alarm can be written to another.
        /// </summary>
        void SetName(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetDescription(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetSeverity(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsLatched(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Takes the ITypedValue type that IAlarmInfo's trigger and latch getters return, so those
        /// values can be passed on here unchanged.
        /// </summary>
        void SetValue(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetGroup(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString group, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Read-only view of one alarm: an int id, a short state, four long timestamps, three typed
    /// values and a group string.
    /// </summary>
    public interface IAlarmInfo
    {
        /// <summary>
        /// An int, unlike the long ids used by IAlarmInstance.Matches and the data-source
        /// interfaces.
        /// </summary>
        int GetID(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue GetLatchVar2Value(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue GetTriggerValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// All four timestamp getters return long, the same type IAlarmInstance uses for times.
        /// </summary>
        long GetTimestampInactive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue GetLatchVar1Value(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Returns a short, the same type as the state argument taken by the IAlarmStateMachine and
        /// IAlarmTrigger queries.
        /// </summary>
        short GetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetTimestampLast(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetAlarmGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetTimestampAcknowledge(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetTimestampActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces
{
    /// <summary>
    /// Each member added here takes a short state, while the members inherited from IAlarmStateBase
    /// take none.
    /// </summary>
    public interface IAlarmStateMachine : PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmStateBase
    {
        sbyte GetLevel(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Takes the same sbyte kind as FindState in the base interface plus a short state, and
        /// returns an AlarmStatusEntry as FindState does.
        /// </summary>
        AlarmStatusEntry Resolve(sbyte kind, short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsRegistered(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetTimestamp(long timestamp, short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsEmpty(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsPending(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IAlarmStateBase
    {
        void ResetTimestamp(long timestamp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// The sbyte kind matches the type GetKind returns, so GetKind's result can be passed here
        /// directly.
        /// </summary>
        PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry FindState(sbyte kind, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool HasValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Returns an sbyte, the same type GetLevel returns in IAlarmStateMachine.
        /// </summary>
        sbyte GetKind(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsDirty(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Inherits IAlarmMetaObjectStub3 twice, directly and through IAlarmNotifier; C# merges the two
    /// into one set of members, so an implementing type supplies them once.
    /// </summary>
    public interface IAlarmTrigger : PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmNotifier, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3
    {
        short GetMode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetPhase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// CanEnter, CanLeave, Accepts and Contains share one signature, a short state in and a
        /// bool out, so they are told apart only by name.
        /// </summary>
        bool CanEnter(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool CanLeave(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetRank(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool Accepts(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetOrder(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool Contains(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Adds only Flush to what IAlarmMetaObjectStub3 requires.
    /// </summary>
    public interface IAlarmNotifier : PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3
    {
        void Flush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Lists IAlarmNotifier and IAlarmMetaObjectStub3 again although IAlarmTrigger already includes
    /// both; the repetition adds no members.
    /// </summary>
    public interface IAlarmCollection : PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmTrigger, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmNotifier, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3
    {
        bool Add(AlarmTextPair item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool Remove(AlarmTextPair item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// GetFirst, GetLast, GetNext and GetPrevious take no item or index, so whatever position
        /// they move from is held by the implementing object or the context, not passed in by the
        /// caller.
        /// </summary>
        AlarmTextPair GetFirst(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetKey(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        AlarmTextPair GetLast(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Sets an acknowledged flag together with a title and a text in one call; the title is the
        /// same __IecString type that GetTitle returns.
        /// </summary>
        void Update(bool acknowledged, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString title, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool Exists(AlarmTextPair item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool Insert(AlarmTextPair item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetTitle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        AlarmTextPair GetNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        AlarmTextPair GetPrevious(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// Keeps DataSourceItem entries under __IecString keys, with a short count.
    /// </summary>
    public interface IDataRegistry
    {
        /// <summary>
        /// Returns an __IecString rather than a bool or a count, and takes both the key and the
        /// item to store under it.
        /// </summary>
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Register(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString key, PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.DataSourceItem item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.DataSourceItem Find(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString key, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Most members return a long; GetItem, GetEntry and Open return interface types instead.
    /// </summary>
    public interface IDataSource
    {
        /// <summary>
        /// Same signature as IDataBinder.Bind, so one IDataStore can be bound through either
        /// interface.
        /// </summary>
        long Bind(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataStore store, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Lookup(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Looks up by long id and returns a whole IDataCollection, whereas GetEntry looks up by
        /// name and returns a single IDataDescriptor.
        /// </summary>
        PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataCollection GetItem(long id, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Attach(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataCollection collection, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Link(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataLink link, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Detach(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataCollection collection, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Delete(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetFirstId(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetLastId(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long SetActive(bool active, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Unlink(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataLink link, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataDescriptor GetEntry(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Assign(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Replace(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataCollection collection, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Gives the IDataBinder whose GetReader, Process and Bind reach the reader, writer and
        /// store interfaces below.
        /// </summary>
        PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataBinder Open(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString path, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Reads go by name through TryGet or by long index through GetValue and TryGetAt; writes go by
    /// index through Store.
    /// </summary>
    public interface IDataStore
    {
        void SetValue(long index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// TryGet and TryGetAt both take a LongWrapper result besides returning a long.
        /// </summary>
        long TryGet(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetValue(long index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long TryGetAt(long index, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Takes the same __GenericWrapper type as IDataSource.Assign and IElementStack.Push.
        /// </summary>
        long Store(long index, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Get uses a long index, the same type that Size returns.
    /// </summary>
    public interface IDataCollection
    {
        long Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Contains(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Returns the same IDataDescriptor type as IDataSource.GetEntry.
        /// </summary>
        PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataDescriptor Get(long index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Size(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IDataDescriptor
    {
        short GetKind(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetVersion(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Process takes a key and an IDataWriter, while the reader from GetReader takes only a key, so
    /// only Process has a place to send written data.
    /// </summary>
    public interface IDataBinder
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataReader GetReader(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// The IDataKey passed here is the same type IDataReader.Read and IDataWriter.Write take.
        /// </summary>
        long Process(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataKey key, PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataWriter writer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long Bind(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataStore store, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IDataReader
    {
        long Read(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataKey key, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IDataWriter
    {
        /// <summary>
        /// The size arrives as a separate long next to the key and the IDataValue.
        /// </summary>
        void Write(PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataKey key, PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataValue value, long size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections
{
    /// <summary>
    /// Compare returns a short, while IsEqualTo answers only true or false for the same pair of
    /// nodes.
    /// </summary>
    public interface IElementNode
    {
        short Compare(PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.IElementNode other, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetWeight(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsEqualTo(PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.IElementNode other, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Also an IElementNode, so by type a stack can be compared with other nodes or handed to
    /// RemoveElement like any node.
    /// </summary>
    public interface IElementStack : PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.IElementList, PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.IElementNode
    {
        short Push(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Takes the same wrapper type as Push and returns a short rather than the item, so the
        /// item is not handed back through the return value.
        /// </summary>
        short Pop(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Takes the node out of the stack (the element handler drops a handled event's store entry, on the lines
        /// where the controller drops the watcher with RemoveElement).
        /// </summary>
        short RemoveElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.IElementNode node, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
