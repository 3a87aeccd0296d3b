/*
 * Holds a single string Value as a serializable contract object; ToString prefixes the base
 * description and appends the value.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"VerificationAttribute" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  VerificationAttribute : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		[DataMember]
		public string Value {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				// If this append throws, the empty catch returns the base text alone.
				log.AppendFormatSafe(@"Value: {0}, ", Value);
			}
			catch{}
			return log.ToString();
		}
	}
}
