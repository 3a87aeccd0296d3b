/*
 * Stores a vacuum tool setup type code as a long and exposes an obsolete int property that reads
 * and writes that same long.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"VacuumToolSetup" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  VacuumToolSetup : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// The setter widens without loss, so Type = -3 stores -3L, while the getter narrows with a
		/// plain cast. On deserialization, Type has no Order and is assigned before Type_Long, so
		/// the long value is the one kept.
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
				log.AppendFormatSafe(@"Type_Long: {0}, ", Type_Long);
			}
			catch{}
			return log.ToString();
		}
	}
}
