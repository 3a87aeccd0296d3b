/*
 * Records a single property change as the property id with its new and old CMVariant values.
 * ToString casts the integer id to PropertyIds so the log line shows the enum name, then prints
 * both values.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
	#region PropertyUpdate
	[DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class PropertyUpdate
	{
		/// <summary>
		/// String representation of PropertyUpdate
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("PropertyId: '{0}', ", (PropertyIds)m_PropertyId);
				sb.AppendFormatSafe("NewVal: '{0}', ", m_newVal);
				sb.AppendFormatSafe("OldVal: '{0}'", m_oldVal);
			}
			catch{}
			
			return sb.ToString();
		}

		#region Fields
		[DataMember]
		public CMVariant m_newVal;

		[DataMember]
		public CMVariant m_oldVal;

		[DataMember]
		public int m_PropertyId;
		#endregion
	}
	#endregion
}
