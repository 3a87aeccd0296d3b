/*
 * Defines the lead type values passed as a WCF data contract. Undefined sits at 0, nine named
 * kinds take 1 to 9, and Reserved1 to Reserved100 fill 10 to 109 with no gaps. Every member
 * carries EnumMember, so DataContractSerializer writes each value by its member name under the
 * contract namespace. Renaming a member therefore changes what the other side receives, even if
 * the number stays the same.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.Serialization;

/// <summary>
/// Obsolete makes the compiler warn wherever this type is used. The DataContract namespace string
/// must match on both ends, or the enum will not deserialize as the same contract.
/// </summary>
[Obsolete]
[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
public enum LeadType
{
	/// <summary>
	/// Undefined is 0, which is the default of any LeadType field. A contract object whose lead
	/// type was never assigned serializes as Undefined.
	/// </summary>
	[EnumMember]
	Undefined=0,
	
	[EnumMember]
	BallCircle=1,
	
	[EnumMember]
	GullWing=2,
	
	[EnumMember]
	JBend=3,
	
	[EnumMember]
	Wraparound=4,
	
	[EnumMember]
	Corner=5,
	
	[EnumMember]
	Polygoncircle=6,
	
	[EnumMember]
	Blob=7,
	
	[EnumMember]
	Column=8,
	
	[EnumMember]
	CenteringPin=9,
	
	/// <summary>
	/// Reserved members keep the value range filled: ReservedN equals N plus 9, so Reserved1 is 10
	/// and Reserved50 is 59. Casting an integer with no member, such as 110, to LeadType compiles,
	/// but DataContractSerializer refuses to serialize that value.
	/// </summary>
	[EnumMember]
	Reserved1=10,
	
	[EnumMember]
	Reserved2=11,
	
	[EnumMember]
	Reserved3=12,
	
	[EnumMember]
	Reserved4=13,
	
	[EnumMember]
	Reserved5=14,
	
	[EnumMember]
	Reserved6=15,
	
	[EnumMember]
	Reserved7=16,
	
	[EnumMember]
	Reserved8=17,
	
	[EnumMember]
	Reserved9=18,
	
	[EnumMember]
	Reserved10=19,
	
	[EnumMember]
	Reserved11=20,
	
	[EnumMember]
	Reserved12=21,
	
	[EnumMember]
	Reserved13=22,
	
	[EnumMember]
	Reserved14=23,
	
	[EnumMember]
	Reserved15=24,
	
	[EnumMember]
	Reserved16=25,
	
	[EnumMember]
	Reserved17=26,
	
	[EnumMember]
	Reserved18=27,
	
	[EnumMember]
	Reserved19=28,
	
	[EnumMember]
	Reserved20=29,
	
	[EnumMember]
	Reserved21=30,
	
	[EnumMember]
	Reserved22=31,
	
	[EnumMember]
	Reserved23=32,
	
	[EnumMember]
	Reserved24=33,
	
	[EnumMember]
	Reserved25=34,
	
	[EnumMember]
	Reserved26=35,
	
	[EnumMember]
	Reserved27=36,
	
	[EnumMember]
	Reserved28=37,
	
	[EnumMember]
	Reserved29=38,
	
	[EnumMember]
	Reserved30=39,
	
	[EnumMember]
	Reserved31=40,
	
	[EnumMember]
	Reserved32=41,
	
	[EnumMember]
	Reserved33=42,
	
	[EnumMember]
	Reserved34=43,
	
	[EnumMember]
	Reserved35=44,
	
	[EnumMember]
	Reserved36=45,
	
	[EnumMember]
	Reserved37=46,
	
	[EnumMember]
	Reserved38=47,
	
	[EnumMember]
	Reserved39=48,
	
	[EnumMember]
	Reserved40=49,
	
	[EnumMember]
	Reserved41=50,
	
	[EnumMember]
	Reserved42=51,
	
	[EnumMember]
	Reserved43=52,
	
	[EnumMember]
	Reserved44=53,
	
	[EnumMember]
	Reserved45=54,
	
	[EnumMember]
	Reserved46=55,
	
	[EnumMember]
	Reserved47=56,
	
	[EnumMember]
	Reserved48=57,
	
	[EnumMember]
	Reserved49=58,
	
	[EnumMember]
	Reserved50=59,
	
	[EnumMember]
	Reserved51=60,
	
	[EnumMember]
	Reserved52=61,
	
	[EnumMember]
	Reserved53=62,
	
	[EnumMember]
	Reserved54=63,
	
	[EnumMember]
	Reserved55=64,
	
	[EnumMember]
	Reserved56=65,
	
	[EnumMember]
	Reserved57=66,
	
	[EnumMember]
	Reserved58=67,
	
	[EnumMember]
	Reserved59=68,
	
	[EnumMember]
	Reserved60=69,
	
	[EnumMember]
	Reserved61=70,
	
	[EnumMember]
	Reserved62=71,
	
	[EnumMember]
	Reserved63=72,
	
	[EnumMember]
	Reserved64=73,
	
	[EnumMember]
	Reserved65=74,
	
	[EnumMember]
	Reserved66=75,
	
	[EnumMember]
	Reserved67=76,
	
	[EnumMember]
	Reserved68=77,
	
	[EnumMember]
	Reserved69=78,
	
	[EnumMember]
	Reserved70=79,
	
	[EnumMember]
	Reserved71=80,
	
	[EnumMember]
	Reserved72=81,
	
	[EnumMember]
	Reserved73=82,
	
	[EnumMember]
	Reserved74=83,
	
	[EnumMember]
	Reserved75=84,
	
	[EnumMember]
	Reserved76=85,
	
	[EnumMember]
	Reserved77=86,
	
	[EnumMember]
	Reserved78=87,
	
	[EnumMember]
	Reserved79=88,
	
	[EnumMember]
	Reserved80=89,
	
	[EnumMember]
	Reserved81=90,
	
	[EnumMember]
	Reserved82=91,
	
	[EnumMember]
	Reserved83=92,
	
	[EnumMember]
	Reserved84=93,
	
	[EnumMember]
	Reserved85=94,
	
	[EnumMember]
	Reserved86=95,
	
	[EnumMember]
	Reserved87=96,
	
	[EnumMember]
	Reserved88=97,
	
	[EnumMember]
	Reserved89=98,
	
	[EnumMember]
	Reserved90=99,
	
	[EnumMember]
	Reserved91=100,
	
	[EnumMember]
	Reserved92=101,
	
	[EnumMember]
	Reserved93=102,
	
	[EnumMember]
	Reserved94=103,
	
	[EnumMember]
	Reserved95=104,
	
	[EnumMember]
	Reserved96=105,
	
	[EnumMember]
	Reserved97=106,
	
	[EnumMember]
	Reserved98=107,
	
	[EnumMember]
	Reserved99=108,
	
	/// <summary>
	/// Reserved100 at 109 is the highest value. A member added after it needs its own EnumMember
	/// attribute, or serializing that value fails.
	/// </summary>
	[EnumMember]
	Reserved100=109,
	
}

}
