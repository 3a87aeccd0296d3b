/*
 * Wraps a monitoring reference data contract so that its numeric id can be read as Reference and
 * compared by value. Equality and hashing both rest on the contract's ReferenceId, so the == and
 * != operators, Equals and GetHashCode agree. ToString builds a log line from Reference and the
 * base text.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using System;
using System.Text;
using SiplaceContracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    [Serializable]
    internal class MonitoringReference : MonitoringBase, IEquatable<MonitoringReference>
    {
        #region Constructors

        /// <summary>
        /// No owning instance is passed here; the new empty contract lets Reference be read right
        /// away.
        /// </summary>
        internal MonitoringReference()
        {
            DataContract = new SiplaceContracts.Data.Monitoring.MonitoringReference();
        }

        internal MonitoringReference(SiplaceContracts.Data.Monitoring.MonitoringReference data, Architecture.Objects.Monitoring owningIstance)
            : base(owningIstance)
        {
            // Unlike the other wrappers, a null contract is stored as given, and Reference then
            // throws.
            DataContract = data;
        }

        #endregion

        #region Internal Properties

        internal SiplaceContracts.Data.Monitoring.MonitoringReference DataContract { get; private set; }

        #endregion

        #region Internal Properties

        internal long Reference
        {
            get => DataContract.ReferenceId;
            // Writes to a different member from the one the getter reads, so a set value may not
            // be read back through Reference.
            set => DataContract.Reference_Long = value;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// The cast throws InvalidCastException for any other contract type, while a null argument
        /// is stored as given.
        /// </summary>
        protected override void OnInitialize(object data)
        {
            DataContract = (SiplaceContracts.Data.Monitoring.MonitoringReference)data;
        }

        public override int GetHashCode()
        {
            // Hash comes from Reference, the same value Equals compares.
            return DataContract?.ReferenceId.GetHashCode() ?? 0;
        }

        /// <summary>
        /// object.Equals returns true for two nulls and false for one null, then calls the Equals
        /// override, so == compares by value.
        /// </summary>
        public static bool operator ==(MonitoringReference left, MonitoringReference right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(MonitoringReference left, MonitoringReference right)
        {
            return !Equals(left, right);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact runtime type match is required, so a derived type never compares equal to a
            // MonitoringReference.
            if (obj.GetType() != typeof(MonitoringReference))
            {
                return false;
            }

            return Equals((MonitoringReference)obj);
        }

        public override string ToString()
        {
            StringBuilder _logMessage = new StringBuilder();

            // Any exception is swallowed and the text built so far is returned. For example, with
            // a null DataContract, reading Reference throws and only "[MonitoringReference]: "
            // comes back.
            try
            {
                _logMessage.AppendFormatSafe("[MonitoringReference]: ");
                _logMessage.AppendFormatSafe("Reference: {0}, ", Reference);
                _logMessage.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return _logMessage.ToString();
        }

        public bool Equals(MonitoringReference other)
        {
            if (other is null)
            {
                return false;
            }

            // Same-reference instances are equal without reading Reference.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Boxes both longs and compares them by value.
            return Equals(Reference, other.Reference);

        }

        #endregion

    }
}
