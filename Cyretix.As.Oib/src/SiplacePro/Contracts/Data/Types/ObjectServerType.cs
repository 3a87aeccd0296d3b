/*
 * Defines ObjectServerType, an int-backed enum marked as a data contract with a fixed contract
 * name and XML namespace. Because each member carries EnumMember without a Value, WCF's
 * DataContractSerializer writes and reads every value by its member name, not its number. The
 * Obsolete attribute makes references to the type outside obsolete code produce compiler warnings,
 * but builds still succeed. Named members hold 0 through 39 and six scattered values from 241 to
 * 307. After them, 999 Reserved members fill 308 through 1306 with no gaps, so ReservedN always
 * equals 307 plus N, and the type has 1045 members in all.
 */
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Types
{
	/// <summary>
	/// The different object server services.
	/// </summary>
	[DataContract(Name = "ObjectServerType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Types/")]
	[Obsolete]
	public enum ObjectServerType : int
	{
		/// <summary>
		/// Zero is default(ObjectServerType), so a field of this type that is never assigned holds
		/// Null. A data member of this type that is absent from an incoming message is also left at
		/// Null.
		/// </summary>
		[EnumMember]
		Null = 0,

		/// <summary>
		/// Each member's number is given explicitly rather than taken from its position.
		/// Reordering, inserting or deleting other members therefore leaves this 1 and every other
		/// value unchanged. Only an edit to an initializer changes a number.
		/// </summary>
		[EnumMember]
		All = 1,

		/// <summary>
		/// On the wire this member is the text CadWizardFormat, not the number 2. Renaming it, or
		/// any other member, breaks exchange with peers that still use the old name, even though
		/// the integer stays the same.
		/// </summary>
		[EnumMember]
		CadWizardFormat = 2,

		/// <summary>
		/// The values are plain codes, not bit flags, and the type has no Flags attribute.
		/// Combining members gives misleading results: Line (3) | NozzleType (4) yields 7, which is
		/// ComponentShape. Compare values for equality and do not mask them.
		/// </summary>
		[EnumMember]
		Line = 3,

		/// <summary>
		/// From Null at 0 up to LinearFeederType at 39, the numbers rise by one per member in
		/// declaration order, 40 members with no gaps. Within this block, a member's position in
		/// the list equals its number.
		/// </summary>
		[EnumMember]
		NozzleType = 4,

		/// <summary>
		/// Casting an int to this enum never fails, whatever the int. For example,
		/// (ObjectServerType)5 is Board, but (ObjectServerType)100 is an undefined value whose
		/// ToString is "100" and for which Enum.IsDefined returns false.
		/// </summary>
		[EnumMember]
		Board = 5,

		[EnumMember]
		VisionDataManager = 6,

		[EnumMember]
		ComponentShape = 7,

		/// <summary>
		/// Enum.Parse accepts both forms of a value. Parse("User") gives 8, and so does Parse("8"),
		/// because numeric strings are accepted. A name that matches no member throws
		/// ArgumentException unless TryParse is used.
		/// </summary>
		[EnumMember]
		User = 8,

		[EnumMember]
		Folder = 9,

		[EnumMember]
		ClusterJob = 10,

		[EnumMember]
		OptRestrictions = 11,

		/// <summary>
		/// DataContractSerializer refuses to serialize a value that matches no EnumMember, such as
		/// a cast from 40. Callers that build values from integers should check Enum.IsDefined
		/// before placing them in a contract object.
		/// </summary>
		[EnumMember]
		Setup = 12,

		[EnumMember]
		PlacementList = 13,

		[EnumMember]
		FiducialType = 14,

		[EnumMember]
		Station = 15,

		[EnumMember]
		Recipe = 16,

		/// <summary>
		/// All members up to this point carry EnumMember. Under a DataContract enum, a member
		/// without that attribute would be left out of the contract, and serializing it would fail
		/// even though the value compiles.
		/// </summary>
		[EnumMember]
		Inventory = 17,

		[EnumMember]
		SecurityManager = 18,

		[EnumMember]
		Job = 19,

		[EnumMember]
		Blob = 20,

		[EnumMember]
		Table = 21,

		[EnumMember]
		TrayReserveType = 22,

		[EnumMember]
		ComponentPackage = 23,

		[EnumMember]
		ProductionSchedule = 24,

		/// <summary>
		/// Because the values are declared in ascending order, Enum.GetValues returns them in the
		/// same order as listed. It sorts by unsigned magnitude, and every value here is
		/// non-negative.
		/// </summary>
		[EnumMember]
		Component = 25,

		[EnumMember]
		VisionSystemType = 26,

		[EnumMember]
		AttachableHeadType = 27,

		[EnumMember]
		MatrixTrayFeederType = 28,

		[EnumMember]
		TableType = 29,

		[EnumMember]
		ScannerType = 30,

		[EnumMember]
		NozzleChangerType = 31,

		[EnumMember]
		LinearReserveType = 32,

		[EnumMember]
		TrayFeederType = 33,

		[EnumMember]
		StationType = 34,

		[EnumMember]
		TapeFixedReserveType = 35,

		[EnumMember]
		TapeFeederType = 36,

		[EnumMember]
		NozzleMagazineType = 37,

		[EnumMember]
		CameraType = 38,

		/// <summary>
		/// LinearFeederType, at 39, is the last member of the contiguous low block. The next
		/// member, ResourceExclusionManager, jumps to 241, so the 201 integers from 40 through 240
		/// name no member.
		/// </summary>
		[EnumMember]
		LinearFeederType = 39,

		/// <summary>
		/// At 241, this member opens a sparse block of six named values: 241, 243, 244, 245, 275
		/// and 307. The integer 242 between them has no member, so a cast from 242 is undefined.
		/// </summary>
		[EnumMember]
		ResourceExclusionManager = 241,

		/// <summary>
		/// SetupVerificationManager takes 243, leaving 242 unused just before it. From here
		/// CommentManager and ProductionDataManager continue at 244 and 245 with no further gap.
		/// </summary>
		[EnumMember]
		SetupVerificationManager = 243,

		/// <summary>
		/// CommentManager is 244. A peer that receives this member by name maps it to 244 only if
		/// its own copy of the enum uses the same name. The number itself never travels in the
		/// serialized form.
		/// </summary>
		[EnumMember]
		CommentManager = 244,

		/// <summary>
		/// ProductionDataManager, at 245, ends the run of three consecutive values starting at 243.
		/// The 29 integers from 246 through 274 name no member.
		/// </summary>
		[EnumMember]
		ProductionDataManager = 245,

		/// <summary>
		/// PresentationDataManager stands alone at 275. The 31 integers from 276 through 306 that
		/// follow it are undefined, up to ConveyorSystemType.
		/// </summary>
		[EnumMember]
		PresentationDataManager = 275,

		/// <summary>
		/// ConveyorSystemType is 307, the last named member before the Reserved run. Every
		/// ReservedN below is numbered from this value, as 307 + N.
		/// </summary>
		[EnumMember]
		ConveyorSystemType = 307,

		/// <summary>
		/// Reserved1 is 307 + 1 = 308 and directly follows ConveyorSystemType with no gap. From
		/// here to the end, each Reserved member is one greater than the one before.
		/// </summary>
		[EnumMember]
		Reserved1 = 308,

		/// <summary>
		/// Reserved2 = 307 + 2 = 309. The member names are fixed strings on the wire, so a peer
		/// decodes Reserved2 by that exact name and not by any number.
		/// </summary>
		[EnumMember]
		Reserved2 = 309,

		[EnumMember]
		Reserved3 = 310,

		[EnumMember]
		Reserved4 = 311,

		[EnumMember]
		Reserved5 = 312,

		[EnumMember]
		Reserved6 = 313,

		[EnumMember]
		Reserved7 = 314,

		[EnumMember]
		Reserved8 = 315,

		[EnumMember]
		Reserved9 = 316,

		[EnumMember]
		Reserved10 = 317,

		[EnumMember]
		Reserved11 = 318,

		[EnumMember]
		Reserved12 = 319,

		[EnumMember]
		Reserved13 = 320,

		[EnumMember]
		Reserved14 = 321,

		/// <summary>
		/// Reserved15 = 307 + 15 = 322. To find a Reserved member's number from its name, add 307
		/// to its suffix. To go the other way, subtract 307 from the number.
		/// </summary>
		[EnumMember]
		Reserved15 = 322,

		[EnumMember]
		Reserved16 = 323,

		[EnumMember]
		Reserved17 = 324,

		[EnumMember]
		Reserved18 = 325,

		[EnumMember]
		Reserved19 = 326,

		[EnumMember]
		Reserved20 = 327,

		[EnumMember]
		Reserved21 = 328,

		[EnumMember]
		Reserved22 = 329,

		[EnumMember]
		Reserved23 = 330,

		[EnumMember]
		Reserved24 = 331,

		[EnumMember]
		Reserved25 = 332,

		[EnumMember]
		Reserved26 = 333,

		[EnumMember]
		Reserved27 = 334,

		[EnumMember]
		Reserved28 = 335,

		[EnumMember]
		Reserved29 = 336,

		[EnumMember]
		Reserved30 = 337,

		[EnumMember]
		Reserved31 = 338,

		[EnumMember]
		Reserved32 = 339,

		[EnumMember]
		Reserved33 = 340,

		[EnumMember]
		Reserved34 = 341,

		[EnumMember]
		Reserved35 = 342,

		[EnumMember]
		Reserved36 = 343,

		[EnumMember]
		Reserved37 = 344,

		[EnumMember]
		Reserved38 = 345,

		[EnumMember]
		Reserved39 = 346,

		[EnumMember]
		Reserved40 = 347,

		[EnumMember]
		Reserved41 = 348,

		[EnumMember]
		Reserved42 = 349,

		[EnumMember]
		Reserved43 = 350,

		[EnumMember]
		Reserved44 = 351,

		[EnumMember]
		Reserved45 = 352,

		[EnumMember]
		Reserved46 = 353,

		[EnumMember]
		Reserved47 = 354,

		[EnumMember]
		Reserved48 = 355,

		/// <summary>
		/// Reserved49 = 307 + 49 = 356. ToString on this value returns "Reserved49", and
		/// Enum.Parse("Reserved49") gives 356, because each name and number here map one to one.
		/// </summary>
		[EnumMember]
		Reserved49 = 356,

		[EnumMember]
		Reserved50 = 357,

		[EnumMember]
		Reserved51 = 358,

		[EnumMember]
		Reserved52 = 359,

		[EnumMember]
		Reserved53 = 360,

		[EnumMember]
		Reserved54 = 361,

		[EnumMember]
		Reserved55 = 362,

		[EnumMember]
		Reserved56 = 363,

		[EnumMember]
		Reserved57 = 364,

		[EnumMember]
		Reserved58 = 365,

		[EnumMember]
		Reserved59 = 366,

		[EnumMember]
		Reserved60 = 367,

		[EnumMember]
		Reserved61 = 368,

		[EnumMember]
		Reserved62 = 369,

		[EnumMember]
		Reserved63 = 370,

		[EnumMember]
		Reserved64 = 371,

		[EnumMember]
		Reserved65 = 372,

		[EnumMember]
		Reserved66 = 373,

		[EnumMember]
		Reserved67 = 374,

		[EnumMember]
		Reserved68 = 375,

		[EnumMember]
		Reserved69 = 376,

		[EnumMember]
		Reserved70 = 377,

		[EnumMember]
		Reserved71 = 378,

		[EnumMember]
		Reserved72 = 379,

		[EnumMember]
		Reserved73 = 380,

		[EnumMember]
		Reserved74 = 381,

		[EnumMember]
		Reserved75 = 382,

		[EnumMember]
		Reserved76 = 383,

		[EnumMember]
		Reserved77 = 384,

		[EnumMember]
		Reserved78 = 385,

		[EnumMember]
		Reserved79 = 386,

		[EnumMember]
		Reserved80 = 387,

		[EnumMember]
		Reserved81 = 388,

		[EnumMember]
		Reserved82 = 389,

		[EnumMember]
		Reserved83 = 390,

		[EnumMember]
		Reserved84 = 391,

		[EnumMember]
		Reserved85 = 392,

		[EnumMember]
		Reserved86 = 393,

		[EnumMember]
		Reserved87 = 394,

		[EnumMember]
		Reserved88 = 395,

		[EnumMember]
		Reserved89 = 396,

		[EnumMember]
		Reserved90 = 397,

		[EnumMember]
		Reserved91 = 398,

		[EnumMember]
		Reserved92 = 399,

		[EnumMember]
		Reserved93 = 400,

		[EnumMember]
		Reserved94 = 401,

		[EnumMember]
		Reserved95 = 402,

		[EnumMember]
		Reserved96 = 403,

		[EnumMember]
		Reserved97 = 404,

		[EnumMember]
		Reserved98 = 405,

		[EnumMember]
		Reserved99 = 406,

		/// <summary>
		/// Reserved100 = 307 + 100 = 407, which is one hundred members into the Reserved run. The
		/// run keeps rising by one per member with no skipped integer.
		/// </summary>
		[EnumMember]
		Reserved100 = 407,

		[EnumMember]
		Reserved101 = 408,

		[EnumMember]
		Reserved102 = 409,

		[EnumMember]
		Reserved103 = 410,

		[EnumMember]
		Reserved104 = 411,

		[EnumMember]
		Reserved105 = 412,

		[EnumMember]
		Reserved106 = 413,

		[EnumMember]
		Reserved107 = 414,

		[EnumMember]
		Reserved108 = 415,

		[EnumMember]
		Reserved109 = 416,

		[EnumMember]
		Reserved110 = 417,

		[EnumMember]
		Reserved111 = 418,

		[EnumMember]
		Reserved112 = 419,

		[EnumMember]
		Reserved113 = 420,

		[EnumMember]
		Reserved114 = 421,

		[EnumMember]
		Reserved115 = 422,

		[EnumMember]
		Reserved116 = 423,

		[EnumMember]
		Reserved117 = 424,

		[EnumMember]
		Reserved118 = 425,

		[EnumMember]
		Reserved119 = 426,

		[EnumMember]
		Reserved120 = 427,

		[EnumMember]
		Reserved121 = 428,

		[EnumMember]
		Reserved122 = 429,

		[EnumMember]
		Reserved123 = 430,

		[EnumMember]
		Reserved124 = 431,

		[EnumMember]
		Reserved125 = 432,

		[EnumMember]
		Reserved126 = 433,

		[EnumMember]
		Reserved127 = 434,

		[EnumMember]
		Reserved128 = 435,

		[EnumMember]
		Reserved129 = 436,

		[EnumMember]
		Reserved130 = 437,

		[EnumMember]
		Reserved131 = 438,

		[EnumMember]
		Reserved132 = 439,

		[EnumMember]
		Reserved133 = 440,

		[EnumMember]
		Reserved134 = 441,

		[EnumMember]
		Reserved135 = 442,

		[EnumMember]
		Reserved136 = 443,

		[EnumMember]
		Reserved137 = 444,

		[EnumMember]
		Reserved138 = 445,

		[EnumMember]
		Reserved139 = 446,

		[EnumMember]
		Reserved140 = 447,

		[EnumMember]
		Reserved141 = 448,

		[EnumMember]
		Reserved142 = 449,

		[EnumMember]
		Reserved143 = 450,

		[EnumMember]
		Reserved144 = 451,

		[EnumMember]
		Reserved145 = 452,

		[EnumMember]
		Reserved146 = 453,

		[EnumMember]
		Reserved147 = 454,

		[EnumMember]
		Reserved148 = 455,

		[EnumMember]
		Reserved149 = 456,

		/// <summary>
		/// Reserved150 = 307 + 150 = 457. Both the name and the number of every Reserved member are
		/// part of this type, so renumbering one changes what integer code paths see, while
		/// renaming one changes the wire text.
		/// </summary>
		[EnumMember]
		Reserved150 = 457,

		[EnumMember]
		Reserved151 = 458,

		[EnumMember]
		Reserved152 = 459,

		[EnumMember]
		Reserved153 = 460,

		[EnumMember]
		Reserved154 = 461,

		[EnumMember]
		Reserved155 = 462,

		[EnumMember]
		Reserved156 = 463,

		[EnumMember]
		Reserved157 = 464,

		[EnumMember]
		Reserved158 = 465,

		[EnumMember]
		Reserved159 = 466,

		[EnumMember]
		Reserved160 = 467,

		[EnumMember]
		Reserved161 = 468,

		[EnumMember]
		Reserved162 = 469,

		[EnumMember]
		Reserved163 = 470,

		[EnumMember]
		Reserved164 = 471,

		[EnumMember]
		Reserved165 = 472,

		[EnumMember]
		Reserved166 = 473,

		[EnumMember]
		Reserved167 = 474,

		[EnumMember]
		Reserved168 = 475,

		[EnumMember]
		Reserved169 = 476,

		[EnumMember]
		Reserved170 = 477,

		[EnumMember]
		Reserved171 = 478,

		[EnumMember]
		Reserved172 = 479,

		[EnumMember]
		Reserved173 = 480,

		[EnumMember]
		Reserved174 = 481,

		[EnumMember]
		Reserved175 = 482,

		[EnumMember]
		Reserved176 = 483,

		[EnumMember]
		Reserved177 = 484,

		[EnumMember]
		Reserved178 = 485,

		[EnumMember]
		Reserved179 = 486,

		[EnumMember]
		Reserved180 = 487,

		[EnumMember]
		Reserved181 = 488,

		[EnumMember]
		Reserved182 = 489,

		[EnumMember]
		Reserved183 = 490,

		[EnumMember]
		Reserved184 = 491,

		[EnumMember]
		Reserved185 = 492,

		[EnumMember]
		Reserved186 = 493,

		[EnumMember]
		Reserved187 = 494,

		[EnumMember]
		Reserved188 = 495,

		[EnumMember]
		Reserved189 = 496,

		[EnumMember]
		Reserved190 = 497,

		[EnumMember]
		Reserved191 = 498,

		[EnumMember]
		Reserved192 = 499,

		[EnumMember]
		Reserved193 = 500,

		[EnumMember]
		Reserved194 = 501,

		[EnumMember]
		Reserved195 = 502,

		[EnumMember]
		Reserved196 = 503,

		[EnumMember]
		Reserved197 = 504,

		[EnumMember]
		Reserved198 = 505,

		[EnumMember]
		Reserved199 = 506,

		/// <summary>
		/// Reserved200 = 307 + 200 = 507. All Reserved members carry EnumMember like the named
		/// ones, so each can be serialized and deserialized by its name.
		/// </summary>
		[EnumMember]
		Reserved200 = 507,

		[EnumMember]
		Reserved201 = 508,

		[EnumMember]
		Reserved202 = 509,

		[EnumMember]
		Reserved203 = 510,

		[EnumMember]
		Reserved204 = 511,

		[EnumMember]
		Reserved205 = 512,

		[EnumMember]
		Reserved206 = 513,

		[EnumMember]
		Reserved207 = 514,

		[EnumMember]
		Reserved208 = 515,

		[EnumMember]
		Reserved209 = 516,

		[EnumMember]
		Reserved210 = 517,

		[EnumMember]
		Reserved211 = 518,

		[EnumMember]
		Reserved212 = 519,

		[EnumMember]
		Reserved213 = 520,

		[EnumMember]
		Reserved214 = 521,

		[EnumMember]
		Reserved215 = 522,

		[EnumMember]
		Reserved216 = 523,

		[EnumMember]
		Reserved217 = 524,

		[EnumMember]
		Reserved218 = 525,

		[EnumMember]
		Reserved219 = 526,

		[EnumMember]
		Reserved220 = 527,

		[EnumMember]
		Reserved221 = 528,

		[EnumMember]
		Reserved222 = 529,

		[EnumMember]
		Reserved223 = 530,

		[EnumMember]
		Reserved224 = 531,

		[EnumMember]
		Reserved225 = 532,

		[EnumMember]
		Reserved226 = 533,

		[EnumMember]
		Reserved227 = 534,

		[EnumMember]
		Reserved228 = 535,

		[EnumMember]
		Reserved229 = 536,

		[EnumMember]
		Reserved230 = 537,

		[EnumMember]
		Reserved231 = 538,

		[EnumMember]
		Reserved232 = 539,

		[EnumMember]
		Reserved233 = 540,

		[EnumMember]
		Reserved234 = 541,

		[EnumMember]
		Reserved235 = 542,

		[EnumMember]
		Reserved236 = 543,

		[EnumMember]
		Reserved237 = 544,

		[EnumMember]
		Reserved238 = 545,

		[EnumMember]
		Reserved239 = 546,

		[EnumMember]
		Reserved240 = 547,

		[EnumMember]
		Reserved241 = 548,

		[EnumMember]
		Reserved242 = 549,

		[EnumMember]
		Reserved243 = 550,

		[EnumMember]
		Reserved244 = 551,

		[EnumMember]
		Reserved245 = 552,

		[EnumMember]
		Reserved246 = 553,

		[EnumMember]
		Reserved247 = 554,

		[EnumMember]
		Reserved248 = 555,

		[EnumMember]
		Reserved249 = 556,

		[EnumMember]
		Reserved250 = 557,

		[EnumMember]
		Reserved251 = 558,

		[EnumMember]
		Reserved252 = 559,

		[EnumMember]
		Reserved253 = 560,

		[EnumMember]
		Reserved254 = 561,

		[EnumMember]
		Reserved255 = 562,

		[EnumMember]
		Reserved256 = 563,

		[EnumMember]
		Reserved257 = 564,

		[EnumMember]
		Reserved258 = 565,

		[EnumMember]
		Reserved259 = 566,

		[EnumMember]
		Reserved260 = 567,

		[EnumMember]
		Reserved261 = 568,

		[EnumMember]
		Reserved262 = 569,

		[EnumMember]
		Reserved263 = 570,

		[EnumMember]
		Reserved264 = 571,

		[EnumMember]
		Reserved265 = 572,

		[EnumMember]
		Reserved266 = 573,

		[EnumMember]
		Reserved267 = 574,

		[EnumMember]
		Reserved268 = 575,

		[EnumMember]
		Reserved269 = 576,

		[EnumMember]
		Reserved270 = 577,

		[EnumMember]
		Reserved271 = 578,

		[EnumMember]
		Reserved272 = 579,

		[EnumMember]
		Reserved273 = 580,

		[EnumMember]
		Reserved274 = 581,

		[EnumMember]
		Reserved275 = 582,

		[EnumMember]
		Reserved276 = 583,

		[EnumMember]
		Reserved277 = 584,

		[EnumMember]
		Reserved278 = 585,

		[EnumMember]
		Reserved279 = 586,

		[EnumMember]
		Reserved280 = 587,

		[EnumMember]
		Reserved281 = 588,

		[EnumMember]
		Reserved282 = 589,

		[EnumMember]
		Reserved283 = 590,

		[EnumMember]
		Reserved284 = 591,

		[EnumMember]
		Reserved285 = 592,

		[EnumMember]
		Reserved286 = 593,

		[EnumMember]
		Reserved287 = 594,

		[EnumMember]
		Reserved288 = 595,

		[EnumMember]
		Reserved289 = 596,

		[EnumMember]
		Reserved290 = 597,

		[EnumMember]
		Reserved291 = 598,

		[EnumMember]
		Reserved292 = 599,

		[EnumMember]
		Reserved293 = 600,

		[EnumMember]
		Reserved294 = 601,

		[EnumMember]
		Reserved295 = 602,

		[EnumMember]
		Reserved296 = 603,

		[EnumMember]
		Reserved297 = 604,

		[EnumMember]
		Reserved298 = 605,

		[EnumMember]
		Reserved299 = 606,

		/// <summary>
		/// Reserved300 = 307 + 300 = 607. A received name that matches no member of the receiving
		/// side's enum makes DataContractSerializer throw SerializationException. This holds
		/// equally for Reserved names and named kinds.
		/// </summary>
		[EnumMember]
		Reserved300 = 607,

		[EnumMember]
		Reserved301 = 608,

		[EnumMember]
		Reserved302 = 609,

		[EnumMember]
		Reserved303 = 610,

		[EnumMember]
		Reserved304 = 611,

		[EnumMember]
		Reserved305 = 612,

		[EnumMember]
		Reserved306 = 613,

		[EnumMember]
		Reserved307 = 614,

		[EnumMember]
		Reserved308 = 615,

		[EnumMember]
		Reserved309 = 616,

		[EnumMember]
		Reserved310 = 617,

		[EnumMember]
		Reserved311 = 618,

		[EnumMember]
		Reserved312 = 619,

		[EnumMember]
		Reserved313 = 620,

		[EnumMember]
		Reserved314 = 621,

		[EnumMember]
		Reserved315 = 622,

		[EnumMember]
		Reserved316 = 623,

		[EnumMember]
		Reserved317 = 624,

		[EnumMember]
		Reserved318 = 625,

		[EnumMember]
		Reserved319 = 626,

		[EnumMember]
		Reserved320 = 627,

		[EnumMember]
		Reserved321 = 628,

		[EnumMember]
		Reserved322 = 629,

		[EnumMember]
		Reserved323 = 630,

		[EnumMember]
		Reserved324 = 631,

		[EnumMember]
		Reserved325 = 632,

		[EnumMember]
		Reserved326 = 633,

		[EnumMember]
		Reserved327 = 634,

		[EnumMember]
		Reserved328 = 635,

		[EnumMember]
		Reserved329 = 636,

		[EnumMember]
		Reserved330 = 637,

		[EnumMember]
		Reserved331 = 638,

		[EnumMember]
		Reserved332 = 639,

		[EnumMember]
		Reserved333 = 640,

		[EnumMember]
		Reserved334 = 641,

		[EnumMember]
		Reserved335 = 642,

		[EnumMember]
		Reserved336 = 643,

		[EnumMember]
		Reserved337 = 644,

		[EnumMember]
		Reserved338 = 645,

		[EnumMember]
		Reserved339 = 646,

		[EnumMember]
		Reserved340 = 647,

		[EnumMember]
		Reserved341 = 648,

		[EnumMember]
		Reserved342 = 649,

		[EnumMember]
		Reserved343 = 650,

		[EnumMember]
		Reserved344 = 651,

		[EnumMember]
		Reserved345 = 652,

		[EnumMember]
		Reserved346 = 653,

		[EnumMember]
		Reserved347 = 654,

		[EnumMember]
		Reserved348 = 655,

		[EnumMember]
		Reserved349 = 656,

		[EnumMember]
		Reserved350 = 657,

		[EnumMember]
		Reserved351 = 658,

		[EnumMember]
		Reserved352 = 659,

		[EnumMember]
		Reserved353 = 660,

		[EnumMember]
		Reserved354 = 661,

		[EnumMember]
		Reserved355 = 662,

		[EnumMember]
		Reserved356 = 663,

		[EnumMember]
		Reserved357 = 664,

		[EnumMember]
		Reserved358 = 665,

		[EnumMember]
		Reserved359 = 666,

		[EnumMember]
		Reserved360 = 667,

		[EnumMember]
		Reserved361 = 668,

		[EnumMember]
		Reserved362 = 669,

		[EnumMember]
		Reserved363 = 670,

		[EnumMember]
		Reserved364 = 671,

		[EnumMember]
		Reserved365 = 672,

		[EnumMember]
		Reserved366 = 673,

		[EnumMember]
		Reserved367 = 674,

		[EnumMember]
		Reserved368 = 675,

		[EnumMember]
		Reserved369 = 676,

		[EnumMember]
		Reserved370 = 677,

		[EnumMember]
		Reserved371 = 678,

		[EnumMember]
		Reserved372 = 679,

		[EnumMember]
		Reserved373 = 680,

		[EnumMember]
		Reserved374 = 681,

		[EnumMember]
		Reserved375 = 682,

		[EnumMember]
		Reserved376 = 683,

		[EnumMember]
		Reserved377 = 684,

		[EnumMember]
		Reserved378 = 685,

		[EnumMember]
		Reserved379 = 686,

		[EnumMember]
		Reserved380 = 687,

		[EnumMember]
		Reserved381 = 688,

		[EnumMember]
		Reserved382 = 689,

		[EnumMember]
		Reserved383 = 690,

		[EnumMember]
		Reserved384 = 691,

		[EnumMember]
		Reserved385 = 692,

		[EnumMember]
		Reserved386 = 693,

		[EnumMember]
		Reserved387 = 694,

		[EnumMember]
		Reserved388 = 695,

		[EnumMember]
		Reserved389 = 696,

		[EnumMember]
		Reserved390 = 697,

		[EnumMember]
		Reserved391 = 698,

		[EnumMember]
		Reserved392 = 699,

		[EnumMember]
		Reserved393 = 700,

		[EnumMember]
		Reserved394 = 701,

		[EnumMember]
		Reserved395 = 702,

		[EnumMember]
		Reserved396 = 703,

		[EnumMember]
		Reserved397 = 704,

		[EnumMember]
		Reserved398 = 705,

		[EnumMember]
		Reserved399 = 706,

		/// <summary>
		/// Reserved400 = 307 + 400 = 707. Values between 308 and 1306 are all defined, so
		/// Enum.IsDefined returns true for any integer in that range.
		/// </summary>
		[EnumMember]
		Reserved400 = 707,

		[EnumMember]
		Reserved401 = 708,

		[EnumMember]
		Reserved402 = 709,

		[EnumMember]
		Reserved403 = 710,

		[EnumMember]
		Reserved404 = 711,

		[EnumMember]
		Reserved405 = 712,

		[EnumMember]
		Reserved406 = 713,

		[EnumMember]
		Reserved407 = 714,

		[EnumMember]
		Reserved408 = 715,

		[EnumMember]
		Reserved409 = 716,

		[EnumMember]
		Reserved410 = 717,

		[EnumMember]
		Reserved411 = 718,

		[EnumMember]
		Reserved412 = 719,

		[EnumMember]
		Reserved413 = 720,

		[EnumMember]
		Reserved414 = 721,

		[EnumMember]
		Reserved415 = 722,

		[EnumMember]
		Reserved416 = 723,

		[EnumMember]
		Reserved417 = 724,

		[EnumMember]
		Reserved418 = 725,

		[EnumMember]
		Reserved419 = 726,

		[EnumMember]
		Reserved420 = 727,

		[EnumMember]
		Reserved421 = 728,

		[EnumMember]
		Reserved422 = 729,

		[EnumMember]
		Reserved423 = 730,

		[EnumMember]
		Reserved424 = 731,

		[EnumMember]
		Reserved425 = 732,

		[EnumMember]
		Reserved426 = 733,

		[EnumMember]
		Reserved427 = 734,

		[EnumMember]
		Reserved428 = 735,

		[EnumMember]
		Reserved429 = 736,

		[EnumMember]
		Reserved430 = 737,

		[EnumMember]
		Reserved431 = 738,

		[EnumMember]
		Reserved432 = 739,

		[EnumMember]
		Reserved433 = 740,

		[EnumMember]
		Reserved434 = 741,

		[EnumMember]
		Reserved435 = 742,

		[EnumMember]
		Reserved436 = 743,

		[EnumMember]
		Reserved437 = 744,

		[EnumMember]
		Reserved438 = 745,

		[EnumMember]
		Reserved439 = 746,

		[EnumMember]
		Reserved440 = 747,

		[EnumMember]
		Reserved441 = 748,

		[EnumMember]
		Reserved442 = 749,

		[EnumMember]
		Reserved443 = 750,

		[EnumMember]
		Reserved444 = 751,

		[EnumMember]
		Reserved445 = 752,

		[EnumMember]
		Reserved446 = 753,

		[EnumMember]
		Reserved447 = 754,

		[EnumMember]
		Reserved448 = 755,

		[EnumMember]
		Reserved449 = 756,

		[EnumMember]
		Reserved450 = 757,

		[EnumMember]
		Reserved451 = 758,

		[EnumMember]
		Reserved452 = 759,

		[EnumMember]
		Reserved453 = 760,

		[EnumMember]
		Reserved454 = 761,

		[EnumMember]
		Reserved455 = 762,

		[EnumMember]
		Reserved456 = 763,

		[EnumMember]
		Reserved457 = 764,

		[EnumMember]
		Reserved458 = 765,

		[EnumMember]
		Reserved459 = 766,

		[EnumMember]
		Reserved460 = 767,

		[EnumMember]
		Reserved461 = 768,

		[EnumMember]
		Reserved462 = 769,

		[EnumMember]
		Reserved463 = 770,

		[EnumMember]
		Reserved464 = 771,

		[EnumMember]
		Reserved465 = 772,

		[EnumMember]
		Reserved466 = 773,

		[EnumMember]
		Reserved467 = 774,

		[EnumMember]
		Reserved468 = 775,

		[EnumMember]
		Reserved469 = 776,

		[EnumMember]
		Reserved470 = 777,

		[EnumMember]
		Reserved471 = 778,

		[EnumMember]
		Reserved472 = 779,

		[EnumMember]
		Reserved473 = 780,

		[EnumMember]
		Reserved474 = 781,

		[EnumMember]
		Reserved475 = 782,

		[EnumMember]
		Reserved476 = 783,

		[EnumMember]
		Reserved477 = 784,

		[EnumMember]
		Reserved478 = 785,

		[EnumMember]
		Reserved479 = 786,

		[EnumMember]
		Reserved480 = 787,

		[EnumMember]
		Reserved481 = 788,

		[EnumMember]
		Reserved482 = 789,

		[EnumMember]
		Reserved483 = 790,

		[EnumMember]
		Reserved484 = 791,

		[EnumMember]
		Reserved485 = 792,

		[EnumMember]
		Reserved486 = 793,

		[EnumMember]
		Reserved487 = 794,

		[EnumMember]
		Reserved488 = 795,

		[EnumMember]
		Reserved489 = 796,

		[EnumMember]
		Reserved490 = 797,

		[EnumMember]
		Reserved491 = 798,

		[EnumMember]
		Reserved492 = 799,

		[EnumMember]
		Reserved493 = 800,

		[EnumMember]
		Reserved494 = 801,

		[EnumMember]
		Reserved495 = 802,

		[EnumMember]
		Reserved496 = 803,

		[EnumMember]
		Reserved497 = 804,

		[EnumMember]
		Reserved498 = 805,

		[EnumMember]
		Reserved499 = 806,

		/// <summary>
		/// Reserved500 = 307 + 500 = 807, halfway through the Reserved run.
		/// </summary>
		[EnumMember]
		Reserved500 = 807,

		[EnumMember]
		Reserved501 = 808,

		[EnumMember]
		Reserved502 = 809,

		[EnumMember]
		Reserved503 = 810,

		[EnumMember]
		Reserved504 = 811,

		[EnumMember]
		Reserved505 = 812,

		[EnumMember]
		Reserved506 = 813,

		[EnumMember]
		Reserved507 = 814,

		[EnumMember]
		Reserved508 = 815,

		[EnumMember]
		Reserved509 = 816,

		[EnumMember]
		Reserved510 = 817,

		[EnumMember]
		Reserved511 = 818,

		[EnumMember]
		Reserved512 = 819,

		[EnumMember]
		Reserved513 = 820,

		[EnumMember]
		Reserved514 = 821,

		[EnumMember]
		Reserved515 = 822,

		[EnumMember]
		Reserved516 = 823,

		[EnumMember]
		Reserved517 = 824,

		[EnumMember]
		Reserved518 = 825,

		[EnumMember]
		Reserved519 = 826,

		[EnumMember]
		Reserved520 = 827,

		[EnumMember]
		Reserved521 = 828,

		[EnumMember]
		Reserved522 = 829,

		[EnumMember]
		Reserved523 = 830,

		[EnumMember]
		Reserved524 = 831,

		[EnumMember]
		Reserved525 = 832,

		[EnumMember]
		Reserved526 = 833,

		[EnumMember]
		Reserved527 = 834,

		[EnumMember]
		Reserved528 = 835,

		[EnumMember]
		Reserved529 = 836,

		[EnumMember]
		Reserved530 = 837,

		[EnumMember]
		Reserved531 = 838,

		[EnumMember]
		Reserved532 = 839,

		[EnumMember]
		Reserved533 = 840,

		[EnumMember]
		Reserved534 = 841,

		[EnumMember]
		Reserved535 = 842,

		[EnumMember]
		Reserved536 = 843,

		[EnumMember]
		Reserved537 = 844,

		[EnumMember]
		Reserved538 = 845,

		[EnumMember]
		Reserved539 = 846,

		[EnumMember]
		Reserved540 = 847,

		[EnumMember]
		Reserved541 = 848,

		[EnumMember]
		Reserved542 = 849,

		[EnumMember]
		Reserved543 = 850,

		[EnumMember]
		Reserved544 = 851,

		[EnumMember]
		Reserved545 = 852,

		[EnumMember]
		Reserved546 = 853,

		[EnumMember]
		Reserved547 = 854,

		[EnumMember]
		Reserved548 = 855,

		[EnumMember]
		Reserved549 = 856,

		[EnumMember]
		Reserved550 = 857,

		[EnumMember]
		Reserved551 = 858,

		[EnumMember]
		Reserved552 = 859,

		[EnumMember]
		Reserved553 = 860,

		[EnumMember]
		Reserved554 = 861,

		[EnumMember]
		Reserved555 = 862,

		[EnumMember]
		Reserved556 = 863,

		[EnumMember]
		Reserved557 = 864,

		[EnumMember]
		Reserved558 = 865,

		[EnumMember]
		Reserved559 = 866,

		[EnumMember]
		Reserved560 = 867,

		[EnumMember]
		Reserved561 = 868,

		[EnumMember]
		Reserved562 = 869,

		[EnumMember]
		Reserved563 = 870,

		[EnumMember]
		Reserved564 = 871,

		[EnumMember]
		Reserved565 = 872,

		[EnumMember]
		Reserved566 = 873,

		[EnumMember]
		Reserved567 = 874,

		[EnumMember]
		Reserved568 = 875,

		[EnumMember]
		Reserved569 = 876,

		[EnumMember]
		Reserved570 = 877,

		[EnumMember]
		Reserved571 = 878,

		[EnumMember]
		Reserved572 = 879,

		[EnumMember]
		Reserved573 = 880,

		[EnumMember]
		Reserved574 = 881,

		[EnumMember]
		Reserved575 = 882,

		[EnumMember]
		Reserved576 = 883,

		[EnumMember]
		Reserved577 = 884,

		[EnumMember]
		Reserved578 = 885,

		[EnumMember]
		Reserved579 = 886,

		[EnumMember]
		Reserved580 = 887,

		[EnumMember]
		Reserved581 = 888,

		[EnumMember]
		Reserved582 = 889,

		[EnumMember]
		Reserved583 = 890,

		[EnumMember]
		Reserved584 = 891,

		[EnumMember]
		Reserved585 = 892,

		[EnumMember]
		Reserved586 = 893,

		[EnumMember]
		Reserved587 = 894,

		[EnumMember]
		Reserved588 = 895,

		[EnumMember]
		Reserved589 = 896,

		[EnumMember]
		Reserved590 = 897,

		[EnumMember]
		Reserved591 = 898,

		[EnumMember]
		Reserved592 = 899,

		[EnumMember]
		Reserved593 = 900,

		[EnumMember]
		Reserved594 = 901,

		[EnumMember]
		Reserved595 = 902,

		[EnumMember]
		Reserved596 = 903,

		[EnumMember]
		Reserved597 = 904,

		[EnumMember]
		Reserved598 = 905,

		[EnumMember]
		Reserved599 = 906,

		/// <summary>
		/// Reserved600 = 307 + 600 = 907. Because the underlying type is int, every value here, up
		/// to 1306, fits with room to spare. Casting to short would also hold them, but casting to
		/// byte would not.
		/// </summary>
		[EnumMember]
		Reserved600 = 907,

		[EnumMember]
		Reserved601 = 908,

		[EnumMember]
		Reserved602 = 909,

		[EnumMember]
		Reserved603 = 910,

		[EnumMember]
		Reserved604 = 911,

		[EnumMember]
		Reserved605 = 912,

		[EnumMember]
		Reserved606 = 913,

		[EnumMember]
		Reserved607 = 914,

		[EnumMember]
		Reserved608 = 915,

		[EnumMember]
		Reserved609 = 916,

		[EnumMember]
		Reserved610 = 917,

		[EnumMember]
		Reserved611 = 918,

		[EnumMember]
		Reserved612 = 919,

		[EnumMember]
		Reserved613 = 920,

		[EnumMember]
		Reserved614 = 921,

		[EnumMember]
		Reserved615 = 922,

		[EnumMember]
		Reserved616 = 923,

		[EnumMember]
		Reserved617 = 924,

		[EnumMember]
		Reserved618 = 925,

		[EnumMember]
		Reserved619 = 926,

		[EnumMember]
		Reserved620 = 927,

		[EnumMember]
		Reserved621 = 928,

		[EnumMember]
		Reserved622 = 929,

		[EnumMember]
		Reserved623 = 930,

		[EnumMember]
		Reserved624 = 931,

		[EnumMember]
		Reserved625 = 932,

		[EnumMember]
		Reserved626 = 933,

		[EnumMember]
		Reserved627 = 934,

		[EnumMember]
		Reserved628 = 935,

		[EnumMember]
		Reserved629 = 936,

		[EnumMember]
		Reserved630 = 937,

		[EnumMember]
		Reserved631 = 938,

		[EnumMember]
		Reserved632 = 939,

		[EnumMember]
		Reserved633 = 940,

		[EnumMember]
		Reserved634 = 941,

		[EnumMember]
		Reserved635 = 942,

		[EnumMember]
		Reserved636 = 943,

		[EnumMember]
		Reserved637 = 944,

		[EnumMember]
		Reserved638 = 945,

		[EnumMember]
		Reserved639 = 946,

		[EnumMember]
		Reserved640 = 947,

		[EnumMember]
		Reserved641 = 948,

		[EnumMember]
		Reserved642 = 949,

		[EnumMember]
		Reserved643 = 950,

		[EnumMember]
		Reserved644 = 951,

		[EnumMember]
		Reserved645 = 952,

		[EnumMember]
		Reserved646 = 953,

		[EnumMember]
		Reserved647 = 954,

		[EnumMember]
		Reserved648 = 955,

		[EnumMember]
		Reserved649 = 956,

		[EnumMember]
		Reserved650 = 957,

		[EnumMember]
		Reserved651 = 958,

		[EnumMember]
		Reserved652 = 959,

		[EnumMember]
		Reserved653 = 960,

		[EnumMember]
		Reserved654 = 961,

		[EnumMember]
		Reserved655 = 962,

		[EnumMember]
		Reserved656 = 963,

		[EnumMember]
		Reserved657 = 964,

		[EnumMember]
		Reserved658 = 965,

		[EnumMember]
		Reserved659 = 966,

		[EnumMember]
		Reserved660 = 967,

		[EnumMember]
		Reserved661 = 968,

		[EnumMember]
		Reserved662 = 969,

		[EnumMember]
		Reserved663 = 970,

		[EnumMember]
		Reserved664 = 971,

		[EnumMember]
		Reserved665 = 972,

		[EnumMember]
		Reserved666 = 973,

		[EnumMember]
		Reserved667 = 974,

		[EnumMember]
		Reserved668 = 975,

		[EnumMember]
		Reserved669 = 976,

		[EnumMember]
		Reserved670 = 977,

		[EnumMember]
		Reserved671 = 978,

		[EnumMember]
		Reserved672 = 979,

		[EnumMember]
		Reserved673 = 980,

		[EnumMember]
		Reserved674 = 981,

		[EnumMember]
		Reserved675 = 982,

		[EnumMember]
		Reserved676 = 983,

		[EnumMember]
		Reserved677 = 984,

		[EnumMember]
		Reserved678 = 985,

		[EnumMember]
		Reserved679 = 986,

		[EnumMember]
		Reserved680 = 987,

		[EnumMember]
		Reserved681 = 988,

		[EnumMember]
		Reserved682 = 989,

		[EnumMember]
		Reserved683 = 990,

		[EnumMember]
		Reserved684 = 991,

		[EnumMember]
		Reserved685 = 992,

		[EnumMember]
		Reserved686 = 993,

		[EnumMember]
		Reserved687 = 994,

		[EnumMember]
		Reserved688 = 995,

		[EnumMember]
		Reserved689 = 996,

		[EnumMember]
		Reserved690 = 997,

		[EnumMember]
		Reserved691 = 998,

		[EnumMember]
		Reserved692 = 999,

		[EnumMember]
		Reserved693 = 1000,

		[EnumMember]
		Reserved694 = 1001,

		[EnumMember]
		Reserved695 = 1002,

		[EnumMember]
		Reserved696 = 1003,

		[EnumMember]
		Reserved697 = 1004,

		[EnumMember]
		Reserved698 = 1005,

		[EnumMember]
		Reserved699 = 1006,

		/// <summary>
		/// Reserved700 = 307 + 700 = 1007. Once the suffix passes 693, the number has four digits,
		/// as with Reserved693 = 1000.
		/// </summary>
		[EnumMember]
		Reserved700 = 1007,

		[EnumMember]
		Reserved701 = 1008,

		[EnumMember]
		Reserved702 = 1009,

		[EnumMember]
		Reserved703 = 1010,

		[EnumMember]
		Reserved704 = 1011,

		[EnumMember]
		Reserved705 = 1012,

		[EnumMember]
		Reserved706 = 1013,

		[EnumMember]
		Reserved707 = 1014,

		[EnumMember]
		Reserved708 = 1015,

		[EnumMember]
		Reserved709 = 1016,

		[EnumMember]
		Reserved710 = 1017,

		[EnumMember]
		Reserved711 = 1018,

		[EnumMember]
		Reserved712 = 1019,

		[EnumMember]
		Reserved713 = 1020,

		[EnumMember]
		Reserved714 = 1021,

		[EnumMember]
		Reserved715 = 1022,

		[EnumMember]
		Reserved716 = 1023,

		/// <summary>
		/// Reserved717 = 307 + 717 = 1024. The number follows the same 307-offset rule as every
		/// other Reserved member.
		/// </summary>
		[EnumMember]
		Reserved717 = 1024,

		[EnumMember]
		Reserved718 = 1025,

		[EnumMember]
		Reserved719 = 1026,

		[EnumMember]
		Reserved720 = 1027,

		[EnumMember]
		Reserved721 = 1028,

		[EnumMember]
		Reserved722 = 1029,

		[EnumMember]
		Reserved723 = 1030,

		[EnumMember]
		Reserved724 = 1031,

		[EnumMember]
		Reserved725 = 1032,

		[EnumMember]
		Reserved726 = 1033,

		[EnumMember]
		Reserved727 = 1034,

		[EnumMember]
		Reserved728 = 1035,

		[EnumMember]
		Reserved729 = 1036,

		[EnumMember]
		Reserved730 = 1037,

		[EnumMember]
		Reserved731 = 1038,

		[EnumMember]
		Reserved732 = 1039,

		[EnumMember]
		Reserved733 = 1040,

		[EnumMember]
		Reserved734 = 1041,

		[EnumMember]
		Reserved735 = 1042,

		[EnumMember]
		Reserved736 = 1043,

		[EnumMember]
		Reserved737 = 1044,

		[EnumMember]
		Reserved738 = 1045,

		[EnumMember]
		Reserved739 = 1046,

		[EnumMember]
		Reserved740 = 1047,

		[EnumMember]
		Reserved741 = 1048,

		[EnumMember]
		Reserved742 = 1049,

		[EnumMember]
		Reserved743 = 1050,

		[EnumMember]
		Reserved744 = 1051,

		[EnumMember]
		Reserved745 = 1052,

		[EnumMember]
		Reserved746 = 1053,

		[EnumMember]
		Reserved747 = 1054,

		[EnumMember]
		Reserved748 = 1055,

		[EnumMember]
		Reserved749 = 1056,

		[EnumMember]
		Reserved750 = 1057,

		[EnumMember]
		Reserved751 = 1058,

		[EnumMember]
		Reserved752 = 1059,

		[EnumMember]
		Reserved753 = 1060,

		[EnumMember]
		Reserved754 = 1061,

		[EnumMember]
		Reserved755 = 1062,

		[EnumMember]
		Reserved756 = 1063,

		[EnumMember]
		Reserved757 = 1064,

		[EnumMember]
		Reserved758 = 1065,

		[EnumMember]
		Reserved759 = 1066,

		[EnumMember]
		Reserved760 = 1067,

		[EnumMember]
		Reserved761 = 1068,

		[EnumMember]
		Reserved762 = 1069,

		[EnumMember]
		Reserved763 = 1070,

		[EnumMember]
		Reserved764 = 1071,

		[EnumMember]
		Reserved765 = 1072,

		[EnumMember]
		Reserved766 = 1073,

		[EnumMember]
		Reserved767 = 1074,

		[EnumMember]
		Reserved768 = 1075,

		[EnumMember]
		Reserved769 = 1076,

		[EnumMember]
		Reserved770 = 1077,

		[EnumMember]
		Reserved771 = 1078,

		[EnumMember]
		Reserved772 = 1079,

		[EnumMember]
		Reserved773 = 1080,

		[EnumMember]
		Reserved774 = 1081,

		[EnumMember]
		Reserved775 = 1082,

		[EnumMember]
		Reserved776 = 1083,

		[EnumMember]
		Reserved777 = 1084,

		[EnumMember]
		Reserved778 = 1085,

		[EnumMember]
		Reserved779 = 1086,

		[EnumMember]
		Reserved780 = 1087,

		[EnumMember]
		Reserved781 = 1088,

		[EnumMember]
		Reserved782 = 1089,

		[EnumMember]
		Reserved783 = 1090,

		[EnumMember]
		Reserved784 = 1091,

		[EnumMember]
		Reserved785 = 1092,

		[EnumMember]
		Reserved786 = 1093,

		[EnumMember]
		Reserved787 = 1094,

		[EnumMember]
		Reserved788 = 1095,

		[EnumMember]
		Reserved789 = 1096,

		[EnumMember]
		Reserved790 = 1097,

		[EnumMember]
		Reserved791 = 1098,

		[EnumMember]
		Reserved792 = 1099,

		[EnumMember]
		Reserved793 = 1100,

		[EnumMember]
		Reserved794 = 1101,

		[EnumMember]
		Reserved795 = 1102,

		[EnumMember]
		Reserved796 = 1103,

		[EnumMember]
		Reserved797 = 1104,

		[EnumMember]
		Reserved798 = 1105,

		[EnumMember]
		Reserved799 = 1106,

		/// <summary>
		/// Reserved800 = 307 + 800 = 1107. Adding a member past the end with the next free number,
		/// 1307, leaves every existing name and number untouched.
		/// </summary>
		[EnumMember]
		Reserved800 = 1107,

		[EnumMember]
		Reserved801 = 1108,

		[EnumMember]
		Reserved802 = 1109,

		[EnumMember]
		Reserved803 = 1110,

		[EnumMember]
		Reserved804 = 1111,

		[EnumMember]
		Reserved805 = 1112,

		[EnumMember]
		Reserved806 = 1113,

		[EnumMember]
		Reserved807 = 1114,

		[EnumMember]
		Reserved808 = 1115,

		[EnumMember]
		Reserved809 = 1116,

		[EnumMember]
		Reserved810 = 1117,

		[EnumMember]
		Reserved811 = 1118,

		[EnumMember]
		Reserved812 = 1119,

		[EnumMember]
		Reserved813 = 1120,

		[EnumMember]
		Reserved814 = 1121,

		[EnumMember]
		Reserved815 = 1122,

		[EnumMember]
		Reserved816 = 1123,

		[EnumMember]
		Reserved817 = 1124,

		[EnumMember]
		Reserved818 = 1125,

		[EnumMember]
		Reserved819 = 1126,

		[EnumMember]
		Reserved820 = 1127,

		[EnumMember]
		Reserved821 = 1128,

		[EnumMember]
		Reserved822 = 1129,

		[EnumMember]
		Reserved823 = 1130,

		[EnumMember]
		Reserved824 = 1131,

		[EnumMember]
		Reserved825 = 1132,

		[EnumMember]
		Reserved826 = 1133,

		[EnumMember]
		Reserved827 = 1134,

		[EnumMember]
		Reserved828 = 1135,

		[EnumMember]
		Reserved829 = 1136,

		[EnumMember]
		Reserved830 = 1137,

		[EnumMember]
		Reserved831 = 1138,

		[EnumMember]
		Reserved832 = 1139,

		[EnumMember]
		Reserved833 = 1140,

		[EnumMember]
		Reserved834 = 1141,

		[EnumMember]
		Reserved835 = 1142,

		[EnumMember]
		Reserved836 = 1143,

		[EnumMember]
		Reserved837 = 1144,

		[EnumMember]
		Reserved838 = 1145,

		[EnumMember]
		Reserved839 = 1146,

		[EnumMember]
		Reserved840 = 1147,

		[EnumMember]
		Reserved841 = 1148,

		[EnumMember]
		Reserved842 = 1149,

		[EnumMember]
		Reserved843 = 1150,

		[EnumMember]
		Reserved844 = 1151,

		[EnumMember]
		Reserved845 = 1152,

		[EnumMember]
		Reserved846 = 1153,

		[EnumMember]
		Reserved847 = 1154,

		[EnumMember]
		Reserved848 = 1155,

		[EnumMember]
		Reserved849 = 1156,

		[EnumMember]
		Reserved850 = 1157,

		[EnumMember]
		Reserved851 = 1158,

		[EnumMember]
		Reserved852 = 1159,

		[EnumMember]
		Reserved853 = 1160,

		[EnumMember]
		Reserved854 = 1161,

		[EnumMember]
		Reserved855 = 1162,

		[EnumMember]
		Reserved856 = 1163,

		[EnumMember]
		Reserved857 = 1164,

		[EnumMember]
		Reserved858 = 1165,

		[EnumMember]
		Reserved859 = 1166,

		[EnumMember]
		Reserved860 = 1167,

		[EnumMember]
		Reserved861 = 1168,

		[EnumMember]
		Reserved862 = 1169,

		[EnumMember]
		Reserved863 = 1170,

		[EnumMember]
		Reserved864 = 1171,

		[EnumMember]
		Reserved865 = 1172,

		[EnumMember]
		Reserved866 = 1173,

		[EnumMember]
		Reserved867 = 1174,

		[EnumMember]
		Reserved868 = 1175,

		[EnumMember]
		Reserved869 = 1176,

		[EnumMember]
		Reserved870 = 1177,

		[EnumMember]
		Reserved871 = 1178,

		[EnumMember]
		Reserved872 = 1179,

		[EnumMember]
		Reserved873 = 1180,

		[EnumMember]
		Reserved874 = 1181,

		[EnumMember]
		Reserved875 = 1182,

		[EnumMember]
		Reserved876 = 1183,

		[EnumMember]
		Reserved877 = 1184,

		[EnumMember]
		Reserved878 = 1185,

		[EnumMember]
		Reserved879 = 1186,

		[EnumMember]
		Reserved880 = 1187,

		[EnumMember]
		Reserved881 = 1188,

		[EnumMember]
		Reserved882 = 1189,

		[EnumMember]
		Reserved883 = 1190,

		[EnumMember]
		Reserved884 = 1191,

		[EnumMember]
		Reserved885 = 1192,

		[EnumMember]
		Reserved886 = 1193,

		[EnumMember]
		Reserved887 = 1194,

		[EnumMember]
		Reserved888 = 1195,

		[EnumMember]
		Reserved889 = 1196,

		[EnumMember]
		Reserved890 = 1197,

		[EnumMember]
		Reserved891 = 1198,

		[EnumMember]
		Reserved892 = 1199,

		[EnumMember]
		Reserved893 = 1200,

		[EnumMember]
		Reserved894 = 1201,

		[EnumMember]
		Reserved895 = 1202,

		[EnumMember]
		Reserved896 = 1203,

		[EnumMember]
		Reserved897 = 1204,

		[EnumMember]
		Reserved898 = 1205,

		[EnumMember]
		Reserved899 = 1206,

		/// <summary>
		/// Reserved900 = 307 + 900 = 1207. An older peer whose enum lacks a newly added member
		/// rejects that member's name when deserializing, so both sides need the same member set.
		/// </summary>
		[EnumMember]
		Reserved900 = 1207,

		[EnumMember]
		Reserved901 = 1208,

		[EnumMember]
		Reserved902 = 1209,

		[EnumMember]
		Reserved903 = 1210,

		[EnumMember]
		Reserved904 = 1211,

		[EnumMember]
		Reserved905 = 1212,

		[EnumMember]
		Reserved906 = 1213,

		[EnumMember]
		Reserved907 = 1214,

		[EnumMember]
		Reserved908 = 1215,

		[EnumMember]
		Reserved909 = 1216,

		[EnumMember]
		Reserved910 = 1217,

		[EnumMember]
		Reserved911 = 1218,

		[EnumMember]
		Reserved912 = 1219,

		[EnumMember]
		Reserved913 = 1220,

		[EnumMember]
		Reserved914 = 1221,

		[EnumMember]
		Reserved915 = 1222,

		[EnumMember]
		Reserved916 = 1223,

		[EnumMember]
		Reserved917 = 1224,

		[EnumMember]
		Reserved918 = 1225,

		[EnumMember]
		Reserved919 = 1226,

		[EnumMember]
		Reserved920 = 1227,

		[EnumMember]
		Reserved921 = 1228,

		[EnumMember]
		Reserved922 = 1229,

		[EnumMember]
		Reserved923 = 1230,

		[EnumMember]
		Reserved924 = 1231,

		[EnumMember]
		Reserved925 = 1232,

		[EnumMember]
		Reserved926 = 1233,

		[EnumMember]
		Reserved927 = 1234,

		[EnumMember]
		Reserved928 = 1235,

		[EnumMember]
		Reserved929 = 1236,

		[EnumMember]
		Reserved930 = 1237,

		[EnumMember]
		Reserved931 = 1238,

		[EnumMember]
		Reserved932 = 1239,

		[EnumMember]
		Reserved933 = 1240,

		[EnumMember]
		Reserved934 = 1241,

		[EnumMember]
		Reserved935 = 1242,

		[EnumMember]
		Reserved936 = 1243,

		[EnumMember]
		Reserved937 = 1244,

		[EnumMember]
		Reserved938 = 1245,

		[EnumMember]
		Reserved939 = 1246,

		[EnumMember]
		Reserved940 = 1247,

		[EnumMember]
		Reserved941 = 1248,

		[EnumMember]
		Reserved942 = 1249,

		[EnumMember]
		Reserved943 = 1250,

		[EnumMember]
		Reserved944 = 1251,

		[EnumMember]
		Reserved945 = 1252,

		[EnumMember]
		Reserved946 = 1253,

		[EnumMember]
		Reserved947 = 1254,

		[EnumMember]
		Reserved948 = 1255,

		[EnumMember]
		Reserved949 = 1256,

		[EnumMember]
		Reserved950 = 1257,

		[EnumMember]
		Reserved951 = 1258,

		[EnumMember]
		Reserved952 = 1259,

		[EnumMember]
		Reserved953 = 1260,

		[EnumMember]
		Reserved954 = 1261,

		[EnumMember]
		Reserved955 = 1262,

		[EnumMember]
		Reserved956 = 1263,

		[EnumMember]
		Reserved957 = 1264,

		[EnumMember]
		Reserved958 = 1265,

		[EnumMember]
		Reserved959 = 1266,

		[EnumMember]
		Reserved960 = 1267,

		[EnumMember]
		Reserved961 = 1268,

		[EnumMember]
		Reserved962 = 1269,

		[EnumMember]
		Reserved963 = 1270,

		[EnumMember]
		Reserved964 = 1271,

		[EnumMember]
		Reserved965 = 1272,

		[EnumMember]
		Reserved966 = 1273,

		[EnumMember]
		Reserved967 = 1274,

		[EnumMember]
		Reserved968 = 1275,

		[EnumMember]
		Reserved969 = 1276,

		[EnumMember]
		Reserved970 = 1277,

		[EnumMember]
		Reserved971 = 1278,

		[EnumMember]
		Reserved972 = 1279,

		[EnumMember]
		Reserved973 = 1280,

		[EnumMember]
		Reserved974 = 1281,

		[EnumMember]
		Reserved975 = 1282,

		[EnumMember]
		Reserved976 = 1283,

		[EnumMember]
		Reserved977 = 1284,

		[EnumMember]
		Reserved978 = 1285,

		[EnumMember]
		Reserved979 = 1286,

		[EnumMember]
		Reserved980 = 1287,

		[EnumMember]
		Reserved981 = 1288,

		[EnumMember]
		Reserved982 = 1289,

		[EnumMember]
		Reserved983 = 1290,

		[EnumMember]
		Reserved984 = 1291,

		[EnumMember]
		Reserved985 = 1292,

		[EnumMember]
		Reserved986 = 1293,

		[EnumMember]
		Reserved987 = 1294,

		[EnumMember]
		Reserved988 = 1295,

		[EnumMember]
		Reserved989 = 1296,

		[EnumMember]
		Reserved990 = 1297,

		[EnumMember]
		Reserved991 = 1298,

		[EnumMember]
		Reserved992 = 1299,

		[EnumMember]
		Reserved993 = 1300,

		[EnumMember]
		Reserved994 = 1301,

		[EnumMember]
		Reserved995 = 1302,

		[EnumMember]
		Reserved996 = 1303,

		[EnumMember]
		Reserved997 = 1304,

		[EnumMember]
		Reserved998 = 1305,

		/// <summary>
		/// Reserved999 = 307 + 999 = 1306, the largest value in the type. Any integer above 1306
		/// cast to ObjectServerType is undefined, and DataContractSerializer cannot serialize it.
		/// </summary>
		[EnumMember]
		Reserved999 = 1306,
	}
}
