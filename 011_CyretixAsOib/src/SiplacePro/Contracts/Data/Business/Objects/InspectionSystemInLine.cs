/*
 * Holds, as a data contract, an integer named InspectionSystem, a nested
 * TheHermesStandardWhisperingConfiguration object and a conveyor lane count. ToString prints them
 * after the base class text.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "InspectionSystemInLine", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class InspectionSystemInLine : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// This holds an Int32, not an InspectionSystem object. The property shares the class name,
        /// but nothing in this code links the two.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 InspectionSystem
        {
            get;
            set;
        }

        /// <summary>
        /// A nested contract object serialized inside this one. When it is absent from a payload,
        /// the property stays null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
        {
            get;
            set;
        }

        /// <summary>
        /// No check limits the lane count, so zero or negative counts pass through as sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 ConveyorLaneCount
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            try
            {
                retVal.AppendFormatSafe("{0}, ", base.ToString());
                retVal.AppendFormatSafe("InspectionSystem: {0}, ", this.InspectionSystem);
                retVal.AppendFormatSafe("TheHermesStandardWhisperingConfiguration: {0}, ", this.TheHermesStandardWhisperingConfiguration);
                retVal.AppendFormatSafe("ConveyorLaneCount: {0}, ", this.ConveyorLaneCount);
            }
            catch { }

            return retVal.ToString();
        }
    }
}
