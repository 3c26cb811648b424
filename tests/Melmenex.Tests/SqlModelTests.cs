/*
 * Runs stored models against the loopback MySql and PostgreSQL connections. A Sql model with @
 * parameters adds two values and fails when one of them is missing. A model that is not Sql is
 * refused by Execute.
 */
using Melmenex.DBService;

namespace Melmenex.Tests;

public class SqlModelTests
{
    [Theory]
    [InlineData(DataConnectionType.MySql)]
    [InlineData(DataConnectionType.PostgreSql)]
    public void StoredSqlModelRunsWithParameters(DataConnectionType type)
    {
        using var host = new ServiceHost();
        var connection = host.AddConnection("db", type, type == DataConnectionType.MySql ? ServiceHost.MariaDb() : ServiceHost.Postgres);
        var model = host.Run(m => m.Insert(new ModelAddReq { DataConnectionId = connection, Name = "sum", Type = DataModelType.Sql, Properties = "{\"Sql\":\"SELECT @a + @b AS total\",\"Type\":1}" })).Result;

        // With a = 2 and b = 40 the query yields one row, returned as the JSON array
        // [{"total":42}].
        var reply = host.Run(m => m.Execute(new ExecuteReq { Id = model.Id, Params = "{\"a\":2,\"b\":40}" }));
        Assert.True(reply.ResultStatus == GetTaskResultStatus.Done, reply.ResultMessage);
        Assert.Equal("[{\"total\":42}]", reply.ExecuteResult.Result);

        // Leaving out b makes the query fail, and the task reports Error with a message beginning
        // Failed To Execute Sql.
        var missing = host.Run(m => m.Execute(new ExecuteReq { Id = model.Id, Params = "{\"a\":2}" }));
        Assert.Equal(GetTaskResultStatus.Error, missing.ResultStatus);
        Assert.StartsWith("Failed To Execute Sql", missing.ResultMessage);
    }

    [Fact]
    public void ExecuteOnAModelThatIsNotSqlIsAnError()
    {
        using var host = new ServiceHost();
        var connection = host.AddConnection("db", DataConnectionType.MySql, ServiceHost.MariaDb());
        var model = host.Run(m => m.Insert(new ModelAddReq { DataConnectionId = connection, Name = "plain", Type = DataModelType.NotDefined, Properties = "{}" })).Result;

        var reply = host.Run(m => m.Execute(new ExecuteReq { Id = model.Id, Params = "{}" }));
        Assert.Equal(GetTaskResultStatus.Error, reply.ResultStatus);
        Assert.Equal("unsupported operation", reply.ResultMessage);
    }
}
