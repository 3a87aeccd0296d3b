using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib
{
    /// <summary>
    /// Nested collections are typed by interface, so deserializing JSON that has them needs type
    /// information or a converter, and metadata is ignored below.
    /// </summary>
    [DebuggerDisplay("[Isa95Node] Name='{Name}', Path='{Path}'")]
    public class Isa95Node : IIsa95Node
    {
        /// <summary>
        /// <see cref="IIsa95Node.Name"/>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.Path"/>
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.Comment"/>
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.Description"/>
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.ObjectType"/>
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.ObjectTypeBase"/>
        /// </summary>
        public int ObjectTypeBase { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.OID"/>
        /// </summary>
        public int OID { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.ParentOID"/>
        /// </summary>
        public int ParentOID { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.Areas"/>
        /// </summary>
        public List<IIsa95Node> Areas { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.ProductionLines"/>
        /// </summary>
        public List<IIsa95Node> ProductionLines { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.WorkCells"/>
        /// </summary>
        public List<IIsa95Node> WorkCells { get; set; }

        /// <summary>
        /// <see cref="IIsa95Node.CustomAttributes" />
        /// </summary>
        public Dictionary<string, string> CustomAttributes { get; set; }
    }

    /// <summary>
    /// Class that offers custom methods to convert an object to <see cref="Isa95Node" />
    /// </summary>
    public static class Isa95NodeExtensions
    {

        /// <summary>
        /// Converts json string to Isa95 object
        /// </summary>
        /// <param name="json">json string</param>
        /// <returns>Isa95 Node object</returns>
        public static IIsa95Node FromJsonToIsa95Node(this string json)
        {
            // Areas, ProductionLines and WorkCells hold IIsa95Node, which cannot be created from
            // plain JSON, so a converter creates Isa95Node instances for them.
            return JsonConvert.DeserializeObject<Isa95Node>(json,
                new JsonSerializerSettings
                {
                    MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
                    Converters = { new Isa95NodeCreationConverter() }
                });
        }

        private class Isa95NodeCreationConverter : CustomCreationConverter<IIsa95Node>
        {
            public override IIsa95Node Create(Type objectType)
            {
                return new Isa95Node();
            }
        }
    }
}
