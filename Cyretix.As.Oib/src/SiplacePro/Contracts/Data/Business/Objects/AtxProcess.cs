/*
 * Carries one process's settings as a serializable contract. These are a nested common block, a
 * deposit count, front and rear speeds, a pressure, and Fwd and Rwd start and end speeds and
 * pressures. The class only stores these values and lists them in ToString after the base text.
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="AtxProcess")]
	public class AtxProcess
		: NonServerObjectBase
	{
		
		/// <summary>
		/// No member has an Order, so the serializer writes them alphabetically rather than in
		/// declaration order. The first is AdvancedFwdEndPressure, then Common, FrontSpeed,
		/// Pressure and PrintDeposits, ending with RearSpeed.
		/// </summary>
		[DataMember()]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AtxCommon Common { get; set; }
		
		/// <summary>
		/// Counts and speeds are ints, while pressure and the advanced values are doubles. None is
		/// range-checked, so negative values are stored and sent as set.
		/// </summary>
		[DataMember()]
		public int PrintDeposits { get; set; }
		
		[DataMember()]
		public int FrontSpeed { get; set; }
		
		[DataMember()]
		public int RearSpeed { get; set; }
		
		[DataMember()]
		public double Pressure { get; set; }
		
		[DataMember()]
		public double AdvancedFwdStartSpeed { get; set; }
		
		[DataMember()]
		public double AdvancedFwdEndSpeed { get; set; }
		
		[DataMember()]
		public double AdvancedFwdStartPressure { get; set; }
		
		[DataMember()]
		public double AdvancedFwdEndPressure { get; set; }
		
		[DataMember()]
		public double AdvancedRwdStartSpeed { get; set; }
		
		[DataMember()]
		public double AdvancedRwdEndSpeed { get; set; }
		
		[DataMember()]
		public double AdvancedRwdStartPressure { get; set; }
		
		[DataMember()]
		public double AdvancedRwdEndPressure { get; set; }

		/// <summary>
		/// ToString of AtxProcess
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			try
			{
				// Unlike the serialized form, this text follows declaration order.
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("Common: {0}, ", Common);
				sbout.AppendFormatSafe("PrintDeposits: {0}, ", PrintDeposits);
				sbout.AppendFormatSafe("FrontSpeed: {0}, ", FrontSpeed);
				sbout.AppendFormatSafe("RearSpeed: {0}, ", RearSpeed);
				sbout.AppendFormatSafe("Pressure: {0}, ", Pressure);
				sbout.AppendFormatSafe("AdvancedFwdStartSpeed: {0}, ", AdvancedFwdStartSpeed);
				sbout.AppendFormatSafe("AdvancedFwdEndSpeed: {0}, ", AdvancedFwdEndSpeed);
				sbout.AppendFormatSafe("AdvancedFwdStartPressure: {0}, ", AdvancedFwdStartPressure);
				sbout.AppendFormatSafe("AdvancedFwdEndPressure: {0}, ", AdvancedFwdEndPressure);
				sbout.AppendFormatSafe("AdvancedRwdStartSpeed: {0}, ", AdvancedRwdStartSpeed);
				sbout.AppendFormatSafe("AdvancedRwdEndSpeed: {0}, ", AdvancedRwdEndSpeed);
				sbout.AppendFormatSafe("AdvancedRwdStartPressure: {0}, ", AdvancedRwdStartPressure);
				sbout.AppendFormatSafe("AdvancedRwdEndPressure: {0}, ", AdvancedRwdEndPressure);
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
