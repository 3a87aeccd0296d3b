#pragma warning disable 1591

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{

    /// <summary>
    /// The data contract serializer writes base class members first. Then come the members without
    /// an Order, sorted by name: DisableManualPCBBarcodeInput, IsConveyorMode,
    /// LeftBarcodeReaderPosition, Options, RightBarcodeReaderPosition, Station,
    /// StationConveyorSystem. After them come the groups 5, 16, 20, 22, 24 and 26, each sorted by
    /// name. A new member needs an Order above 26 to be placed after all of these.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationInLine", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationInLine : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Options
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConveyorMode
        {
            get;
            set;
        }
        
        /// <summary>
        /// Obsolete only raises compiler warnings where the member is used, so this value is still
        /// serialized. It is independent of LeftBarcodeReaderPosition_Int, so setting one leaves
        /// the other unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BarcodeReaderPosition LeftBarcodeReaderPosition
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BarcodeReaderPosition RightBarcodeReaderPosition
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisableManualPCBBarcodeInput
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public StationConveyorSystem StationConveyorSystem
        {
            get;
            set;
        }

        /// <summary>
        /// This property has no storage of its own. A read casts Station_Long to int, which in the
        /// default unchecked context keeps only the low 32 bits, so 4294967297 reads back as 1. A
        /// write widens the int without loss. Station has no Order and is read before Station_Long,
        /// which has Order 26. So a payload holding both ends with the Station_Long value, and a
        /// payload holding only Station still fills Station_Long.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute("Please use the new Station_Long property instead.")]
        public int Station
        {
            get
            {
                return (int)Station_Long;
            }
            set
            {
                Station_Long=value;
            }
        }

        /// <summary>
        /// Within Order group 5 the names sort EndOfSMEMASynchronization before
        /// SupportsSMEMASynchronization, so this pair keeps that element order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public bool EndOfSMEMASynchronization
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public bool SupportsSMEMASynchronization
        {
            get;
            set;
        }

        /// <summary>
        /// These are stored ints with no conversion to or from the obsolete BarcodeReaderPosition
        /// properties, so a caller who sets only the enum form leaves these at 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public int LeftBarcodeReaderPosition_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public int RightBarcodeReaderPosition_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 20)]
        public bool InvertedOrientationInLine
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 22)]
        public ConveyorShuttleOption InputShuttle
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 22)]
        public ConveyorShuttleOption OutputShuttle
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 24)]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 26)]
        public long Station_Long
        {
            get;
            set;
        }

        /// <summary>
        /// The output starts with the base class text, and each member follows as "Name: value, ".
        /// Station, SupportsSMEMASynchronization and the two obsolete reader positions are not
        /// printed, so a new member shows up here only if a line is added for it.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // An exception from any append is caught and ignored, and the text built up to that
            // point is still returned. The result can therefore end partway through the list.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Options: {0}, ", Options);
                sb.AppendFormatSafe("IsConveyorMode: {0}, ", IsConveyorMode);
                sb.AppendFormatSafe("LeftBarcodeReaderPosition_Int: {0}, ", LeftBarcodeReaderPosition_Int);
                sb.AppendFormatSafe("InputShuttle: {0}, ", InputShuttle);
                sb.AppendFormatSafe("OutputShuttle: {0}, ", OutputShuttle);
                sb.AppendFormatSafe("RightBarcodeReaderPosition_Int: {0}, ", RightBarcodeReaderPosition_Int);
                sb.AppendFormatSafe("DisableManualPCBBarcodeInput: {0}, ", DisableManualPCBBarcodeInput);
                sb.AppendFormatSafe("StationConveyorSystem: {0}, ", StationConveyorSystem);
                sb.AppendFormatSafe("EndOfSMEMASynchronization: {0}, ", EndOfSMEMASynchronization);
                sb.AppendFormatSafe("InvertedOrientationInLine: {0}, ", InvertedOrientationInLine);
                sb.AppendFormatSafe("Station_Long: {0}, ", Station_Long);
                sb.AppendFormatSafe("TheHermesStandardWhisperingConfiguration: {0}, ", TheHermesStandardWhisperingConfiguration);
            }
            catch
            {
            }
            return sb.ToString();
        }
   }
}

#pragma warning restore 1591
