/*
 * Holds one processing division: a process name plus X/Y/Z offsets and an angle. It is serialized
 * as a data contract and listed by ToString after the base text.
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


    #region GenericProcessingDivision
    [DataContract(Name = "GenericProcessingDivision", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GenericProcessingDivision : NonServerObjectBase
    {
            [DataMember]
            public System.String ProcessName
            {
                get;
                set;
            }

            /// <summary>
            /// All four positional members share Order 28, so they follow ProcessName and sort
            /// alphabetically among themselves. The serialized sequence is ProcessName, Angle,
            /// OffsetX, OffsetY, OffsetZ. Any of them missing from incoming data stays 0.0.
            /// </summary>
            [DataMember(Order = 28)]
            public System.Double OffsetX
            {
                get;
                set;
            }

            [DataMember(Order = 28)]
            public System.Double OffsetY
            {
                get;
                set;
            }

            [DataMember(Order = 28)]
            public System.Double OffsetZ
            {
                get;
                set;
            }

            [DataMember(Order = 28)]
            public System.Double Angle
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Writes the values in declaration order rather than serialized order. An exception is
        /// swallowed, and the text built so far is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("ProcessName: {0}, ", ProcessName);
                result.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                result.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                result.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
                result.AppendFormatSafe("Angle: {0}, ", Angle);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // GenericProcessingDivision
}
