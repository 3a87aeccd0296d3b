/*
 * Describes a named vacuum tool type: X and Y sizes, a verification barcode, comments in an
 * obsolete int-keyed form and a current long-keyed form, and external links. Nothing ties the two
 * comment dictionaries together, and ToString logs only the long-keyed one.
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

[DataContract(Name = @"VacuumToolType" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  VacuumToolType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
	{
		/// <summary>
		/// SizeX and SizeY are unvalidated doubles, so zero, negative and NaN values are stored as
		/// given.
		/// </summary>
		[DataMember]
		public System.Double SizeX {get;
		set;
		}

		[DataMember]
		public System.Double SizeY {get;
		set;
		}

		[DataMember]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode VerificationBarcode {get;
		set;
		}

		/// <summary>
		/// This member has no Order, so it is written with the unordered members, ahead of
		/// Comments_CR_Long at Order 26.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new Comments_CR_Long property instead.")]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, System.String>> Comments_CR {get;
		set;
		}

		[DataMember]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks {get;
		set;
		}

		[DataMember(Order = 26)]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, System.String>> Comments_CR_Long {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				// If any append throws, the empty catch returns whatever text was built up to that
				// point.
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				log.AppendFormatSafe(@"SizeX: {0}, ", SizeX);
				log.AppendFormatSafe(@"SizeY: {0}, ", SizeY);
				log.AppendFormatSafe(@"VerificationBarcode: {0}, ", VerificationBarcode);
				log.AppendFormatSafe(@"Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
				log.AppendFormatSafe(@"ExternalLinks: {0}, ", ExternalLinks.Log());
			}
			catch{}
			return log.ToString();
		}
	}
}
