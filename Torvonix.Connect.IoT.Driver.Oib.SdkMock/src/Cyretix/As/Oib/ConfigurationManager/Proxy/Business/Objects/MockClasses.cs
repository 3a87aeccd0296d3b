using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
    /// <summary>
    /// Sites may be null here, unlike in Site, whose lists start empty.
    /// </summary>
    public class Enterprise : Isa95Base
    {
        /// <summary>
        /// Gets or sets the sites of the enterprise
        /// </summary>
        public List<Site> Sites { get; set; }
    }

    public class Site : Isa95Base
    {

        /// <summary>
        /// Gets or sets the production lines of the site
        /// </summary>
        public List<ProductionLine> ProductionLines { get; set; } = new List<ProductionLine>();

        /// <summary>
        /// Gets or sets the areas of the site
        /// </summary>
        public List<Area> Areas { get; set; } = new List<Area>();
    }

    public class Area : Isa95Base
    {
        /// <summary>
        /// Gets or sets the production lines of the area
        /// </summary>
        public List<ProductionLine> ProductionLines { get; set; }
    }

    /// <summary>
    /// Parent is excluded from JSON to avoid cycles. ParentOID is what crosses the wire.
    /// </summary>
    public class Isa95Base
    {

        /// <summary>
        /// Gets or sets the name of the layout element
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Object type
        /// </summary>
        public ObjectType ObjectType { get; set; }

        /// <summary>
        /// Base object type: the layout's objects are of the base types themselves.
        /// </summary>
        public ObjectType ObjectTypeBase => ObjectType;

        /// <summary>
        /// Gets or Sets the parent of the layout element.
        /// </summary>
        [JsonIgnore]
        public Isa95Base Parent { get; set; }

        /// <summary>
        /// Path of the layout element.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Gets or sets the object id
        /// </summary>
        public int OID { get; set; }

        /// <summary>
        /// Gets or sets the parent object id
        /// </summary>
        public int ParentOID { get; set; }

        /// <summary>
        /// Gets or sets a comment
        /// </summary>
        public string Comment { get; set; }


        /// <summary>
        /// Custom user attributes
        /// </summary>
        public IDictionary<String, String> CustomAttributes { get; } = new Dictionary<String, String>();

    }
}
