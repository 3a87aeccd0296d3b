using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract. The base type is NamedObjectBase, and several
	/// values are carried as raw ints marked with the _Int suffix.
	/// </summary>
	[DataContract(Name = "DedicatedBoardSupport", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DedicatedBoardSupport : Architecture.BaseClasses.NamedObjectBase
	{
		/// <summary>
		/// Holds the LastUpdateInDoraVersion property of the entity Dedicated Board Support.		/// </summary>
		[DataMember] public String LastUpdateInDoraVersion { get; set; }

		/// <summary>
		/// Holds the FirstOrSecondPass_Int property of the entity Dedicated Board Support.		/// </summary>
		[DataMember] public int FirstOrSecondPass_Int { get; set; }

		/// <summary>
		/// Holds the UseSupportVacuumWhilePrinting_Int property of the entity Dedicated Board Support.		/// </summary>
		[DataMember] public int UseSupportVacuumWhilePrinting_Int { get; set; }

		/// <summary>
		/// Holds the BoardSupportLength property of the entity Dedicated Board Support.		/// </summary>
		[DataMember] public double BoardSupportLength { get; set; }

		/// <summary>
		/// Holds the BoardSupportWidth property of the entity Dedicated Board Support.		/// </summary>
		[DataMember] public double BoardSupportWidth { get; set; }

		/// <summary>
		/// Holds the LengthIncludingStencilSupport property of the entity Dedicated Board Support.		/// </summary>
		[DataMember] public double LengthIncludingStencilSupport { get; set; }

		/// <summary>
		/// Holds the VerificationRules property of the entity Dedicated Board Support.		/// </summary>
		[DataMember] public VerificationRules VerificationRules { get; set; }

		/// <summary>
		/// Holds the CameraBarcodeReading property of the entity Dedicated Board Support.		/// </summary>
		[DataMember] public PrinterBarcodePlacement CameraBarcodeReading { get; set; }

		[DataMember] public Dictionary<Int32, KeyValuePair<long, String>> Comments_CR_Long { get; set; }

		/// <summary>
		/// Both Comments_CR and Comments_CR_Long are serialized. Only the long-keyed variant
		/// appears in the log.
		/// </summary>
		[DataMember] public Dictionary<Int32, KeyValuePair<int, String>> Comments_CR { get; set; }

		[DataMember] public List<ExternalLink> ExternalLinks { get; set; }

		/// <summary>
		/// Logs members in declaration order. The label "Comments_Long" is written for
		/// Comments_CR_Long, so log searches must use that label.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "LastUpdateInDoraVersion",LastUpdateInDoraVersion);
				sb.AppendFormatSafe("{0}: {1}, ", "FirstOrSecondPass_Int",FirstOrSecondPass_Int);
				sb.AppendFormatSafe("{0}: {1}, ", "UseSupportVacuumWhilePrinting_Int",UseSupportVacuumWhilePrinting_Int);
				sb.AppendFormatSafe("{0}: {1}, ", "BoardSupportLength",BoardSupportLength);
				sb.AppendFormatSafe("{0}: {1}, ", "BoardSupportWidth",BoardSupportWidth);
				sb.AppendFormatSafe("{0}: {1}, ", "LengthIncludingStencilSupport",LengthIncludingStencilSupport);
				// "this." is needed because the property name matches its type name,
				// VerificationRules.
				sb.AppendFormatSafe("{0}: {1}, ", "VerificationRules",this.VerificationRules);
				sb.AppendFormatSafe("{0}: {1}, ", "CameraBarcodeReading",CameraBarcodeReading);
				sb.AppendFormatSafe("{0}: {1}, ", "Comments_Long",Comments_CR_Long.Log());
				sb.AppendFormatSafe("{0}: {1}, ", "ExternalLinks",ExternalLinks.Log());
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
