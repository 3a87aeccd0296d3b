/*
 * Keeps a named collection of camera blob containers keyed by Identity, exchanged as a data
 * contract and logged through the collection Log extension.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"VisionDataManager" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  VisionDataManager : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
	{
		/// <summary>
		/// Lookups rely on Identity's Equals and GetHashCode, and a key added twice with Add
		/// throws. The setter replaces the whole dictionary rather than merging into it.
		/// </summary>
		[DataMember]
		public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer> BlobContainers {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				log.AppendFormatSafe(@"BlobContainers: {0}, ", BlobContainers.Log());
			}
			catch{}
			return log.ToString();
		}
	}
}
