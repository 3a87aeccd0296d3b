using System;

using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{ 
    /// <summary>
    /// Contains information about a track
    /// </summary>
    [Serializable]
    [DataContract(Name = "TrackEntry",
        Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class TrackEntry
    {
        /// <summary>
        /// Location (SMD, . . .)
        /// </summary>
        [DataMember(Order = 0)]
        public byte TableLocation;

        /// <summary>
        /// Track
        /// </summary>
        [DataMember(Order = 0)]
        public short Track;

        /// <summary>
        /// Level
        /// </summary>
        [DataMember(Order = 0)]
        public short Level;

        /// <summary>
        /// Division
        /// </summary>
        [DataMember(Order = 0)]
        public short Division;

        /// <summary>
        /// Tower
        /// </summary>
        [DataMember(Order = 0)]
        public byte Tower;

        /// <summary>
        /// Feeder type
        /// </summary>
        [DataMember(Order = 0)]
        public short FeederType;

        /// <summary>
        /// Name of the component used in track
        /// </summary>
        [DataMember(Order = 0)]
        public string ComponentName;

        /// <summary>
        /// Full path of component used in track
        /// </summary>
        [DataMember(Order = 0)]
        public string ComponentFullPath;

        /// <summary>
        /// Name of componentshape used in track
        /// </summary>
        [DataMember(Order = 0)]
        public string ComponentShapeName;

        /// <summary>
        /// Full path of componentshape used in track
        /// </summary>
        [DataMember(Order = 0)]
        public string ComponentShapeFullPath;

        /// <summary>
        /// Feeder long type
        /// </summary>
        [DataMember(Order = 0)]
        public int FeederLongType;

        /// <summary>
        /// Feeder type name
        /// </summary>
        [DataMember(Order = 0)]
        public string FeederTypeName;

        /// <summary>
        /// tabletype as number
        /// </summary>
        [DataMember(Order = 0)]
        public int TableType;

        /// <summary>
        /// name of the table type
        /// </summary>
        [DataMember(Order = 0)]
        public string TableTypeName;

        /// <summary>
        /// used in recipe
        /// </summary>
        [DataMember(Order = 1)]
        public int UsedByRecipe;

        /// <summary>
        /// Use TrackEntryId_Long instead!
        /// Identifier of placement group
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use TrackEntryId_Long instead")]
        public int TrackEntryId;

        /// <summary>
        /// Identifier of placement group
        /// </summary>
        [DataMember(Order = 2)]
        public long TrackEntryId_Long { get; set; }

        /// <summary>
        /// Use UsedByRecipe instead
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use UsedByRecipe instead")]
        public UsedType Used;

        /// <summary>
        /// Returns true if the TrackEntry contains a buggy reference (589 SW has the TrackEntryId set to 0!)
        /// </summary>
        public bool ContainsBuggyReference
        {
            // This checks both the obsolete int id and TrackEntryId_Long. A record carrying just
            // TrackEntryId_Long does not count as buggy.
            get { return TrackEntryId == 0 && TrackEntryId_Long == 0; }
        }

        /// <summary>
        /// Fill new properties for old monitoring service usage
        /// </summary>
        /// <remarks>
        /// It copies set properties from non deprecated (but already obsolete) members to the replacement members to be
        /// and copies it to fit the behaviour of the former contract.
        public void FillNewPropertiesForOldMonService()
        {
            // if the long id isn't set but the int value is, copy it
            if (TrackEntryId_Long == 0 && TrackEntryId != 0)
            {
                // Implicit int-to-long widening, so every int value, negative ones included,
                // carries over unchanged.
                TrackEntryId_Long = TrackEntryId;
            }
            
            // Zero in either field means "not set". An explicit new value always wins, and a
            // legacy zero never overwrites it.
            if (UsedByRecipe == 0 && Used != 0)
            {
                // The enum's numeric value is stored, so UsedByRecipe keeps UsedType's numbering
                // rather than a separate scheme.
                UsedByRecipe = (int)Used;
            }
        }

        /// <summary>
        /// Multi-line log text for this entry. It prints only the replacement fields, so call
        /// FillNewPropertiesForOldMonService first or legacy-only values show as 0.
        /// </summary>
        public override string ToString()
        {
                StringBuilder sbLog = new StringBuilder();

                // Any formatting failure is swallowed, and the text built so far is returned.
                // Logging never throws from here.
                try
                {
                    sbLog.AppendFormatSafeLine("[TrackEntry]:");
                    sbLog.AppendFormatSafeLine("TableLocation: {0}", TableLocation);
                    sbLog.AppendFormatSafeLine("Track: {0}", Track);
                    sbLog.AppendFormatSafeLine("Tower: {0}", Tower);
                    sbLog.AppendFormatSafeLine("Level: {0}", Level);
                    sbLog.AppendFormatSafeLine("Division: {0}", Division);
                    sbLog.AppendFormatSafeLine("FeederType: {0}", FeederType);
                    sbLog.AppendFormatSafeLine("ComponentName: {0}", ComponentName);
                    sbLog.AppendFormatSafeLine("ComponentFullPath: {0}", ComponentFullPath);
                    sbLog.AppendFormatSafeLine("ComponentShapeName: {0}", ComponentShapeName);
                    sbLog.AppendFormatSafeLine("ComponentShapeFullPath: {0}", ComponentShapeFullPath);
                    sbLog.AppendFormatSafeLine("FeederLongType: {0}", FeederLongType);
                    sbLog.AppendFormatSafeLine("FeederTypeName: {0}", FeederTypeName);
                    sbLog.AppendFormatSafeLine("TableType: {0}", TableType);
                    sbLog.AppendFormatSafeLine("TableTypeName: {0}", TableTypeName);
                    sbLog.AppendFormatSafeLine("UsedByRecipe: {0}", UsedByRecipe);
                    // The label says TrackEntryId, but the value is the long id. The obsolete int
                    // field is not printed.
                    sbLog.AppendFormatSafeLine("TrackEntryId: {0}", TrackEntryId_Long);
                }
                catch (Exception)
                {
                }

                return sbLog.ToString();
            
        }
    }
}
