/*
 * Carries a velocity profile entry: an index number, an additional time and a description, all
 * logged by ToString in declaration order.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"VelocityProfile" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  VelocityProfile : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// IndexNumber is a plain int with no range check, so zero and negative values are
		/// accepted.
		/// </summary>
		[DataMember]
		public System.Int32 IndexNumber {get;
		set;
		}

		/// <summary>
		/// AdditionalTime is an unvalidated double, and this class does not fix its unit.
		/// </summary>
		[DataMember]
		public double AdditionalTime {get;
		set;
		}

		[DataMember]
		public string Description {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				log.AppendFormatSafe(@"IndexNumber: {0}, ", IndexNumber);
				log.AppendFormatSafe(@"AdditionalTime: {0}, ", AdditionalTime);
				log.AppendFormatSafe(@"Description: {0}, ", Description);
			}
			catch{}
			return log.ToString();
		}
	}
}
