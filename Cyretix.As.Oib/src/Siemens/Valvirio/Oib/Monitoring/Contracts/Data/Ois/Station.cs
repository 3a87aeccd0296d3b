namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois {
    using System;
    using System.Text;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

    /// <summary>
    /// Station: Modeled DataContract for the OperatorBase Station Class!
    /// Resembles assembly machine with its properties to identify the source later at any other service
    /// It contains the different information to reference the Station in a \ID and Text Configuration
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "Station")]
    [Serializable]
    public sealed class Station {

        /// <summary>The computer address, i.e. the machine name or IP of the physical client machine.</summary>
        [DataMember(Order = 0)]
        public string ComputerAddress;

        /// <summary>
        /// Path of the line where the station is located in, e.g. "IPCM3/IPCM3_2"
        /// </summary>
        [DataMember(Order = 0)]
        public string LineFullPath;

        /// <summary>The name of the line where the station is located in</summary>
        [DataMember(Order = 0)]
        public string LineName;

        /// <summary>The machine identifier</summary>
        [DataMember(Order = 0)]
        public string MachineId;

        /// <summary>The processing area count of the station.</summary>
        [DataMember(Order = 0)]
        public byte ProcessingAreaCount;

        /// <summary>
        /// Defaults to an empty string rather than null, so an instance built in code serializes
        /// and prints an empty value when nothing is assigned.
        /// </summary>
        [DataMember(Order = 1)]
        public string TypeName = "";

        /// <summary>
        /// Same empty-string default as TypeName; a peer that omits this Order 1 member leaves it
        /// null after deserialization, because DataContractSerializer does not run field
        /// initializers.
        /// </summary>
        [DataMember(Order = 1)]
        public string SWVersion = "";

        /// <summary>
        /// Order 2 puts this after all Order 0 and Order 1 members; a sender that lacks the member
        /// leaves it at 0.
        /// </summary>
        [DataMember(Order = 2)]
        public Int32 MachineType;

        /// <summary>
        /// Contains the EquipmentString which uses ISA95
        /// </summary>
        [DataMember(Order = 3)]
        public string Isa95Path;

        /// <summary>
        /// Full path of the station, e.g. "IPCM3/IPCM3_2/IPCM3_2_1"
        /// </summary>
        [DataMember(Order = 0)]
        public string StationFullPath;

        /// <summary>
        /// Gets or sets the station id for the database.
        /// </summary>
        /// <value>The station id.</value>
        [DataMember(Order = 0)]
        public int StationId;

        /// <summary>The name of the station</summary>
        [DataMember(Order = 0)]
        public string StationName;

        /// <summary>The station order. The order within all belonging stations in a line</summary>
        [DataMember(Order = 0)]
        public int StationOrder;

        /// <summary>
        /// The text of the station, same like StationName
        /// </summary>
        [DataMember(Order = 0)]
        public string Text;

        #region Methods

        /// <summary>
        /// Not every field is printed: Isa95Path is omitted. Exceptions are swallowed, so a partial
        /// text is returned rather than an error.
        /// </summary>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // The catch below covers every append, so a failing formatter cuts the output short at
            // that point instead of propagating.
            try {
                builder.AppendFormatSafeLine("[Station]:");
                builder.AppendFormatSafeLine("LineName: {0}", LineName);
                builder.AppendFormatSafeLine("LineFullPath: {0}", LineFullPath);
                builder.AppendFormatSafeLine("StationOrder: {0}", StationOrder);
                builder.AppendFormatSafeLine("StationName: {0}", StationName);
                builder.AppendFormatSafeLine("StationFullPath: {0}", StationFullPath);
                builder.AppendFormatSafeLine("ProcessingAreaCount: {0}", ProcessingAreaCount);
                builder.AppendFormatSafeLine("Text: {0}", Text);
                builder.AppendFormatSafeLine("ComputerAddress: {0}", ComputerAddress);
                builder.AppendFormatSafeLine("StationId: {0}", StationId);
                builder.AppendFormatSafeLine("MachineId: {0}", MachineId);
                builder.AppendFormatSafeLine("SWVersion: {0}", SWVersion);
                builder.AppendFormatSafeLine("TypeName: {0}", TypeName);
                builder.AppendFormatSafeLine("MachineType: {0}", MachineType);
            }
            catch { }
            return builder.ToString();
        }

        #endregion Methods
    }
}
