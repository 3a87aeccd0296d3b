/*
 * Presents a station's identity and descriptive data (line and station names and paths, processing
 * area count, address, machine id, software version and machine type) over an OIS Station
 * contract. Every property passes straight through to that contract, and MachineType is converted
 * between the enum and the stored integer. Identity rests on StationId: Equals, GetHashCode and
 * the operators compare stations by that id and then defer to the base class comparison. ToString
 * lists all fields, including the internal id, for logging.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

    /// <summary>
    ///     A class that represents a station in the monitoring proxy.
    /// </summary>
    [Serializable]
    public class Station : MonitoringBase, IEquatable<Station>
    {
        /// <summary>
        /// Gets an empty contract, so every property can be read and set right after construction.
        /// </summary>
        public Station()
        {
            this.DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.Station();
        }

        internal Station(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.Station data, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningInstance) : base(owningInstance)
        {
            // A null contract is replaced by an empty one, so the properties work without a null
            // check at the caller.
            this.DataContract = data ?? new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.Station();
        }

        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.Station DataContract { get; private set; }

        #region Public Properties

        public string LineName
        {
            get { return this.DataContract.LineName; }
            set { this.DataContract.LineName = value; }
        }

        public string LineFullPath
        {
            get { return this.DataContract.LineFullPath; }
            set { this.DataContract.LineFullPath = value; }
        }

        /// <summary>
        /// Name maps onto the contract's StationName, and FullPath below maps onto StationFullPath.
        /// The property names differ from the contract names here.
        /// </summary>
        public string Name
        {
            get { return this.DataContract.StationName; }
            set { this.DataContract.StationName = value; }
        }

        public string FullPath
        {
            get { return this.DataContract.StationFullPath; }
            set { this.DataContract.StationFullPath = value; }
        }

        public byte ProcessingAreaCount
        {
            get { return this.DataContract.ProcessingAreaCount; }
            set { this.DataContract.ProcessingAreaCount = value; }
        }

        public string Text
        {
            get { return this.DataContract.Text; }
            set { this.DataContract.Text = value; }
        }

        public string ComputerAddress
        {
            get { return this.DataContract.ComputerAddress; }
            set { this.DataContract.ComputerAddress = value; }
        }

        /// <summary>
        /// Internal, so code outside this assembly cannot read or set the id. This id is the key
        /// for equality and hashing, and changing it on an instance held in a hash-based collection
        /// leaves that instance filed under its old hash.
        /// </summary>
        internal int StationId
        {
            get { return this.DataContract.StationId; }
            set { this.DataContract.StationId = value; }
        }

        public string MachineId
        {
            get { return this.DataContract.MachineId; }
            set { this.DataContract.MachineId = value; }
        }

        /// <summary>
        /// SoftwareVersion is stored in the contract's SWVersion field.
        /// </summary>
        public string SoftwareVersion
        {
            get { return this.DataContract.SWVersion; }
            set { this.DataContract.SWVersion = value; }
        }

        public string TypeName
        {
            get { return this.DataContract.TypeName; }
            set { this.DataContract.TypeName = value; }
        }

        /// <summary>
        /// The cast does not validate the stored integer. A number with no MachineType member comes
        /// back as an enum value carrying that number.
        /// </summary>
        public MachineType MachineType
        {
            get { return (MachineType) this.DataContract.MachineType; }
            set { this.DataContract.MachineType = (int) value; }
        }

        #endregion

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            // Swaps the backing contract, so the id used by equality and hashing now comes from
            // the new object.
            this.DataContract = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.Station)data;
        }

        /// <summary>
        ///     Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            // Exceptions while building the text are dropped, and the text appended up to that
            // point is returned.
            try
            {
                str.Append("[Station]: ");
                str.AppendFormatSafe("LineName: {0}, ", this.LineName);
                str.AppendFormatSafe("LineFullPath: {0}, ", this.LineFullPath);
                str.AppendFormatSafe("Name: {0}, ", this.Name);
                str.AppendFormatSafe("ProcessingAreaCount: {0}, ", this.ProcessingAreaCount);
                str.AppendFormatSafe("Text: {0}, ", this.Text);
                str.AppendFormatSafe("ComputerAddress: {0}, ", this.ComputerAddress);
                // StationId is included in the log text even though it is not public.
                str.AppendFormatSafe("StationId: {0}, ", this.StationId);
                str.AppendFormatSafe("MachineId: {0}, ", this.MachineId);
                str.AppendFormatSafe("SoftwareVersion: {0}, ", this.SoftwareVersion);
                str.AppendFormatSafe("TypeName: {0}, ", this.TypeName);
                str.AppendFormatSafe("MachineType: {0}, ", this.MachineType);
                str.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }

            return str.ToString();
        }

        #region Operators

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so a subclass instance never equals a Station through
            // this overload.
            if (obj.GetType() != typeof(Station)) return false;
            return Equals((Station)obj);
        }

        public override int GetHashCode()
        {
            // The hash comes from StationId alone. This is consistent with Equals, which returns
            // false whenever the ids differ; for example, two stations with id 5 share a hash even
            // if the base comparison later tells them apart.
            return DataContract != null ? DataContract.StationId.GetHashCode() : 0;
        }

        public static bool operator ==(Station left, Station right)
        {
            // The static object.Equals returns true for two nulls and false for one null.
            // Otherwise it calls the Equals(object) override above.
            return Equals(left, right);
        }

        public static bool operator !=(Station left, Station right)
        {
            return !Equals(left, right);
        }

        public bool Equals(Station other)
        {
            // Casting to object makes this a reference null check and avoids recursing into the
            // overloaded == operator.
            if ((object)other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (!StationId.Equals(other.StationId)) return false;
            // Equal ids are necessary but not sufficient: once the ids match, the final result is
            // whatever the base class Equals returns for the two instances.
            return base.Equals((MonitoringBase)other);
        }
        #endregion
    }
}
