/*
 * Wraps a track entry data contract in a serializable business object that exposes table, track,
 * tower, level, division, feeder and component details straight from the contract, plus an
 * internal TrackEntryId. The Used enum is backed by the contract's UsedByRecipe integer. Equality
 * and hashing rest on TrackEntryId, with equality also needing the base class comparison to
 * succeed, so the id serves as the identity of an entry. ToString logs every property, the
 * internal id included.
 */
using System;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using C = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Business object wrapping data contract class: TrackEntry
    /// </summary>
    [Serializable]
    public class TrackEntry : MonitoringBase, IEquatable<TrackEntry> 
    {
        #region constructor

        /// <summary>
        /// Creates the TrackEntry class that wraps the data contract: TrackEntry
        /// </summary>
        public TrackEntry()
        {
            // Gives a blank contract so getters work on an entry created without data.
            DataContract = new C.TrackEntry();
        }
        #endregion constructor

        #region internal constructor

        /// <summary>
        /// A null contract is swapped for an empty one; owningIstance is handed to the base class.
        /// </summary>
        internal TrackEntry(C.TrackEntry data, Architecture.Objects.Monitoring owningIstance) : base(owningIstance)
        {
            //create empty data contract if nothing was provided
            DataContract = data ?? new C.TrackEntry();
        }

        #endregion internal constructor

        #region internal properties

        internal C.TrackEntry DataContract { get; private set; }

        #endregion internal properties

        #region public properties

        public Byte TableLocation
        {
            get { return DataContract.TableLocation; }
            set { DataContract.TableLocation = value; }
        }

        public Int16 Track
        {
            get { return DataContract.Track; }
            set { DataContract.Track = value; }
        }

        public Byte Tower
        {
            get { return DataContract.Tower; }
            set { DataContract.Tower = value; }
        }

        public Int16 Level
        {
            get { return DataContract.Level; }
            set { DataContract.Level = value; }
        }

        public Int16 Division
        {
            get { return DataContract.Division; }
            set { DataContract.Division = value; }
        }

        /// <summary>
        /// FeederType, FeederLongType and FeederTypeName are separate contract fields, each read
        /// and written on its own; nothing here keeps them in step.
        /// </summary>
        public Int16 FeederType
        {
            get { return DataContract.FeederType; }
            set { DataContract.FeederType = value; }
        }

        public string ComponentName
        {
            get { return DataContract.ComponentName; }
            set { DataContract.ComponentName = value; }
        }

        public string ComponentFullPath
        {
            get { return DataContract.ComponentFullPath; }
            set { DataContract.ComponentFullPath = value; }
        }

        public string ComponentShapeName
        {
            get { return DataContract.ComponentShapeName; }
            set { DataContract.ComponentShapeName = value; }
        }

        public string ComponentShapeFullPath
        {
            get { return DataContract.ComponentShapeFullPath; }
            set { DataContract.ComponentShapeFullPath = value; }
        }

        public int FeederLongType
        {
            get { return DataContract.FeederLongType; }
            set { DataContract.FeederLongType = value; }
        }

        public string FeederTypeName
        {
            get { return DataContract.FeederTypeName; }
            set { DataContract.FeederTypeName = value; }
        }

        public string TableTypeName
        {
            get { return DataContract.TableTypeName; }
            set { DataContract.TableTypeName = value; }
        }

        public UsedType Used
        {
            // The contract field UsedByRecipe backs this enum; any integer, defined or not, is
            // cast straight through.
            get { return (UsedType) DataContract.UsedByRecipe; }
            set { DataContract.UsedByRecipe = (int) value; }
        }

        /// <summary>
        /// Internal so only this assembly can read or change the id that equality and hashing rely
        /// on; changing it while the entry sits in a hash-based collection leaves it stored under
        /// its old hash.
        /// </summary>
        internal int TrackEntryId
        {
            get { return DataContract.TrackEntryId; }
            set { DataContract.TrackEntryId = value; }
        }

        #endregion public properties

        #region protected methods
        protected override void OnInitialize(object data)
        {
            // An object that is not a track entry contract makes the cast throw.
            DataContract = (C.TrackEntry)data;
        }
        #endregion protected methods
        #region overrides
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Formatting exceptions are swallowed and the partial text is returned.
            try
            {
                sb.Append("[TrackEntry]: ");
                sb.AppendFormatSafe("TableLocation: {0}, ", TableLocation);
                sb.AppendFormatSafe("Track: {0}, ", Track);
                sb.AppendFormatSafe("Tower: {0}, ", Tower);
                sb.AppendFormatSafe("Level: {0}, ", Level);
                sb.AppendFormatSafe("Division: {0}, ", Division);
                sb.AppendFormatSafe("FeederType: {0}, ", FeederType);
                sb.AppendFormatSafe("ComponentName: {0}, ", ComponentName);
                sb.AppendFormatSafe("ComponentFullPath: {0}, ", ComponentFullPath);
                sb.AppendFormatSafe("ComponentShapeName: {0}, ", ComponentShapeName);
                sb.AppendFormatSafe("ComponentShapeFullPath: {0}, ", ComponentShapeFullPath);
                sb.AppendFormatSafe("FeederLongType: {0}, ", FeederLongType);
                sb.AppendFormatSafe("FeederTypeName: {0}, ", FeederTypeName);
                sb.AppendFormatSafe("TableTypeName: {0}, ", TableTypeName);
                sb.AppendFormatSafe("Used: {0}, ", Used);
                sb.AppendFormatSafe("TrackEntryId: {0}, ", TrackEntryId);
                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception) { }
            return sb.ToString();
        }

        #region Equals

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match only; derived types never compare equal.
            if (obj.GetType() != typeof(TrackEntry)) return false;
            return Equals((TrackEntry)obj);
        }
        
        public override int GetHashCode()
        {
            // Hashing on TrackEntryId alone agrees with Equals, which requires matching ids.
            return DataContract?.TrackEntryId.GetHashCode() ?? 0;
        }
        public static bool operator ==(TrackEntry left, TrackEntry right)
        {
            // object.Equals resolves same-reference and null cases and otherwise calls the
            // Equals(object) override.
            return Equals(left, right);
        }

        public static bool operator !=(TrackEntry left, TrackEntry right)
        {
            return !Equals(left, right);
        }

        public bool Equals(TrackEntry other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Only TrackEntryId is compared here, not the component or feeder fields; with
            // matching ids the result is whatever the base class equality returns for the two
            // objects.
            if (!TrackEntryId.Equals(other.TrackEntryId)) return false;
            return base.Equals(other);
        }

        #endregion Equals

        #endregion overrides
    }
}
