using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
	/// <summary>
	/// Wire order starts with the members without Order, alphabetically: BoardFullPath, BoardName,
	/// BoardSide, LotSize, OrderId, SubConveyor. Then come lComponentCount (Order 1), PanelLotSize
	/// (Order 2), and BoardSideInt before SubConveyorInt, which share Order 3 and fall back to
	/// alphabetical order. The obsolete enum fields and their Int counterparts are separate members
	/// that this class does not link.
	/// </summary>
	[Serializable]
	[DataContract(Name = "TargetBoard", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
	public class TargetBoard
	{
		/// <summary>
		/// Gets or sets the size of the lot.
		/// </summary>
		/// <value>The size of the lot.</value>
		[DataMember]
		public Int32 LotSize;
		/// <summary>
		/// Gets or sets the name of the board.
		/// </summary>
		[DataMember]
		public String BoardName;
		/// <summary>
		/// Gets or sets the full name of the board. Also called the path to the board.
		/// </summary>
		[DataMember]
		public String BoardFullPath;
		/// <summary>
		/// Gets or sets the order id.
		/// </summary>
		[DataMember]
		public String OrderId;
		/// <summary>
		/// Gets or sets the <see cref = "Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.BoardSideType" /> side.
		/// </summary>
		/// <value>The board to be processed by the line.</value>
		[DataMember]
		[Obsolete("Please use BoardSideInt instead")]
		public BoardSideType BoardSide;
		/// <summary>
		/// Gets or sets the <see cref = "Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.SubConveyorType" /> sub conveyor.
		/// </summary>
		[DataMember]
		[Obsolete("Please use SubConveyorInt instead")]
		public SubConveyorType SubConveyor;
		/// <summary>
		/// Gets the number of components which shall be processed by the line for this board. 
		/// </summary>
		[DataMember(Order = 1)]
		public Int32 lComponentCount;

		/// <summary>
		/// Gets or sets the panel lot size. PanelLotSize identified how often an panel is processed on top of the machine.
		/// </summary>
		[DataMember(Order = 2)]
		public Int32 PanelLotSize;
		/// <summary>
		/// Gets or sets the board side int.
		/// </summary>
		[DataMember(Order = 3)]
		public Int32 BoardSideInt { get; set; }
		/// <summary>
		/// Gets or sets the sub conveyor int.
		/// </summary>
		[DataMember(Order = 3)]
		public Int32 SubConveyorInt { get; set; }

		/// <summary>
		/// Converts the <see cref="TargetBoard"/> to string representation.
		/// </summary>
		/// <returns>A formatted string representation of the <see cref="TargetBoard"/> containing properties names and values</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// ReSharper disable once EmptyGeneralCatchClause
			try
			{
				// Prints the Int forms rather than the obsolete enum fields. If a format call
				// throws, the partial text is returned.
				sb.AppendFormatSafeLine("[TargetBoard]:");
				sb.AppendFormatSafeLine("LotSize: {0}", LotSize);
				sb.AppendFormatSafeLine("BoardName: {0}", BoardName);
				sb.AppendFormatSafeLine("BoardFullPath: {0}", BoardFullPath);
				sb.AppendFormatSafeLine("OrderId: {0}", OrderId);
				sb.AppendFormatSafeLine("BoardSideInt: {0}", BoardSideInt);
				sb.AppendFormatSafeLine("SubConveyorInt: {0}", SubConveyorInt);
				sb.AppendFormatSafeLine("lComponentCount: {0}", lComponentCount);
				sb.AppendFormatSafeLine("PanelLotSize: {0}", PanelLotSize);
			}
			catch
			{
			}
			return sb.ToString();
		}

	}
}
