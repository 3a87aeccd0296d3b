using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
	/// <summary>
	/// This class defines an Head of an MV-Head machine 
	/// </summary>
	[Serializable]
	[DataContract(Name = "Head", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
	public class Head
	{
		/// <summary>
		/// Gets or sets the head number.
		/// </summary>
		/// <value>The head number.</value>
		[DataMember]
		public int HeadNumber;

		/// <summary>
		/// Gets or sets the gantry number.
		/// </summary>
		/// <value>The gantry number.</value>
		[DataMember]
		public int GantryNumber;

		/// <summary>
		/// Gets or sets the type of the head.
		/// </summary>
		/// <value>The type of the head.</value>
		[DataMember]
		public string HeadType;

		/// <summary>
		/// Gets or sets a value indicating whether the processing of the head is <c>Bypassed</c>.
		/// </summary>
		[DataMember]
		public bool Bypassed;

		/// <summary>
		/// Converts the <see cref="Head"/> to string representation.
		/// </summary>
		/// <returns>A formatted string representation of the <see cref="Head"/> containing properties names and values</returns>
		public override string ToString()
		{
			// With no Order set, members serialize alphabetically: Bypassed, GantryNumber,
			// HeadNumber, HeadType. The text below keeps declaration order instead, and the empty
			// catch returns whatever was built if formatting throws.
			var sb = new StringBuilder();
			// ReSharper disable once EmptyGeneralCatchClause
			try
			{
				sb.AppendFormatSafeLine("[Head]:");
				sb.AppendFormatSafeLine("HeadNumber: {0}", HeadNumber);
				sb.AppendFormatSafeLine("GantryNumber: {0}", GantryNumber);
				sb.AppendFormatSafeLine("HeadType: {0}", HeadType);
				sb.AppendFormatSafeLine("Bypassed: {0}", Bypassed);
			}
			catch
			{
			}
			return sb.ToString();
		}

	}
}
