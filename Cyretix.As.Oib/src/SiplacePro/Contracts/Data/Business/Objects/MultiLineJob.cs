using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// A job that is scheduled on a production line.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="MultiLineJob")]
	public class MultiLineJob : NamedObjectBase
	{	
		/// <summary>
		/// The optimized program. Only available if the job is not initialized.
		/// </summary>
		[DataMember]
		public StreamWrapper OptimizerStream { get; set; }
		/// <summary>
		/// Comments. Dictionary key = comment severity.
		/// </summary>
		[DataMember]
		public Dictionary<int, string> Comments { get; set; }

		/// <summary>
		/// Comments. Dictionary key = comment reference id (= 0 for non-CR comments). At the same time it serves as a second level key (last element).
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new Comments_CR_Long property instead.")]
		public Dictionary<int,KeyValuePair<int,string>> Comments_CR { get; set; }

		/// <summary>
		/// Referenced objects (i.e. feeders, boards, conveyors) of the job.
		/// </summary>
		[DataMember]
		public Dictionary<string, IReferableNamedObject> ReferencedObjects { get; set; }
		
		/// <summary>
		/// Referenced folders.
		/// </summary>
		[DataMember]
		public Dictionary<string, Folder> ReferencedFolders { get; set; }

		/// <summary>
		/// External indexed links, stored along the job package.
		/// </summary>
		[DataMember]
		public List<ExternalLink> ExternalLinks { get; set; }

		/// <summary>
		/// Comments. Dictionary key = comment reference id (= 0 for non-CR comments). At the same time it serves as a second level key (last element).
		/// </summary>
		[DataMember(Order=26)]
		public Dictionary<int,KeyValuePair<long,string>> Comments_CR_Long { get; set; }

		/// <summary>
		/// Comments and the obsolete Comments_CR are not written to the dump; only Comments_CR_Long
		/// represents the reference-id comments here.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				// OptimizerStream goes in through its own ToString and may be null, since the
				// comment above says it is only present for jobs that are not initialized.
				sb.AppendFormatSafe("OptimizerStream: {0}, ", this.OptimizerStream);
				sb.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
				// ReferencedObjects is keyed by string and holds interface values, so each entry
				// is logged through its runtime type.
				sb.AppendFormatSafe("ReferencedObjects: {0}, ", this.ReferencedObjects.Log());
				sb.AppendFormatSafe("ReferencedFolders: {0}, ", this.ReferencedFolders.Log());
				sb.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
			}
			catch {}
			return sb.ToString();
		}

	}

}
