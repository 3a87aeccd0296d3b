/*
 * Declares the fiducial link options exchanged through a WCF data contract, where each member is
 * written on the wire by its name under the given XML namespace. The type carries Obsolete, so
 * every reference to it compiles with a warning. Values run None = 0, OmitLocal = 2, then
 * Reserved1 through Reserved100 at 3 to 102; no member has the value 1. Although the name says
 * flags, the type has no Flags attribute and its values are sequential rather than single bits.
 */
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
	/// <summary>
	/// Defines the options of how the fiducials within a reference should be measured
	/// and used for the execution.
	/// </summary>
	/// <remarks>
    /// The initial API base does not support detailed fiducial link operation.
	/// </remarks>
    [DataContract(Name = "FiducialLinkFlags", Namespace = "http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum FiducialLinkFlags
	{
		/// <summary>
        /// No link option is set.
		/// </summary>
		[EnumMember]
		None = 0,

		/// <summary>
		/// Value 1 is skipped, so casting 1 to this type gives an unnamed value that the data
		/// contract serializer cannot write, because no EnumMember matches it. Combining members
		/// bitwise does not give a distinct option: OmitLocal | Reserved1 is 2 | 3 = 3, which is
		/// just Reserved1.
		/// </summary>
		[EnumMember]
		OmitLocal = 2,

		/// <summary>
		/// Every reserved member is marked EnumMember, so the contract accepts each value from 3 to
		/// 102 by name. Renaming or removing one changes what peers can send and receive. Each
		/// ReservedN equals N + 2.
		/// </summary>
		[EnumMember]
		Reserved1 = 3,

		[EnumMember]
		Reserved2 = 4,

		[EnumMember]
		Reserved3 = 5,

		[EnumMember]
		Reserved4 = 6,

		[EnumMember]
		Reserved5 = 7,

		[EnumMember]
		Reserved6 = 8,

		[EnumMember]
		Reserved7 = 9,

		[EnumMember]
		Reserved8 = 10,

		[EnumMember]
		Reserved9 = 11,

		[EnumMember]
		Reserved10 = 12,

		[EnumMember]
		Reserved11 = 13,

		[EnumMember]
		Reserved12 = 14,

		[EnumMember]
		Reserved13 = 15,

		[EnumMember]
		Reserved14 = 16,

		[EnumMember]
		Reserved15 = 17,

		[EnumMember]
		Reserved16 = 18,

		[EnumMember]
		Reserved17 = 19,

		[EnumMember]
		Reserved18 = 20,

		[EnumMember]
		Reserved19 = 21,

		[EnumMember]
		Reserved20 = 22,

		[EnumMember]
		Reserved21 = 23,

		[EnumMember]
		Reserved22 = 24,

		[EnumMember]
		Reserved23 = 25,

		[EnumMember]
		Reserved24 = 26,

		[EnumMember]
		Reserved25 = 27,

		[EnumMember]
		Reserved26 = 28,

		[EnumMember]
		Reserved27 = 29,

		[EnumMember]
		Reserved28 = 30,

		[EnumMember]
		Reserved29 = 31,

		[EnumMember]
		Reserved30 = 32,

		[EnumMember]
		Reserved31 = 33,

		[EnumMember]
		Reserved32 = 34,

		[EnumMember]
		Reserved33 = 35,

		[EnumMember]
		Reserved34 = 36,

		[EnumMember]
		Reserved35 = 37,

		[EnumMember]
		Reserved36 = 38,

		[EnumMember]
		Reserved37 = 39,

		[EnumMember]
		Reserved38 = 40,

		[EnumMember]
		Reserved39 = 41,

		[EnumMember]
		Reserved40 = 42,

		[EnumMember]
		Reserved41 = 43,

		[EnumMember]
		Reserved42 = 44,

		[EnumMember]
		Reserved43 = 45,

		[EnumMember]
		Reserved44 = 46,

		[EnumMember]
		Reserved45 = 47,

		[EnumMember]
		Reserved46 = 48,

		[EnumMember]
		Reserved47 = 49,

		[EnumMember]
		Reserved48 = 50,

		[EnumMember]
		Reserved49 = 51,

		/// <summary>
		/// The N + 2 rule holds here too, so Reserved50 is 52.
		/// </summary>
		[EnumMember]
		Reserved50 = 52,

		[EnumMember]
		Reserved51 = 53,

		[EnumMember]
		Reserved52 = 54,

		[EnumMember]
		Reserved53 = 55,

		[EnumMember]
		Reserved54 = 56,

		[EnumMember]
		Reserved55 = 57,

		[EnumMember]
		Reserved56 = 58,

		[EnumMember]
		Reserved57 = 59,

		[EnumMember]
		Reserved58 = 60,

		[EnumMember]
		Reserved59 = 61,

		[EnumMember]
		Reserved60 = 62,

		[EnumMember]
		Reserved61 = 63,

		[EnumMember]
		Reserved62 = 64,

		[EnumMember]
		Reserved63 = 65,

		[EnumMember]
		Reserved64 = 66,

		[EnumMember]
		Reserved65 = 67,

		[EnumMember]
		Reserved66 = 68,

		[EnumMember]
		Reserved67 = 69,

		[EnumMember]
		Reserved68 = 70,

		[EnumMember]
		Reserved69 = 71,

		[EnumMember]
		Reserved70 = 72,

		[EnumMember]
		Reserved71 = 73,

		[EnumMember]
		Reserved72 = 74,

		[EnumMember]
		Reserved73 = 75,

		[EnumMember]
		Reserved74 = 76,

		[EnumMember]
		Reserved75 = 77,

		[EnumMember]
		Reserved76 = 78,

		[EnumMember]
		Reserved77 = 79,

		[EnumMember]
		Reserved78 = 80,

		[EnumMember]
		Reserved79 = 81,

		[EnumMember]
		Reserved80 = 82,

		[EnumMember]
		Reserved81 = 83,

		[EnumMember]
		Reserved82 = 84,

		[EnumMember]
		Reserved83 = 85,

		[EnumMember]
		Reserved84 = 86,

		[EnumMember]
		Reserved85 = 87,

		[EnumMember]
		Reserved86 = 88,

		[EnumMember]
		Reserved87 = 89,

		[EnumMember]
		Reserved88 = 90,

		[EnumMember]
		Reserved89 = 91,

		[EnumMember]
		Reserved90 = 92,

		[EnumMember]
		Reserved91 = 93,

		[EnumMember]
		Reserved92 = 94,

		[EnumMember]
		Reserved93 = 95,

		[EnumMember]
		Reserved94 = 96,

		[EnumMember]
		Reserved95 = 97,

		[EnumMember]
		Reserved96 = 98,

		[EnumMember]
		Reserved97 = 99,

		[EnumMember]
		Reserved98 = 100,

		[EnumMember]
		Reserved99 = 101,

		/// <summary>
		/// Reserved100 = 102 is the highest member. Any larger integer cast to this type has no
		/// name on the wire and cannot be serialized.
		/// </summary>
		[EnumMember]
		Reserved100 = 102,
	}
}
