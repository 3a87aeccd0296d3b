/*
 * Carries a named user's password, first and last name, comments and external links as a
 * serializable data contract, and gives a log string that keeps the password out.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System.Collections.Generic;
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"User" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  User : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
	{
		[DataMember]
		public string Password {get;
		set;
		}

		[DataMember]
		public string FirstName {get;
		set;
		}

		[DataMember]
		public string LastName {get;
		set;
		}

		/// <summary>
		/// Both Order 29 members share one Order, so Comments_CR_Long is written before
		/// ExternalLinks by alphabetical order.
		/// </summary>
		[DataMember(Order = 29)]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, System.String>> Comments_CR_Long {get;
		set;
		}

		[DataMember(Order = 29)]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				// The format has no {0} placeholder, so Password is passed but has no slot in the
				// output, and the log shows only the asterisks. Adding a placeholder here would
				// put the password into logs.
				log.AppendFormatSafe(@"Password: ***, ", Password);
				log.AppendFormatSafe(@"FirstName: {0}, ", FirstName);
				log.AppendFormatSafe(@"LastName: {0}, ", LastName);
				log.AppendFormatSafe(@"Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
				log.AppendFormatSafe(@"ExternalLinks: {0}, ", ExternalLinks.Log());
			}
			catch{}
			return log.ToString();
		}
	}
}
