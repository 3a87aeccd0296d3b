/*
 * Describes a named binary object by custom format, version and default application, with integer
 * type codes and comment and link collections, for the data contract serializer. The obsolete
 * enum-typed Type and BaseTypeID are still serialized alongside Type_Int and BaseTypeID_Int.
 * Nothing here keeps the enum and int forms in step, and ToString reports only the int forms.
 */
using System;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="Blob")]
	public class Blob
		: NamedObjectBase
	{
		
		/// <summary>
		/// Setting Type does not update Type_Int, and setting Type_Int does not update Type, so
		/// code that writes one and reads the other sees a stale value.
		/// </summary>
		[DataMember()]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BlobType Type { get; set; }

		[DataMember()]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID { get; set; }
		
		[DataMember(Order = 7)]
		public string CustomFormat { get; set; }
		
		[DataMember(Order = 7)]
		public string CustomVersion { get; set; }
		
		[DataMember(Order = 7)]
		public string DefaultApplication { get; set; }

		/// <summary>
		/// Type_Int and BaseTypeID_Int share Order 16, so they are written after the Order 7
		/// strings, with BaseTypeID_Int first alphabetically.
		/// </summary>
		[DataMember(Order = 16)]
		public int Type_Int { get; set; }

		[DataMember(Order = 16)]
		public int BaseTypeID_Int { get; set; }

		[DataMember(Order = 29)]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long { get; set; }

		[DataMember(Order = 29)]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks { get; set; }

		/// <summary>
		/// ToString of Blob
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("BaseTypeID_Int: {0}, ", BaseTypeID_Int);
				sbout.AppendFormatSafe("Type_Int: {0}, ", Type_Int);
				sbout.AppendFormatSafe("CustomFormat: {0}, ", CustomFormat);
				sbout.AppendFormatSafe("CustomVersion: {0}, ", CustomVersion);
				sbout.AppendFormatSafe("DefaultApplication: {0}, ", DefaultApplication);
				sbout.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
				sbout.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
