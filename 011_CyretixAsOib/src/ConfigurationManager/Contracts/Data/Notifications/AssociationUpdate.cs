/*
 * Carries one association change inside a notification. It holds the association id plus whichever
 * form the sender filled in: a key/value pair, an index dictionary, or one or two integer indexes.
 * ToString builds a log line that shows only the parts that differ from their defaults, so the log
 * reveals which form was used.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
	#region AssociationUpdate
	[DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class AssociationUpdate
	{
		/// <summary>
		/// String representation of AssociationUpdate
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("AssociationId: {0}, ", (AssociationIds)m_AssociationId);
				if (m_dictIndexes != null && m_dictIndexes.Count > 0)
				{
					sb.AppendFormatSafe("DictIndexes: '{0}', ", m_dictIndexes);
				}
				if (m_Key != null)
				{
					sb.AppendFormatSafe("Key: '{0}', ", m_Key);
				}
				// -1 is the field default and marks an index as unset, so it is left out of the
				// log; 0 is a real index and is printed.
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
			catch {}
			
			return sb.ToString();
		}

		#region Fields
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
		#endregion
	}
	#endregion
}
