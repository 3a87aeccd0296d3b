/*
 * Holds per-component reject counters from an OIS RejectInfo data contract: eight short values
 * that are read and written straight through to the contract. Equality is by value, so two
 * instances are equal when all eight counters match, and == and != use the same comparison. The
 * hash code uses only one counter. That keeps it consistent with equality, because equal instances
 * always share that counter.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

    public class RejectInfo : MonitoringBase, IEquatable<RejectInfo>
    {
        /// <summary>
        /// Gets an empty contract, so every counter can be read and set right after construction.
        /// </summary>
        public RejectInfo()
        {
            this.DataContract = new Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.RejectInfo();
        }

        internal RejectInfo(Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.RejectInfo data, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningIstance) : base(owningIstance)
        {
            // A null contract is replaced by an empty one, so the counters work without a null
            // check at the caller.
            this.DataContract = data ?? new Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.RejectInfo();
        }

        internal Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.RejectInfo DataContract { get; private set; }
        
        /// <summary>
        /// Each setter writes directly into the contract object, so anyone else holding that same
        /// contract sees the change at once.
        /// </summary>
        public short ComponentAbsenceAfterPick
        {
            get { return this.DataContract.ComponentAbsenceAfterPick; }
            set { this.DataContract.ComponentAbsenceAfterPick = value; }
        }

        public short ComponentAbsenceBeforePlace
        {
            get { return this.DataContract.ComponentAbsenceBeforePlace; }
            set { this.DataContract.ComponentAbsenceBeforePlace = value; }
        }

        public short ComponentMaterialDefect
        {
            get { return this.DataContract.ComponentMaterialDefect; }
            set { this.DataContract.ComponentMaterialDefect = value; }
        }

        public short TreatmentError
        {
            get { return this.DataContract.TreatmentError; }
            set { this.DataContract.TreatmentError = value; }
        }

        public short DroppedError
        {
            get { return this.DataContract.DroppedError; }
            set { this.DataContract.DroppedError = value; }
        }

        public short ComponentPresenceAfterPlace
        {
            get { return this.DataContract.ComponentPresenceAfterPlace; }
            set { this.DataContract.ComponentPresenceAfterPlace = value; }
        }

        public short IdentError
        {
            get { return this.DataContract.IdentError; }
            set { this.DataContract.IdentError = value; }
        }

        public short PickupRetries
        {
            get { return this.DataContract.PickupRetries; }
            set { this.DataContract.PickupRetries = value; }
        }

        /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            // If building the text throws, the exception is dropped and the text appended up to
            // that point is returned.
            try
            {
                str.Append("[RejectInfo]: ");
                str.AppendFormatSafe("ComponentAbsenceAfterPick: {0}, ", this.ComponentAbsenceAfterPick);
                str.AppendFormatSafe("ComponentAbsenceBeforePlace: {0}, ", this.ComponentAbsenceBeforePlace);
                str.AppendFormatSafe("ComponentMaterialDefect: {0}, ", this.ComponentMaterialDefect);
                str.AppendFormatSafe("TreatmentError: {0}, ", this.TreatmentError);
                str.AppendFormatSafe("DroppedError: {0}, ", this.DroppedError);
                str.AppendFormatSafe("ComponentPresenceAfterPlace: {0}, ", this.ComponentPresenceAfterPlace);
                str.AppendFormatSafe("IdentError: {0}, ", this.IdentError);
                str.AppendFormatSafe("PickupRetries: {0}, ", this.PickupRetries);
                // The base class text comes last, after the eight counters.
                str.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }

            return str.ToString();
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            // Swaps the backing contract, so from now on every counter and the equality check read
            // the new object.
            DataContract = (Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.RejectInfo)data;
        }

        #region Operators

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so an instance of a subclass never compares equal to a
            // RejectInfo through this overload.
            if (obj.GetType() != typeof(RejectInfo)) return false;
            return Equals((RejectInfo)obj);
        }

        public override int GetHashCode()
        {
            // The hash comes from ComponentAbsenceAfterPick alone. For example, two instances both
            // holding 3 there but with different DroppedError values share a hash, and Equals then
            // tells them apart.
            return DataContract != null ? DataContract.ComponentAbsenceAfterPick.GetHashCode() : 0;
        }

        public static bool operator ==(RejectInfo left, RejectInfo right)
        {
            // The static object.Equals returns true when both sides are null and false when only
            // one is. Otherwise it calls the Equals(object) override above.
            return Equals(left, right);
        }

        public static bool operator !=(RejectInfo left, RejectInfo right)
        {
            return !Equals(left, right);
        }

        public bool Equals(RejectInfo other)
        {
            // The cast to object makes this a reference check, so it does not recurse into the
            // overloaded == operator.
            if ((object)other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Compares the counters in declaration order and returns at the first difference. No
            // base class state takes part in the comparison.
            if (!ComponentAbsenceAfterPick.Equals(other.ComponentAbsenceAfterPick)) return false;
            if (!ComponentAbsenceBeforePlace.Equals(other.ComponentAbsenceBeforePlace)) return false;
            if (!ComponentMaterialDefect.Equals(other.ComponentMaterialDefect)) return false;
            if (!TreatmentError.Equals(other.TreatmentError)) return false;
            if (!DroppedError.Equals(other.DroppedError)) return false;
            if (!ComponentPresenceAfterPlace.Equals(other.ComponentPresenceAfterPlace)) return false;
            if (!IdentError.Equals(other.IdentError)) return false;
            if (!PickupRetries.Equals(other.PickupRetries)) return false;
            return true;
        }
        #endregion
    }
}
