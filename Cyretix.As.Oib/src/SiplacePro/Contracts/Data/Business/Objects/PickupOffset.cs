//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupOffset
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
	/// The wire name and namespace define the contract, and all members here have no explicit
	/// Order, so they serialize alphabetically by name regardless of their order in the source.
	/// </summary>
	[DataContractAttribute(Name="PickupOffset", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PickupOffset : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members


		




		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the pack X tolerance.
		/// </summary>
		/// <value>
		/// The pack X tolerance.
		/// </value>
		[DataMemberAttribute()]
		public double PackXTolerance { get; set; }
		/// <summary>
		/// Gets or sets the pack Y tolerance.
		/// </summary>
		/// <value>
		/// The pack Y tolerance.
		/// </value>
		[DataMemberAttribute()]
		public double PackYTolerance { get; set; }
		/// <summary>
		/// Gets or sets the pack angle tolerance.
		/// </summary>
		/// <value>
		/// The pack angle tolerance.
		/// </value>
		[DataMemberAttribute()]
		public double PackAngleTolerance { get; set; }
		/// <summary>
		/// Gets or sets the component location X.
		/// </summary>
		/// <value>
		/// The component location X.
		/// </value>
		[DataMemberAttribute()]
		public double ComponentLocationX { get; set; }
		/// <summary>
		/// Gets or sets the component location Y.
		/// </summary>
		/// <value>
		/// The component location Y.
		/// </value>
		[DataMemberAttribute()]
		public double ComponentLocationY { get; set; }
		/// <summary>
		/// Gets or sets the component location Z.
		/// </summary>
		/// <value>
		/// The component location Z.
		/// </value>
		[DataMemberAttribute()]
		public double ComponentLocationZ { get; set; }
		/// <summary>
		/// Gets or sets the angle.
		/// </summary>
		/// <value>
		/// The angle.
		/// </value>
		[DataMemberAttribute()]
		public double Angle { get; set; }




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
			// Tolerances are dumped first, then the component location, then the angle. A failing
			// append stops the dump without throwing.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				// The X, Y and angle pack tolerances are written as raw doubles using the current
				// culture's formatting.
				stringBuilder.AppendFormatSafe("PackXTolerance: {0}, ", PackXTolerance);
				stringBuilder.AppendFormatSafe("PackYTolerance: {0}, ", PackYTolerance);
				stringBuilder.AppendFormatSafe("PackAngleTolerance: {0}, ", PackAngleTolerance);
				// The component location X, Y and Z are plain values with no defaults or range
				// checks in this class, so zero or negative numbers pass through unchanged.
				stringBuilder.AppendFormatSafe("ComponentLocationX: {0}, ", ComponentLocationX);
				stringBuilder.AppendFormatSafe("ComponentLocationY: {0}, ", ComponentLocationY);
				stringBuilder.AppendFormatSafe("ComponentLocationZ: {0}, ", ComponentLocationZ);
				stringBuilder.AppendFormatSafe("Angle: {0}, ", Angle);
			}
			catch
			{
			}

			// This returns whatever text was built, complete or cut short by a swallowed
			// exception.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
