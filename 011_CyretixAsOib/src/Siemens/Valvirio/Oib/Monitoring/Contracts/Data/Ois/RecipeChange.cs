namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

    /// <summary>
    /// RecipeChange
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data", Name = "RecipeChange")]
    [Serializable]
    public sealed class RecipeChange
    {
        /// <summary>
        /// Gets or sets ConveyorInt
        /// </summary>
        [DataMember(Order = 1)]
        public int ConveyorInt { get; set; }

        /// <summary>
        /// Gets or sets SubConveyorInt
        /// </summary>
        [DataMember(Order = 1)]
        public int SubConveyorInt { get; set; }

        /// <summary>
        /// The conveyor.
        /// </summary>
        [Obsolete("Please use ConveyorInt instead")]
        [DataMember(Order = 0)]
        public ConveyorType Conveyor;
        /// <summary>
        /// The line job guid.
        /// </summary>
        [DataMember(Order = 0)]
        public string LineJobGuid;
        /// <summary>
        /// The processing area.
        /// </summary>
        [DataMember(Order = 0)]
        public byte ProcessingArea;
        /// <summary>
        /// The station time.
        /// </summary>
        [DataMember(Order = 0)]
        public System.DateTime StationTime;
        /// <summary>
        /// The sub conveyor.
        /// </summary>
        [Obsolete("Please use SubConveyorInt instead")]
        [DataMember(Order = 0)]
        public SubConveyorType SubConveyor;

        /// <inheritdoc />
        public override string ToString()
        {
            // The builder is declared outside the try so lines already appended are returned if a
            // later one throws.
            var resultingString = new StringBuilder();
            try
            {
                resultingString.AppendFormatSafeLine("[RecipeChange]:");
                resultingString.AppendFormatSafeLine("ProcessingArea: {0}", this.ProcessingArea);
                // Only the int conveyor values are logged. The obsolete Conveyor and SubConveyor
                // members are omitted from the text.
                resultingString.AppendFormatSafeLine("ConveyorInt: {0}", this.ConveyorInt);
                resultingString.AppendFormatSafeLine("SubConveyorInt: {0}", this.SubConveyorInt);
                resultingString.AppendFormatSafeLine("LineJobGuid: {0}", this.LineJobGuid);
                // StationTime is printed as stored. It is in UTC only after ConvertTimesToUTC.
                resultingString.AppendFormatSafeLine("StationTime: {0}", this.StationTime);
            }
            catch
            {
            }

            return resultingString.ToString();
        }

        /// <summary>
        /// Method to convert the time off objects to utc
        /// </summary>
        public void ConvertTimesToUTC()
        {
            // DateTime is a value type, so the result has to be assigned back. Without that the
            // field keeps its original value.
            StationTime = DateTimeHelper.ToUtc(StationTime);
        }
    }
}
