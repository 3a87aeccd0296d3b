/*
 * Carries a board display path and the produced board side as a data contract, with the side held
 * both as an obsolete BoardSide enum and as an int.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Defines the instance of a NextManufacturedBoardArrayData.
/// </summary>
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "NextManufacturedBoardArrayData")]
public class NextManufacturedBoardArrayData : NonServerObjectBase
{

	[DataMember]
	public string BoardDisplayPath { get; set; }

	[Obsolete]
	[DataMember]
	public BoardSide BoardSideProduced { get; set; }

	/// <summary>
	/// Order 16 puts this after both unordered members. ToString logs only this int form of the
	/// side, not the obsolete enum.
	/// </summary>
	[DataMember(Order = 16)]
	public int BoardSideProduced_Int{ get; set; }

	public override string ToString()
	{
		StringBuilder returnSB = new StringBuilder();
		try
		{
			returnSB.AppendFormatSafe("{0}, ", base.ToString());
			returnSB.AppendFormatSafe("BoardDisplayPath: {0}, ", this.BoardDisplayPath);
			returnSB.AppendFormatSafe("BoardSideProduced_Int: {0}, ", this.BoardSideProduced_Int);
		}
		catch { }
		return returnSB.ToString();
	}
}
}
