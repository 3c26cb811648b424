/*
 * Registers AutoMapper maps for the connection and data model types. The DataConnection-to-DTO map
 * masks secrets. After mapping, it parses the DTO's Properties JSON into a string dictionary.
 * Depending on connectionType, it replaces either the connection string or the password fields
 * with asterisks and then writes the JSON back.
 */
using AutoMapper;
using Newtonsoft.Json;
using Melmenex.Utilities;
using System.Collections.Generic;

namespace Melmenex.DBService
{
    public class DataConnectionProfile : Profile
    {
        public DataConnectionProfile()
        {
            CreateMap<DataConnection, DataConnectionDto>()
                .BeforeMap((source, dest) =>
                {
                    // This clears ConnectionProperties on the source entity passed to the mapper,
                    // so the caller's entity loses that dictionary once it has been mapped.
                    source.ConnectionProperties = null;
                })
                .AfterMap((source, dest) =>
                {
                    if (source.ConnectionProperties != null)
                    {
                        dest.Properties = JsonConvert.SerializeObject(source.ConnectionProperties);
                    }
                    if (!string.IsNullOrWhiteSpace(dest.Properties))
                    {
                        // Keys and the connectionType values below are matched case-sensitively;
                        // for example {"connectionType":"byConfig","Password":"x"} comes back with
                        // Password set to ********, while a key spelled password is left as it is.
                        var connectionProperties = dest.Properties?.DeserializeObject<Dictionary<string, string>>() ?? new Dictionary<string, string>();
                        if (connectionProperties.ContainsKey("connectionType"))
                        {
                            // Only the connectionString entry is masked; every other key is
                            // re-serialized unchanged.
                            if ("byConnectionString".Equals(connectionProperties["connectionType"]))
                            {
                                if (connectionProperties.ContainsKey("connectionString"))
                                {
                                    connectionProperties["connectionString"] = "********";
                                    dest.Properties = connectionProperties.SerializeObject();
                                }
                            }
                            else if ("byConfig".Equals(connectionProperties["connectionType"]))
                            {
                                if (connectionProperties.ContainsKey("Password"))
                                {
                                    connectionProperties["Password"] = "********";
                                    if (connectionProperties.ContainsKey("PWD"))
                                    {
                                        connectionProperties["PWD"] = "********";
                                    }
                                    dest.Properties = connectionProperties.SerializeObject();
                                    // When Password is present, PWD is hidden here as well.
                                    return;
                                }
                                else if (connectionProperties.ContainsKey("PWD"))
                                {
                                    // PWD alone is masked when no Password key exists.
                                    connectionProperties["PWD"] = "********";
                                    dest.Properties = connectionProperties.SerializeObject();
                                }
                            }
                        }
                    }
                });

            // Maps the request type onto itself, which lets AutoMapper copy one instance into
            // another.
            CreateMap<ConnectionListQueryRequestDto, ConnectionListQueryRequestDto>();
            CreateMap<DataModel, DataModelDto>();
            CreateMap<DataModelColumn, DataModelColumnDto>();
        }
    }
}
