using System;
using System.Text;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// Used to check if a remote connection is still active.
    /// </summary>
	public class PingResponse
	{
		/// <summary>
		/// Nothing is appended, so this always returns an empty string. The reply carries no
		/// payload.
		/// </summary>
		public override String ToString()
		{
			StringBuilder strB = new StringBuilder();

			return strB.ToString();
		}
	}
}
