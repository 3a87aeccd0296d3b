//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementAccuracySpecification
//
//		Description: Used for testruns and placement test data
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
	/// Used for testruns and placement test data
	/// </summary>
	
	[DataContractAttribute(Name="PlacementAccuracySpecification", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PlacementAccuracySpecification : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members


		




		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the position accuracy.
		/// </summary>
		/// <value>
		/// The position accuracy.
		/// </value>
		[DataMemberAttribute()]
		public int PositionAccuracy { get; set; }


		/// <summary>
		/// Gets or sets the standard deviation as integer value.
		/// </summary>
		[DataMemberAttribute()]
		public int StandardDeviation_Int { get; set; }


		/// <summary>
		/// Gets or sets the required precision class as integer value.
		/// </summary>
		[DataMemberAttribute()]
		public int RequiredPrecisionClass_Int { get; set; }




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
			// Only the position accuracy and the standard deviation value are dumped. A swallowed
			// exception stops the dump early.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				// The base dump comes first, matching the layout of the other objects.
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				stringBuilder.AppendFormatSafe("PositionAccuracy: {0}, ", PositionAccuracy);
				// The standard deviation is logged by its integer member name, so the log shows
				// the raw integer code.
				stringBuilder.AppendFormatSafe("StandardDeviation_Int: {0}, ", StandardDeviation_Int);
			}
			catch
			{
			}

			// This returns the text built so far, whether or not every append succeeded.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
