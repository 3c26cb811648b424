namespace Melmenex.DBService;

/// <summary>
/// The operation that TableOperationBase.ExecuteAsync builds SQL for.
/// </summary>
public enum TableOperationType
{
    Create,
    Get,
    Update,
    Delete,
    List,
    Query,
    Calculate,
    InsertList,
    UpdateList,
    UpdateWhere,
    DeleteList
}
