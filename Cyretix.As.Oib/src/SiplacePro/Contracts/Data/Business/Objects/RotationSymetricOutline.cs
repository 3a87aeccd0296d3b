/*
 * Holds a list of interpolation points as a WCF data contract on top of NonServerObjectBase.
 * ToString builds a log line from the base text followed by the list as rendered by the Log
 * extension.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "RotationSymetricOutline", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class RotationSymetricOutline : NonServerObjectBase
	{
		#region Properties
		[DataMember]
		public List<RotationSymetricInterpolationPoint> InterpolationPoints { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				// If any step throws, the empty catch swallows the exception, and the method
				// returns whatever text was built before the failure.
				sb.AppendFormatSafe("InterpolationPoints: {0}, ", InterpolationPoints.Log());
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
