/*
 * A serializable data contract that wraps one DipAreaRect and turns itself into text by joining
 * the base object's text with the rectangle's.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "DipAreaAdjustableDepth", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DipAreaAdjustableDepth : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the DipAreaRect property of the entity Dip Area Adjustable Depth.		/// </summary>
		[DataMember] public DipAreaRect DipAreaRect { get; set; }

		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				// The rectangle is passed as a format argument, so DipAreaRect's own ToString
				// supplies its offsets, sizes and color here.
				sb.AppendFormatSafe("{0}: {1}, ", "DipAreaRect",this.DipAreaRect);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
