/*
 * Reads a data model's Properties JSON into its typed form. It also converts schema columns read
 * from a database into DataModelColumn entities, asking the connector to translate each native
 * type name.
 */
using Melmenex.Utilities;
using System;

namespace Melmenex.DBService
{
    public static class DataModelExtension
    {
        public static SqlDataModel GetSqlDataModel(this DataModel entity)
        {
            // The entity overloads also require the matching DataModelType, so passing a Table
            // model here throws ArgumentException instead of deserializing.
            if (entity == null || entity.DataModelType != DataModelType.Sql || string.IsNullOrEmpty(entity.Properties))
                throw new System.ArgumentException("invalid sql model properties", nameof(entity.Properties));

            return entity.Properties.DeserializeObject<SqlDataModel>();
        }

        public static TableDataModel GetTableDataModel(this DataModel entity)
        {
            if (entity == null || entity.DataModelType != DataModelType.Table || string.IsNullOrEmpty(entity.Properties))
                throw new System.ArgumentException("invalid table model properties", nameof(entity.Properties));

            return entity.Properties.DeserializeObject<TableDataModel>();
        }

        /// <summary>
        /// Unlike the entity overloads, this one does not check the model type; only a null DTO or
        /// empty Properties throws.
        /// </summary>
        public static TableDataModel GetTableDataModel(this DataModelDto dto)
        {
            if (dto == null || string.IsNullOrEmpty(dto.Properties))
                throw new System.ArgumentException("invalid table model properties", nameof(dto.Properties));

            return dto.Properties.DeserializeObject<TableDataModel>();
        }

        public static DataModelColumn GetDataModelColumn(this ColumnInfo column, ISqlConnector sqlConnector)
        {
            // A null column yields null instead of an entity; length, precision and scale are
            // copied as they are, nulls included.
            if (column == null) return null;
            return new DataModelColumn()
            {
                Name = column.ColumnName,
                IsPrimaryKey = column.IsPrimaryKey,
                Nullable = column.Nullable,
                Precision = column.Precision,
                Scale = column.Scale,
                DataType = sqlConnector.GetDataType(column.DataType),
                Length = column.Length
            };
        }
    }
}
