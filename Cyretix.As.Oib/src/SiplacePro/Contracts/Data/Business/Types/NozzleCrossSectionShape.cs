/*
 * Declares a data-contract enum of nozzle cross-section shapes that the serializer exchanges by
 * member name under the given contract namespace and name. Three named shapes are followed by a
 * hundred placeholder members, so the implicit numeric values run from 0 to 102. The type carries
 * Obsolete, so code that refers to it gets a compiler warning.
 */
using System;
using System.Runtime.Serialization;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
	/// <summary>
	/// The contract Name and Namespace, not the CLR type name, identify this type to the other
	/// side, so changing either string breaks agreement with peers that still use the old ones.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/", Name="NozzleCrossSectionShape")]
	[Obsolete]
	public enum NozzleCrossSectionShape
	{
		/// <summary>
		/// Rectangle is 0 and is the default of an unset field. No member has an explicit value, so
		/// inserting or reordering members shifts every later number. The wire carries names, but
		/// this still matters to code that casts or stores integers.
		/// </summary>
		[EnumMember]
		Rectangle,
		[EnumMember]
		Ellipse,
		[EnumMember]
		Userdefined,
		/// <summary>
		/// Reserved1 takes value 3, and each later ReservedN equals N plus 2, so Reserved100 is
		/// 102.
		/// </summary>
		[EnumMember]
		Reserved1,
		[EnumMember]
		Reserved2,
		[EnumMember]
		Reserved3,
		[EnumMember]
		Reserved4,
		[EnumMember]
		Reserved5,
		[EnumMember]
		Reserved6,
		[EnumMember]
		Reserved7,
		[EnumMember]
		Reserved8,
		[EnumMember]
		Reserved9,
		[EnumMember]
		Reserved10,
		[EnumMember]
		Reserved11,
		[EnumMember]
		Reserved12,
		[EnumMember]
		Reserved13,
		[EnumMember]
		Reserved14,
		[EnumMember]
		Reserved15,
		[EnumMember]
		Reserved16,
		[EnumMember]
		Reserved17,
		[EnumMember]
		Reserved18,
		[EnumMember]
		Reserved19,
		[EnumMember]
		Reserved20,
		[EnumMember]
		Reserved21,
		[EnumMember]
		Reserved22,
		[EnumMember]
		Reserved23,
		[EnumMember]
		Reserved24,
		[EnumMember]
		Reserved25,
		[EnumMember]
		Reserved26,
		[EnumMember]
		Reserved27,
		[EnumMember]
		Reserved28,
		[EnumMember]
		Reserved29,
		[EnumMember]
		Reserved30,
		[EnumMember]
		Reserved31,
		[EnumMember]
		Reserved32,
		[EnumMember]
		Reserved33,
		[EnumMember]
		Reserved34,
		[EnumMember]
		Reserved35,
		[EnumMember]
		Reserved36,
		[EnumMember]
		Reserved37,
		[EnumMember]
		Reserved38,
		[EnumMember]
		Reserved39,
		[EnumMember]
		Reserved40,
		[EnumMember]
		Reserved41,
		[EnumMember]
		Reserved42,
		[EnumMember]
		Reserved43,
		[EnumMember]
		Reserved44,
		[EnumMember]
		Reserved45,
		[EnumMember]
		Reserved46,
		[EnumMember]
		Reserved47,
		[EnumMember]
		Reserved48,
		[EnumMember]
		Reserved49,
		[EnumMember]
		Reserved50,
		[EnumMember]
		Reserved51,
		[EnumMember]
		Reserved52,
		[EnumMember]
		Reserved53,
		[EnumMember]
		Reserved54,
		[EnumMember]
		Reserved55,
		[EnumMember]
		Reserved56,
		[EnumMember]
		Reserved57,
		[EnumMember]
		Reserved58,
		[EnumMember]
		Reserved59,
		[EnumMember]
		Reserved60,
		[EnumMember]
		Reserved61,
		[EnumMember]
		Reserved62,
		[EnumMember]
		Reserved63,
		[EnumMember]
		Reserved64,
		[EnumMember]
		Reserved65,
		[EnumMember]
		Reserved66,
		[EnumMember]
		Reserved67,
		[EnumMember]
		Reserved68,
		[EnumMember]
		Reserved69,
		[EnumMember]
		Reserved70,
		[EnumMember]
		Reserved71,
		[EnumMember]
		Reserved72,
		[EnumMember]
		Reserved73,
		[EnumMember]
		Reserved74,
		[EnumMember]
		Reserved75,
		[EnumMember]
		Reserved76,
		[EnumMember]
		Reserved77,
		[EnumMember]
		Reserved78,
		[EnumMember]
		Reserved79,
		[EnumMember]
		Reserved80,
		[EnumMember]
		Reserved81,
		[EnumMember]
		Reserved82,
		[EnumMember]
		Reserved83,
		[EnumMember]
		Reserved84,
		[EnumMember]
		Reserved85,
		[EnumMember]
		Reserved86,
		[EnumMember]
		Reserved87,
		[EnumMember]
		Reserved88,
		[EnumMember]
		Reserved89,
		[EnumMember]
		Reserved90,
		[EnumMember]
		Reserved91,
		[EnumMember]
		Reserved92,
		[EnumMember]
		Reserved93,
		[EnumMember]
		Reserved94,
		[EnumMember]
		Reserved95,
		[EnumMember]
		Reserved96,
		[EnumMember]
		Reserved97,
		[EnumMember]
		Reserved98,
		[EnumMember]
		Reserved99,
		/// <summary>
		/// Every member carries EnumMember. DataContractSerializer can only write values that match
		/// a marked member, so an integer above 102 cast to this type fails to serialize.
		/// </summary>
		[EnumMember]
		Reserved100
	}
}
