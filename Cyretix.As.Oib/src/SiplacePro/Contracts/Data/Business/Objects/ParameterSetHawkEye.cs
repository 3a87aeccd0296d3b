/*
 * Defines the ParameterSetHawkEye data contract: a list of HawkEyeArea objects plus five Int32
 * settings. None of the members has an Order, so they serialize alphabetically after the base
 * class's members. ToString joins the base text, the logged area list and the five integers into
 * one line, and returns what it has if anything throws.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContractAttribute(Name = "ParameterSetHawkEye", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetHawkEye : NonServerObjectBase
    {
        /// <summary>
        /// A List keeps its entries in insertion order and allows duplicates; this one is null
        /// until assigned.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<HawkEyeArea> HawkEyeAreas { get; set; }

        [DataMember]
        public Int32 ScreenVertical { get; set; }

        [DataMember]
        public Int32 ScreenOblique { get; set; }

        [DataMember]
        public Int32 BoardVertical { get; set; }

        [DataMember]
        public Int32 BoardOblique { get; set; }

        /// <summary>
        /// This is a raw Int32 with no range check here.
        /// </summary>
        [DataMember]
        public Int32 PostPrintAnalysis_Int { get; set; }


        public override string ToString()
        {
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("HawkEyeAreas: {0}, ", this.HawkEyeAreas.Log());	
				sb.AppendFormatSafe("ScreenVertical: {0}, ", this.ScreenVertical);
				sb.AppendFormatSafe("ScreenOblique: {0}, ", this.ScreenOblique);
				sb.AppendFormatSafe("BoardVertical: {0}, ", this.BoardVertical);
				sb.AppendFormatSafe("BoardOblique: {0}, ", this.BoardOblique);
				sb.AppendFormatSafe("PostPrintAnalysis_Int: {0}, ", this.PostPrintAnalysis_Int);
			}
			catch
			{ /* Eat all exceptions inside Log() methods */ }

			return sb.ToString();
        }
    }
}
