/*
 * Holds the two detail records an update package can carry. One is a property change with its new
 * and old values. The other is an association change identified by an id plus a key/value pair, an
 * index map or up to two indexes. Both store enum ids as ints and convert them back to their enum
 * only in ToString.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class PropertyUpdate
	{
		[DataMember]
		public CMVariant m_newVal;
		[DataMember]
		public CMVariant m_oldVal;
		[DataMember]
		public int m_PropertyId;
		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();
			try
			{
				buffer.AppendFormatSafe("PropertyId: '{0}', ", (PropertyIds)m_PropertyId);
				buffer.AppendFormatSafe("NewVal: '{0}', ", m_newVal);
				buffer.AppendFormatSafe("OldVal: '{0}'", m_oldVal);
			}
			catch { }
			return buffer.ToString();
		}
	}

	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class AssociationUpdate
	{
		/// <summary>
		/// A value of -1 marks the id and both indexes as unset. ToString skips indexes equal to -1
		/// and skips other parts that are null or empty.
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
			StringBuilder buffer = new StringBuilder();
			try
			{
				// Casting to AssociationIds prints the enum name when the value is defined and the
				// plain number otherwise.
				buffer.AppendFormatSafe("AssociationId: {0}, ", (AssociationIds)m_AssociationId);
				if (m_dictIndexes != null && m_dictIndexes.Count > 0)
					buffer.AppendFormatSafe("DictIndexes: '{0}', ", m_dictIndexes);
				if (m_Key != null)
					buffer.AppendFormatSafe("Key: '{0}', ", m_Key);
				if (m_nIndex != -1)
					buffer.AppendFormatSafe("Index: '{0}', ", m_nIndex);
				if (m_nIndex2 != -1)
					buffer.AppendFormatSafe("Index2: '{0}', ", m_nIndex2);
				if (m_Value != null)
					buffer.AppendFormatSafe("Value: '{0}'", m_Value);
			}
			catch { }
			return buffer.ToString();
		}




	}
}
