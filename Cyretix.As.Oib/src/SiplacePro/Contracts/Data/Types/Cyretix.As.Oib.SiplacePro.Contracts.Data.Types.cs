/*
 * Defines FolderServerType, a set of named integer codes that the data-contract serializer
 * exchanges under a fixed contract name and XML namespace. The type is marked obsolete, so any
 * code that refers to it builds with a compiler warning. Every member carries EnumMember, which
 * lets the serializer write and read that member by its name. An integer that matches no member,
 * such as a plain cast of 1040, cannot be serialized. Named members sit at 0, at 1000 through
 * 1039, at six scattered codes from 1241 to 1307, and in a contiguous run where ReservedN equals
 * 1307 + N for N from 1 to 999.
 */
using System.Runtime.Serialization;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Types {
    /// <summary>
    /// The Name and Namespace strings here, not the CLR type name or the C# namespace, form the XML
    /// qualified name that the serializer writes and expects. Changing either string makes this
    /// contract incompatible with peers that still use the old one, even if nothing else changes.
    /// The System.Obsolete attribute below has no message and is not marked as an error, so uses of
    /// the type produce a compiler warning but still build.
    /// </summary>
    [DataContract(Name = @"FolderServerType", Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Types/")]
    [System.Obsolete]
    public enum FolderServerType {
        /// <summary>
        /// Undefined is the only member at 0. It is therefore what default(FolderServerType), an
        /// unassigned field of this type and a cast of zero all produce. Because it carries
        /// EnumMember, such a default value still serializes, as the text Undefined, instead of
        /// failing.
        /// </summary>
        [EnumMember]
        Undefined = 0,
        /// <summary>
        /// The data-contract serializer writes an enum by member name, not by number, so this
        /// member goes on the wire as the text Null rather than 1000. Renaming any member changes
        /// its wire form, while changing only its number affects just the code that casts to or
        /// from int. Null is an ordinary member with the value 1000 and has nothing to do with a C#
        /// null reference; a non-nullable FolderServerType variable can never be null.
        /// </summary>
        [EnumMember]
        Null = 1000,
        /// <summary>
        /// The enum has no Flags attribute, and its values are consecutive integers rather than
        /// separate bits. All is therefore only the single code 1001 and does not include the other
        /// members, so a test such as value == All matches this one code and nothing else.
        /// </summary>
        [EnumMember]
        All = 1001,
        [EnumMember]
        CadWizardFormat = 1002,
        /// <summary>
        /// Bitwise operators give misleading results on these codes. For example, Line | NozzleType
        /// is 1003 | 1004, which in binary is 1111101011 | 1111101100 = 1111101111, or 1007, the
        /// code of ComponentShape. Only equality comparison tells members apart reliably.
        /// </summary>
        [EnumMember]
        Line = 1003,
        [EnumMember]
        NozzleType = 1004,
        [EnumMember]
        Board = 1005,
        [EnumMember]
        VisionDataManager = 1006,
        [EnumMember]
        ComponentShape = 1007,
        [EnumMember]
        User = 1008,
        [EnumMember]
        Folder = 1009,
        /// <summary>
        /// From Null at 1000 through LinearFeederType at 1039, each code is the previous one plus
        /// one, giving forty members with no gaps. If two members ever shared a value, they could
        /// not be told apart once stored as a number, and Enum.ToString would return only one of
        /// their names.
        /// </summary>
        [EnumMember]
        ClusterJob = 1010,
        [EnumMember]
        OptRestrictions = 1011,
        [EnumMember]
        Setup = 1012,
        [EnumMember]
        PlacementList = 1013,
        [EnumMember]
        FiducialType = 1014,
        [EnumMember]
        Station = 1015,
        [EnumMember]
        Recipe = 1016,
        [EnumMember]
        Inventory = 1017,
        [EnumMember]
        SecurityManager = 1018,
        /// <summary>
        /// Declaration order matches numeric order throughout this enum, and Enum.GetValues returns
        /// values sorted by their unsigned magnitude. That call therefore lists the members in the
        /// same order as this source, starting with Undefined and ending with Reserved999.
        /// </summary>
        [EnumMember]
        Job = 1019,
        [EnumMember]
        Blob = 1020,
        [EnumMember]
        Table = 1021,
        [EnumMember]
        TrayReserveType = 1022,
        [EnumMember]
        ComponentPackage = 1023,
        [EnumMember]
        ProductionSchedule = 1024,
        /// <summary>
        /// Because the 1000 to 1039 block is contiguous, the test value &gt;= Null &amp;&amp; value
        /// &lt;= LinearFeederType selects exactly those forty members. The broader test value &gt;
        /// ConveyorSystemType, by contrast, catches every reserved member together with any
        /// undefined integer above 2306.
        /// </summary>
        [EnumMember]
        Component = 1025,
        [EnumMember]
        VisionSystemType = 1026,
        [EnumMember]
        AttachableHeadType = 1027,
        [EnumMember]
        MatrixTrayFeederType = 1028,
        [EnumMember]
        TableType = 1029,
        [EnumMember]
        ScannerType = 1030,
        [EnumMember]
        NozzleChangerType = 1031,
        [EnumMember]
        LinearReserveType = 1032,
        [EnumMember]
        TrayFeederType = 1033,
        [EnumMember]
        StationType = 1034,
        [EnumMember]
        TapeFixedReserveType = 1035,
        [EnumMember]
        TapeFeederType = 1036,
        [EnumMember]
        NozzleMagazineType = 1037,
        [EnumMember]
        CameraType = 1038,
        [EnumMember]
        LinearFeederType = 1039,
        /// <summary>
        /// The numbers jump here from 1039 to 1241, so no integer from 1040 through 1240 has a
        /// member. Casting such a number, say 1100, to FolderServerType still compiles and runs.
        /// Enum.IsDefined returns false for it, ToString gives the text 1100, and the data-contract
        /// serializer refuses to write it because no EnumMember matches.
        /// </summary>
        [EnumMember]
        ResourceExclusionManager = 1241,
        /// <summary>
        /// The value 1242 is skipped between ResourceExclusionManager (1241) and
        /// SetupVerificationManager (1243). That single value behaves like the larger gap before
        /// it: it can be cast and stored, but it is not defined and cannot be serialized.
        /// </summary>
        [EnumMember]
        SetupVerificationManager = 1243,
        [EnumMember]
        CommentManager = 1244,
        /// <summary>
        /// SetupVerificationManager (1243), CommentManager (1244) and ProductionDataManager (1245)
        /// are the only run of consecutive codes above 1039 before the reserved block.
        /// </summary>
        [EnumMember]
        ProductionDataManager = 1245,
        /// <summary>
        /// After ProductionDataManager at 1245, the codes jump to 1275 here, leaving 1246 through
        /// 1274 without members. They jump again to 1307 on the next member, leaving 1276 through
        /// 1306 empty as well.
        /// </summary>
        [EnumMember]
        PresentationDataManager = 1275,
        /// <summary>
        /// ConveyorSystemType at 1307 is the last member whose name is not of the form ReservedN.
        /// Reserved1 takes the very next integer, so no gap lies between this code and the reserved
        /// run.
        /// </summary>
        [EnumMember]
        ConveyorSystemType = 1307,
        /// <summary>
        /// Each ReservedN has the value 1307 + N. For example, Reserved1 is 1307 + 1 = 1308, and
        /// the last one, Reserved999, is 1307 + 999 = 2306. A reserved member serializes by its
        /// name like any other, so the wire text for code 1308 is Reserved1, and renaming such a
        /// member changes that text for any data already written.
        /// </summary>
        [EnumMember]
        Reserved1 = 1308,
        [EnumMember]
        Reserved2 = 1309,
        [EnumMember]
        Reserved3 = 1310,
        [EnumMember]
        Reserved4 = 1311,
        [EnumMember]
        Reserved5 = 1312,
        [EnumMember]
        Reserved6 = 1313,
        [EnumMember]
        Reserved7 = 1314,
        [EnumMember]
        Reserved8 = 1315,
        [EnumMember]
        Reserved9 = 1316,
        [EnumMember]
        Reserved10 = 1317,
        [EnumMember]
        Reserved11 = 1318,
        [EnumMember]
        Reserved12 = 1319,
        [EnumMember]
        Reserved13 = 1320,
        [EnumMember]
        Reserved14 = 1321,
        [EnumMember]
        Reserved15 = 1322,
        [EnumMember]
        Reserved16 = 1323,
        [EnumMember]
        Reserved17 = 1324,
        [EnumMember]
        Reserved18 = 1325,
        [EnumMember]
        Reserved19 = 1326,
        [EnumMember]
        Reserved20 = 1327,
        [EnumMember]
        Reserved21 = 1328,
        [EnumMember]
        Reserved22 = 1329,
        [EnumMember]
        Reserved23 = 1330,
        [EnumMember]
        Reserved24 = 1331,
        [EnumMember]
        Reserved25 = 1332,
        [EnumMember]
        Reserved26 = 1333,
        [EnumMember]
        Reserved27 = 1334,
        [EnumMember]
        Reserved28 = 1335,
        [EnumMember]
        Reserved29 = 1336,
        [EnumMember]
        Reserved30 = 1337,
        [EnumMember]
        Reserved31 = 1338,
        [EnumMember]
        Reserved32 = 1339,
        [EnumMember]
        Reserved33 = 1340,
        [EnumMember]
        Reserved34 = 1341,
        [EnumMember]
        Reserved35 = 1342,
        [EnumMember]
        Reserved36 = 1343,
        [EnumMember]
        Reserved37 = 1344,
        [EnumMember]
        Reserved38 = 1345,
        [EnumMember]
        Reserved39 = 1346,
        [EnumMember]
        Reserved40 = 1347,
        [EnumMember]
        Reserved41 = 1348,
        [EnumMember]
        Reserved42 = 1349,
        [EnumMember]
        Reserved43 = 1350,
        [EnumMember]
        Reserved44 = 1351,
        [EnumMember]
        Reserved45 = 1352,
        [EnumMember]
        Reserved46 = 1353,
        [EnumMember]
        Reserved47 = 1354,
        [EnumMember]
        Reserved48 = 1355,
        [EnumMember]
        Reserved49 = 1356,
        [EnumMember]
        Reserved50 = 1357,
        [EnumMember]
        Reserved51 = 1358,
        [EnumMember]
        Reserved52 = 1359,
        [EnumMember]
        Reserved53 = 1360,
        [EnumMember]
        Reserved54 = 1361,
        [EnumMember]
        Reserved55 = 1362,
        [EnumMember]
        Reserved56 = 1363,
        [EnumMember]
        Reserved57 = 1364,
        [EnumMember]
        Reserved58 = 1365,
        [EnumMember]
        Reserved59 = 1366,
        [EnumMember]
        Reserved60 = 1367,
        [EnumMember]
        Reserved61 = 1368,
        [EnumMember]
        Reserved62 = 1369,
        [EnumMember]
        Reserved63 = 1370,
        [EnumMember]
        Reserved64 = 1371,
        [EnumMember]
        Reserved65 = 1372,
        [EnumMember]
        Reserved66 = 1373,
        [EnumMember]
        Reserved67 = 1374,
        [EnumMember]
        Reserved68 = 1375,
        [EnumMember]
        Reserved69 = 1376,
        [EnumMember]
        Reserved70 = 1377,
        [EnumMember]
        Reserved71 = 1378,
        [EnumMember]
        Reserved72 = 1379,
        [EnumMember]
        Reserved73 = 1380,
        [EnumMember]
        Reserved74 = 1381,
        [EnumMember]
        Reserved75 = 1382,
        [EnumMember]
        Reserved76 = 1383,
        [EnumMember]
        Reserved77 = 1384,
        [EnumMember]
        Reserved78 = 1385,
        [EnumMember]
        Reserved79 = 1386,
        [EnumMember]
        Reserved80 = 1387,
        [EnumMember]
        Reserved81 = 1388,
        [EnumMember]
        Reserved82 = 1389,
        [EnumMember]
        Reserved83 = 1390,
        [EnumMember]
        Reserved84 = 1391,
        [EnumMember]
        Reserved85 = 1392,
        [EnumMember]
        Reserved86 = 1393,
        [EnumMember]
        Reserved87 = 1394,
        [EnumMember]
        Reserved88 = 1395,
        [EnumMember]
        Reserved89 = 1396,
        [EnumMember]
        Reserved90 = 1397,
        [EnumMember]
        Reserved91 = 1398,
        [EnumMember]
        Reserved92 = 1399,
        [EnumMember]
        Reserved93 = 1400,
        [EnumMember]
        Reserved94 = 1401,
        [EnumMember]
        Reserved95 = 1402,
        [EnumMember]
        Reserved96 = 1403,
        [EnumMember]
        Reserved97 = 1404,
        [EnumMember]
        Reserved98 = 1405,
        [EnumMember]
        Reserved99 = 1406,
        /// <summary>
        /// Applying the formula: Reserved99 is 1307 + 99 = 1406. The values, like all values in
        /// this enum, stay well inside the int range and are never negative.
        /// </summary>
        [EnumMember]
        Reserved100 = 1407,
        [EnumMember]
        Reserved101 = 1408,
        [EnumMember]
        Reserved102 = 1409,
        [EnumMember]
        Reserved103 = 1410,
        [EnumMember]
        Reserved104 = 1411,
        [EnumMember]
        Reserved105 = 1412,
        [EnumMember]
        Reserved106 = 1413,
        [EnumMember]
        Reserved107 = 1414,
        [EnumMember]
        Reserved108 = 1415,
        [EnumMember]
        Reserved109 = 1416,
        [EnumMember]
        Reserved110 = 1417,
        [EnumMember]
        Reserved111 = 1418,
        [EnumMember]
        Reserved112 = 1419,
        [EnumMember]
        Reserved113 = 1420,
        [EnumMember]
        Reserved114 = 1421,
        [EnumMember]
        Reserved115 = 1422,
        [EnumMember]
        Reserved116 = 1423,
        [EnumMember]
        Reserved117 = 1424,
        [EnumMember]
        Reserved118 = 1425,
        [EnumMember]
        Reserved119 = 1426,
        [EnumMember]
        Reserved120 = 1427,
        [EnumMember]
        Reserved121 = 1428,
        [EnumMember]
        Reserved122 = 1429,
        [EnumMember]
        Reserved123 = 1430,
        [EnumMember]
        Reserved124 = 1431,
        [EnumMember]
        Reserved125 = 1432,
        [EnumMember]
        Reserved126 = 1433,
        [EnumMember]
        Reserved127 = 1434,
        [EnumMember]
        Reserved128 = 1435,
        [EnumMember]
        Reserved129 = 1436,
        [EnumMember]
        Reserved130 = 1437,
        [EnumMember]
        Reserved131 = 1438,
        [EnumMember]
        Reserved132 = 1439,
        [EnumMember]
        Reserved133 = 1440,
        [EnumMember]
        Reserved134 = 1441,
        [EnumMember]
        Reserved135 = 1442,
        [EnumMember]
        Reserved136 = 1443,
        [EnumMember]
        Reserved137 = 1444,
        [EnumMember]
        Reserved138 = 1445,
        [EnumMember]
        Reserved139 = 1446,
        [EnumMember]
        Reserved140 = 1447,
        [EnumMember]
        Reserved141 = 1448,
        [EnumMember]
        Reserved142 = 1449,
        [EnumMember]
        Reserved143 = 1450,
        [EnumMember]
        Reserved144 = 1451,
        [EnumMember]
        Reserved145 = 1452,
        [EnumMember]
        Reserved146 = 1453,
        [EnumMember]
        Reserved147 = 1454,
        [EnumMember]
        Reserved148 = 1455,
        [EnumMember]
        Reserved149 = 1456,
        [EnumMember]
        Reserved150 = 1457,
        [EnumMember]
        Reserved151 = 1458,
        [EnumMember]
        Reserved152 = 1459,
        [EnumMember]
        Reserved153 = 1460,
        [EnumMember]
        Reserved154 = 1461,
        [EnumMember]
        Reserved155 = 1462,
        [EnumMember]
        Reserved156 = 1463,
        [EnumMember]
        Reserved157 = 1464,
        [EnumMember]
        Reserved158 = 1465,
        [EnumMember]
        Reserved159 = 1466,
        [EnumMember]
        Reserved160 = 1467,
        [EnumMember]
        Reserved161 = 1468,
        [EnumMember]
        Reserved162 = 1469,
        [EnumMember]
        Reserved163 = 1470,
        [EnumMember]
        Reserved164 = 1471,
        [EnumMember]
        Reserved165 = 1472,
        [EnumMember]
        Reserved166 = 1473,
        [EnumMember]
        Reserved167 = 1474,
        [EnumMember]
        Reserved168 = 1475,
        [EnumMember]
        Reserved169 = 1476,
        [EnumMember]
        Reserved170 = 1477,
        [EnumMember]
        Reserved171 = 1478,
        [EnumMember]
        Reserved172 = 1479,
        [EnumMember]
        Reserved173 = 1480,
        [EnumMember]
        Reserved174 = 1481,
        [EnumMember]
        Reserved175 = 1482,
        [EnumMember]
        Reserved176 = 1483,
        [EnumMember]
        Reserved177 = 1484,
        [EnumMember]
        Reserved178 = 1485,
        [EnumMember]
        Reserved179 = 1486,
        [EnumMember]
        Reserved180 = 1487,
        [EnumMember]
        Reserved181 = 1488,
        [EnumMember]
        Reserved182 = 1489,
        [EnumMember]
        Reserved183 = 1490,
        [EnumMember]
        Reserved184 = 1491,
        [EnumMember]
        Reserved185 = 1492,
        [EnumMember]
        Reserved186 = 1493,
        [EnumMember]
        Reserved187 = 1494,
        [EnumMember]
        Reserved188 = 1495,
        [EnumMember]
        Reserved189 = 1496,
        [EnumMember]
        Reserved190 = 1497,
        [EnumMember]
        Reserved191 = 1498,
        [EnumMember]
        Reserved192 = 1499,
        [EnumMember]
        Reserved193 = 1500,
        [EnumMember]
        Reserved194 = 1501,
        [EnumMember]
        Reserved195 = 1502,
        [EnumMember]
        Reserved196 = 1503,
        [EnumMember]
        Reserved197 = 1504,
        [EnumMember]
        Reserved198 = 1505,
        [EnumMember]
        Reserved199 = 1506,
        [EnumMember]
        Reserved200 = 1507,
        [EnumMember]
        Reserved201 = 1508,
        [EnumMember]
        Reserved202 = 1509,
        [EnumMember]
        Reserved203 = 1510,
        [EnumMember]
        Reserved204 = 1511,
        [EnumMember]
        Reserved205 = 1512,
        [EnumMember]
        Reserved206 = 1513,
        [EnumMember]
        Reserved207 = 1514,
        [EnumMember]
        Reserved208 = 1515,
        [EnumMember]
        Reserved209 = 1516,
        [EnumMember]
        Reserved210 = 1517,
        [EnumMember]
        Reserved211 = 1518,
        [EnumMember]
        Reserved212 = 1519,
        [EnumMember]
        Reserved213 = 1520,
        [EnumMember]
        Reserved214 = 1521,
        [EnumMember]
        Reserved215 = 1522,
        [EnumMember]
        Reserved216 = 1523,
        [EnumMember]
        Reserved217 = 1524,
        [EnumMember]
        Reserved218 = 1525,
        [EnumMember]
        Reserved219 = 1526,
        [EnumMember]
        Reserved220 = 1527,
        [EnumMember]
        Reserved221 = 1528,
        [EnumMember]
        Reserved222 = 1529,
        [EnumMember]
        Reserved223 = 1530,
        [EnumMember]
        Reserved224 = 1531,
        [EnumMember]
        Reserved225 = 1532,
        [EnumMember]
        Reserved226 = 1533,
        [EnumMember]
        Reserved227 = 1534,
        [EnumMember]
        Reserved228 = 1535,
        [EnumMember]
        Reserved229 = 1536,
        [EnumMember]
        Reserved230 = 1537,
        [EnumMember]
        Reserved231 = 1538,
        [EnumMember]
        Reserved232 = 1539,
        [EnumMember]
        Reserved233 = 1540,
        [EnumMember]
        Reserved234 = 1541,
        [EnumMember]
        Reserved235 = 1542,
        [EnumMember]
        Reserved236 = 1543,
        [EnumMember]
        Reserved237 = 1544,
        [EnumMember]
        Reserved238 = 1545,
        [EnumMember]
        Reserved239 = 1546,
        [EnumMember]
        Reserved240 = 1547,
        [EnumMember]
        Reserved241 = 1548,
        [EnumMember]
        Reserved242 = 1549,
        [EnumMember]
        Reserved243 = 1550,
        [EnumMember]
        Reserved244 = 1551,
        [EnumMember]
        Reserved245 = 1552,
        [EnumMember]
        Reserved246 = 1553,
        [EnumMember]
        Reserved247 = 1554,
        [EnumMember]
        Reserved248 = 1555,
        [EnumMember]
        Reserved249 = 1556,
        /// <summary>
        /// If incoming XML names no member, for example a misspelled reserved name or a name
        /// outside this list, the data-contract serializer throws a SerializationException. It does
        /// not fall back to a numeric value.
        /// </summary>
        [EnumMember]
        Reserved250 = 1557,
        [EnumMember]
        Reserved251 = 1558,
        [EnumMember]
        Reserved252 = 1559,
        [EnumMember]
        Reserved253 = 1560,
        [EnumMember]
        Reserved254 = 1561,
        [EnumMember]
        Reserved255 = 1562,
        [EnumMember]
        Reserved256 = 1563,
        [EnumMember]
        Reserved257 = 1564,
        [EnumMember]
        Reserved258 = 1565,
        [EnumMember]
        Reserved259 = 1566,
        [EnumMember]
        Reserved260 = 1567,
        [EnumMember]
        Reserved261 = 1568,
        [EnumMember]
        Reserved262 = 1569,
        [EnumMember]
        Reserved263 = 1570,
        [EnumMember]
        Reserved264 = 1571,
        [EnumMember]
        Reserved265 = 1572,
        [EnumMember]
        Reserved266 = 1573,
        [EnumMember]
        Reserved267 = 1574,
        [EnumMember]
        Reserved268 = 1575,
        [EnumMember]
        Reserved269 = 1576,
        [EnumMember]
        Reserved270 = 1577,
        [EnumMember]
        Reserved271 = 1578,
        [EnumMember]
        Reserved272 = 1579,
        [EnumMember]
        Reserved273 = 1580,
        [EnumMember]
        Reserved274 = 1581,
        [EnumMember]
        Reserved275 = 1582,
        [EnumMember]
        Reserved276 = 1583,
        [EnumMember]
        Reserved277 = 1584,
        [EnumMember]
        Reserved278 = 1585,
        [EnumMember]
        Reserved279 = 1586,
        [EnumMember]
        Reserved280 = 1587,
        [EnumMember]
        Reserved281 = 1588,
        [EnumMember]
        Reserved282 = 1589,
        [EnumMember]
        Reserved283 = 1590,
        [EnumMember]
        Reserved284 = 1591,
        [EnumMember]
        Reserved285 = 1592,
        [EnumMember]
        Reserved286 = 1593,
        [EnumMember]
        Reserved287 = 1594,
        [EnumMember]
        Reserved288 = 1595,
        [EnumMember]
        Reserved289 = 1596,
        [EnumMember]
        Reserved290 = 1597,
        [EnumMember]
        Reserved291 = 1598,
        [EnumMember]
        Reserved292 = 1599,
        [EnumMember]
        Reserved293 = 1600,
        [EnumMember]
        Reserved294 = 1601,
        [EnumMember]
        Reserved295 = 1602,
        [EnumMember]
        Reserved296 = 1603,
        [EnumMember]
        Reserved297 = 1604,
        [EnumMember]
        Reserved298 = 1605,
        [EnumMember]
        Reserved299 = 1606,
        [EnumMember]
        Reserved300 = 1607,
        [EnumMember]
        Reserved301 = 1608,
        [EnumMember]
        Reserved302 = 1609,
        [EnumMember]
        Reserved303 = 1610,
        [EnumMember]
        Reserved304 = 1611,
        [EnumMember]
        Reserved305 = 1612,
        [EnumMember]
        Reserved306 = 1613,
        [EnumMember]
        Reserved307 = 1614,
        [EnumMember]
        Reserved308 = 1615,
        [EnumMember]
        Reserved309 = 1616,
        [EnumMember]
        Reserved310 = 1617,
        [EnumMember]
        Reserved311 = 1618,
        [EnumMember]
        Reserved312 = 1619,
        [EnumMember]
        Reserved313 = 1620,
        [EnumMember]
        Reserved314 = 1621,
        [EnumMember]
        Reserved315 = 1622,
        [EnumMember]
        Reserved316 = 1623,
        [EnumMember]
        Reserved317 = 1624,
        [EnumMember]
        Reserved318 = 1625,
        [EnumMember]
        Reserved319 = 1626,
        [EnumMember]
        Reserved320 = 1627,
        [EnumMember]
        Reserved321 = 1628,
        [EnumMember]
        Reserved322 = 1629,
        [EnumMember]
        Reserved323 = 1630,
        [EnumMember]
        Reserved324 = 1631,
        [EnumMember]
        Reserved325 = 1632,
        [EnumMember]
        Reserved326 = 1633,
        [EnumMember]
        Reserved327 = 1634,
        [EnumMember]
        Reserved328 = 1635,
        [EnumMember]
        Reserved329 = 1636,
        [EnumMember]
        Reserved330 = 1637,
        [EnumMember]
        Reserved331 = 1638,
        [EnumMember]
        Reserved332 = 1639,
        [EnumMember]
        Reserved333 = 1640,
        [EnumMember]
        Reserved334 = 1641,
        [EnumMember]
        Reserved335 = 1642,
        [EnumMember]
        Reserved336 = 1643,
        [EnumMember]
        Reserved337 = 1644,
        [EnumMember]
        Reserved338 = 1645,
        [EnumMember]
        Reserved339 = 1646,
        [EnumMember]
        Reserved340 = 1647,
        [EnumMember]
        Reserved341 = 1648,
        [EnumMember]
        Reserved342 = 1649,
        [EnumMember]
        Reserved343 = 1650,
        [EnumMember]
        Reserved344 = 1651,
        [EnumMember]
        Reserved345 = 1652,
        [EnumMember]
        Reserved346 = 1653,
        [EnumMember]
        Reserved347 = 1654,
        [EnumMember]
        Reserved348 = 1655,
        [EnumMember]
        Reserved349 = 1656,
        [EnumMember]
        Reserved350 = 1657,
        [EnumMember]
        Reserved351 = 1658,
        [EnumMember]
        Reserved352 = 1659,
        [EnumMember]
        Reserved353 = 1660,
        [EnumMember]
        Reserved354 = 1661,
        [EnumMember]
        Reserved355 = 1662,
        [EnumMember]
        Reserved356 = 1663,
        [EnumMember]
        Reserved357 = 1664,
        [EnumMember]
        Reserved358 = 1665,
        [EnumMember]
        Reserved359 = 1666,
        [EnumMember]
        Reserved360 = 1667,
        [EnumMember]
        Reserved361 = 1668,
        [EnumMember]
        Reserved362 = 1669,
        [EnumMember]
        Reserved363 = 1670,
        [EnumMember]
        Reserved364 = 1671,
        [EnumMember]
        Reserved365 = 1672,
        [EnumMember]
        Reserved366 = 1673,
        [EnumMember]
        Reserved367 = 1674,
        [EnumMember]
        Reserved368 = 1675,
        [EnumMember]
        Reserved369 = 1676,
        [EnumMember]
        Reserved370 = 1677,
        [EnumMember]
        Reserved371 = 1678,
        [EnumMember]
        Reserved372 = 1679,
        [EnumMember]
        Reserved373 = 1680,
        [EnumMember]
        Reserved374 = 1681,
        [EnumMember]
        Reserved375 = 1682,
        [EnumMember]
        Reserved376 = 1683,
        [EnumMember]
        Reserved377 = 1684,
        [EnumMember]
        Reserved378 = 1685,
        [EnumMember]
        Reserved379 = 1686,
        [EnumMember]
        Reserved380 = 1687,
        [EnumMember]
        Reserved381 = 1688,
        [EnumMember]
        Reserved382 = 1689,
        [EnumMember]
        Reserved383 = 1690,
        [EnumMember]
        Reserved384 = 1691,
        [EnumMember]
        Reserved385 = 1692,
        [EnumMember]
        Reserved386 = 1693,
        [EnumMember]
        Reserved387 = 1694,
        [EnumMember]
        Reserved388 = 1695,
        [EnumMember]
        Reserved389 = 1696,
        [EnumMember]
        Reserved390 = 1697,
        [EnumMember]
        Reserved391 = 1698,
        [EnumMember]
        Reserved392 = 1699,
        /// <summary>
        /// To map a code back to its reserved name, subtract 1307. For example, code 1700 gives
        /// 1700 - 1307 = 393, so 1700 is Reserved393. Any code from 1308 through 2306 maps this way
        /// to exactly one member.
        /// </summary>
        [EnumMember]
        Reserved393 = 1700,
        [EnumMember]
        Reserved394 = 1701,
        [EnumMember]
        Reserved395 = 1702,
        [EnumMember]
        Reserved396 = 1703,
        [EnumMember]
        Reserved397 = 1704,
        [EnumMember]
        Reserved398 = 1705,
        [EnumMember]
        Reserved399 = 1706,
        [EnumMember]
        Reserved400 = 1707,
        [EnumMember]
        Reserved401 = 1708,
        [EnumMember]
        Reserved402 = 1709,
        [EnumMember]
        Reserved403 = 1710,
        [EnumMember]
        Reserved404 = 1711,
        [EnumMember]
        Reserved405 = 1712,
        [EnumMember]
        Reserved406 = 1713,
        [EnumMember]
        Reserved407 = 1714,
        [EnumMember]
        Reserved408 = 1715,
        [EnumMember]
        Reserved409 = 1716,
        [EnumMember]
        Reserved410 = 1717,
        [EnumMember]
        Reserved411 = 1718,
        [EnumMember]
        Reserved412 = 1719,
        [EnumMember]
        Reserved413 = 1720,
        [EnumMember]
        Reserved414 = 1721,
        [EnumMember]
        Reserved415 = 1722,
        [EnumMember]
        Reserved416 = 1723,
        [EnumMember]
        Reserved417 = 1724,
        [EnumMember]
        Reserved418 = 1725,
        [EnumMember]
        Reserved419 = 1726,
        [EnumMember]
        Reserved420 = 1727,
        [EnumMember]
        Reserved421 = 1728,
        [EnumMember]
        Reserved422 = 1729,
        [EnumMember]
        Reserved423 = 1730,
        [EnumMember]
        Reserved424 = 1731,
        [EnumMember]
        Reserved425 = 1732,
        [EnumMember]
        Reserved426 = 1733,
        [EnumMember]
        Reserved427 = 1734,
        [EnumMember]
        Reserved428 = 1735,
        [EnumMember]
        Reserved429 = 1736,
        [EnumMember]
        Reserved430 = 1737,
        [EnumMember]
        Reserved431 = 1738,
        [EnumMember]
        Reserved432 = 1739,
        [EnumMember]
        Reserved433 = 1740,
        [EnumMember]
        Reserved434 = 1741,
        [EnumMember]
        Reserved435 = 1742,
        [EnumMember]
        Reserved436 = 1743,
        [EnumMember]
        Reserved437 = 1744,
        [EnumMember]
        Reserved438 = 1745,
        [EnumMember]
        Reserved439 = 1746,
        [EnumMember]
        Reserved440 = 1747,
        [EnumMember]
        Reserved441 = 1748,
        [EnumMember]
        Reserved442 = 1749,
        [EnumMember]
        Reserved443 = 1750,
        [EnumMember]
        Reserved444 = 1751,
        [EnumMember]
        Reserved445 = 1752,
        [EnumMember]
        Reserved446 = 1753,
        [EnumMember]
        Reserved447 = 1754,
        [EnumMember]
        Reserved448 = 1755,
        [EnumMember]
        Reserved449 = 1756,
        [EnumMember]
        Reserved450 = 1757,
        [EnumMember]
        Reserved451 = 1758,
        [EnumMember]
        Reserved452 = 1759,
        [EnumMember]
        Reserved453 = 1760,
        [EnumMember]
        Reserved454 = 1761,
        [EnumMember]
        Reserved455 = 1762,
        [EnumMember]
        Reserved456 = 1763,
        [EnumMember]
        Reserved457 = 1764,
        [EnumMember]
        Reserved458 = 1765,
        [EnumMember]
        Reserved459 = 1766,
        [EnumMember]
        Reserved460 = 1767,
        [EnumMember]
        Reserved461 = 1768,
        [EnumMember]
        Reserved462 = 1769,
        [EnumMember]
        Reserved463 = 1770,
        [EnumMember]
        Reserved464 = 1771,
        [EnumMember]
        Reserved465 = 1772,
        [EnumMember]
        Reserved466 = 1773,
        [EnumMember]
        Reserved467 = 1774,
        [EnumMember]
        Reserved468 = 1775,
        [EnumMember]
        Reserved469 = 1776,
        [EnumMember]
        Reserved470 = 1777,
        [EnumMember]
        Reserved471 = 1778,
        [EnumMember]
        Reserved472 = 1779,
        [EnumMember]
        Reserved473 = 1780,
        [EnumMember]
        Reserved474 = 1781,
        [EnumMember]
        Reserved475 = 1782,
        [EnumMember]
        Reserved476 = 1783,
        [EnumMember]
        Reserved477 = 1784,
        [EnumMember]
        Reserved478 = 1785,
        [EnumMember]
        Reserved479 = 1786,
        [EnumMember]
        Reserved480 = 1787,
        [EnumMember]
        Reserved481 = 1788,
        [EnumMember]
        Reserved482 = 1789,
        [EnumMember]
        Reserved483 = 1790,
        [EnumMember]
        Reserved484 = 1791,
        [EnumMember]
        Reserved485 = 1792,
        [EnumMember]
        Reserved486 = 1793,
        [EnumMember]
        Reserved487 = 1794,
        [EnumMember]
        Reserved488 = 1795,
        [EnumMember]
        Reserved489 = 1796,
        [EnumMember]
        Reserved490 = 1797,
        [EnumMember]
        Reserved491 = 1798,
        [EnumMember]
        Reserved492 = 1799,
        [EnumMember]
        Reserved493 = 1800,
        [EnumMember]
        Reserved494 = 1801,
        [EnumMember]
        Reserved495 = 1802,
        [EnumMember]
        Reserved496 = 1803,
        [EnumMember]
        Reserved497 = 1804,
        [EnumMember]
        Reserved498 = 1805,
        [EnumMember]
        Reserved499 = 1806,
        /// <summary>
        /// Enum.Parse(typeof(FolderServerType), "Reserved500") returns 1807, and parsing the
        /// numeric string "1807" gives the same value. Parsing a number that has no member, such as
        /// "2307", also succeeds and yields an undefined value, so Enum.Parse alone does not
        /// confirm membership; Enum.IsDefined does.
        /// </summary>
        [EnumMember]
        Reserved500 = 1807,
        [EnumMember]
        Reserved501 = 1808,
        [EnumMember]
        Reserved502 = 1809,
        [EnumMember]
        Reserved503 = 1810,
        [EnumMember]
        Reserved504 = 1811,
        [EnumMember]
        Reserved505 = 1812,
        [EnumMember]
        Reserved506 = 1813,
        [EnumMember]
        Reserved507 = 1814,
        [EnumMember]
        Reserved508 = 1815,
        [EnumMember]
        Reserved509 = 1816,
        [EnumMember]
        Reserved510 = 1817,
        [EnumMember]
        Reserved511 = 1818,
        [EnumMember]
        Reserved512 = 1819,
        [EnumMember]
        Reserved513 = 1820,
        [EnumMember]
        Reserved514 = 1821,
        [EnumMember]
        Reserved515 = 1822,
        [EnumMember]
        Reserved516 = 1823,
        [EnumMember]
        Reserved517 = 1824,
        [EnumMember]
        Reserved518 = 1825,
        [EnumMember]
        Reserved519 = 1826,
        [EnumMember]
        Reserved520 = 1827,
        [EnumMember]
        Reserved521 = 1828,
        [EnumMember]
        Reserved522 = 1829,
        [EnumMember]
        Reserved523 = 1830,
        [EnumMember]
        Reserved524 = 1831,
        [EnumMember]
        Reserved525 = 1832,
        [EnumMember]
        Reserved526 = 1833,
        [EnumMember]
        Reserved527 = 1834,
        [EnumMember]
        Reserved528 = 1835,
        [EnumMember]
        Reserved529 = 1836,
        [EnumMember]
        Reserved530 = 1837,
        [EnumMember]
        Reserved531 = 1838,
        [EnumMember]
        Reserved532 = 1839,
        [EnumMember]
        Reserved533 = 1840,
        [EnumMember]
        Reserved534 = 1841,
        [EnumMember]
        Reserved535 = 1842,
        [EnumMember]
        Reserved536 = 1843,
        [EnumMember]
        Reserved537 = 1844,
        [EnumMember]
        Reserved538 = 1845,
        [EnumMember]
        Reserved539 = 1846,
        [EnumMember]
        Reserved540 = 1847,
        [EnumMember]
        Reserved541 = 1848,
        [EnumMember]
        Reserved542 = 1849,
        [EnumMember]
        Reserved543 = 1850,
        [EnumMember]
        Reserved544 = 1851,
        [EnumMember]
        Reserved545 = 1852,
        [EnumMember]
        Reserved546 = 1853,
        [EnumMember]
        Reserved547 = 1854,
        [EnumMember]
        Reserved548 = 1855,
        [EnumMember]
        Reserved549 = 1856,
        [EnumMember]
        Reserved550 = 1857,
        [EnumMember]
        Reserved551 = 1858,
        [EnumMember]
        Reserved552 = 1859,
        [EnumMember]
        Reserved553 = 1860,
        [EnumMember]
        Reserved554 = 1861,
        [EnumMember]
        Reserved555 = 1862,
        [EnumMember]
        Reserved556 = 1863,
        [EnumMember]
        Reserved557 = 1864,
        [EnumMember]
        Reserved558 = 1865,
        [EnumMember]
        Reserved559 = 1866,
        [EnumMember]
        Reserved560 = 1867,
        [EnumMember]
        Reserved561 = 1868,
        [EnumMember]
        Reserved562 = 1869,
        [EnumMember]
        Reserved563 = 1870,
        [EnumMember]
        Reserved564 = 1871,
        [EnumMember]
        Reserved565 = 1872,
        [EnumMember]
        Reserved566 = 1873,
        [EnumMember]
        Reserved567 = 1874,
        [EnumMember]
        Reserved568 = 1875,
        [EnumMember]
        Reserved569 = 1876,
        [EnumMember]
        Reserved570 = 1877,
        [EnumMember]
        Reserved571 = 1878,
        [EnumMember]
        Reserved572 = 1879,
        [EnumMember]
        Reserved573 = 1880,
        [EnumMember]
        Reserved574 = 1881,
        [EnumMember]
        Reserved575 = 1882,
        [EnumMember]
        Reserved576 = 1883,
        [EnumMember]
        Reserved577 = 1884,
        [EnumMember]
        Reserved578 = 1885,
        [EnumMember]
        Reserved579 = 1886,
        [EnumMember]
        Reserved580 = 1887,
        [EnumMember]
        Reserved581 = 1888,
        [EnumMember]
        Reserved582 = 1889,
        [EnumMember]
        Reserved583 = 1890,
        [EnumMember]
        Reserved584 = 1891,
        [EnumMember]
        Reserved585 = 1892,
        [EnumMember]
        Reserved586 = 1893,
        [EnumMember]
        Reserved587 = 1894,
        [EnumMember]
        Reserved588 = 1895,
        [EnumMember]
        Reserved589 = 1896,
        [EnumMember]
        Reserved590 = 1897,
        [EnumMember]
        Reserved591 = 1898,
        [EnumMember]
        Reserved592 = 1899,
        [EnumMember]
        Reserved593 = 1900,
        [EnumMember]
        Reserved594 = 1901,
        [EnumMember]
        Reserved595 = 1902,
        [EnumMember]
        Reserved596 = 1903,
        [EnumMember]
        Reserved597 = 1904,
        [EnumMember]
        Reserved598 = 1905,
        [EnumMember]
        Reserved599 = 1906,
        [EnumMember]
        Reserved600 = 1907,
        [EnumMember]
        Reserved601 = 1908,
        [EnumMember]
        Reserved602 = 1909,
        [EnumMember]
        Reserved603 = 1910,
        [EnumMember]
        Reserved604 = 1911,
        [EnumMember]
        Reserved605 = 1912,
        [EnumMember]
        Reserved606 = 1913,
        [EnumMember]
        Reserved607 = 1914,
        [EnumMember]
        Reserved608 = 1915,
        [EnumMember]
        Reserved609 = 1916,
        [EnumMember]
        Reserved610 = 1917,
        [EnumMember]
        Reserved611 = 1918,
        [EnumMember]
        Reserved612 = 1919,
        [EnumMember]
        Reserved613 = 1920,
        [EnumMember]
        Reserved614 = 1921,
        [EnumMember]
        Reserved615 = 1922,
        [EnumMember]
        Reserved616 = 1923,
        [EnumMember]
        Reserved617 = 1924,
        [EnumMember]
        Reserved618 = 1925,
        [EnumMember]
        Reserved619 = 1926,
        [EnumMember]
        Reserved620 = 1927,
        [EnumMember]
        Reserved621 = 1928,
        [EnumMember]
        Reserved622 = 1929,
        [EnumMember]
        Reserved623 = 1930,
        [EnumMember]
        Reserved624 = 1931,
        [EnumMember]
        Reserved625 = 1932,
        [EnumMember]
        Reserved626 = 1933,
        [EnumMember]
        Reserved627 = 1934,
        [EnumMember]
        Reserved628 = 1935,
        [EnumMember]
        Reserved629 = 1936,
        [EnumMember]
        Reserved630 = 1937,
        [EnumMember]
        Reserved631 = 1938,
        [EnumMember]
        Reserved632 = 1939,
        [EnumMember]
        Reserved633 = 1940,
        [EnumMember]
        Reserved634 = 1941,
        [EnumMember]
        Reserved635 = 1942,
        [EnumMember]
        Reserved636 = 1943,
        [EnumMember]
        Reserved637 = 1944,
        [EnumMember]
        Reserved638 = 1945,
        [EnumMember]
        Reserved639 = 1946,
        [EnumMember]
        Reserved640 = 1947,
        [EnumMember]
        Reserved641 = 1948,
        [EnumMember]
        Reserved642 = 1949,
        [EnumMember]
        Reserved643 = 1950,
        [EnumMember]
        Reserved644 = 1951,
        [EnumMember]
        Reserved645 = 1952,
        [EnumMember]
        Reserved646 = 1953,
        [EnumMember]
        Reserved647 = 1954,
        [EnumMember]
        Reserved648 = 1955,
        [EnumMember]
        Reserved649 = 1956,
        [EnumMember]
        Reserved650 = 1957,
        [EnumMember]
        Reserved651 = 1958,
        [EnumMember]
        Reserved652 = 1959,
        [EnumMember]
        Reserved653 = 1960,
        [EnumMember]
        Reserved654 = 1961,
        [EnumMember]
        Reserved655 = 1962,
        [EnumMember]
        Reserved656 = 1963,
        [EnumMember]
        Reserved657 = 1964,
        [EnumMember]
        Reserved658 = 1965,
        [EnumMember]
        Reserved659 = 1966,
        [EnumMember]
        Reserved660 = 1967,
        [EnumMember]
        Reserved661 = 1968,
        [EnumMember]
        Reserved662 = 1969,
        [EnumMember]
        Reserved663 = 1970,
        [EnumMember]
        Reserved664 = 1971,
        [EnumMember]
        Reserved665 = 1972,
        [EnumMember]
        Reserved666 = 1973,
        [EnumMember]
        Reserved667 = 1974,
        [EnumMember]
        Reserved668 = 1975,
        [EnumMember]
        Reserved669 = 1976,
        [EnumMember]
        Reserved670 = 1977,
        [EnumMember]
        Reserved671 = 1978,
        [EnumMember]
        Reserved672 = 1979,
        [EnumMember]
        Reserved673 = 1980,
        [EnumMember]
        Reserved674 = 1981,
        [EnumMember]
        Reserved675 = 1982,
        [EnumMember]
        Reserved676 = 1983,
        [EnumMember]
        Reserved677 = 1984,
        [EnumMember]
        Reserved678 = 1985,
        [EnumMember]
        Reserved679 = 1986,
        [EnumMember]
        Reserved680 = 1987,
        [EnumMember]
        Reserved681 = 1988,
        [EnumMember]
        Reserved682 = 1989,
        [EnumMember]
        Reserved683 = 1990,
        [EnumMember]
        Reserved684 = 1991,
        [EnumMember]
        Reserved685 = 1992,
        [EnumMember]
        Reserved686 = 1993,
        [EnumMember]
        Reserved687 = 1994,
        [EnumMember]
        Reserved688 = 1995,
        [EnumMember]
        Reserved689 = 1996,
        [EnumMember]
        Reserved690 = 1997,
        [EnumMember]
        Reserved691 = 1998,
        [EnumMember]
        Reserved692 = 1999,
        /// <summary>
        /// Reserved693 is 1307 + 693 = 2000. The reserved run continues without a gap past this
        /// point, and each later member is one more than the one before it.
        /// </summary>
        [EnumMember]
        Reserved693 = 2000,
        [EnumMember]
        Reserved694 = 2001,
        [EnumMember]
        Reserved695 = 2002,
        [EnumMember]
        Reserved696 = 2003,
        [EnumMember]
        Reserved697 = 2004,
        [EnumMember]
        Reserved698 = 2005,
        [EnumMember]
        Reserved699 = 2006,
        [EnumMember]
        Reserved700 = 2007,
        [EnumMember]
        Reserved701 = 2008,
        [EnumMember]
        Reserved702 = 2009,
        [EnumMember]
        Reserved703 = 2010,
        [EnumMember]
        Reserved704 = 2011,
        [EnumMember]
        Reserved705 = 2012,
        [EnumMember]
        Reserved706 = 2013,
        [EnumMember]
        Reserved707 = 2014,
        [EnumMember]
        Reserved708 = 2015,
        [EnumMember]
        Reserved709 = 2016,
        [EnumMember]
        Reserved710 = 2017,
        [EnumMember]
        Reserved711 = 2018,
        [EnumMember]
        Reserved712 = 2019,
        [EnumMember]
        Reserved713 = 2020,
        [EnumMember]
        Reserved714 = 2021,
        [EnumMember]
        Reserved715 = 2022,
        [EnumMember]
        Reserved716 = 2023,
        [EnumMember]
        Reserved717 = 2024,
        [EnumMember]
        Reserved718 = 2025,
        [EnumMember]
        Reserved719 = 2026,
        [EnumMember]
        Reserved720 = 2027,
        [EnumMember]
        Reserved721 = 2028,
        [EnumMember]
        Reserved722 = 2029,
        [EnumMember]
        Reserved723 = 2030,
        [EnumMember]
        Reserved724 = 2031,
        [EnumMember]
        Reserved725 = 2032,
        [EnumMember]
        Reserved726 = 2033,
        [EnumMember]
        Reserved727 = 2034,
        [EnumMember]
        Reserved728 = 2035,
        [EnumMember]
        Reserved729 = 2036,
        [EnumMember]
        Reserved730 = 2037,
        [EnumMember]
        Reserved731 = 2038,
        [EnumMember]
        Reserved732 = 2039,
        [EnumMember]
        Reserved733 = 2040,
        [EnumMember]
        Reserved734 = 2041,
        [EnumMember]
        Reserved735 = 2042,
        [EnumMember]
        Reserved736 = 2043,
        [EnumMember]
        Reserved737 = 2044,
        [EnumMember]
        Reserved738 = 2045,
        [EnumMember]
        Reserved739 = 2046,
        [EnumMember]
        Reserved740 = 2047,
        [EnumMember]
        Reserved741 = 2048,
        [EnumMember]
        Reserved742 = 2049,
        [EnumMember]
        Reserved743 = 2050,
        [EnumMember]
        Reserved744 = 2051,
        [EnumMember]
        Reserved745 = 2052,
        [EnumMember]
        Reserved746 = 2053,
        [EnumMember]
        Reserved747 = 2054,
        [EnumMember]
        Reserved748 = 2055,
        [EnumMember]
        Reserved749 = 2056,
        [EnumMember]
        Reserved750 = 2057,
        [EnumMember]
        Reserved751 = 2058,
        [EnumMember]
        Reserved752 = 2059,
        [EnumMember]
        Reserved753 = 2060,
        [EnumMember]
        Reserved754 = 2061,
        [EnumMember]
        Reserved755 = 2062,
        [EnumMember]
        Reserved756 = 2063,
        [EnumMember]
        Reserved757 = 2064,
        [EnumMember]
        Reserved758 = 2065,
        [EnumMember]
        Reserved759 = 2066,
        [EnumMember]
        Reserved760 = 2067,
        [EnumMember]
        Reserved761 = 2068,
        [EnumMember]
        Reserved762 = 2069,
        [EnumMember]
        Reserved763 = 2070,
        [EnumMember]
        Reserved764 = 2071,
        [EnumMember]
        Reserved765 = 2072,
        [EnumMember]
        Reserved766 = 2073,
        [EnumMember]
        Reserved767 = 2074,
        [EnumMember]
        Reserved768 = 2075,
        [EnumMember]
        Reserved769 = 2076,
        [EnumMember]
        Reserved770 = 2077,
        [EnumMember]
        Reserved771 = 2078,
        [EnumMember]
        Reserved772 = 2079,
        [EnumMember]
        Reserved773 = 2080,
        [EnumMember]
        Reserved774 = 2081,
        [EnumMember]
        Reserved775 = 2082,
        [EnumMember]
        Reserved776 = 2083,
        [EnumMember]
        Reserved777 = 2084,
        [EnumMember]
        Reserved778 = 2085,
        [EnumMember]
        Reserved779 = 2086,
        [EnumMember]
        Reserved780 = 2087,
        [EnumMember]
        Reserved781 = 2088,
        [EnumMember]
        Reserved782 = 2089,
        [EnumMember]
        Reserved783 = 2090,
        [EnumMember]
        Reserved784 = 2091,
        [EnumMember]
        Reserved785 = 2092,
        [EnumMember]
        Reserved786 = 2093,
        [EnumMember]
        Reserved787 = 2094,
        [EnumMember]
        Reserved788 = 2095,
        [EnumMember]
        Reserved789 = 2096,
        [EnumMember]
        Reserved790 = 2097,
        [EnumMember]
        Reserved791 = 2098,
        [EnumMember]
        Reserved792 = 2099,
        [EnumMember]
        Reserved793 = 2100,
        [EnumMember]
        Reserved794 = 2101,
        [EnumMember]
        Reserved795 = 2102,
        [EnumMember]
        Reserved796 = 2103,
        [EnumMember]
        Reserved797 = 2104,
        [EnumMember]
        Reserved798 = 2105,
        [EnumMember]
        Reserved799 = 2106,
        [EnumMember]
        Reserved800 = 2107,
        [EnumMember]
        Reserved801 = 2108,
        [EnumMember]
        Reserved802 = 2109,
        [EnumMember]
        Reserved803 = 2110,
        [EnumMember]
        Reserved804 = 2111,
        [EnumMember]
        Reserved805 = 2112,
        [EnumMember]
        Reserved806 = 2113,
        [EnumMember]
        Reserved807 = 2114,
        [EnumMember]
        Reserved808 = 2115,
        [EnumMember]
        Reserved809 = 2116,
        [EnumMember]
        Reserved810 = 2117,
        [EnumMember]
        Reserved811 = 2118,
        [EnumMember]
        Reserved812 = 2119,
        [EnumMember]
        Reserved813 = 2120,
        [EnumMember]
        Reserved814 = 2121,
        [EnumMember]
        Reserved815 = 2122,
        [EnumMember]
        Reserved816 = 2123,
        [EnumMember]
        Reserved817 = 2124,
        [EnumMember]
        Reserved818 = 2125,
        [EnumMember]
        Reserved819 = 2126,
        [EnumMember]
        Reserved820 = 2127,
        [EnumMember]
        Reserved821 = 2128,
        [EnumMember]
        Reserved822 = 2129,
        [EnumMember]
        Reserved823 = 2130,
        [EnumMember]
        Reserved824 = 2131,
        [EnumMember]
        Reserved825 = 2132,
        [EnumMember]
        Reserved826 = 2133,
        [EnumMember]
        Reserved827 = 2134,
        [EnumMember]
        Reserved828 = 2135,
        [EnumMember]
        Reserved829 = 2136,
        [EnumMember]
        Reserved830 = 2137,
        [EnumMember]
        Reserved831 = 2138,
        [EnumMember]
        Reserved832 = 2139,
        [EnumMember]
        Reserved833 = 2140,
        [EnumMember]
        Reserved834 = 2141,
        [EnumMember]
        Reserved835 = 2142,
        [EnumMember]
        Reserved836 = 2143,
        [EnumMember]
        Reserved837 = 2144,
        [EnumMember]
        Reserved838 = 2145,
        [EnumMember]
        Reserved839 = 2146,
        [EnumMember]
        Reserved840 = 2147,
        [EnumMember]
        Reserved841 = 2148,
        [EnumMember]
        Reserved842 = 2149,
        [EnumMember]
        Reserved843 = 2150,
        [EnumMember]
        Reserved844 = 2151,
        [EnumMember]
        Reserved845 = 2152,
        [EnumMember]
        Reserved846 = 2153,
        [EnumMember]
        Reserved847 = 2154,
        [EnumMember]
        Reserved848 = 2155,
        [EnumMember]
        Reserved849 = 2156,
        [EnumMember]
        Reserved850 = 2157,
        [EnumMember]
        Reserved851 = 2158,
        [EnumMember]
        Reserved852 = 2159,
        [EnumMember]
        Reserved853 = 2160,
        [EnumMember]
        Reserved854 = 2161,
        [EnumMember]
        Reserved855 = 2162,
        [EnumMember]
        Reserved856 = 2163,
        [EnumMember]
        Reserved857 = 2164,
        [EnumMember]
        Reserved858 = 2165,
        [EnumMember]
        Reserved859 = 2166,
        [EnumMember]
        Reserved860 = 2167,
        [EnumMember]
        Reserved861 = 2168,
        [EnumMember]
        Reserved862 = 2169,
        [EnumMember]
        Reserved863 = 2170,
        [EnumMember]
        Reserved864 = 2171,
        [EnumMember]
        Reserved865 = 2172,
        [EnumMember]
        Reserved866 = 2173,
        [EnumMember]
        Reserved867 = 2174,
        [EnumMember]
        Reserved868 = 2175,
        [EnumMember]
        Reserved869 = 2176,
        [EnumMember]
        Reserved870 = 2177,
        [EnumMember]
        Reserved871 = 2178,
        [EnumMember]
        Reserved872 = 2179,
        [EnumMember]
        Reserved873 = 2180,
        [EnumMember]
        Reserved874 = 2181,
        [EnumMember]
        Reserved875 = 2182,
        [EnumMember]
        Reserved876 = 2183,
        [EnumMember]
        Reserved877 = 2184,
        [EnumMember]
        Reserved878 = 2185,
        [EnumMember]
        Reserved879 = 2186,
        [EnumMember]
        Reserved880 = 2187,
        [EnumMember]
        Reserved881 = 2188,
        [EnumMember]
        Reserved882 = 2189,
        [EnumMember]
        Reserved883 = 2190,
        [EnumMember]
        Reserved884 = 2191,
        [EnumMember]
        Reserved885 = 2192,
        [EnumMember]
        Reserved886 = 2193,
        [EnumMember]
        Reserved887 = 2194,
        [EnumMember]
        Reserved888 = 2195,
        [EnumMember]
        Reserved889 = 2196,
        [EnumMember]
        Reserved890 = 2197,
        [EnumMember]
        Reserved891 = 2198,
        [EnumMember]
        Reserved892 = 2199,
        [EnumMember]
        Reserved893 = 2200,
        [EnumMember]
        Reserved894 = 2201,
        [EnumMember]
        Reserved895 = 2202,
        [EnumMember]
        Reserved896 = 2203,
        [EnumMember]
        Reserved897 = 2204,
        [EnumMember]
        Reserved898 = 2205,
        [EnumMember]
        Reserved899 = 2206,
        [EnumMember]
        Reserved900 = 2207,
        [EnumMember]
        Reserved901 = 2208,
        [EnumMember]
        Reserved902 = 2209,
        [EnumMember]
        Reserved903 = 2210,
        [EnumMember]
        Reserved904 = 2211,
        [EnumMember]
        Reserved905 = 2212,
        [EnumMember]
        Reserved906 = 2213,
        [EnumMember]
        Reserved907 = 2214,
        [EnumMember]
        Reserved908 = 2215,
        [EnumMember]
        Reserved909 = 2216,
        [EnumMember]
        Reserved910 = 2217,
        [EnumMember]
        Reserved911 = 2218,
        [EnumMember]
        Reserved912 = 2219,
        [EnumMember]
        Reserved913 = 2220,
        [EnumMember]
        Reserved914 = 2221,
        [EnumMember]
        Reserved915 = 2222,
        [EnumMember]
        Reserved916 = 2223,
        [EnumMember]
        Reserved917 = 2224,
        [EnumMember]
        Reserved918 = 2225,
        [EnumMember]
        Reserved919 = 2226,
        [EnumMember]
        Reserved920 = 2227,
        [EnumMember]
        Reserved921 = 2228,
        [EnumMember]
        Reserved922 = 2229,
        [EnumMember]
        Reserved923 = 2230,
        [EnumMember]
        Reserved924 = 2231,
        [EnumMember]
        Reserved925 = 2232,
        [EnumMember]
        Reserved926 = 2233,
        [EnumMember]
        Reserved927 = 2234,
        [EnumMember]
        Reserved928 = 2235,
        [EnumMember]
        Reserved929 = 2236,
        [EnumMember]
        Reserved930 = 2237,
        [EnumMember]
        Reserved931 = 2238,
        [EnumMember]
        Reserved932 = 2239,
        [EnumMember]
        Reserved933 = 2240,
        [EnumMember]
        Reserved934 = 2241,
        [EnumMember]
        Reserved935 = 2242,
        [EnumMember]
        Reserved936 = 2243,
        [EnumMember]
        Reserved937 = 2244,
        [EnumMember]
        Reserved938 = 2245,
        [EnumMember]
        Reserved939 = 2246,
        [EnumMember]
        Reserved940 = 2247,
        [EnumMember]
        Reserved941 = 2248,
        [EnumMember]
        Reserved942 = 2249,
        [EnumMember]
        Reserved943 = 2250,
        [EnumMember]
        Reserved944 = 2251,
        [EnumMember]
        Reserved945 = 2252,
        [EnumMember]
        Reserved946 = 2253,
        [EnumMember]
        Reserved947 = 2254,
        [EnumMember]
        Reserved948 = 2255,
        [EnumMember]
        Reserved949 = 2256,
        /// <summary>
        /// The enum has 1046 members in total: Undefined, the 40 codes from 1000 to 1039, six
        /// scattered codes from 1241 to 1307, and 999 reserved codes. Enum.GetValues and
        /// Enum.GetNames return arrays of that length, and a schema exported for this data contract
        /// lists every one of them as an allowed value.
        /// </summary>
        [EnumMember]
        Reserved950 = 2257,
        [EnumMember]
        Reserved951 = 2258,
        [EnumMember]
        Reserved952 = 2259,
        [EnumMember]
        Reserved953 = 2260,
        [EnumMember]
        Reserved954 = 2261,
        [EnumMember]
        Reserved955 = 2262,
        [EnumMember]
        Reserved956 = 2263,
        [EnumMember]
        Reserved957 = 2264,
        [EnumMember]
        Reserved958 = 2265,
        [EnumMember]
        Reserved959 = 2266,
        [EnumMember]
        Reserved960 = 2267,
        [EnumMember]
        Reserved961 = 2268,
        [EnumMember]
        Reserved962 = 2269,
        [EnumMember]
        Reserved963 = 2270,
        [EnumMember]
        Reserved964 = 2271,
        [EnumMember]
        Reserved965 = 2272,
        [EnumMember]
        Reserved966 = 2273,
        [EnumMember]
        Reserved967 = 2274,
        [EnumMember]
        Reserved968 = 2275,
        [EnumMember]
        Reserved969 = 2276,
        [EnumMember]
        Reserved970 = 2277,
        [EnumMember]
        Reserved971 = 2278,
        [EnumMember]
        Reserved972 = 2279,
        [EnumMember]
        Reserved973 = 2280,
        [EnumMember]
        Reserved974 = 2281,
        [EnumMember]
        Reserved975 = 2282,
        [EnumMember]
        Reserved976 = 2283,
        [EnumMember]
        Reserved977 = 2284,
        [EnumMember]
        Reserved978 = 2285,
        [EnumMember]
        Reserved979 = 2286,
        [EnumMember]
        Reserved980 = 2287,
        [EnumMember]
        Reserved981 = 2288,
        [EnumMember]
        Reserved982 = 2289,
        [EnumMember]
        Reserved983 = 2290,
        [EnumMember]
        Reserved984 = 2291,
        [EnumMember]
        Reserved985 = 2292,
        [EnumMember]
        Reserved986 = 2293,
        [EnumMember]
        Reserved987 = 2294,
        [EnumMember]
        Reserved988 = 2295,
        [EnumMember]
        Reserved989 = 2296,
        [EnumMember]
        Reserved990 = 2297,
        [EnumMember]
        Reserved991 = 2298,
        [EnumMember]
        Reserved992 = 2299,
        [EnumMember]
        Reserved993 = 2300,
        [EnumMember]
        Reserved994 = 2301,
        [EnumMember]
        Reserved995 = 2302,
        [EnumMember]
        Reserved996 = 2303,
        [EnumMember]
        Reserved997 = 2304,
        [EnumMember]
        Reserved998 = 2305,
        /// <summary>
        /// Reserved999, at 2306, is the highest value. C# numbers a member without an explicit
        /// value as its predecessor plus one, so a member added after this one without a number
        /// would take 2307.
        /// </summary>
        [EnumMember]
        Reserved999 = 2306,
    }
}
