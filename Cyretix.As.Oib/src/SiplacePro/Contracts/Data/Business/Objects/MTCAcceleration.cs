/*
 * Carries two acceleration values as a serializable data contract derived from
 * NonServerObjectBase, and renders them after the base class text as one log line.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Defines the instance of a MTCAcceleration.
/// </summary>
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "MTCAcceleration")]
public class MTCAcceleration : NonServerObjectBase
{

	[DataMember]
	public double MaxCarrierYAccel { get; set; }

	[DataMember]
	public double MaxCarrierZAccel { get; set; }

	/// <summary>
	/// Builds the text in append order: base text first, then each value followed by ", ". The
	/// empty catch means an exception partway still returns whatever was appended before it.
	/// </summary>
	public override string ToString()
	{
		StringBuilder returnSB = new StringBuilder();
		try
		{
			returnSB.AppendFormatSafe("{0}, ", base.ToString());
			returnSB.AppendFormatSafe("MaxCarrierYAccel: {0}, ", this.MaxCarrierYAccel);
			returnSB.AppendFormatSafe("MaxCarrierZAccel: {0}, ", this.MaxCarrierZAccel);
		}
		catch { }
		return returnSB.ToString();
	}
}
}
