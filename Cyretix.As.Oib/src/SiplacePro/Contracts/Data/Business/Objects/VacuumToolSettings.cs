/*
 * Holds one vacuum tool settings type code as a long, with an obsolete int view of the same value
 * for older clients.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"VacuumToolSettings" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  VacuumToolSettings : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Both Type and Type_Long are serialized. Type has no Order, so it is read first and
		/// Type_Long then overwrites it. A Type_Long of 5 reads back as 5, while values outside the
		/// int range wrap under an unchecked cast.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new Type_Long property instead.")]
		public System.Int32 Type
		{
			get
			{
				return (int)Type_Long;
			}
			set
			{
				Type_Long = value;
			}
		}

		[DataMember(Order = 26)]
		public long Type_Long {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				// The label says Type, but the value printed is Type_Long.
				log.AppendFormatSafe(@"Type: {0}, ", Type_Long);
			}
			catch{}
			return log.ToString();
		}
	}
}
