using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using System;
using System.Text;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using SiplaceContracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// A model object that represents a Line.Station.Medium.Head
    /// </summary>
    [Serializable]
    public class Head: MonitoringBase, IEquatable<Head>
    {
        public Head()
        {
            // Every constructor leaves a non-null contract so the property accessors can
            // dereference it.
            DataContract = new SiplaceContracts.Data.Sis.Head();
        }

        internal Head(SiplaceContracts.Data.Sis.Head data, Architecture.Objects.Monitoring owningIstance)
            :base(owningIstance)
        {
            DataContract = data ?? new SiplaceContracts.Data.Sis.Head();
        }

        /// <summary>
        /// Replaced by OnInitialize; all properties map directly onto its members.
        /// </summary>
        internal SiplaceContracts.Data.Sis.Head DataContract { get; private set; }

        /// <summary>
        /// The unique identification number of the Head from the Line.
        /// </summary>
        public int HeadNumber
        {
            get => DataContract.HeadNumber;
            set => DataContract.HeadNumber = value;
        }

        /// <summary>
        /// The number of the Gantry that this Head resides on
        /// </summary>
        public int GantryNumber
        {
            get => DataContract.GantryNumber;
            set => DataContract.GantryNumber = value;
        }

        /// <summary>
        /// A abbreviated name of the Head
        /// </summary>
        public string HeadType
        {
            get => DataContract.HeadType;
            set => DataContract.HeadType = value;
        }

        /// <summary>
        /// If true, the Head is bypassed
        /// </summary>
        public bool Bypassed
        {
            get => DataContract.Bypassed;
            set => DataContract.Bypassed = value;
        }

        /// <summary>
        /// Deserializes an object into a model type
        /// </summary>
        /// <param name="data">Instance of contract to be deserialized</param>
        protected override void OnInitialize(object data)
        {
            DataContract = (SiplaceContracts.Data.Sis.Head)data;
        }

        /// <summary>
        /// A logger friendly version of this object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder _logMessage = new StringBuilder();

            try
            {
                _logMessage.Append("[Head]: ");

                _logMessage.AppendFormatSafe("HeadNumber: {0}, ", HeadNumber);
                _logMessage.AppendFormatSafe("GantryNumber: {0}, ", GantryNumber);
                _logMessage.AppendFormatSafe("HeadType: {0}, ", HeadType);
                _logMessage.AppendFormatSafe("Bypassed: {0}, ", Bypassed);
                _logMessage.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return _logMessage.ToString();
        }

        /// <summary>
        /// Overrides GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hash comes from the contract object rather than the compared fields.
            return DataContract?.GetHashCode() ?? 0;
        }

        public static bool operator ==(Head left, Head right)
        {
            // object.Equals(object, object) handles nulls before calling the override, avoiding
            // operator recursion.
            return Equals(left, right);
        }

        public static bool operator !=(Head left, Head right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Overrides equals to compare two instances
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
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

            // Exact type match so a derived Head never equals a base Head.
            if (obj.GetType() != typeof(Head))
            {
                return false;
            }

            return Equals((Head)obj);
        }

        /// <summary>
        /// Implements the IEquatable interface for Head.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Head other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!HeadNumber.Equals(other.HeadNumber))
            {
                return false;
            }

            if (!GantryNumber.Equals(other.GantryNumber))
            {
                return false;
            }

            // Ordinal comparison; two null head types count as equal.
            if (!string.Equals(HeadType, other.HeadType))
            {
                return false;
            }

            if (!Bypassed.Equals(other.Bypassed))
            {
                return false;
            }

            // After matching fields the contracts themselves are compared with the contract type's
            // own Equals, so two heads with equal visible fields can still differ.
            return Equals(other.DataContract, DataContract);
        }

    }
}
