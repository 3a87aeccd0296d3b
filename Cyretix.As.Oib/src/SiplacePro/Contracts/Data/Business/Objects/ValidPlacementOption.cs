/*
 * Holds the list of head options valid for a placement, each of which lists its own valid nozzle
 * types, as a serializable contract with a log string.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"ValidPlacementOption" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  ValidPlacementOption : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		[DataMember]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption> ValidHeadOptions {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				// The list goes through the Log extension rather than being formatted directly.
				// Because the string is built inside try, a throw here leaves only the base text.
				log.AppendFormatSafe(@"ValidHeadOptions: {0}, ", ValidHeadOptions.Log());
			}
			catch{}
			return log.ToString();
		}
	}
}
