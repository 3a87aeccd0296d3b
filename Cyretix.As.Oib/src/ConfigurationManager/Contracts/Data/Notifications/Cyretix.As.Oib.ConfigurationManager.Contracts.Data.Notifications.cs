/*
 * Defines the serializable data contracts that carry change notifications: a
 * NotificationUserPacket wraps lists of UpdatePackage records, and each record describes one
 * object change by update type, old and new version, and either a PropertyUpdate or an
 * AssociationUpdate. Values inside these records are carried as CMVariant, a tagged value whose
 * Type field selects which of its value fields is meaningful; its equality, hashing and text form
 * all switch on that tag. Every ToString here builds a log line inside a try block and, if
 * anything throws, returns whatever text was built up to that point.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
	/// <summary>
	/// Packet sent to a client; which update list is filled depends on the constructor used, and
	/// ToString uses a non-null ServiceLocatorUpdates to decide which fields to log.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class NotificationUserPacket
	{
		[DataMember]
		public string ClientEndpoint;

		[DataMember]
		public string ClientId;

        [DataMember]
        public string TransactionId;

		/// <summary>
		/// The empty list comes from the field initializer at construction; the
		/// DataContractSerializer does not run initializers when deserializing, so a received
		/// packet holds only what was sent.
		/// </summary>
		[DataMember]
		public List<UpdatePackage> ListUpdates = new List<UpdatePackage>();

        /// <summary>
        /// Members with Order = 1 are serialized after the members without an order, so the
        /// sequence of the earlier members is unchanged.
        /// </summary>
        [DataMember(Order = 1)]
        public List<UpdatePackage> ServiceLocatorUpdates;

        [DataMember(Order = 1)]
        public string UserAccountName;


        public NotificationUserPacket(List<UpdatePackage> list)
        {
            ListUpdates = list;
        }
    
        //Common Notification Constructor for Both CM and Service Locator
        public NotificationUserPacket(List<UpdatePackage> list, bool isConfigurationManager)
        {
            // With false, ListUpdates keeps its initial empty list and only ServiceLocatorUpdates
            // receives the updates.
            if (isConfigurationManager)
             ListUpdates = list;
            else
            ServiceLocatorUpdates = list;
        }

        public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
                // A non-null ServiceLocatorUpdates marks a service locator packet, so only its
                // count is logged; the client identity fields are logged only in the other case.
                if (ServiceLocatorUpdates != null)
                {
                    sb.AppendFormatSafe("Count of ServiceLocatorUpdates: '{0}', ", ServiceLocatorUpdates.LogCount());
                }
                else
                {
                    sb.AppendFormatSafe("ClientEndpoint: {0}, ", ClientEndpoint);
                    sb.AppendFormatSafe("ClientId: '{0}', ", ClientId);
                    sb.AppendFormatSafe("UserAccountName: '{0}', ", string.IsNullOrEmpty(UserAccountName) ? "Unknown" : UserAccountName);
                    sb.AppendFormatSafe("TransactionId: '{0}', ", TransactionId);
                    sb.AppendFormatSafe("Count of ListUpdates: '{0}', ", ListUpdates.LogCount());
                }

			}
			catch
			{
			}
			return sb.ToString();
		}
	}

	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class PropertyUpdate
	{
		[DataMember]
		public CMVariant m_newVal;
		[DataMember]
		public CMVariant m_oldVal;
		/// <summary>
		/// Stored as an int; ToString casts it back to PropertyIds so the log shows the enum name,
		/// or the plain number when the value has no named member.
		/// </summary>
		[DataMember]
		public int m_PropertyId;

		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("PropertyId: '{0}', ", (PropertyIds)m_PropertyId);
				sb.AppendFormatSafe("NewVal: '{0}', ", m_newVal);
				sb.AppendFormatSafe("OldVal: '{0}'", m_oldVal);

			}
			catch
			{
			}
			return sb.ToString();
		}
	}

	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class AssociationUpdate
	{
		/// <summary>
		/// Stays -1 unless set; each UpdatePackage constructor that builds an AssociationUpdate
		/// sets it from an AssociationIds value.
		/// </summary>
		[DataMember]
		public int m_AssociationId = -1;
		[DataMember]
		public Dictionary<int, int> m_dictIndexes;
		[DataMember]
		public CMVariant m_Key;
		[DataMember]
		public int m_nIndex = -1;
		[DataMember]
		public int m_nIndex2 = -1;
		[DataMember]
		public CMVariant m_Value;

		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("AssociationId: {0}, ", (AssociationIds)m_AssociationId);
				if ((m_dictIndexes != null) && (m_dictIndexes.Count > 0))
				{
					sb.AppendFormatSafe("DictIndexes: '{0}', ", m_dictIndexes);
				}
				if (m_Key != null)
				{
					sb.AppendFormatSafe("Key: '{0}', ", m_Key);
				}
				// -1 means not set, and only set fields are logged: an update built with indexes 2
				// and -1 logs Index: '2' and no Index2.
				if (m_nIndex != -1)
				{
					sb.AppendFormatSafe("Index: '{0}', ", m_nIndex);
				}
				if (m_nIndex2 != -1)
				{
					sb.AppendFormatSafe("Index2: '{0}', ", m_nIndex2);
				}
				if (m_Value != null)
				{
					sb.AppendFormatSafe("Value: '{0}'", m_Value);
				}
			}
			catch
			{
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// Tagged value: Type says which one of the value fields holds the data, and the other fields
	/// keep their defaults.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class CMVariant : IEquatable<CMVariant>
	{
		[DataMember]
		public bool BoolValue;
		[DataMember]
		public DateTime DateTimeValue;
		[DataMember]
		public List<PersistBase> DeletedObjects;
		[DataMember]
		public double DoubleValue;
		[DataMember]
		public int IntValue;
		[DataMember]
		public object ReferenceTypeValue;
		[DataMember]
		public string StringValue;
		[DataMember]
		public VarType Type = VarType.None;

	    public CMVariant(int value)
		{
			Type = VarType.Int;
			IntValue = value;
		}

		public CMVariant(double value)
		{
			Type = VarType.Double;
			DoubleValue = value;
		}

		public CMVariant(DateTime value)
		{
			Type = VarType.DateTime;
			DateTimeValue = value;
		}

		public CMVariant(String value)
		{
			Type = VarType.String;
			StringValue = value;
		}

		public CMVariant(Boolean value)
		{
			Type = VarType.Bool;
			BoolValue = value;
		}

		/// <summary>
		/// Null is rejected with ArgumentException, so a ReferenceType variant built here never
		/// holds a null reference.
		/// </summary>
		public CMVariant(PersistBase value)
		{
			if (value == null)
			{
				throw new ArgumentException("value");
			}
			Type = VarType.ReferenceType;
			ReferenceTypeValue = value;
		}

		public CMVariant(List<PersistBase> deletedObjects)
		{
			if (deletedObjects == null)
			{
				throw new ArgumentException("deletedObjects");
			}
			// Deleted object lists use the Reserved_1 tag and are kept in DeletedObjects rather
			// than in ReferenceTypeValue.
			Type = VarType.Reserved_1;
			DeletedObjects = deletedObjects;
		}

		/// <summary>
		/// Picks the tag from the runtime type. Boxed int, double and bool get their own tags, as
		/// do DateTime and string, and any other non-primitive becomes ReferenceType. Other
		/// primitives, such as long or float, match no branch and leave Type as None.
		/// </summary>
		public CMVariant(object value)
		{
			if (value == null)
			{
				throw new ArgumentException("value");
			}
			if (value.GetType().IsPrimitive)
			{
				if (value is int)
				{
					var pInt = (int)value;
					Type = VarType.Int;
					IntValue = pInt;
					return;
				}
				if (value is double)
				{
					var pdouble = (double)value;
					Type = VarType.Double;
					DoubleValue = pdouble;
					return;
				}
				if (value is bool)
				{
					var pbool = (bool)value;
					Type = VarType.Bool;
					BoolValue = pbool;
				}
			}
			else
			{
				if (value is DateTime)
				{
					var dtValue = (DateTime) value;
					Type = VarType.DateTime;
					DateTimeValue = dtValue;
					return;
				}
				var pstring = value as string;
				if (pstring != null)
				{
					Type = VarType.String;
					StringValue = pstring;
				}
				else
				{
					Type = VarType.ReferenceType;
					ReferenceTypeValue = value;
				}
			}
		}

		/// <summary>
		/// Static object.Equals returns true when both sides are null and false when only one is;
		/// otherwise it calls the virtual Equals below.
		/// </summary>
		public static bool operator ==(CMVariant left, CMVariant right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(CMVariant left, CMVariant right)
		{
			return !Equals(left, right);
		}

		public void Set(int value)
		{
		}

		public void Set(double value)
		{
		}

		public void Set(DateTime value)
		{
		}

		public void Set(String value)
		{
		}

		public void Set(Boolean value)
		{
		}

		public void Set(object value)
		{
		}

		/// <summary>
		/// Hashes only the field selected by Type, matching Equals; a tag not listed here, such as
		/// None, hashes to 0.
		/// </summary>
		public override int GetHashCode()
		{
			switch (Type)
			{
				case VarType.Int:
					return IntValue.GetHashCode();
				case VarType.Double:
					return DoubleValue.GetHashCode();
				case VarType.DateTime:
					return DateTimeValue.GetHashCode();
				case VarType.String:
					return StringValue.GetHashCode();
				case VarType.Bool:
					return BoolValue.GetHashCode();
				case VarType.ReferenceType:
					return ReferenceTypeValue.GetHashCode();
				case VarType.Reserved_1:
					return DeletedObjects.GetHashCode();
			}
			return 0;
		}

		public override bool Equals(Object obj)
		{
			return Equals(obj as CMVariant);
		}

		/// <summary>
		/// Variants with different tags are never equal, even for the same number: an Int 1 and a
		/// Double 1.0 compare false.
		/// </summary>
		public bool Equals(CMVariant var)
		{
			if (((object)var == null) || (var.Type != Type))
			{
				return false;
			}
			switch (Type)
			{
				case VarType.Int:
					return (IntValue == var.IntValue);
				case VarType.Double:
					return (Math.Abs(DoubleValue - var.DoubleValue) < double.Epsilon);
				case VarType.DateTime:
					return (DateTimeValue == var.DateTimeValue);
				case VarType.String:
					return (StringValue == var.StringValue);
				case VarType.Bool:
					return (BoolValue == var.BoolValue);
				// ReferenceTypeValue is typed object and DeletedObjects is a List, so == in these
				// two cases compares references, not contents.
				case VarType.ReferenceType:
					return (ReferenceTypeValue == var.ReferenceTypeValue);
				case VarType.Reserved_1:
					return (DeletedObjects == var.DeletedObjects);
			}
			return false;
		}

		/// <summary>
		/// Double and DateTime use the invariant culture so the text is the same on any locale; for
		/// example, 1.5 prints as 1.5 rather than 1,5.
		/// </summary>
		public override string ToString()
		{
			switch (Type)
			{
				case VarType.Int:
					return IntValue.ToString();
				case VarType.Double:
					return DoubleValue.ToString(CultureInfo.InvariantCulture);
				case VarType.DateTime:
					return DateTimeValue.ToString(CultureInfo.InvariantCulture);
				case VarType.String:
					return StringValue;
				case VarType.Bool:
					return BoolValue.ToString();
				case VarType.ReferenceType:
					return ReferenceTypeValue.ToString();
				case VarType.Reserved_1:
					return DeletedObjects.Log();
			}
			return ("Unsupported Type set:" + Type.ToString());
		}
	}

	/// <summary>
	/// One change record: m_Type says whether it carries a PropertyUpdate or an AssociationUpdate,
	/// alongside the old and new version numbers.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class UpdatePackage
	{
		[DataMember]
		public AssociationUpdate m_AssociationUpdate;
		[DataMember]
		public int m_NewVersion;
		[DataMember]
		public CMVariant m_Object;
		[DataMember]
		public int m_OldVersion;
		[DataMember]
		public PersistBase m_ParentObject;
		[DataMember]
		public PropertyUpdate m_PropertyUpdate;
		[DataMember]
		public UpdateType m_Type;
		/// <summary>
		/// Used instead of m_ParentObject by the constructor that takes the parent as a CMVariant.
		/// </summary>
		[DataMember(Order = 1)]
		public CMVariant VariantParentObject;
        #region Constructors

        /// <summary>
        /// Association change identified by key and value; both indexes stay at -1.
        /// </summary>
        public UpdatePackage(UpdateType type, PersistBase parent, CMVariant obj, AssociationIds aid, CMVariant Key, CMVariant Value, int NewVersion, int OldVersion)
        {
            m_Type = type;
            m_ParentObject = parent;
            m_Object = obj;

            m_AssociationUpdate = new AssociationUpdate
                                      {
                                          m_AssociationId = (int) aid,
                                          m_Key = Key,
                                          m_Value = Value
                                      };
            m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;

            // A mismatched version pair is only traced, never rejected: OldVersion 4 with
            // NewVersion 5 is silent, while 4 with 6 writes a trace line.
            if ((m_OldVersion + 1) != m_NewVersion)
            {
                Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }

        /// <summary>
        /// Association change described by an index dictionary; key, value and both indexes keep
        /// their defaults.
        /// </summary>
        public UpdatePackage(UpdateType type, PersistBase parent, 
                        CMVariant obj, AssociationIds aid,
                        System.Collections.Generic.Dictionary<int, int> dictIndexes, 
                        int NewVersion, int OldVersion)
        {
            this.m_Type = type;
            this.m_ParentObject = parent;
            this.m_Object = obj;

            this.m_AssociationUpdate = new AssociationUpdate
                                       {
                                           m_AssociationId = (int) aid,
                                           m_dictIndexes = dictIndexes
                                       };
            this.m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;

            if ((m_OldVersion + 1) != m_NewVersion)
            {
                System.Diagnostics.Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }

        /// <summary>
        /// Association change addressed by one or two indexes; an index given as -1 is left out of
        /// the log.
        /// </summary>
        public UpdatePackage(UpdateType type, PersistBase parent, CMVariant obj, AssociationIds aid, int nIndex1, int nIndex2, int NewVersion, int OldVersion)
        {
            m_Type = type;
            m_ParentObject = parent;
            m_Object = obj;

            m_AssociationUpdate = new AssociationUpdate
                                       {
                                           m_AssociationId = (int) aid,
                                           m_nIndex = nIndex1,
                                           m_nIndex2 = nIndex2
                                       };
            m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;

            if ((m_OldVersion + 1) != m_NewVersion)
            {
                System.Diagnostics.Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }

        /// <summary>
        /// Same as the index form above, but the parent is carried as a CMVariant in
        /// VariantParentObject and m_ParentObject stays null.
        /// </summary>
        public UpdatePackage(UpdateType type, CMVariant parentObject, CMVariant obj, AssociationIds aid, int nIndex1, int nIndex2, int NewVersion, int OldVersion)
        {
            m_Type = type;
            VariantParentObject = parentObject;
            m_Object = obj;

            m_AssociationUpdate = new AssociationUpdate
                                      {
                                          m_AssociationId = (int) aid,
                                          m_nIndex = nIndex1,
                                          m_nIndex2 = nIndex2
                                      };
            m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;

            if ((m_OldVersion + 1) != m_NewVersion)
            {
                System.Diagnostics.Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }

        /// <summary>
        /// Sets only the type and the object: both versions stay 0, no version check runs, and
        /// neither update record is created.
        /// </summary>
        public UpdatePackage(UpdateType type, CMVariant obj)
        {
            m_Type = type;
            m_Object = obj;
        }

        /// <summary>
        /// Property change recording that property pid went from oldVal to newVal; no
        /// AssociationUpdate is created.
        /// </summary>
        public UpdatePackage(UpdateType type, CMVariant obj, PropertyIds pid, CMVariant newVal, CMVariant oldVal, int NewVersion, int OldVersion)
        {
            m_Type = type;
            m_Object = obj;
            m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;
            m_PropertyUpdate = new PropertyUpdate
                                   {
                                       m_newVal = newVal,
                                       m_oldVal = oldVal,
                                       m_PropertyId = (int) pid
                                   };

            if ((m_OldVersion + 1) != m_NewVersion)
            {
                System.Diagnostics.Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }

        #endregion Constructors

		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("UpdateType: {0}, ", m_Type);
				sb.AppendFormatSafe("OldVersion: '{0}', ", m_OldVersion);
				sb.AppendFormatSafe("NewVersion: '{0}', ", m_NewVersion);
				// UpdateObject packages log their property change; every other type is logged as
				// an association change together with its parent.
				if (m_Type == UpdateType.UpdateObject)
				{
					sb.AppendFormatSafeLine("PropertyUpdate: {0}, ", m_PropertyUpdate);
					sb.AppendFormatSafe("Object: '{0}', ", m_Object);
				}
				else
				{
					sb.AppendFormatSafeLine("AssociationUpdate: {0}", m_AssociationUpdate);
					sb.AppendFormatSafeLine("Object: {0}", m_Object);
					sb.AppendFormatSafe("ParentObject: {0}", m_ParentObject);
				}
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
