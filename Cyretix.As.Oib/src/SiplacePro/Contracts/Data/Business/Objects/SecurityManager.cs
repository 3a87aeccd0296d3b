/*
 * Carries user groups, privileges and the current user's id as a WCF data contract derived from
 * NamedObjectBase. The current user exists as a long (Order 26) and as an obsolete int view over
 * the same storage. ToString logs both lists through Log and the long id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "SecurityManager", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class SecurityManager : NamedObjectBase
	{
		#region Properties
		[DataMember]
		public List<UserGroup> UserGroups { get; set; }
		/// <summary>
		/// Shares storage with CurrentUser_Long. Setting either changes both. Reading here casts to
		/// int, so ids beyond the int range do not survive.
		/// </summary>
		[Obsolete("Please use the new CurrentUser_Long property instead.")]
		[DataMember]
		public int CurrentUser { get { return (int)CurrentUser_Long; } set { CurrentUser_Long = value; } }
		[DataMember]
		public List<Privilege> Privileges { get; set; }
		[DataMember(Order = 26)]
		public long CurrentUser_Long { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				// If UserGroups.Log throws, the catch skips CurrentUser_Long and Privileges as
				// well.
				sb.AppendFormatSafe("UserGroups: {0}, ", UserGroups.Log());
				sb.AppendFormatSafe("CurrentUser_Long: {0}, ", CurrentUser_Long);
				sb.AppendFormatSafe("Privileges: {0}, ", Privileges.Log());
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
