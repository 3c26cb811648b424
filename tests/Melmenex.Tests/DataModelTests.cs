/*
 * Checks the data model service against MySQL and PostgreSQL: table models whose columns become
 * real columns, row operations, CSV import, and renaming. Done asserts a Done status and returns
 * the same reply, so calls can be chained. TableColumns reads the real schema from
 * information_schema over a separate driver connection, which lets the tests compare the service's
 * changes with what the database holds. Each test deletes its model with DeleteTable set, in a
 * finally block, so the created table is dropped even after a failure.
 */
using Google.Protobuf;
using Melmenex.DBService;

namespace Melmenex.Tests;

public class DataModelTests
{
    private static DataModelTaskResultReply Done(DataModelTaskResultReply reply)
    {
        Assert.True(reply.ResultStatus == GetTaskResultStatus.Done, reply.ResultMessage);
        return reply;
    }

    /// <summary>The table's columns as "name type", read from the database's own catalog.</summary>
    private static List<string> TableColumns(DataConnectionType type, string table)
    {
        using System.Data.Common.DbConnection db = type == DataConnectionType.MySql
            ? new MySql.Data.MySqlClient.MySqlConnection("Server=127.0.0.1;Port=3306;Database=melmenex;User=melmenex;Password=melmenex")
            : new Npgsql.NpgsqlConnection("Host=127.0.0.1;Port=5432;Database=melmenex;Username=melmenex;Password=melmenex");
        db.Open();
        using var command = db.CreateCommand();
        // MySQL reports the database name as table_schema, while PostgreSQL keeps these tables in
        // public. The engines also spell data_type differently, such as varchar against character
        // varying. Sorting by ordinal_position keeps declaration order, so the lists compare
        // position by position.
        command.CommandText = $"SELECT column_name, data_type FROM information_schema.columns WHERE table_schema = {(type == DataConnectionType.MySql ? "'melmenex'" : "'public'")} AND table_name = '{table}' ORDER BY ordinal_position";
        using var reader = command.ExecuteReader();
        var columns = new List<string>();
        while (reader.Read()) columns.Add(reader.GetString(0) + " " + reader.GetString(1));
        return columns;
    }

    [Theory]
    [InlineData(DataConnectionType.MySql)]
    [InlineData(DataConnectionType.PostgreSql)]
    public void TableModelWithColumnsIsCreatedAlteredAndDropped(DataConnectionType type)
    {
        using var host = new ServiceHost();
        var mysql = type == DataConnectionType.MySql;
        var connection = host.AddConnection("db", type, mysql ? ServiceHost.MariaDb() : ServiceHost.Postgres);
        // Insert creates model_orders; the reply's Result carries the model Id that the column
        // requests use.
        var model = Done(host.Run(m => m.Insert(new ModelAddReq { DataConnectionId = connection, Name = "orders", Type = DataModelType.Table, Properties = "{\"TableName\":\"model_orders\"}" }))).Result;
        try
        {
            // A second model named orders on the same connection is refused.
            Assert.Equal(GetTaskResultStatus.Error, host.Run(m => m.Insert(new ModelAddReq { DataConnectionId = connection, Name = "orders", Type = DataModelType.Table, Properties = "{\"TableName\":\"model_orders\"}" })).ResultStatus);
            var item = Done(host.Run(m => m.InsertColumns(new InsertColumnReq { DataModelId = model.Id, Name = "item", DataType = DataType.String, Length = 50 }))).ColumnResult;
            var qty = Done(host.Run(m => m.InsertColumns(new InsertColumnReq { DataModelId = model.Id, Name = "qty", DataType = DataType.Integer, Nullable = true }))).ColumnResult;
            // The table starts with an id bigint column that was never requested, so the service
            // is expected to add a key column itself. Length and Nullable do not show here,
            // because only the name and type are read.
            Assert.Equal(new[] { "id bigint", mysql ? "item varchar" : "item character varying", mysql ? "qty int" : "qty integer" }, TableColumns(type, "model_orders"));
            Assert.Equal(2, Done(host.Run(m => m.GetColumns(new GetColumnsReq { DataModelId = model.Id }))).ColumnResults.Count);

            // Renames qty to amount and changes it to a decimal with precision 10 and scale 2; the
            // catalog then reports decimal on MySQL and numeric on PostgreSQL.
            Done(host.Run(m => m.UpdateColumns(new UpdateColumnReq { Id = qty.Id, Name = "amount", DataType = DataType.Decimal, Nullable = true, Precision = 10, Scale = 2 })));
            Done(host.Run(m => m.DeleteColumns(new DeleteColumnReq { Id = item.Id })));
            Assert.Equal(new[] { "id bigint", mysql ? "amount decimal" : "amount numeric" }, TableColumns(type, "model_orders"));
        }
        finally
        {
            // DeleteTable also drops the real table, so TableColumns returns nothing afterwards
            // and the connection has no models left.
            Done(host.Run(m => m.Delete(new DeleteDataModelReq { Id = model.Id, DeleteTable = true })));
        }
        Assert.Empty(TableColumns(type, "model_orders"));
        Assert.Empty(host.Run(m => m.Query(new DataModelQueryReq { DataConnectionId = connection })).Results);
    }

    [Fact]
    public void TableDataIsInsertedQueriedUpdatedDeletedAndImported()
    {
        using var host = new ServiceHost();
        var maria = host.AddConnection("maria", DataConnectionType.MySql, ServiceHost.MariaDb());
        host.Run(c => c.Test(new ConnectionTestReq { Id = maria }));
        var model = Done(host.Run(m => m.Insert(new ModelAddReq { DataConnectionId = maria, Name = "stock", Type = DataModelType.Table, Properties = "{\"TableName\":\"data_stock\"}" }))).Result;
        Done(host.Run(m => m.InsertColumns(new InsertColumnReq { DataModelId = model.Id, Name = "item", DataType = DataType.String, Length = 20 })));
        Done(host.Run(m => m.InsertColumns(new InsertColumnReq { DataModelId = model.Id, Name = "qty", DataType = DataType.Integer, Nullable = true })));
        try
        {
            // Three rows go in as a JSON array keyed by column name. The later update and delete
            // rely on their ids being 1, 2 and 3 in insertion order.
            var inserted = Done(host.Run(m => m.InsertData(new InsertDataReq { DataConnectionId = maria, TableName = "data_stock", Params = "[{\"item\":\"bolt\",\"qty\":5},{\"item\":\"nut\",\"qty\":7},{\"item\":\"pin\",\"qty\":1}]" })));
            var query = new GetDataReq { DataConnectionId = maria, TableName = "data_stock", Limit = 10 };
            // The single condition qty > 2 keeps bolt (5) and nut (7) and drops pin (1). Sorting
            // by qty descending puts nut before bolt. The value is passed as text.
            query.Filters.Add(new QueryConditionGroup { Conditions = { new QueryCondition { ColumnName = "qty", OperatorType = OperatorType.GreaterThan, Value = "2" } } });
            query.Orders.Add(new QueryOrderBy { ColumnName = "qty", Desc = true });
            var data = Done(host.Run(m => m.GetData(query))).ExecuteResult.Result;
            // The result carries a total; the pattern only needs a 2 somewhere after "total":.
            Assert.Matches("\"total\":.*2", data);
            Assert.True(data.IndexOf("nut") < data.IndexOf("bolt") && !data.Contains("pin"), data);

            // Rows are matched by id: bolt gets 50 and nut gets 70. Both still pass the reused qty
            // > 2 filter.
            Done(host.Run(m => m.UpdateData(new UpdateDataReq { DataConnectionId = maria, TableName = "data_stock", Params = "[{\"id\":1,\"item\":\"bolt\",\"qty\":50},{\"id\":2,\"item\":\"nut\",\"qty\":70}]" })));
            data = Done(host.Run(m => m.GetData(query))).ExecuteResult.Result;
            Assert.Contains("70", data);
            Assert.Contains("50", data);

            // Keys is a comma-separated id list; deleting 1 and 3 leaves only nut, id 2.
            Done(host.Run(m => m.DeleteData(new DeleteDataReq { DataConnectionId = maria, TableName = "data_stock", Keys = "1,3" })));
            data = Done(host.Run(m => m.GetData(new GetDataReq { DataConnectionId = maria, TableName = "data_stock", Limit = 10 }))).ExecuteResult.Result;
            Assert.Contains("nut", data);
            Assert.DoesNotContain("bolt", data);

            // Import is a client-streaming call. One chunk carries CSV whose first row names the
            // columns, and CompleteAsync ends the stream. The reply holds only a TaskId, and
            // GetTaskResult on that id is expected to report Done once the rows are stored.
            var import = host.Models.ImportData();
            import.RequestStream.WriteAsync(new ImportDataReq { DataModelId = model.Id, FirstRowAsHeader = true, Content = ByteString.CopyFromUtf8("item,qty\nwasher,3\nscrew,9\n") }).Wait();
            import.RequestStream.CompleteAsync().Wait();
            Done(host.Models.GetTaskResult(new GetTaskResultReq { TaskId = import.ResponseAsync.Result.TaskId }));
            // GetData can also address the table by DataModelId instead of connection and table
            // name.
            data = Done(host.Run(m => m.GetData(new GetDataReq { DataModelId = model.Id, Limit = 10 }))).ExecuteResult.Result;
            Assert.Contains("washer", data);
            Assert.Contains("screw", data);
        }
        finally
        {
            // This delete's status is not asserted, so a cleanup error cannot replace an assertion
            // failure from the try block.
            host.Run(m => m.Delete(new DeleteDataModelReq { Id = model.Id, DeleteTable = true }));
        }
    }

    /// <summary>
    /// Model names are expected to be unique only per connection: report already exists on maria,
    /// yet the pg model can take that name.
    /// </summary>
    [Fact]
    public void ModelIsRenamedToANameUsedOnAnotherConnection()
    {
        using var host = new ServiceHost();
        var maria = host.AddConnection("maria", DataConnectionType.MySql, ServiceHost.MariaDb());
        var pg = host.AddConnection("pg", DataConnectionType.PostgreSql, ServiceHost.Postgres);
        // A Sql model's properties hold the query text and a Type number; the same JSON serves
        // both inserts and the update.
        const string sql = "{\"Sql\":\"SELECT 1 AS one\",\"Type\":1}";
        Done(host.Run(m => m.Insert(new ModelAddReq { DataConnectionId = maria, Name = "report", Type = DataModelType.Sql, Properties = sql })));
        var model = Done(host.Run(m => m.Insert(new ModelAddReq { DataConnectionId = pg, Name = "draft", Type = DataModelType.Sql, Properties = sql }))).Result;

        Assert.Equal("report", Done(host.Run(m => m.Update(new ModelUpdateReq { Id = model.Id, Name = "report", Properties = sql }))).Result.Name);
    }
}
