namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
    using System;
    using System.Text;
    using Contracts = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    ///     Class representing a <see cref="Contracts.Station"/>.
    /// </summary>
    [Serializable]
    public class Station : MonitoringBase, IEquatable<Station>
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="Station"/> class.
        /// </summary>
        public Station()
        {
            // The parameterless constructor creates an empty contract, so DataContract is never
            // null and every property reads and writes without a null check.
            DataContract = new Contracts.Station();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Station"/> class.
        /// </summary>
        /// <param name="data">The contracts <see cref="Contracts.Station"/> object.</param>
        /// <param name="owningInstance">The <see cref="Monitoring"/> object which owns this instance.</param>
        internal Station(Contracts.Station data, Monitoring owningInstance)
            : base(owningInstance)
        {
            // A null contract is replaced by an empty one, so properties stay usable even when the
            // message carried no station data.
            DataContract = data ?? new Contracts.Station();
        }

        #endregion CONSTRUCTOR

        #region PROPERTIES

        /// <summary>The contracts <see cref="Contracts.Station"/> object.</summary>
        internal Contracts.Station DataContract
        {
            get;
            private set;
        }

        /// <summary>String identifier for the production line element.</summary>
        public string LineName
        {
            get { return DataContract.LineName; }
            set { DataContract.LineName = value; }
        }

        /// <summary>String identifier for the production line element.</summary>
        public string LineFullPath
        {
            get { return DataContract.LineFullPath; }
            set { DataContract.LineFullPath = value; }
        }

        /// <summary>String identifier for the machine element.</summary>
        public string Name
        {
            get { return DataContract.StationName; }
            set { DataContract.StationName = value; }
        }

        /// <summary>String identifier for the machine element.</summary>
        public string FullPath
        {
            get { return DataContract.StationFullPath; }
            set { DataContract.StationFullPath = value; }
        }

        /// <summary>Number of processing areas of this <see cref="Station"/>.</summary>
        public byte ProcessingAreaCount
        {
            get { return DataContract.ProcessingAreaCount; }
            set { DataContract.ProcessingAreaCount = value; }
        }

        /// <summary>String identifier for the machine element.</summary>
        public string Text
        {
            get { return DataContract.Text; }
            set { DataContract.Text = value; }
        }

        /// <summary>String identifier of the computer.</summary>
        public string ComputerAddress
        {
            get { return DataContract.ComputerAddress; }
            set { DataContract.ComputerAddress = value; }
        }

        /// <summary>Offline identifier of the <see cref="Station"/>.</summary>
        internal int StationId
        {
            get { return DataContract.StationId; }
            set { DataContract.StationId = value; }
        }

        /// <summary>String identifier of the machine software.</summary>
        public string MachineId
        {
            get { return DataContract.MachineId; }
            set { DataContract.MachineId = value; }
        }

        /// <summary>The software version.</summary>
        public string SoftwareVersion
        {
            get { return DataContract.SWVersion; }
            set { DataContract.SWVersion = value; }
        }

        /// <summary>Name of the <see cref="Station"/> type.</summary>
        public string TypeName
        {
            get { return DataContract.TypeName; }
            set { DataContract.TypeName = value; }
        }

        /// <summary>Type of the <see cref="Station"/>.</summary>
        public MachineType MachineType
        {
            // The cast does not check the value; an integer with no matching MachineType member is
            // kept as that raw number.
            get { return (MachineType) DataContract.MachineType; }
            set { DataContract.MachineType = (int) value; }
        }

        /// <summary>Station counter of the <see cref="Station"/>.</summary>
        public int StationOrder
        {
            get { return DataContract.StationOrder; }
            set { DataContract.StationOrder = value; }
        }

        /// <summary>The ISA95 path.</summary>
        public string Isa95Path
        {
            get { return DataContract.Isa95Path; }
            set { DataContract.Isa95Path = value; }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        ///     <para>This method is called when this instance of the <see cref="Station"/> should be initialized.</para>
        ///     <para>It's important for the base class, because that class may need to create a new contracts. In that case it can call this method to initialize.</para>
        /// </summary>
        /// <param name="data">The <see cref="Contracts.Station"/>.</param>
        protected override void OnInitialize(object data)
        {
            // OnInitialize replaces the contract with the passed object; a null here would make
            // later property access throw, and a different contract type throws
            // InvalidCastException.
            DataContract = (Contracts.Station)data;
        }

        /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override String ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Any failure while formatting is swallowed, so ToString returns whatever text was
            // built up to that point instead of throwing during logging.
            try
            {
                stringBuilder.Append("[Station]: ");

                stringBuilder.AppendFormatSafe("LineName: {0}, ", LineName);
                stringBuilder.AppendFormatSafe("LineFullPath: {0}, ", LineFullPath);
                stringBuilder.AppendFormatSafe("Name: {0}, ", Name);
                stringBuilder.AppendFormatSafe("FullPath: {0}, ", FullPath);
                stringBuilder.AppendFormatSafe("ProcessingAreaCount: {0}, ", ProcessingAreaCount);
                stringBuilder.AppendFormatSafe("Text: {0}, ", Text);
                stringBuilder.AppendFormatSafe("ComputerAddress: {0}, ", ComputerAddress);
                stringBuilder.AppendFormatSafe("StationId: {0}, ", StationId);
                stringBuilder.AppendFormatSafe("MachineId: {0}, ", MachineId);
                stringBuilder.AppendFormatSafe("SoftwareVersion: {0}, ", SoftwareVersion);
                stringBuilder.AppendFormatSafe("TypeName: {0}, ", TypeName);
                stringBuilder.AppendFormatSafe("MachineType: {0}, ", MachineType);
                stringBuilder.AppendFormatSafe("StationOrder: {0}, ", StationOrder);
                stringBuilder.AppendFormatSafe("Isa95Path: {0}, ", Isa95Path);

                // The base text comes last, after all station fields.
                stringBuilder.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Check if the passed generic <see cref="Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so a subclass of Station never equals a Station
            // through this overload.
            if (obj.GetType() != typeof(Station))
            {
                return false;  
            }

            return Equals((Station) obj);
        }

        /// <summary>
        ///     If overridden in a derived class, gets the unique hash code for an object of that class.
        /// </summary>
        /// <returns>The unique hash code.</returns>
        public override Int32 GetHashCode()
        {
            // The hash comes from StationId, which Equals compares, so two equal stations hash the
            // same.
            return (DataContract?.StationId.GetHashCode()).GetValueOrDefault();
        }

        /// <summary>Check if two <see cref="Station"/> are equal.</summary>
        /// <param name="left">The <see cref="Station" /> object on the left hand.</param>
        /// <param name="right">The <see cref="Station"/> object on the right hand.</param>
        /// <returns><see langword="true" /> if the two instances are equal; <see langword="false" /> if they are not equal.</returns>
        public static Boolean operator ==(Station left, Station right)
        {
            // This calls the static object.Equals, which handles null on either side before
            // reaching the instance Equals, so null == null is true.
            return Equals(left, right);
        }

        /// <summary>Check if two <see cref="Station"/> are not equal.</summary>
        /// <param name="left">The <see cref="Station" /> object on the left hand.</param>
        /// <param name="right">The <see cref="Station"/> object on the right hand.</param>
        /// <returns><see langword="true" /> if the two instances are not equal; <see langword="false" /> if they are equal.</returns>
        public static Boolean operator !=(Station left, Station right)
        {
            return !Equals(left, right);
        }

        /// <summary>Check if this <see cref="Station"/> is equal to the passed instance.</summary>
        /// <param name="other">The <see cref="Station"/> object.</param>
        /// <returns><see langword="true" /> if the two instances are equal; <see langword="false" /> if they are not equal.</returns>
        public Boolean Equals(Station other)
        {
            // Inside this method "==" resolves to the overloaded operator, which falls back to
            // object.Equals and handles null.
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // StationId is the only field compared here; two stations with the same StationId but
            // different names or paths still pass to the base comparison.
            if (!StationId.Equals(other.StationId))
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion METHODS
    }
}
