/*
 * Lists what a head option allows: an attachable head type code, an operation mode, an angle on
 * the star axis and the valid nozzle types. AttachableHeadType is an int view computed from
 * AttachableHeadType_Long. The obsolete HeadOperationMode and HeadOperationMode_Int, by contrast,
 * are separate stored properties that nothing keeps in step.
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

[DataContract(Name = @"ValidHeadOption" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  ValidHeadOption : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Reading narrows AttachableHeadType_Long with a cast and writing widens into it, so both
		/// names share one stored value. This member has no Order, so it is read before the Order
		/// 26 long member, which then overwrites it.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new AttachableHeadType_Long property instead.")]
		public System.Int32 AttachableHeadType
		{
			get
			{
				return (int)AttachableHeadType_Long;
			}
			set
			{
				AttachableHeadType_Long = value;
			}
		}

		[DataMember]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.HeadOperationMode HeadOperationMode {get;
		set;
		}

		[DataMember]
		public double AngleConsumptionOnStarAxis {get;
		set;
		}

		[DataMember]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType> ValidNozzleTypes {get;
		set;
		}

		[DataMember(Order = 16)]
		public int HeadOperationMode_Int {get;
		set;
		}

		[DataMember(Order = 26)]
		public long AttachableHeadType_Long {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				log.AppendFormatSafe(@"AttachableHeadType_Long: {0}, ", AttachableHeadType_Long);
				log.AppendFormatSafe(@"HeadOperationMode_Int: {0}, ", HeadOperationMode_Int);
				log.AppendFormatSafe(@"AngleConsumptionOnStarAxis: {0}, ", AngleConsumptionOnStarAxis);
				log.AppendFormatSafe(@"ValidNozzleTypes: {0}, ", ValidNozzleTypes.Log());
			}
			catch{}
			return log.ToString();
		}
	}
}
