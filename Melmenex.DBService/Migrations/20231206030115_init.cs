/*
 * Creates the three tables for data connections, the data models read through them and the columns
 * of those models, and drops them again on rollback. Every table is keyed by a GUID Id and records
 * CreatedAt as a required long and ModifiedAt as an optional long. The link from a model to its
 * connection and the link from a column to its model are required GUID columns with no foreign key
 * constraint, so the database neither checks nor cascades them.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Melmenex.DBService.Migrations
{
    /// <inheritdoc />
    public partial class init : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Type is a required int and Properties an unbounded nullable text column; only Name
            // is capped, at 255 characters.
            migrationBuilder.CreateTable(
                name: "DataConnection",
                columns: table => new
                {
                    Id = table.Column<Guid>(maxLength: 36, nullable: false),
                    Description = table.Column<string>(nullable: true),
                    Properties = table.Column<string>(nullable: true),
                    Type = table.Column<int>(nullable: false),
                    Name = table.Column<string>(maxLength: 255, nullable: true),
                    CreatedAt = table.Column<long>(nullable: false),
                    ModifiedAt = table.Column<long>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DataConnection", x => x.Id);
                });

            // DataModelType is required, and every model row must name a connection through
            // DataConnectionId.
            migrationBuilder.CreateTable(
                name: "DataModel",
                columns: table => new
                {
                    Id = table.Column<Guid>(maxLength: 36, nullable: false),
                    DataConnectionId = table.Column<Guid>(maxLength: 36, nullable: false),
                    DataModelType = table.Column<int>(nullable: false),
                    Properties = table.Column<string>(nullable: true),
                    Name = table.Column<string>(maxLength: 255, nullable: true),
                    CreatedAt = table.Column<long>(nullable: false),
                    ModifiedAt = table.Column<long>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DataModel", x => x.Id);
                });

            // Length, Precision and Scale are nullable, so a column can leave any of them unset,
            // while IsPrimaryKey, Nullable and DataType are always required.
            migrationBuilder.CreateTable(
                name: "DataModelColumn",
                columns: table => new
                {
                    Id = table.Column<Guid>(maxLength: 36, nullable: false),
                    Name = table.Column<string>(maxLength: 255, nullable: true),
                    DataModelId = table.Column<Guid>(maxLength: 36, nullable: false),
                    IsPrimaryKey = table.Column<bool>(nullable: false),
                    Nullable = table.Column<bool>(nullable: false),
                    DataType = table.Column<int>(nullable: false),
                    Length = table.Column<long>(nullable: true),
                    Precision = table.Column<int>(nullable: true),
                    Scale = table.Column<int>(nullable: true),
                    EnumValue = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<long>(nullable: false),
                    ModifiedAt = table.Column<long>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DataModelColumn", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The tables are dropped in the order they were created; with no foreign keys between
            // them, no drop waits on another.
            migrationBuilder.DropTable(
                name: "DataConnection");

            migrationBuilder.DropTable(
                name: "DataModel");

            migrationBuilder.DropTable(
                name: "DataModelColumn");
        }
    }
}
