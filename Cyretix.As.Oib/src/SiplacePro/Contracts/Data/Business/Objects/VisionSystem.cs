/*
 * Stores a static vision system code as a long, with an obsolete int property that converts to and
 * from that long.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"VisionSystem" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  VisionSystem : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// No separate field backs this property, so both names refer to StaticVisionSystem_Long.
		/// The serializer emits this member first because it has no Order, then the long one at
		/// Order 26, so on reading the long value is applied last.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new StaticVisionSystem_Long property instead.")]
		public System.Int32 StaticVisionSystem
		{
			get
			{
				return (int)StaticVisionSystem_Long;
			}
			set
			{
				StaticVisionSystem_Long = value;
			}
		}

		[DataMember(Order = 26)]
		public long StaticVisionSystem_Long {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				log.AppendFormatSafe(@"StaticVisionSystem_Long: {0}, ", StaticVisionSystem_Long);
			}
			catch{}
			return log.ToString();
		}
	}
}
