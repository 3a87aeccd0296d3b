/*
 * Describes one change to a stored object for notification. m_Type gives the kind of change,
 * m_Object identifies the object, and the version pair records the object's version before and
 * after. Constructors fill either an AssociationUpdate or a PropertyUpdate. An AssociationUpdate
 * holds a key/value pair, an index dictionary or an index pair, with either a PersistBase or a
 * CMVariant parent. Each versioned constructor writes a trace line when NewVersion is not
 * OldVersion + 1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
	#region UpdatePackage
	[DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class UpdatePackage
	{
		#region main methods
		public UpdatePackage(UpdateType type,
							 PersistBase parent,
							 CMVariant obj,
							 AssociationIds aid,
							 CMVariant Key,
							 CMVariant Value,
							 int NewVersion,
							 int OldVersion)
		{
			m_Type = type;
			m_ParentObject = parent;
			m_Object = obj;
			// Only the association fields this overload takes are set; the rest keep their
			// AssociationUpdate defaults (indexes -1, dictionary null), which its ToString uses to
			// omit them.
			m_AssociationUpdate = new AssociationUpdate();		
			m_AssociationUpdate.m_AssociationId = (int)aid;
			m_AssociationUpdate.m_Key = Key;
			m_AssociationUpdate.m_Value = Value;
			m_NewVersion = NewVersion;
			m_OldVersion = OldVersion;
			// A change is expected to advance the version by exactly one, e.g. Old 4 to New 5. Any
			// other pair, such as Old 4 to New 7, is still stored and is only traced.
			if(m_OldVersion + 1 != m_NewVersion)
			{
				Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
			}
		}

		public UpdatePackage(UpdateType type,
							 PersistBase parent,
							 CMVariant obj,
							 AssociationIds aid,
							 Dictionary<int, int> dictIndexes,
							 int NewVersion,
							 int OldVersion)
		{
			m_Type = type;
			m_ParentObject = parent;
			m_Object = obj;
			m_AssociationUpdate = new AssociationUpdate();		
			m_AssociationUpdate.m_AssociationId = (int)aid;
			m_AssociationUpdate.m_dictIndexes = dictIndexes;
			m_NewVersion = NewVersion;
			m_OldVersion = OldVersion;
			if (m_OldVersion + 1 != m_NewVersion)
			{
				Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
			}
		}

		public UpdatePackage(UpdateType type,
							 PersistBase parent,
							 CMVariant obj,
							 AssociationIds aid,
							 int nIndex1,
							 int nIndex2,
							 int NewVersion,
							 int OldVersion)
		{
			m_Type = type;
			m_ParentObject = parent;
			m_Object = obj;
			m_AssociationUpdate = new AssociationUpdate();		
			m_AssociationUpdate.m_AssociationId = (int)aid;
			m_AssociationUpdate.m_nIndex = nIndex1;
			m_AssociationUpdate.m_nIndex2 = nIndex2;
			m_NewVersion = NewVersion;
			m_OldVersion = OldVersion;
			if (m_OldVersion + 1 != m_NewVersion)
			{
				Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
			}
		}

		/// <summary>
		/// Same as the index overload above, but the parent is a CMVariant stored in
		/// VariantParentObject, leaving m_ParentObject null.
		/// </summary>
		public UpdatePackage(UpdateType type,
							 CMVariant parentObject,
							 CMVariant obj,
							 AssociationIds aid,
							 int nIndex1,
							 int nIndex2,
							 int NewVersion,
							 int OldVersion)
		{
			m_Type = type;
			VariantParentObject = parentObject;
			m_Object = obj;
			m_AssociationUpdate = new AssociationUpdate();		
			m_AssociationUpdate.m_AssociationId = (int)aid;
			m_AssociationUpdate.m_nIndex = nIndex1;
			m_AssociationUpdate.m_nIndex2 = nIndex2;
			m_NewVersion = NewVersion;
			m_OldVersion = OldVersion;
			if (m_OldVersion + 1 != m_NewVersion)
			{
				Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
			}
		}
		
		/// <summary>
		/// Carries no association, property or versions; both versions stay 0, and no version check
		/// is made.
		/// </summary>
		public UpdatePackage(UpdateType type, CMVariant obj)
		{
			m_Type = type;
			m_Object = obj;
		}
		
		/// <summary>
		/// Property change: m_AssociationUpdate stays null and no parent is set.
		/// </summary>
		public UpdatePackage(UpdateType type,
							 CMVariant obj,
							 PropertyIds pid,
							 CMVariant newVal,
							 CMVariant oldVal,
							 int NewVersion,
							 int OldVersion)
		{
			m_Type = type;	
			m_Object = obj;
			m_NewVersion = NewVersion;
			m_OldVersion = OldVersion;
			m_PropertyUpdate = new PropertyUpdate();
			m_PropertyUpdate.m_newVal = newVal;
			m_PropertyUpdate.m_oldVal = oldVal;
			m_PropertyUpdate.m_PropertyId = (int)pid;
			if (m_OldVersion + 1 != m_NewVersion)
			{
				Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
			}
		}

		/// <summary>
		/// String representation of UpdatePackage
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("UpdateType: {0}, ", m_Type);
				sb.AppendFormatSafe("OldVersion: '{0}', ", m_OldVersion);
				sb.AppendFormatSafe("NewVersion: '{0}', ", m_NewVersion);
				// UpdateObject packages print their PropertyUpdate. Other types print the
				// association part and the PersistBase parent; VariantParentObject is never shown.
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
			catch {}
			
			return sb.ToString();
		}
		#endregion

		#region Fields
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
		/// Order=1 serializes this member after the unordered ones.
		/// </summary>
		[DataMember(Order=1)]
		public CMVariant VariantParentObject;
		#endregion
	}
	#endregion
}
