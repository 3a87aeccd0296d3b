/*
 * Places a generic device in a line with a 64-bit device value, an orientation flag, a conveyor
 * lane count and a nested TheHermesStandardWhisperingConfiguration, all in a data contract. The
 * obsolete Int32 Device member stores nothing of its own. It reads and writes Device_Long, so both
 * names refer to the same stored value.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Text;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.Common.Utilities;


    #region GenericDeviceInLine
    [DataContract(Name = "GenericDeviceInLine", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GenericDeviceInLine : NonServerObjectBase
    {
            /// <summary>
            /// Reading narrows Device_Long with an int cast. In an unchecked context, 4294967297
            /// (2^32 + 1) reads back as 1, while writing widens without loss. Device has no Order,
            /// so it is deserialized before Device_Long (Order 26). When both are present, the
            /// later Device_Long value wins.
            /// </summary>
            [DataMember, Obsolete("Please use the new Device_Long property instead.")]
            public int Device
            {
                get
                {
                    return (int)Device_Long;
                }
                set
                {
                    Device_Long = value;
                }
            }

            [DataMember]
            public Boolean InvertedOrientationInLine
            {
                get;
                set;
            }

            [DataMember]
            public Int32 ConveyorLaneCount
            {
                get;
                set;
            }

            [DataMember(Order = 24)]
            public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
            {
                get;
                set;
            }

            /// <summary>
            /// The stored value behind both names. When incoming data has neither member, it stays
            /// 0.
            /// </summary>
            [DataMember(Order = 26)]
            public System.Int64 Device_Long
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Only Device_Long is logged, since the Device view holds no separate value. An exception
        /// ends the output early and returns what was built.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Device_Long: {0}, ", Device_Long);
                result.AppendFormatSafe("InvertedOrientationInLine: {0}, ", InvertedOrientationInLine);
                result.AppendFormatSafe("ConveyorLaneCount: {0}, ", ConveyorLaneCount);
                result.AppendFormatSafe("TheHermesStandardWhisperingConfiguration: {0}, ", TheHermesStandardWhisperingConfiguration);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // GenericDeviceInLine
}
