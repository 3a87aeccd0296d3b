using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// This query returns a List of all ComponentIdentities of the SetupIdentities passed with the query.
    /// The result rows contain the location data of the specific component identity's location and the work area it is mounted on.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsWithLocationResultRow
    {
        /// <summary>
        /// The SetupIdentity uniquely identifies the Setup.
        /// </summary>
        [DataMember]
        public Identity SetupIdentity { get; set; }

        /// <summary>
        /// The StationIdentity uniquely identifies the Station.
        /// </summary>
        [DataMember]
        public Identity StationIdentity { get; set; }

        /// <summary>
        /// Numeric identifier of table, 0 for Placement Machine.
        /// </summary>
        [DataMember]
        public int Table { get; set; }

        /// <summary>
        /// Numeric identifier of track, 0 for Fixed Material Rack (FMR) of placement machine.
        /// </summary>
        [DataMember]
        public int Track { get; set; }

        /// <summary>
        /// Numeric identifier of division, 0 for Fixed Material Rack (FMR) of placement machine.
        /// </summary>
        [DataMember]
        public int Division { get; set; }

        /// <summary>
        /// Tower has no Order and stays in the first ordering group next to the other location
        /// fields.
        /// </summary>
        [DataMember]
        public int Tower { get; set; }

        /// <summary>
        /// Order = 1 places Level after every member without an Order in the serialized form, so it
        /// can be added without shifting the earlier members.
        /// </summary>
        [DataMember(Order = 1)]
        public int Level { get; set; }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        /// <remarks>Please add to this method, if you add new properties.</remarks>
         public override string ToString()
         {
             // StationIdentity is not written here, so two rows that differ only by station look
             // the same in the log.
             System.Text.StringBuilder builder = new System.Text.StringBuilder();
             try
             {
                 builder.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
                 // Table, Track and Division are 0 for the placement machine or its fixed material
                 // rack, so a zero here is a real location, not a missing value.
                 builder.AppendFormatSafe("Table: '{0}',", Table);
                 builder.AppendFormatSafe("Track: '{0}',", Track);
                 builder.AppendFormatSafe("Division: '{0}',", Division);
                 builder.AppendFormatSafe("Tower: '{0}',", Tower);
                 builder.AppendFormatSafe("Level: '{0}',", Level);
             }
             catch
             {
             }

             return builder.ToString();
        }
    }

    /// <summary>
    /// This query returns a List of all ComponentIdentities of the SetupIdentities passed with the query.
    /// The result rows contain the location data of the specific component identity's location and the work area it is mounted on.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentsOfSetupsWithLocationResult
    {
        /// <summary>
        /// The SetupIdentities of the setups connected with the query.
        /// </summary>
        [DataMember]
        public List<Identity> SetupIdentities { get; set; }

        /// <summary>
        /// The ComponentIdentity uniquely identifies the Component.
        /// </summary>
        [DataMember]
        public Identity ComponentIdentity { get; set; }

        /// <summary>
        /// Every row holds one location of ComponentIdentity within one of the SetupIdentities.
        /// </summary>
        [DataMember]
        public List<QueryForComponentsOfSetupsWithLocationResultRow> Rows { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public QueryForComponentsOfSetupsWithLocationResult()
        {
            // Both lists start empty; ComponentIdentity stays null until it is set.
            Rows = new List<QueryForComponentsOfSetupsWithLocationResultRow>();
            SetupIdentities = new List<Identity>();
        }

        /// <summary>
        /// Creates a delimited string containing table name and each Parameter name and value.
        /// </summary>
        /// <returns>A string containing the values in the data container.</returns>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("SetupIdentities: '{0}',", SetupIdentities.Log());
                // ComponentIdentity is logged between the input setups and the rows.
                builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
