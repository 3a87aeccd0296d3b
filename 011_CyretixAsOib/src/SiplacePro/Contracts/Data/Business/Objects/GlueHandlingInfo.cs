/*
 * Groups glue dots under one inspection switch for transfer as a data contract. ToString renders
 * the switch and the dot list into a log line after the base class text.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Collections.Generic;
    using System.Text;
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "GlueHandlingInfo", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GlueHandlingInfo : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Boolean DoInspection
        {
            get;
            set;
        }

        /// <summary>
        /// Has no initializer, so it is null until it is assigned or filled by deserialization. The
        /// order of the dots is kept as sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDot> GlueDots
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
                retVal.AppendFormatSafe("DoInspection: {0}, ", this.DoInspection);
                // The list goes through the Log extension rather than straight into the format
                // string, so that helper decides how its entries are rendered.
                retVal.AppendFormatSafe("GlueDots: {0}, ", this.GlueDots.Log());
            }
            catch { }

            return retVal.ToString();
        }
    }
}
