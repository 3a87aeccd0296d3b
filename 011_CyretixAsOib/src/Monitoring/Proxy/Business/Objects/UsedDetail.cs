/*
 * Wraps a used detail data contract holding access and reject counters, an empty-track count, a
 * feeder id and placed components, along with an internal TrackEntryId. Extended rejects are
 * wrapped on demand in a RejectInfo that stays cached until OnInitialize swaps in a new contract.
 * The TrackEntry property is a plain settable reference kept on this object and not read from the
 * contract, so callers attach it themselves. Equality compares the counters, ids, feeder id and
 * extended rejects, while the hash uses AccessTotal.
 */
using System;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using C = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Business object wrapping data contract class: UsedDetail
    /// </summary>
    [Serializable]
    public class UsedDetail : MonitoringBase, IEquatable<UsedDetail> 
    {
        #region constructor

        /// <summary>
        /// Creates the UsedDetail class that wraps the data contract: UsedDetail
        /// </summary>
        public UsedDetail()
        {
            // A blank contract lets the getters work before any data arrives.
            DataContract = new C.UsedDetail();
        }
        #endregion constructor

        #region internal constructor

        /// <summary>
        /// A null contract becomes an empty one; owningIstance goes to the base class.
        /// </summary>
        internal UsedDetail(C.UsedDetail data, Architecture.Objects.Monitoring owningIstance) : base(owningIstance)
        {
            //create empty data contract if nothing was provided
            DataContract = data ?? new C.UsedDetail();
        }

        #endregion internal constructor

        #region internal properties

        internal C.UsedDetail DataContract { get; private set; }

        #endregion internal properties

        #region public properties

        public Int16 AccessTotal
        {
            get { return DataContract.AccessTotal; }
            set { DataContract.AccessTotal = value; }
        }

        public Int16 RejectIdent
        {
            get { return DataContract.RejectIdent; }
            set { DataContract.RejectIdent = value; }
        }

        public Int16 RejectVacuum
        {
            get { return DataContract.RejectVacuum; }
            set { DataContract.RejectVacuum = value; }
        }

        /// <summary>
        /// Internal id stored in the contract and compared in Equals.
        /// </summary>
        internal int TrackEntryId
        {
            get { return DataContract.TrackEntryId; }
            set { DataContract.TrackEntryId = value; }
        }
        RejectInfo _rejectInfo;

        public RejectInfo ExtendedRejects
        {
            get
            {
                // The wrapper is created at most once and only when the contract has extended
                // rejects; while there are none the getter returns null and checks again on each
                // later read.
                if( (_rejectInfo == null) 
                    && (DataContract.ExtendedRejects != null))
                {
                    _rejectInfo = new RejectInfo(DataContract.ExtendedRejects, MonitoringInstance);
                }

                return _rejectInfo;
            }
            private set { _rejectInfo = value; }
        }

        /// <summary>
        /// Not part of the contract: neither constructor fills it and Equals does not compare it.
        /// </summary>
        public TrackEntry TrackEntry { get; set; }

        public Int16 TrackEmpty
        {
            get { return DataContract.TrackEmpty; }
            set { DataContract.TrackEmpty = value; }
        }

        public string FeederId
        {
            get { return DataContract.FeederId; }
            set { DataContract.FeederId = value; }
        }

        public Int16 PlacedComponents
        {
            get { return DataContract.PlacedComponents; }
            set { DataContract.PlacedComponents = value; }
        }
      
        #endregion public properties

        #region protected methods
        protected override void OnInitialize(object data)
        {
            DataContract = (C.UsedDetail)data;
            // Clearing the cache makes the next ExtendedRejects read wrap the new contract's
            // rejects instead of returning the old wrapper.
            _rejectInfo = null;
        }
        #endregion protected methods
        #region overrides
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // PlacedComponents is not written out; any formatting exception is swallowed and the
            // partial text is returned.
            try
            {
                sb.Append("[UsedDetail]: ");
                sb.AppendFormatSafe("AccessTotal: {0}, ", AccessTotal);
                sb.AppendFormatSafe("RejectIdent: {0}, ", RejectIdent);
                sb.AppendFormatSafe("RejectVacuum: {0}, ", RejectVacuum);
                sb.AppendFormatSafe("TrackEntryId: {0}, ", TrackEntryId);
                sb.AppendFormatSafe("TrackEmpty: {0}, ", TrackEmpty);
                sb.AppendFormatSafe("FeederId: {0}, ", FeederId);
                // Reading ExtendedRejects here may create and cache the RejectInfo wrapper.
                sb.AppendFormatSafe("ExtendedRejects: {0}, ", ExtendedRejects);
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
            if (obj.GetType() != typeof(UsedDetail)) return false;
            return Equals((UsedDetail)obj);
        }
        
        public override int GetHashCode()
        {
            // Details that compare equal always share AccessTotal, so this hash agrees with
            // Equals.
            return DataContract?.AccessTotal.GetHashCode() ?? 0;
        }
        public static bool operator ==(UsedDetail left, UsedDetail right)
        {
            // object.Equals resolves same-reference and null cases and otherwise calls the
            // Equals(object) override.
            return Equals(left, right);
        }

        public static bool operator !=(UsedDetail left, UsedDetail right)
        {
            return !Equals(left, right);
        }

        public bool Equals(UsedDetail other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // PlacedComponents and TrackEntry are not compared, so details differing only there
            // count as equal.
            if (!AccessTotal.Equals(other.AccessTotal)) return false;
            if (!RejectIdent.Equals(other.RejectIdent)) return false;
            if (!RejectVacuum.Equals(other.RejectVacuum)) return false;
            if (!TrackEntryId.Equals(other.TrackEntryId)) return false;
            if (!TrackEmpty.Equals(other.TrackEmpty)) return false;
            if (!string.Equals(FeederId, other.FeederId)) return false;
            // Extended rejects must be absent on both sides or present and equal on both sides.
            if ((ExtendedRejects == null) ? (other.ExtendedRejects != null) : !ExtendedRejects.Equals(other.ExtendedRejects)) return false;
            return true;
        }

        #endregion Equals

        #endregion overrides
    }
}
