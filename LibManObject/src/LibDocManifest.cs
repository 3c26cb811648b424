/*
 * Defines how a library documentation manifest is read and written: a root object with header,
 * library and mapping string dictionaries, an inventory of labels, and named extensions whose data
 * nests lists of string dictionaries. The Name in each DataMember attribute is the serialized key,
 * so a property can be renamed freely, but changing a Name changes the format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// Represents the document manifest for library documentation.
    /// </summary>
    [DataContract]
    internal class LibDocManifest
    {
        /// <summary>
        /// No code here assigns these private setters, so they stay null until the data contract
        /// serializer fills them.
        /// </summary>
        [DataMember(Name = "header")]
        public Dictionary<string, string> Header { get; private set; }

        [DataMember(Name = "inventory")]
        public Inventory Inventory { get; private set; }

        [DataMember(Name = "library")]
        public Dictionary<string, string> Library { get; private set; }

        [DataMember(Name = "mapping")]
        public Dictionary<string, string> Mapping { get; private set; }

        [DataMember(Name = "extensions")]
        public Dictionary<String, Extension> Extensions { get; private set; }
    }

    [DataContract]
    internal class Inventory
    {
        [DataMember(Name = "std:label")]
        public Dictionary<String, Dictionary<string, string>> Label { get; private set; }
    }

    [DataContract]
    internal class Extension : ILibDocExtension
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "data")]
        public IList<IDictionary<String, IList<IDictionary<String, String>>>> Data { get; set; }
    }
}
