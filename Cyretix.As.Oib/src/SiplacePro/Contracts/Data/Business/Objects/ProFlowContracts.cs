#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using Cyretix.As.Oib.Common.Utilities;

	/// <summary>
	/// The contract Name and Namespace fix the XML identity on the wire, so changing either breaks
	/// exchange with any peer built against the current values.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ProFlowAtx", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ProFlowAtx : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		
		/// <summary>
		/// With no Name or Order given, the element name is the property name and members are
		/// written alphabetically, so renaming the property changes the wire format.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AtxProcess Process { get; set; }
		
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			// The empty catch means a failure while appending keeps the text built so far and
			// still returns it instead of throwing out of ToString.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Process: {0}, ", Process);
			}
			catch {}
			// Each entry ends with ", ", so a complete result keeps a trailing comma and space,
			// shaped like "<base>, Process: ..., ".
			return sb.ToString();
		}
	}
	
	/// <summary>
	/// Same shape as ProFlowAtx but holds a ClassicProcess under its own contract Name, so the two
	/// are distinct types on the wire.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ProFlowClassic", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ProFlowClassic : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClassicProcess Process { get; set; }
		
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Process: {0}, ", Process);
			}
			catch {}
			return sb.ToString();
		}
	}
	
	/// <summary>
	/// Plain value holder with no range checks, so Period, Deposits and PressurePercent accept any
	/// int, including negatives or values above 100.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ProFlowKneading", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ProFlowKneading : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool AfterReplensish { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool AfterDowntime { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int Period { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int Deposits { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int PressurePercent { get; set; }
		
		/// <summary>
		/// Entries follow declaration order, so Period 5 and Deposits 2 show as "Period: 5,
		/// Deposits: 2, " after the two boolean entries.
		/// </summary>
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("AfterReplensish: {0}, ", AfterReplensish);
				sb.AppendFormatSafe("AfterDowntime: {0}, ", AfterDowntime);
				sb.AppendFormatSafe("Period: {0}, ", Period);
				sb.AppendFormatSafe("Deposits: {0}, ", Deposits);
				sb.AppendFormatSafe("PressurePercent: {0}, ", PressurePercent);
			}
			catch {}
			return sb.ToString();
		}
	}
	
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ProFlowMaterialAtx", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ProFlowMaterialAtx : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		
		/// <summary>
		/// The nested kneading settings serialize as a child object; a null reference is written as
		/// a nil element by the serializer's default behavior.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowKneading Kneading { get; set; }
		
		/// <summary>
		/// Nothing in this class orders MinPrintSpeed, NominalPrintSpeed and MaxPrintSpeed relative
		/// to each other.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int MinPrintSpeed { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int MaxPrintSpeed { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int NominalPrintSpeed { get; set; }
		
		/// <summary>
		/// The long and int cleaning values are independent properties; no code here ties one to
		/// the other.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long CleanAfterDowntime_Long { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int CleanAfterDowntimeInterval { get; set; }
		
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Kneading: {0}, ", Kneading);
				sb.AppendFormatSafe("MinPrintSpeed: {0}, ", MinPrintSpeed);
				sb.AppendFormatSafe("MaxPrintSpeed: {0}, ", MaxPrintSpeed);
				sb.AppendFormatSafe("NominalPrintSpeed: {0}, ", NominalPrintSpeed);
				sb.AppendFormatSafe("CleanAfterDowntime_Long: {0}, ", CleanAfterDowntime_Long);
				sb.AppendFormatSafe("CleanAfterDowntimeInterval: {0}, ", CleanAfterDowntimeInterval);
			}
			catch {}
			return sb.ToString();
		}
	}
	
	/// <summary>
	/// Declares the same members as ProFlowMaterialAtx under a different contract Name; the two
	/// share no code, so editing one leaves the other unchanged.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ProFlowMaterialClassic", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ProFlowMaterialClassic : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
	{
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowKneading Kneading { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int MinPrintSpeed { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int MaxPrintSpeed { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int NominalPrintSpeed { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long CleanAfterDowntime_Long { get; set; }
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int CleanAfterDowntimeInterval { get; set; }
		
		/// <summary>
		/// Same formatting as the other material class; the Kneading entry carries whatever text
		/// the nested object is formatted to.
		/// </summary>
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Kneading: {0}, ", Kneading);
				sb.AppendFormatSafe("MinPrintSpeed: {0}, ", MinPrintSpeed);
				sb.AppendFormatSafe("MaxPrintSpeed: {0}, ", MaxPrintSpeed);
				sb.AppendFormatSafe("NominalPrintSpeed: {0}, ", NominalPrintSpeed);
				sb.AppendFormatSafe("CleanAfterDowntime_Long: {0}, ", CleanAfterDowntime_Long);
				sb.AppendFormatSafe("CleanAfterDowntimeInterval: {0}, ", CleanAfterDowntimeInterval);
			}
			catch {}
			return sb.ToString();
		}
	}
	
	
	
}
#pragma warning restore 1591
