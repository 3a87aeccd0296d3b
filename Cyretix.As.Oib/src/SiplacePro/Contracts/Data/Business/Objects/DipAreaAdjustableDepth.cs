/*
 * Describes a dip area of adjustable depth solely by its rectangle. The rectangle is held as a
 * nested DipAreaRect, which supplies its own text to the log line.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "DipAreaAdjustableDepth", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DipAreaAdjustableDepth : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		/// <summary>
		/// This can be null. ToString then formats the null value rather than reading members of
		/// it.
		/// </summary>
		[DataMember]
		public DipAreaRect DipAreaRect { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("DipAreaRect: {0}, ", this.DipAreaRect);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
