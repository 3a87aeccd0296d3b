using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Migs = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Represents the definition of a track.
    /// </summary>
    [Serializable]
    public class TrackEntry : MonitoringBase, IEquatable<TrackEntry>
    {
        //---------------------------------------------------------------------Constructors----
        #region >--------------------------------------------------[Constructors]--

        /// <summary>
        /// Creates an instance.
        /// </summary>
        public TrackEntry()
        {
            // The public constructor creates an empty data contract so every property getter and
            // setter can dereference DataContract without a null check.
            DataContract = new Migs.TrackEntry();
        }


        /// <summary>
        /// Internal constructor that sets the DataContract object.
        /// </summary>
        /// <param name="data"> DataContract object.</param>
        internal TrackEntry(Migs.TrackEntry data, Architecture.Objects.Monitoring owningIstance)
            : base(owningIstance)
        {
            // A null contract is replaced by an empty one, so a wrapper built from missing service
            // data still reads default values instead of throwing.
            DataContract = data ?? new Migs.TrackEntry();
        }
        #endregion

        //---------------------------------------------------------------------Properties----
        #region >-----------------------------------------------------------[Properties]--

        internal Migs.TrackEntry DataContract { get; private set; }

        /// <summary>
        /// Returns the table location.
        /// </summary>
        public byte TableLocation
        {
            get
            {
                return DataContract.TableLocation;
            }
            set
            {
                DataContract.TableLocation = value;
            }
        }

        /// <summary>
        /// Returns the track.
        /// </summary>
        public short Track
        {
            get
            {
                return DataContract.Track;
            }
            set
            {
                DataContract.Track = value;
            }
        }

        /// <summary>
        /// Returns the tower.
        /// </summary>
        public byte Tower
        {
            get
            {
                return DataContract.Tower;
            }
            set
            {
                DataContract.Tower = value;
            }
        }

        /// <summary>
        /// Returns the level.
        /// </summary>
        public short Level
        {
            get
            {
                return DataContract.Level;
            }
            set
            {
                DataContract.Level = value;
            }
        }

        /// <summary>
        /// Returns the division.
        /// </summary>
        public short Division
        {
            get
            {
                return DataContract.Division;
            }
            set
            {
                DataContract.Division = value;
            }
        }

        /// <summary>
        /// Returns the feeder type.
        /// </summary>
        public short FeederType
        {
            get
            {
                return DataContract.FeederType;
            }
            set
            {
                DataContract.FeederType = value;
            }
        }

        /// <summary>
        /// Returns the component name.
        /// </summary>
        public string ComponentName
        {
            get
            {
                return DataContract.ComponentName;
            }
            set
            {
                DataContract.ComponentName = value;
            }
        }

        /// <summary>
        /// Returns the component full path.
        /// </summary>
        public string ComponentFullPath
        {
            get
            {
                return DataContract.ComponentFullPath;
            }
            set
            {
                DataContract.ComponentFullPath = value;
            }
        }

        /// <summary>
        /// Returns the component shape name.
        /// </summary>
        public string ComponentShapeName
        {
            get
            {
                return DataContract.ComponentShapeName;
            }
            set
            {
                DataContract.ComponentShapeName = value;
            }
        }

        /// <summary>
        /// Returns the component shape full path.
        /// </summary>
        public string ComponentShapeFullPath
        {
            get
            {
                return DataContract.ComponentShapeFullPath;
            }
            set
            {
                DataContract.ComponentShapeFullPath = value;
            }
        }

        /// <summary>
        /// Returns the feeder long type.
        /// </summary>
        public int FeederLongType
        {
            get
            {
                return DataContract.FeederLongType;
            }
            set
            {
                DataContract.FeederLongType = value;
            }
        }

        /// <summary>
        /// Returns the feeder type name.
        /// </summary>
        public string FeederTypeName
        {
            get
            {
                return DataContract.FeederTypeName;
            }
            set
            {
                DataContract.FeederTypeName = value;
            }
        }

        /// <summary>
        /// Returns the table type name.
        /// </summary>
        public string TableTypeName
        {
            get
            {
                return DataContract.TableTypeName;
            }
            set
            {
                DataContract.TableTypeName = value;
            }
        }

        /// <summary>
        /// Returns the used type.
        /// </summary>
        public UsedType Used
        {
            get
            {
                // The contract stores the usage as a plain int; the cast does not check the range,
                // so a number outside the enum comes back as an unnamed UsedType value.
                return (UsedType)DataContract.UsedByRecipe;
            }
            set
            {
                DataContract.UsedByRecipe = (int) value;
            }
        }

        /// <summary>
        /// Returns the track entry id.
        /// </summary>
        [Obsolete("Please use TrackEntryId_Long instead")]
        internal int TrackEntryId
        {
            get
            {
                return DataContract.TrackEntryId;
            }
            set
            {
                DataContract.TrackEntryId = value;
            }
        }


        /// <summary>
        /// Returns the table type.
        /// </summary>
        public int TableType
        {
            get
            {
                return DataContract.TableType;
            }
            set
            {
                DataContract.TableType = value;
            }
        }

        /// <summary>
        /// Returns/sets the track entry id.
        /// </summary>
        public long TrackEntryId_Long
        {
            get
            {
                return DataContract.TrackEntryId_Long;
            }
            set
            {
                DataContract.TrackEntryId_Long = value;
            }
        }
        #endregion


        /// <summary>
        /// Performs a callback into <see cref="MonitoringBase"/> to setup the wrapper according to the current data contract.
        /// </summary>
        /// <param name="data">Data contract.</param>
        protected override void OnInitialize(Object data)
        {
            // OnInitialize replaces the contract without the null fallback used by the
            // constructor, so passing null here leaves later property access to throw.
            DataContract = (Migs.TrackEntry) data;
        }

        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Any exception while formatting is swallowed so ToString never throws; the text built
            // so far is returned, which may be a partial line.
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
                sb.AppendFormatSafe("TableType: {0}, ", TableType);
                sb.AppendFormatSafe("Used: {0}, ", Used);
                sb.AppendFormatSafe("TrackEntryId_Long: {0}, ", TrackEntryId_Long);
                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare.</param>
        /// <returns>True, if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An exact type match is required, so a subclass instance never equals a plain
            // TrackEntry even with the same id.
            if (obj.GetType() != typeof(TrackEntry))
            {
                return false;
            }
            return Equals((TrackEntry)obj);
        }

        /// <summary>
        /// Serves as a hash function for a <see cref="TrackEntry"/> object.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // The hash comes from TrackEntryId_Long, which Equals compares, so equal entries hash
            // the same.
            return DataContract?.TrackEntryId_Long.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Indicates whether left <see cref="TrackEntry"/> object is the same as the right <see cref="TrackEntry"/> object.
        /// </summary>
        /// <param name="left">Left <see cref="TrackEntry"/> object.</param>
        /// <param name="right">Right <see cref="TrackEntry"/> object.</param>
        /// <returns>true, if left is the same as right; otherwise, false.</returns>
        public static bool operator ==(TrackEntry left, TrackEntry right)
        {
            // Equals(object, object) handles two nulls as equal and one null as unequal before
            // calling the instance Equals.
            return Equals(left, right);
        }


        /// <summary>
        /// Indicates whether left <see cref="TrackEntry"/> object is not the same as the right <see cref="TrackEntry"/> object.
        /// </summary>
        /// <param name="left">Left <see cref="TrackEntry"/> object.</param>
        /// <param name="right">Right <see cref="TrackEntry"/> object.</param>
        /// <returns>true, if left is not the same as right; otherwise, false.</returns>
        public static bool operator !=(TrackEntry left, TrackEntry right)
        {
            return !Equals(left, right);
        }


        /// <summary>
        /// Indicates whether this instance and a specified TrackEntry object (<paramref name="other"/>) are the same.
        /// </summary>
        /// <param name="other">Another TrackEntry object to compare.</param>
        /// <returns>
        /// true, if this instance and <paramref name="other"/> represent the same TrackEntry object. 
        /// Otherwise, false.
        /// </returns>
        public bool Equals(TrackEntry other)
        {
            // The cast to object avoids calling the overloaded == operator, which would recurse
            // back into Equals.
            if ((object)other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Entries are first told apart by TrackEntryId_Long alone; the other track fields take
            // no part in this check.
            if (!TrackEntryId_Long.Equals(other.TrackEntryId_Long))
            {
                return false;
            }

            return base.Equals(other);
        }
    }
}
