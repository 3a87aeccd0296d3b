/*
 * Holds one adjustable dip-area object as a data contract member and renders it after the base
 * object's text as "Name: value, " for diagnostics. There is no other behaviour; the serializer
 * attributes drive transfer.
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="AutomaticallyAdjustableDipDepthPlate")]
	public class AutomaticallyAdjustableDipDepthPlate
		: NonServerObjectBase
	{
		
		[DataMember()]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaAdjustableDepth AdjustableDipArea { get; set; }

		/// <summary>
		/// ToString of AutomaticallyAdjustableDipDepthPlate
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			// An exception from any append is swallowed here, so the caller gets the text built up
			// to that point instead of an exception.
			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("AdjustableDipArea: {0}, ", AdjustableDipArea);
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
