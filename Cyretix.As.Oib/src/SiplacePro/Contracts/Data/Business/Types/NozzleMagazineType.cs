/*
 * Declares an obsolete data-contract enum of nozzle magazine types, exchanged by member name under
 * the given contract namespace and name. Four named kinds follow Undefined, with gaps in their
 * numbers. A hundred placeholder members continue the sequence after the last named kind.
 */
using System;
using System.Runtime.Serialization;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
	/// <summary>
	/// The Name and Namespace strings, not the CLR name, identify the type to peers. Obsolete makes
	/// each reference to the type raise a compiler warning.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/", Name="NozzleMagazineType")]
	[Obsolete]
	public enum NozzleMagazineType
	{
		/// <summary>
		/// Undefined is 0, the default of an unset field, and Value4xxIc and Value7xxRev12 take 1
		/// and 2 implicitly.
		/// </summary>
		[EnumMember]
		Undefined,
		[EnumMember]
		Value4xxIc,
		[EnumMember]
		Value7xxRev12,
		/// <summary>
		/// The explicit values 4 and 8 leave 3, 5, 6 and 7 without a member. DataContractSerializer
		/// can only write values that match a marked member, so it rejects such a number cast to
		/// this type.
		/// </summary>
		[EnumMember]
		Value7xxRev6 = 4,
		[EnumMember]
		Value8xxRev6 = 8,
		/// <summary>
		/// Numbering resumes after 8, so Reserved1 is 9 and each ReservedN equals N plus 8, up to
		/// Reserved100 at 108.
		/// </summary>
		[EnumMember]
		Reserved1,
		[EnumMember]
		Reserved2,
		[EnumMember]
		Reserved3,
		/// <summary>
		/// The enum has no Flags attribute. A bitwise OR of Value7xxRev6 and Value8xxRev6 gives 12,
		/// which is the value of Reserved4, so the serializer writes it under that name.
		/// </summary>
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
		[EnumMember]
		Reserved100
	}
}
