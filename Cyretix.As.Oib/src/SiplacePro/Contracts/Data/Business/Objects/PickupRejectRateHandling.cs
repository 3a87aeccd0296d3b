//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupRejectRateHandling
//
//==========================================================================================

using System;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Text;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// The member without an Order is serialized ahead of the confirmation flag, whose Order of 28
	/// places it after all the unordered members.
	/// </summary>
	[DataContractAttribute(Name="PickupRejectRateHandling", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PickupRejectRateHandling : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members


		




		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the enabled.
		/// </summary>
		/// <value>
		/// The enabled.
		/// </value>
		[DataMemberAttribute()]
		public bool Enabled { get; set; }
		/// <summary>
		/// Gets or sets the pickup count reference quantity.
		/// </summary>
		/// <value>
		/// The pickup count reference quantity.
		/// </value>
		[DataMemberAttribute()]
		public int PickupCountReferenceQuantity { get; set; }
		/// <summary>
		/// Gets or sets the warning threshold.
		/// </summary>
		/// <value>
		/// The warning threshold.
		/// </value>
		[DataMemberAttribute()]
		public int WarningThreshold { get; set; }
		/// <summary>
		/// Gets or sets the error threshold.
		/// </summary>
		/// <value>
		/// The error threshold.
		/// </value>
		[DataMemberAttribute()]
		public int ErrorThreshold { get; set; }


		/// <summary>
		/// Gets or sets the confirm reject rate error by line operator.
		/// </summary>
		/// <value>
		/// The confirm reject rate error by line operator.
		/// </value>
		[DataMember(Order = 28)]
		public bool ConfirmRejectRateErrorByLineOperator { get; set; }




		#endregion


		#region Long




		#endregion


		#region Enum




		#endregion


		#endregion
		#region Methods

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// The flag, the reference quantity and the two thresholds are logged as raw values. No
			// relation between the warning and error thresholds is enforced here.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				// Enabled is logged first, so a disabled configuration is visible at the start of
				// the entry.
				stringBuilder.AppendFormatSafe("Enabled: {0}, ", Enabled);
				stringBuilder.AppendFormatSafe("PickupCountReferenceQuantity: {0}, ", PickupCountReferenceQuantity);
				stringBuilder.AppendFormatSafe("WarningThreshold: {0}, ", WarningThreshold);
				stringBuilder.AppendFormatSafe("ErrorThreshold: {0}, ", ErrorThreshold);
				// This flag was added with an explicit Order value, yet it is logged like the
				// older fields, in the same format.
				stringBuilder.AppendFormatSafe("ConfirmRejectRateErrorByLineOperator: {0}, ", ConfirmRejectRateErrorByLineOperator);
			}
			catch
			{
			}

			// This may return a partial dump if an append threw.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
