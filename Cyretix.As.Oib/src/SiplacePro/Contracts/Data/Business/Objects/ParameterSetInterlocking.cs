/*
 * Defines the ParameterSetInterlocking data contract, which only bundles one
 * BoardInputInterlocking and one BoardOutputInterlocking object for serialization and logging.
 */
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContractAttribute(Name = "ParameterSetInterlocking", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetInterlocking : NonServerObjectBase
    {
        /// <summary>
        /// Either reference may be null, because nothing here creates them.
        /// </summary>
        [DataMember]
        public BoardInputInterlocking BoardInputInterlocking { get; set; }

        [DataMember]
        public BoardOutputInterlocking BoardOutputInterlocking { get; set; }


        public override string ToString()
        {
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				// Each object itself is passed, so its text comes from that type's own formatting.
				// An exception stops the appending, and the partial text is returned.
				sb.AppendFormatSafe("BoardInputInterlocking: {0}, ", this.BoardInputInterlocking);
				sb.AppendFormatSafe("BoardOutputInterlocking: {0}, ", this.BoardOutputInterlocking);
			}
			catch
			{ /* Eat all exceptions inside Log() methods */ }

			return sb.ToString();
        }
    }
}
