namespace Melmenex.DBService;

/// <summary>
/// How the key of a data model's table gets its values.
/// </summary>
public enum PrimaryKeyType
{
    AutoIncrement,
    RandomGuid
}
