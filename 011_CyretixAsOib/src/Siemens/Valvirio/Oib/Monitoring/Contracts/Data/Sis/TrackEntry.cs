namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// TrackEntry
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data", Name = "TrackEntry")]
    [Serializable]
    public class TrackEntry
    {
        /// <summary>
        /// Gets a value indicating whether ContainsBuggyReference
        /// </summary>
        public bool ContainsBuggyReference => this.TrackEntryId == 0;

        /// <summary>
        /// The component full path.
        /// </summary>
        [DataMember(Order = 0)]
        public string ComponentFullPath;
        /// <summary>
        /// The component name.
        /// </summary>
        [DataMember(Order = 0)]
        public string ComponentName;
        /// <summary>
        /// The component shape full path.
        /// </summary>
        [DataMember(Order = 0)]
        public string ComponentShapeFullPath;
        /// <summary>
        /// The component shape name.
        /// </summary>
        [DataMember(Order = 0)]
        public string ComponentShapeName;
        /// <summary>
        /// The division.
        /// </summary>
        [DataMember(Order = 0)]
        public short Division;
        /// <summary>
        /// The feeder long type.
        /// </summary>
        [DataMember(Order = 0)]
        public int FeederLongType;
        /// <summary>
        /// The feeder type.
        /// </summary>
        [DataMember(Order = 0)]
        public short FeederType;
        /// <summary>
        /// The feeder type name.
        /// </summary>
        [DataMember(Order = 0)]
        public string FeederTypeName;
        /// <summary>
        /// The level.
        /// </summary>
        [DataMember(Order = 0)]
        public short Level;
        /// <summary>
        /// The table location.
        /// </summary>
        [DataMember(Order = 0)]
        public byte TableLocation;
        /// <summary>
        /// The table type.
        /// </summary>
        [DataMember(Order = 0)]
        public int TableType;
        /// <summary>
        /// The table type name.
        /// </summary>
        [DataMember(Order = 0)]
        public string TableTypeName;
        /// <summary>
        /// The tower.
        /// </summary>
        [DataMember(Order = 0)]
        public byte Tower;
        /// <summary>
        /// The track.
        /// </summary>
        [DataMember(Order = 0)]
        public short Track;
        /// <summary>
        /// The track entry id.
        /// </summary>
        [DataMember(Order = 0)]
        public int TrackEntryId;
        /// <summary>
        /// The used.
        /// </summary>
        [Obsolete("Please use UsedByRecipe instead")]
        [DataMember(Order = 0)]
        public UsedType Used;
        /// <summary>
        /// The used by recipe.
        /// </summary>
        [DataMember(Order = 1)]
        public int UsedByRecipe;

        /// <inheritdoc />
        public override string ToString()
        {
            // The builder is declared outside the try so the partial text survives an exception.
            var resultingString = new StringBuilder();

            // Any exception ends the output at the member that failed instead of reaching the
            // caller. A log call on a half-filled entry therefore never throws from here.
            try
            {
                resultingString.AppendFormatSafeLine("[TrackEntry]:");
                resultingString.AppendFormatSafeLine("TableLocation: {0}", this.TableLocation);
                resultingString.AppendFormatSafeLine("Track: {0}", this.Track);
                resultingString.AppendFormatSafeLine("Tower: {0}", this.Tower);
                resultingString.AppendFormatSafeLine("Level: {0}", this.Level);
                resultingString.AppendFormatSafeLine("Division: {0}", this.Division);
                resultingString.AppendFormatSafeLine("FeederType: {0}", this.FeederType);
                resultingString.AppendFormatSafeLine("ComponentName: {0}", this.ComponentName);
                resultingString.AppendFormatSafeLine("ComponentFullPath: {0}", this.ComponentFullPath);
                resultingString.AppendFormatSafeLine("ComponentShapeName: {0}", this.ComponentShapeName);
                resultingString.AppendFormatSafeLine("ComponentShapeFullPath: {0}", this.ComponentShapeFullPath);
                resultingString.AppendFormatSafeLine("FeederLongType: {0}", this.FeederLongType);
                resultingString.AppendFormatSafeLine("FeederTypeName: {0}", this.FeederTypeName);
                resultingString.AppendFormatSafeLine("TableType: {0}", this.TableType);
                resultingString.AppendFormatSafeLine("TableTypeName: {0}", this.TableTypeName);
                // Only UsedByRecipe is printed. The obsolete Used member does not appear in the
                // log text.
                resultingString.AppendFormatSafeLine("UsedByRecipe: {0}", this.UsedByRecipe);
                // A TrackEntryId of 0 is what ContainsBuggyReference reports, and one such entry
                // makes Recipe.ContainsBuggyReference true. This line shows which entry caused it.
                resultingString.AppendFormatSafeLine("TrackEntryId: {0}", this.TrackEntryId);
            }
            catch
            {
            }

            // The result is always a string, at worst empty, never an exception.
            return resultingString.ToString();
        }
    }
}
