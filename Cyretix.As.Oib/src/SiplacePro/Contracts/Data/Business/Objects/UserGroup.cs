/*
 * Groups users under a name and comment, holding them as a plain list and also in two lists of
 * keyed pairs: an obsolete one with int keys and one with long keys. The three lists are
 * independent, and nothing here fills one from another. ToString logs only Comment, Users and
 * Name.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System.Collections.Generic;
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Text;
	using Cyretix.As.Oib.Common.Utilities;
	using System.ServiceModel;

[DataContract(Name = @"UserGroup" , Namespace=@"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class  UserGroup : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		[DataMember]
		public string Name {get;
		set;
		}

		[DataMember]
		public string Comment {get;
		set;
		}

		[DataMember]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User> Users {get;
		set;
		}

		/// <summary>
		/// Because these are lists of pairs rather than dictionaries, Users_CR and Users_CR_Long
		/// can hold the same key more than once.
		/// </summary>
		[DataMember(Order = 10)]
		[Obsolete("Please use the new Users_CR_Long property instead.")]
		public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User>> Users_CR {get;
		set;
		}

		[DataMember(Order = 26)]
		public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User>> Users_CR_Long {get;
		set;
		}

		public override string ToString()
		{
			System.Text.StringBuilder log = new System.Text.StringBuilder();
			try
			{
				// Comment is logged before Name, which is the reverse of their declaration order.
				log.AppendFormatSafe(@"{0}, ", base.ToString());
				log.AppendFormatSafe(@"Comment: {0}, ", Comment);
				log.AppendFormatSafe(@"Users: {0}, ", Users.Log());
				log.AppendFormatSafe(@"Name: {0}, ", Name);
			}
			catch{}
			return log.ToString();
		}
	}
}
