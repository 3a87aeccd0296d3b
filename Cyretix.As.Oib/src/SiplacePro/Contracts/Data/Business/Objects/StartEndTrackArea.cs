/*
 * Marks a track range by start and end index, as a WCF data contract on NonServerObjectBase.
 * ToString appends both after the base text.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "StartEndTrackArea", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class StartEndTrackArea : NonServerObjectBase
	{
		#region Properties
		/// <summary>
		/// Both are plain ints. This class does not check that StartTrack is at most EndTrack, so a
		/// reversed pair such as 5 and 2 is stored as given.
		/// </summary>
		[DataMember]
		public int StartTrack { get; set; }
		[DataMember]
		public int EndTrack { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("StartTrack: {0}, ", StartTrack);
				sb.AppendFormatSafe("EndTrack: {0}, ", EndTrack);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
