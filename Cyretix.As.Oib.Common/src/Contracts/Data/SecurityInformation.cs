using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.Common.Contracts.Data
{
	/// <summary>
	/// The literal must stay identical to Constants.NamespaceUriData, or the wire contract changes.
	/// </summary>
	[DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/Common/Contracts/Data")]
	public class SecurityInformation
	{
        /// <summary>
        /// Gets or sets the default user.
        /// </summary>
        /// <value>The default user.</value>
		[DataMember]
		public string DefaultUser { get; set; }

        /// <summary>
        /// Gets or sets the users.
        /// </summary>
        /// <value>The users.</value>
		[DataMember]
		public List<string> Users { get; set; }
	}
}
