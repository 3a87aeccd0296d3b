using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Migs = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{

    /// <summary>
    /// Represents details for used board that was processed by a monitoring station.
    /// </summary>
    [Serializable]
    public class UsedDetail : MonitoringBase, IEquatable<UsedDetail>
    {
        #region >--------------------------------------------------[Ctor & vars]--

        /// <summary>
        /// Creates an instance.
        /// </summary>
        public UsedDetail()
        {
            DataContract = new Migs.UsedDetail();
        }


        /// <summary>
        /// Internal constructor that sets the DataContract object.
        /// </summary>
        /// <param name="data"> DataContract object.</param>
        internal UsedDetail(Migs.UsedDetail data, Architecture.Objects.Monitoring owningInstance) 
            : base(owningInstance)
        {
            // A null contract is replaced by an empty one so property access never hits a null
            // contract.
            DataContract = data ?? new Migs.UsedDetail();
        }


        /// <summary>
        /// Cached wrapper for the contract's extended rejects, created on first read of
        /// ExtendedRejects.
        /// </summary>
        private RejectInfo _rejectInfo = null;
        #endregion


        //---------------------------------------------------------------------Properties----
        #region >-----------------------------------------------------------[Properties]--


        internal Migs.UsedDetail DataContract { get; private set; }

        /// <summary>
        /// Accesses total.
        /// </summary>
        [Obsolete("Please use AccessTotal_Int instead")]
        public short AccessTotal
        {
            get
            {
                return DataContract.AccessTotal;
            }
            set
            {
                DataContract.AccessTotal = value;
            }
        }


        /// <summary>
        /// Reject id.
        /// </summary>
        [Obsolete("Please use RejectIdent_Int instead")]
        public short RejectIdent
        {
            get
            {
                return DataContract.RejectIdent;
            }
            set
            {
                DataContract.RejectIdent = value;
            }
        }


        /// <summary>
        /// Reject to vacuum.
        /// </summary>
        [Obsolete("Please use RejectVacuum_Int instead")]
        public short RejectVacuum
        {
            get
            {
                return DataContract.RejectVacuum;
            }
            set
            {
                DataContract.RejectVacuum = value;
            }
        }


        /// <summary>
        /// Track enty id of the feeder on the station.
        /// </summary>
        internal long TrackEntryId
        {
            get
            {
                // Prefers the long id; only when it is zero does the value fall back to the older
                // int id, e.g. long 0 and int 42 gives 42. A setter writes only the long field.
                return DataContract.TrackEntryId_Long != 0 ? DataContract.TrackEntryId_Long : DataContract.TrackEntryId;
            }
            set
            {
                DataContract.TrackEntryId_Long = value;
            }
        }


        /// <summary>
        /// When members of the TrackEntry structure equals zero no component is defined on the track.
        /// </summary>
        public TrackEntry TrackEntry
        {
            // This reference is not backed by the contract, so it is not filled by OnInitialize
            // and is not part of ToString, Equals or the hash.
            get;
            set;
        }


        /// <summary>
        /// 0x01 = feeder is empty.
        /// </summary>
        [Obsolete("Please use TrackEmpty_Int instead")]
        public short TrackEmpty
        {
            get
            {
                return DataContract.TrackEmpty;
            }
            set
            {
                DataContract.TrackEmpty = value;
            }
        }


        /// <summary>
        /// Complete feeder identification.
        /// </summary>
        public string FeederId
        {
            get
            {
                return DataContract.FeederId;
            }
            set
            {
                DataContract.FeederId = value;
            }
        }


        /// <summary>
        /// Total number of placed components from this feeder station at this given used.
        /// </summary>
        [Obsolete("Please use PlacedComponents_Int instead")]
        public short PlacedComponents
        {
            get
            {
                return DataContract.PlacedComponents;
            }
            set
            {
                DataContract.PlacedComponents = value;
            }
        }


        /// <summary>
        /// This class gets the extended rejects.
        /// </summary>
        public RejectInfo ExtendedRejects
        {
            get
            {
                // The wrapper is built once and then reused; if the contract has no extended
                // rejects, null is returned and nothing is cached, so a later read checks again.
                if (_rejectInfo == null && DataContract.ExtendedRejects != null)
                {
                    _rejectInfo = new RejectInfo(DataContract.ExtendedRejects, MonitoringInstance);
                }

                return _rejectInfo;
            }
            private set
            {
                _rejectInfo = value;
            }
        }


        /// <summary>
        /// Accesses total.
        /// </summary>
        public int AccessTotal_Int
        {
            get
            {
                return DataContract.AccessTotal_Int;
            }
            set
            {
                DataContract.AccessTotal_Int = value;
            }
        }


        /// <summary>
        /// Reject id.
        /// </summary>
        [Obsolete("Only valid for Stations with SW version < 708. Please use ExtendedRejects instead for 708 and higher")]
        public int RejectIdent_Int
        {
            get
            {
                return DataContract.RejectIdent_Int;
            }
            set
            {
                DataContract.RejectIdent_Int = value;
            }
        }


        /// <summary>
        /// Reject to vacuum.
        /// </summary>
        [Obsolete("Only valid for Stations with SW version < 708. Please use ExtendedRejects instead for 708 and higher")]
        public int RejectVacuum_Int
        {
            get
            {
                return DataContract.RejectVacuum_Int;
            }
            set
            {
                DataContract.RejectVacuum_Int = value;
            }
        }


        /// <summary>
        /// 0x01 = feeder is empty.
        /// </summary>
        public int TrackEmpty_Int
        {
            get
            {
                return DataContract.TrackEmpty_Int;
            }
            set
            {
                DataContract.TrackEmpty_Int = value;
            }
        }


        /// <summary>
        /// Total number of placed components from this feeder station at this given used.
        /// </summary>
        public int PlacedComponents_Int
        {
            get
            {
                return DataContract.PlacedComponents_Int;
            }
            set
            {
                DataContract.PlacedComponents_Int = value;
            }
        }
        #endregion


        /// <summary>
        /// Performs a callback into <see cref="MonitoringBase"/> to setup the wrapper according to the current data contract.
        /// </summary>
        /// <param name="data">Data contract.</param>
        protected override void OnInitialize(Object data)
        {
            // The cached reject wrapper is reset here, so ExtendedRejects is rebuilt from the new
            // contract on its next read.
            DataContract = (Migs.UsedDetail) data;
            _rejectInfo = null;
        }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("[UsedDetail]: ");
                // The int variants are printed, though the labels keep the older short names.
                sb.AppendFormatSafe("AccessTotal: {0}, ", AccessTotal_Int);
                sb.AppendFormatSafe("RejectIdent: {0}, ", RejectIdent_Int);
                sb.AppendFormatSafe("RejectVacuum: {0}, ", RejectVacuum_Int);
                sb.AppendFormatSafe("TrackEntryId: {0}, ", TrackEntryId);
                sb.AppendFormatSafe("TrackEmpty: {0}, ", TrackEmpty_Int);
                sb.AppendFormatSafe("PlacedComponents: {0}, ", PlacedComponents_Int);
                sb.AppendFormatSafe("FeederId: {0}, ", FeederId);
                // A null RejectInfo is formatted by AppendFormatSafe like any other argument.
                sb.AppendFormatSafe("ExtendedRejects: {0}, ", ExtendedRejects);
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
        /// <param name="obj">
        /// Another object to compare.
        /// </param>
        /// <returns>
        /// true, if obj and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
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
            // Exact type match, so subclasses never compare equal to a UsedDetail.
            if (obj.GetType() != typeof(UsedDetail))
            {
                return false;
            }
            return Equals((UsedDetail)obj);
        }



        /// <summary>
        /// Serves as a hash function for a <see cref="UsedDetail"/> object.
        /// </summary>
        /// <returns>
        /// Hash code. 
        /// </returns>
        public override int GetHashCode()
        {
            return DataContract?.AccessTotal_Int.GetHashCode() ?? 0;
        }



        /// <summary>
        /// Indicates whether left <see cref="UsedDetail"/> object is the same as the right <see cref="UsedDetail"/> object.
        /// </summary>
        /// <param name="left">
        /// Left <see cref="UsedDetail"/> object.
        /// </param>
        /// <param name="right">
        /// Right <see cref="UsedDetail"/> object.
        /// </param>
        /// <returns>
        /// true, if left is the same as right;
        /// otherwise, false. 
        /// </returns>
        public static bool operator ==(UsedDetail left, UsedDetail right)
        {
            return Equals(left, right);
        }



        /// <summary>
        /// Indicates whether left <see cref="UsedDetail"/> object is not the same as the right <see cref="UsedDetail"/> object.
        /// </summary>
        /// <param name="left">
        /// Left <see cref="UsedDetail"/> object.
        /// </param>
        /// <param name="right">
        /// Right <see cref="UsedDetail"/> object.
        /// </param>
        /// <returns>
        /// true, if left is not the same as right;
        /// otherwise, false. 
        /// </returns>
        public static bool operator !=(UsedDetail left, UsedDetail right)
        {
            return !Equals(left, right);
        }



        /// <summary>
        /// Indicates whether this instance and a specified UsedDetail object (<paramref name="other"/>) are the same.
        /// </summary>
        /// <param name="other">
        /// Another UsedDetail object to compare.
        /// </param>
        /// <returns>
        /// true, if this instance and <paramref name="other"/> represent the same UsedDetail object. 
        /// Otherwise, false.
        /// </returns>
        public bool Equals(UsedDetail other)
        {
            // Casting to object keeps the overloaded == from recursing into this method.
            if ((object)other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // PlacedComponents_Int and TrackEntry are not compared, so details that differ only
            // there count as equal.
            if (!AccessTotal_Int.Equals(other.AccessTotal_Int))
            {
                return false;
            }
            if (!RejectIdent_Int.Equals(other.RejectIdent_Int))
            {
                return false;
            }
            if (!RejectVacuum_Int.Equals(other.RejectVacuum_Int))
            {
                return false;
            }
            if (!TrackEntryId.Equals(other.TrackEntryId))
            {
                return false;
            }
            if (!TrackEmpty_Int.Equals(other.TrackEmpty_Int))
            {
                return false;
            }
            if (!string.Equals(FeederId, other.FeederId))
            {
                return false;
            }
            // Extended rejects must be absent on both sides or present and equal on both sides.
            if (ExtendedRejects == null ? other.ExtendedRejects != null : !ExtendedRejects.Equals(other.ExtendedRejects))
            {
                return false;
            }

            return true;
        }
    }
}
