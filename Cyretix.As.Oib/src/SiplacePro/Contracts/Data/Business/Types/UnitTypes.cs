using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// Defines the possible units.
    /// </summary>
    [DataContract(Name = "UnitTypes", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete()]
    public enum UnitTypes
    {
        /// <summary>
        /// The unit is millimeter [mm].
        /// </summary>
        [EnumMember]
        Mm,
        /// <summary>
        /// The unit is mil [tenths of a inch].
        /// </summary>
        [EnumMember]
        Mil,
        /// <summary>
        /// The unit is inch [in].
        /// </summary>
        [EnumMember]
        Inch,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved1,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved2,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved3,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved4,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved5,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved6,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved7,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved8,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved9,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved10,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved11,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved12,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved13,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved14,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved15,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved16,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved17,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved18,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved19,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved20,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved21,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved22,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved23,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved24,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved25,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved26,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved27,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved28,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved29,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved30,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved31,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved32,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved33,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved34,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved35,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved36,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved37,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved38,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved39,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved40,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved41,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved42,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved43,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved44,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved45,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved46,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved47,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved48,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved49,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved50,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved51,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved52,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved53,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved54,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved55,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved56,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved57,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved58,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved59,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved60,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved61,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved62,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved63,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved64,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved65,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved66,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved67,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved68,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved69,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved70,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved71,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved72,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved73,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved74,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved75,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved76,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved77,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved78,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved79,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved80,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved81,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved82,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved83,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved84,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved85,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved86,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved87,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved88,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved89,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved90,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved91,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved92,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved93,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved94,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved95,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved96,

        /// <summary>
        /// Not used.
        /// </summary>
        [EnumMember]
        Reserved97,

				/// <summary>
				/// Not used.
				/// </summary>
				[EnumMember]
				Reserved98,

				/// <summary>
				/// Not used.
				/// </summary>
				[EnumMember]
				Reserved99,

				/// <summary>
				/// Not used.
				/// </summary>
				[EnumMember]
				Reserved100,			
    }
}
