/*
 * Wraps a single nozzle type code stored as a long, with an obsolete int property mapped onto the
 * same storage.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"ValidNozzleType" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  ValidNozzleType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Setting NozzleType = 7 makes NozzleType_Long 7. A stored long above int.MaxValue cannot
		/// come back intact through this getter, because an unchecked cast keeps only the low 32
		/// bits.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new NozzleType_Long property instead.")]
		public System.Int32 NozzleType
		{
			get
			{
				return (int)NozzleType_Long;
			}
			set
			{
				NozzleType_Long = value;
			}
		}

		[DataMember(Order = 26)]
		public long NozzleType_Long {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				log.AppendFormatSafe(@"NozzleType_Long: {0}, ", NozzleType_Long);
			}
			catch{}
			return log.ToString();
		}
	}
}
