using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.Common.Utilities;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications 
{
	/// <summary>
	/// Notification that a sub object was deleted; the KnownType entries let int, string and double
	/// values travel where the contract declares object.
	/// </summary>
	[DataContract(Name="NotificationDeleteSubObject", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
	[System.Runtime.Serialization.KnownType(typeof(int))]
	[System.Runtime.Serialization.KnownType(typeof(string))]
	[System.Runtime.Serialization.KnownType(typeof(double))]
	public class NotificationDeleteSubObject
	{
		/// <summary>
		/// Starts the remodeled list empty so ToString can log it without a null check.
		/// </summary>
		public NotificationDeleteSubObject() 
		{
			RemodeledNotificationDeleteSubObjects = new List<Remodeled.RemodeledNotificationDeleteSubObject>();
		}

		/// <summary>
		/// The Object ID 
		/// </summary>
		
		[DataMember]
		[Obsolete("Please use the new OID_Long property instead.")]
		public int OID
		{
			// Truncating cast: an OID_Long above int.MaxValue wraps to a wrong or negative value,
			// so only the long property is reliable. The empty setter drops any incoming int
			// value.
			get	{ return (int)OID_Long; }
			set { }
		}

		/// <summary>
		/// The Object Type. This is the type of the object accessed 
		/// by the application.
		/// </summary>
		
		[DataMember]
		[Obsolete]
		public ObjectType ObjectType
		{
			get;
			set;
		}

		/// <summary>
		/// The Association Id. This specifies the type of the relation 
		/// of the accessed and determinded object
		/// </summary>
		
		[DataMember]
		[Obsolete]
		public AssociationId AID
		{
			get;
			set;
		}

		/// <summary>
		/// The version number in the OIB shared database.
		/// </summary>
		
		[DataMember(Order=15)]
		public int Version;

		[DataMember]
		[Obsolete("Please use the new ServerId_Long property instead.")]
		public int ServerId
		{
			// Same truncation as OID; ServerId_Long holds the real value and the setter ignores
			// input.
			get	{ return (int)ServerId_Long; }
			set { }
		}

		/// <summary>
		/// Shares Order 15 with Version; members with equal Order are serialized alphabetically, so
		/// renaming either one changes the wire order.
		/// </summary>
		[DataMember(Order=15)]
		public List<Remodeled.RemodeledNotificationDeleteSubObject> RemodeledNotificationDeleteSubObjects{get; set;}
	
		/// <summary>
		/// The integer copies of ObjectType and AID are what ToString logs, not the obsolete enum
		/// properties, so they must be filled in for the log text to mean anything.
		/// </summary>
		[DataMember(Order=16)]
		public int ObjectType_Int {get;set;}

		[DataMember(Order=16)]
		public int AID_Int {get;set;}

		#region new properties from ASMP4.2		

		[DataMember(Order=19)]
		public double ServerVersion {get;set;}
		
		[DataMember(Order=19)]
		public System.DateTime LastUpdated {get;set;}
		
		[DataMember(Order=19)]
		public System.DateTime ObjectCreated {get;set;}

		#endregion new properties from ASMP4.2
		
		/// <summary>
		/// The 64-bit identifiers have the highest Order, so they serialize last and older readers
		/// that stop earlier still see the int members.
		/// </summary>
		[DataMember(Order=26)]
		public long OID_Long {get;set;}

		[DataMember(Order=26)]
		public long ServerId_Long {get;set;}

		
		/// <summary>
		/// Produces a one-line log text; exceptions are swallowed and may cut the output short.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				// The int is cast to ObjectType; a value outside the enum is printed as a plain
				// number.
				sb.AppendFormatSafe("ObjectType: '{0}',", (Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType)ObjectType_Int);
				// A nonzero OID_Long selects the 64-bit pair. At zero the int getters are logged,
				// and since they read the same long fields they print 0 as well.
				if (OID_Long != 0)
				{
					sb.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
					sb.AppendFormatSafe(" ServerId_Long: '{0}',", ServerId_Long);
				}
				else
				{
					 sb.AppendFormatSafe(" OID: '{0}',", OID);
					sb.AppendFormatSafe(" ServerId: '{0}',", ServerId);
				}
				sb.AppendFormatSafe(" AID: '{0}',", (Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId)AID_Int);
				sb.AppendFormatSafe(" Version: '{0}',", Version);
				sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
				sb.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
				sb.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
				sb.AppendFormatSafe(" RemodeledNotificationDeleteSubObjects: '{0}',", RemodeledNotificationDeleteSubObjects.Log());
			}
			catch {}
			return sb.ToString();
		}
	}
	/// <summary>
	/// Notification that an object was created. Each int ID is a truncated view of a matching _Long
	/// property, and its setter ignores input.
	/// </summary>
	[DataContract(Name="NotificationCreateObject", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
	public class NotificationCreateObject
	{
		/// <summary>
		/// The symblic name id of the object. 
		/// </summary>
		
		[DataMember]
		[Obsolete("Please use the new SymbolicID_Long property instead.")]
		public int SymbolicID
		{
			// Truncating cast, for example 4294967297 becomes 1, so readers needing exact IDs must
			// use SymbolicID_Long.
			get	{ return (int)SymbolicID_Long; }
			set { }
		}

		/// <summary>
		/// The Object ID 
		/// </summary>
		
		[DataMember]
		[Obsolete("Please use the new OID_Long property instead.")]
		public int OID
		{
			get	{ return (int)OID_Long; }
			set { }
		}

		/// <summary>
		/// The Object Type. This is the type of the object accessed 
		/// by the application.
		/// </summary>
		
		[DataMember]
		[Obsolete]
		public ObjectType ObjectType
		{
			get;
			set;
		}

		/// <summary>
		/// The Folder Type. specifies the type of the folder, the
		/// object lies in.
		/// </summary>
		
		[DataMember]
		[Obsolete]
		public FolderType FolderType
		{
			get;
			set;
		}

		/// <summary>
		/// User Info. Can be used for Application specific text
		/// </summary>
		
		[DataMember]
		public string UserText
		{
			get;
			set;
		}

		/// <summary>
		/// The OID of the alias object. 
		/// Alias names allow to define project independent names
		/// of objects. This feature is not yet supported.
		/// </summary>
		
		[DataMember]
		[Obsolete("Please use the new AliasID_Long property instead.")]
		public int AliasID
		{
			get	{ return (int)AliasID_Long; }
			set { }
		}

		/// <summary>
		/// The name of the alias. 
		/// </summary>
		
		[DataMember]
		public string AliasName
		{
			get;
			set;
		}

		/// <summary>
		/// The OID of the folder, the object lies in.
		/// </summary>
		
		[DataMember]
		[Obsolete("Please use the new FolderID_Long property instead.")]
		public int FolderID
		{
			get	{ return (int)FolderID_Long; }
			set { }
		}

		/// <summary>
		/// specifies if the object is the default object for the selected folder
		/// </summary>
		
		[DataMember]
		public bool IsDefault
		{
			get;
			set;
		}

		/// <summary>
		/// the revision of the object.
		/// </summary>
		[DataMember(Order=2)]
		public string Revision{get;set;}=string.Empty;

		/// <summary>
		/// this should not be used anymore.
		/// our strategy to downoad changed files is
		/// by revision.
		/// </summary>
		[DataMember(Order=2)]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.RevisionState RevisionState
		{
			get;
			set;
		}

		/// <summary>
		/// specifies if an xml object should be overwritten
		/// when it will be checked in.
		/// </summary>
		[DataMember(Order=2)]
		public bool IsXMLOverwrite
		{
			get;
			set;
		}

		[DataMember(Order=16)]
		public int ObjectType_Int {get;set;}

		[DataMember(Order=16)]
		public int FolderType_Int {get;set;}

		[DataMember(Order=16)]
		public int RevisionState_Int {get;set;}

		/// <summary>
		/// Order 17 places this flag between the integer copies at 16 and the server fields at 19.
		/// </summary>
		[DataMember(Order=17)]
		public bool Remodeled {get;set;}

		#region new properties from ASMP4.2

		[DataMember(Order=19)]
		public double ServerVersion {get;set;}

		[DataMember(Order=19)]
		public System.DateTime LastUpdated {get;set;}

		[DataMember(Order=19)]
		public System.DateTime ObjectCreated {get;set;}

		#endregion new properties from ASMP4.2

		[DataMember(Order=26)]
		public long SymbolicID_Long {get;set;}

		[DataMember(Order=26)]
		public long OID_Long {get;set;}

		[DataMember(Order=26)]
		public long FolderID_Long {get;set;}

		[DataMember(Order=26)]
		public long AliasID_Long {get;set;}

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				// The branch only switches labels; both arms read the same long backing fields.
				if (OID_Long != 0)
				{
					sb.AppendFormatSafe("OID_Long: '{0}',", OID_Long);
					sb.AppendFormatSafe(" SymbolicID_Long: '{0}',", SymbolicID_Long);
					sb.AppendFormatSafe(" AliasID_Long: '{0}',", AliasID_Long);
					sb.AppendFormatSafe(" FolderID_Long: '{0}',", FolderID_Long);
				}
				else
				{
					sb.AppendFormatSafe(" OID: '{0}',", OID);
					sb.AppendFormatSafe(" SymbolicID: '{0}',", SymbolicID);
					sb.AppendFormatSafe(" AliasID: '{0}',", AliasID);
					sb.AppendFormatSafe(" FolderID: '{0}',", FolderID);
				}
				// The integer copies are logged through enum casts; the obsolete enum properties
				// are never read here.
				sb.AppendFormatSafe(" ObjectType: '{0}',", (Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType)ObjectType_Int);
				sb.AppendFormatSafe(" FolderType: '{0}',", (Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.FolderType)FolderType_Int);
				sb.AppendFormatSafe(" UserText: '{0}',", UserText);
				sb.AppendFormatSafe(" AliasName: '{0}',", AliasName);
				sb.AppendFormatSafe(" IsDefault: '{0}',", IsDefault);
				sb.AppendFormatSafe(" Revision: '{0}',", Revision);
				// RevisionState is logged from RevisionState_Int, not from the obsolete
				// RevisionState property.
				sb.AppendFormatSafe(" RevisionState: '{0}',", (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.RevisionState)RevisionState_Int);
				sb.AppendFormatSafe(" Remodeled: '{0}',", Remodeled);
				sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
				sb.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
				sb.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
			}
			catch {}
			return sb.ToString();
		}
	}
}
