using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// In this structure all reject quantities for monitoring are written
    /// </summary>
    public class RejectInfo : MonitoringBase, IEquatable<RejectInfo>
    {
        #region Constructor

        /// <summary>
        /// Parameterless Constructor.
        /// Creates a default data contract, so it is always ensured, that it is not null
        /// </summary>
        public RejectInfo()
        {
            // The default contract makes every property accessor below usable at once, since each
            // one reads or writes straight through DataContract.
            DataContract = new Contracts.Data.Ois.RejectInfo();
        }

        internal RejectInfo(Contracts.Data.Ois.RejectInfo data, Architecture.Objects.Monitoring owningIstance) : base(owningIstance)
        {
            // A null contract from the caller is swapped for an empty one, so the getters never
            // dereference null even when the owning instance passes nothing.
            DataContract = data ?? new Contracts.Data.Ois.RejectInfo();
        }

        #endregion

        #region properties
        
        /// <summary>
        /// This Property holds the data, used to populate this object.
        /// </summary>
        internal Contracts.Data.Ois.RejectInfo DataContract { get; private set; }

        /// <summary>
        /// Gets or Sets the absence of material after pick
        /// </summary>
        [Obsolete("Please use ComponentAbsenceAfterPick_Int instead")]
        public short ComponentAbsenceAfterPick { get => DataContract.ComponentAbsenceAfterPick;
            // The short and the _Int members are separate contract fields; writing one does not
            // update the other, and only the _Int values take part in equality and ToString.
            set => DataContract.ComponentAbsenceAfterPick = value; }

        /// <summary>
        /// Gets or Sets the absence of material before place
        /// </summary>
        [Obsolete("Please use ComponentAbsenceBeforePlace_Int instead")]
        public short ComponentAbsenceBeforePlace
        {
            get => DataContract.ComponentAbsenceBeforePlace;
            set => DataContract.ComponentAbsenceBeforePlace = value;
        }

        /// <summary>
        /// Gets or Sets the componentmaterial defect
        /// </summary>
        [Obsolete("Please use ComponentMaterialDefect_Int instead")]
        public short ComponentMaterialDefect
        {
            get => DataContract.ComponentMaterialDefect;
            set => DataContract.ComponentMaterialDefect = value;
        }

        /// <summary>
        /// Gets or Sets the treatment error
        /// </summary>
        [Obsolete("Please use TreatmentError_Int instead")]
        public short TreatmentError
        {
            get => DataContract.TreatmentError;
            set => DataContract.TreatmentError = value;
        }

        /// <summary>
        /// Gets or Sets dropped error
        /// </summary>
        [Obsolete("Please use DroppedError_Int instead")]
        public short DroppedError
        {
            get => DataContract.DroppedError;
            set => DataContract.DroppedError = value;
        }

        /// <summary>
        /// Gets or Sets the presence of material after place
        /// </summary>
        [Obsolete("Please use ComponentPresenceAfterPlace_Int instead")]
        public short ComponentPresenceAfterPlace
        {
            get => DataContract.ComponentPresenceAfterPlace;
            set => DataContract.ComponentPresenceAfterPlace = value;
        }

        /// <summary>
        /// Gets or Sets the ident error in combination with an order error
        /// </summary>
        [Obsolete("Please use IdentError_Int instead")]
        public short IdentError
        {
            get => DataContract.IdentError;
            set => DataContract.IdentError = value;
        }

        /// <summary>
        /// Gets or Sets the pickup retries
        /// </summary>
        [Obsolete("Please use PickupRetries_Int instead")]
        public short PickupRetries
        {
            get => DataContract.PickupRetries;
            set => DataContract.PickupRetries = value;
        }

        /// <summary>
        /// Gets or Sets the absence of material after pick
        /// </summary>
        public int ComponentAbsenceAfterPick_Int
        {
            // This int field is the one Equals compares and ToString prints, so a value written
            // only through the short property is invisible to both.
            get => DataContract.ComponentAbsenceAfterPick_Int;
            set => DataContract.ComponentAbsenceAfterPick_Int = value;
        }

        /// <summary>
        /// Gets or Sets the absence of material before place
        /// </summary>
        public int ComponentAbsenceBeforePlace_Int
        {
            get => DataContract.ComponentAbsenceBeforePlace_Int;
            set => DataContract.ComponentAbsenceBeforePlace_Int = value;
        }

        /// <summary>
        /// Gets or Sets the componentmaterial defect
        /// </summary>
        public int ComponentMaterialDefect_Int
        {
            get => DataContract.ComponentMaterialDefect_Int;
            set => DataContract.ComponentMaterialDefect_Int = value;
        }

        /// <summary>
        /// Gets or Sets the treatment error
        /// </summary>
        public int TreatmentError_Int
        {
            get => DataContract.TreatmentError_Int;
            set => DataContract.TreatmentError_Int = value;
        }

        /// <summary>
        /// Gets or Sets dropped error
        /// </summary>
        public int DroppedError_Int
        {
            get => DataContract.DroppedError_Int;
            set => DataContract.DroppedError_Int = value;
        }

        /// <summary>
        /// Gets or Sets the presence of material after place
        /// </summary>
        public int ComponentPresenceAfterPlace_Int
        {
            get => DataContract.ComponentPresenceAfterPlace_Int;
            set => DataContract.ComponentPresenceAfterPlace_Int = value;
        }

        /// <summary>
        /// Gets or Sets the ident error in combination with an order error
        /// </summary>
        public int IdentError_Int
        {
            get => DataContract.IdentError_Int;
            set => DataContract.IdentError_Int = value;
        }

        /// <summary>
        /// Gets or Sets the pickup retries
        /// </summary>
        public int PickupRetries_Int
        {
            get => DataContract.PickupRetries_Int;
            set => DataContract.PickupRetries_Int = value;
        }

        /// <summary>
        /// Overridden ToString method to get the meaningful Values
        /// </summary>
        /// <returns>object Data as string</returns>
        public override string ToString()
        {
            // Any exception while formatting is swallowed, so the returned text may stop partway
            // through the list; ToString never throws.
            var w = new System.Text.StringBuilder();
            try
            {
                w.Append("[RejectInfo]: ");
                w.AppendFormatSafe("ComponentAbsenceAfterPick: {0}, ", ComponentAbsenceAfterPick_Int);
                w.AppendFormatSafe("ComponentAbsenceBeforePlace: {0}, ", ComponentAbsenceBeforePlace_Int);
                w.AppendFormatSafe("ComponentMaterialDefect: {0}, ", ComponentMaterialDefect_Int);
                w.AppendFormatSafe("TreatmentError: {0}, ", TreatmentError_Int);
                w.AppendFormatSafe("DroppedError: {0}, ", DroppedError_Int);
                w.AppendFormatSafe("ComponentPresenceAfterPlace: {0}, ", ComponentPresenceAfterPlace_Int);
                w.AppendFormatSafe("IdentError: {0}, ", IdentError_Int);
                w.AppendFormatSafe("PickupRetries: {0}, ", PickupRetries_Int);
                // The base text comes last, so the type-specific counters are read first in log
                // lines.
                w.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return w.ToString();
        }

        #endregion properties

        #region overrides

        /// <summary>
        /// Here, the data is assigned to the Data property.
        /// </summary>
        /// <param name="data">For this instance Data is Needed of type Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.RejectInfo</param>
        protected override void OnInitialize(object data)
        {
            // The cast throws InvalidCastException for any other payload type; a null payload
            // leaves DataContract null, which breaks every property getter.
            DataContract = (Contracts.Data.Ois.RejectInfo)data;
        }

        #endregion Overrides

        #region IEquatable<RejectInfo>

        /// <summary>Implementing equals method</summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter is same as this-instance then return true.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // If this instance and value don't have the same run-time type then return false
            if (obj.GetType() != typeof(RejectInfo))
            {
                return false;
            }

            // Return true if the fields match.
            return Equals((RejectInfo)obj);
        }

        /// <summary>Overriding the default GetHashCode method.</summary>
        public override int GetHashCode()
        {
            // Hashing uses ComponentAbsenceAfterPick_Int, one of the eight _Int counters Equals
            // compares, so two equal instances hash the same.
            return DataContract?.ComponentAbsenceAfterPick_Int.GetHashCode() ?? 0;
        }

        /// <summary>Implementing equals operator</summary>
        public static bool operator ==(RejectInfo left, RejectInfo right)
        {
            // The static object.Equals handles null on either side before it calls the virtual
            // Equals, so two nulls compare equal here.
            return Equals(left, right);
        }

        /// <summary>Implementing not-equal operator</summary>
        public static bool operator !=(RejectInfo left, RejectInfo right)
        {
            return !Equals(left, right);
        }

        public bool Equals(RejectInfo other)
        {
            if (other is null)
            {
                return false;
            }

            // Optimization for a common success case.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The counters are compared in a fixed order and the first mismatch returns false; a
            // new counter must be added both here and to ToString.
            if (!ComponentAbsenceAfterPick_Int.Equals(other.ComponentAbsenceAfterPick_Int))
            {
                return false;
            }

            if (!ComponentAbsenceBeforePlace_Int.Equals(other.ComponentAbsenceBeforePlace_Int))
            {
                return false;
            }

            if (!ComponentMaterialDefect_Int.Equals(other.ComponentMaterialDefect_Int))
            {
                return false;
            }

            if (!TreatmentError_Int.Equals(other.TreatmentError_Int))
            {
                return false;
            }

            if (!DroppedError_Int.Equals(other.DroppedError_Int))
            {
                return false;
            }

            if (!ComponentPresenceAfterPlace_Int.Equals(other.ComponentPresenceAfterPlace_Int))
            {
                return false;
            }

            if (!IdentError_Int.Equals(other.IdentError_Int))
            {
                return false;
            }

            return PickupRetries_Int.Equals(other.PickupRetries_Int);
        }

        #endregion IEquatable<RejectInfo>
    }
}
