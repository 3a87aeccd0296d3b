/*
 * Defines a closed set of named integer codes for data contract serialization, and every member is
 * marked as an enum member so the serializer writes and reads it by its name. Zero is the first
 * code. Named codes then run from 1000 upward with gaps. The list ends in a contiguous block of
 * placeholder members from 1308 to 2306. There is no behaviour here, so every rule below comes
 * from how C# enums and the .NET data contract serializer treat these values.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Types
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Name and Namespace together form the qualified XML name of this type on the wire, and a peer
    /// must use the same pair for values to match. Because of this, renaming the C# enum keeps the
    /// wire contract, while editing either string changes it. Since the type carries DataContract,
    /// only members with EnumMember can be serialized, and a value with no such member cannot be
    /// written.
    /// </summary>
    [DataContractAttribute(Name="FolderType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Types/")]
    [System.ObsoleteAttribute()]
    public enum FolderType
    {
        /// <summary>
        /// Zero is the default of any enum field, so an unset FolderType holds Undefined and
        /// serializes as that name instead of failing. Without a member at 0, default(FolderType)
        /// would have no name and could not be written.
        /// </summary>
        [EnumMemberAttribute()]
        Undefined = 0,

        /// <summary>
        /// This is an ordinary member whose wire text is the name Null. It is neither the C# null
        /// nor a nullable marker. The named codes jump from 0 straight to 1000, so values 1 to 999
        /// have no member.
        /// </summary>
        [EnumMemberAttribute()]
        Null = 1000,

        /// <summary>
        /// The enum has no Flags attribute, so All is a single code and not a union of the others.
        /// Combining codes bitwise silently produces a different member. For example, Line (1003)
        /// OR Board (1005) is 1007, which is ComponentShape.
        /// </summary>
        [EnumMemberAttribute()]
        All = 1001,

        /// <summary>
        /// The serializer writes the member name, not the number. Renaming a member such as this
        /// one (1002) therefore changes its wire text and breaks exchange with any side still using
        /// the old name. Changing only the number keeps the wire text but changes what stored
        /// integers and casts map to.
        /// </summary>
        [EnumMemberAttribute()]
        CadWizardFormat = 1002,

        [EnumMemberAttribute()]
        Line = 1003,

        /// <summary>
        /// From Null through LinearFeederType the members take every integer from 1000 to 1039 with
        /// no gap, so a member's position in this run is its value minus 1000. NozzleType is 1004,
        /// the fifth entry.
        /// </summary>
        [EnumMemberAttribute()]
        NozzleType = 1004,

        [EnumMemberAttribute()]
        Board = 1005,

        [EnumMemberAttribute()]
        VisionDataManager = 1006,

        [EnumMemberAttribute()]
        ComponentShape = 1007,

        [EnumMemberAttribute()]
        User = 1008,

        [EnumMemberAttribute()]
        Folder = 1009,

        [EnumMemberAttribute()]
        ClusterJob = 1010,

        [EnumMemberAttribute()]
        OptRestrictions = 1011,

        [EnumMemberAttribute()]
        Setup = 1012,

        [EnumMemberAttribute()]
        PlacementList = 1013,

        [EnumMemberAttribute()]
        FiducialType = 1014,

        [EnumMemberAttribute()]
        Station = 1015,

        [EnumMemberAttribute()]
        Recipe = 1016,

        [EnumMemberAttribute()]
        Inventory = 1017,

        [EnumMemberAttribute()]
        SecurityManager = 1018,

        [EnumMemberAttribute()]
        Job = 1019,

        [EnumMemberAttribute()]
        Blob = 1020,

        [EnumMemberAttribute()]
        Table = 1021,

        [EnumMemberAttribute()]
        TrayReserveType = 1022,

        [EnumMemberAttribute()]
        ComponentPackage = 1023,

        [EnumMemberAttribute()]
        ProductionSchedule = 1024,

        [EnumMemberAttribute()]
        Component = 1025,

        [EnumMemberAttribute()]
        VisionSystemType = 1026,

        [EnumMemberAttribute()]
        AttachableHeadType = 1027,

        [EnumMemberAttribute()]
        MatrixTrayFeederType = 1028,

        [EnumMemberAttribute()]
        TableType = 1029,

        [EnumMemberAttribute()]
        ScannerType = 1030,

        [EnumMemberAttribute()]
        NozzleChangerType = 1031,

        [EnumMemberAttribute()]
        LinearReserveType = 1032,

        [EnumMemberAttribute()]
        TrayFeederType = 1033,

        [EnumMemberAttribute()]
        StationType = 1034,

        [EnumMemberAttribute()]
        TapeFixedReserveType = 1035,

        [EnumMemberAttribute()]
        TapeFeederType = 1036,

        [EnumMemberAttribute()]
        NozzleMagazineType = 1037,

        [EnumMemberAttribute()]
        CameraType = 1038,

        /// <summary>
        /// At 1039 the dense run ends, and 1040 to 1240 have no members. A C# cast does not check
        /// this, so (FolderType)1100 is a legal value whose ToString gives the digits "1100", and
        /// Enum.IsDefined returns false for it. The data contract serializer refuses to write such
        /// a value.
        /// </summary>
        [EnumMemberAttribute()]
        LinearFeederType = 1039,

        /// <summary>
        /// The named codes after the gap are sparse: 1241, then 1243 to 1245, then 1275, then 1307.
        /// The numbers between them, 1242 for instance, are unnamed and behave like the gap above.
        /// </summary>
        [EnumMemberAttribute()]
        ResourceExclusionManager = 1241,

        [EnumMemberAttribute()]
        SetupVerificationManager = 1243,

        [EnumMemberAttribute()]
        CommentManager = 1244,

        [EnumMemberAttribute()]
        ProductionDataManager = 1245,

        [EnumMemberAttribute()]
        PresentationDataManager = 1275,

        /// <summary>
        /// 1307 is the base of the block that follows, so each ReservedN equals 1307 plus N.
        /// Reserved1 is 1308 and Reserved999 is 2306.
        /// </summary>
        [EnumMemberAttribute()]
        ConveyorSystemType = 1307,

        /// <summary>
        /// Like every other member, each reserved entry carries EnumMember and so already has a
        /// wire name. C# lets two members share a number, but Enum.ToString may then return either
        /// name. Giving a second member any value from 1308 to 2306 would make name lookup for that
        /// value ambiguous.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved1 = 1308,

        [EnumMemberAttribute()]
        Reserved2 = 1309,

        [EnumMemberAttribute()]
        Reserved3 = 1310,

        [EnumMemberAttribute()]
        Reserved4 = 1311,

        [EnumMemberAttribute()]
        Reserved5 = 1312,

        [EnumMemberAttribute()]
        Reserved6 = 1313,

        [EnumMemberAttribute()]
        Reserved7 = 1314,

        [EnumMemberAttribute()]
        Reserved8 = 1315,

        [EnumMemberAttribute()]
        Reserved9 = 1316,

        [EnumMemberAttribute()]
        Reserved10 = 1317,

        [EnumMemberAttribute()]
        Reserved11 = 1318,

        [EnumMemberAttribute()]
        Reserved12 = 1319,

        [EnumMemberAttribute()]
        Reserved13 = 1320,

        [EnumMemberAttribute()]
        Reserved14 = 1321,

        [EnumMemberAttribute()]
        Reserved15 = 1322,

        [EnumMemberAttribute()]
        Reserved16 = 1323,

        [EnumMemberAttribute()]
        Reserved17 = 1324,

        [EnumMemberAttribute()]
        Reserved18 = 1325,

        [EnumMemberAttribute()]
        Reserved19 = 1326,

        [EnumMemberAttribute()]
        Reserved20 = 1327,

        [EnumMemberAttribute()]
        Reserved21 = 1328,

        [EnumMemberAttribute()]
        Reserved22 = 1329,

        [EnumMemberAttribute()]
        Reserved23 = 1330,

        [EnumMemberAttribute()]
        Reserved24 = 1331,

        [EnumMemberAttribute()]
        Reserved25 = 1332,

        [EnumMemberAttribute()]
        Reserved26 = 1333,

        [EnumMemberAttribute()]
        Reserved27 = 1334,

        [EnumMemberAttribute()]
        Reserved28 = 1335,

        [EnumMemberAttribute()]
        Reserved29 = 1336,

        [EnumMemberAttribute()]
        Reserved30 = 1337,

        [EnumMemberAttribute()]
        Reserved31 = 1338,

        [EnumMemberAttribute()]
        Reserved32 = 1339,

        [EnumMemberAttribute()]
        Reserved33 = 1340,

        [EnumMemberAttribute()]
        Reserved34 = 1341,

        [EnumMemberAttribute()]
        Reserved35 = 1342,

        [EnumMemberAttribute()]
        Reserved36 = 1343,

        [EnumMemberAttribute()]
        Reserved37 = 1344,

        [EnumMemberAttribute()]
        Reserved38 = 1345,

        [EnumMemberAttribute()]
        Reserved39 = 1346,

        [EnumMemberAttribute()]
        Reserved40 = 1347,

        [EnumMemberAttribute()]
        Reserved41 = 1348,

        [EnumMemberAttribute()]
        Reserved42 = 1349,

        [EnumMemberAttribute()]
        Reserved43 = 1350,

        [EnumMemberAttribute()]
        Reserved44 = 1351,

        [EnumMemberAttribute()]
        Reserved45 = 1352,

        [EnumMemberAttribute()]
        Reserved46 = 1353,

        [EnumMemberAttribute()]
        Reserved47 = 1354,

        [EnumMemberAttribute()]
        Reserved48 = 1355,

        [EnumMemberAttribute()]
        Reserved49 = 1356,

        /// <summary>
        /// Worked example: Reserved50 is 1307 + 50 = 1357. In the reverse direction, 1357 - 1307 =
        /// 50 gives the suffix, and this holds only for values from 1308 to 2306.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved50 = 1357,

        [EnumMemberAttribute()]
        Reserved51 = 1358,

        [EnumMemberAttribute()]
        Reserved52 = 1359,

        [EnumMemberAttribute()]
        Reserved53 = 1360,

        [EnumMemberAttribute()]
        Reserved54 = 1361,

        [EnumMemberAttribute()]
        Reserved55 = 1362,

        [EnumMemberAttribute()]
        Reserved56 = 1363,

        [EnumMemberAttribute()]
        Reserved57 = 1364,

        [EnumMemberAttribute()]
        Reserved58 = 1365,

        [EnumMemberAttribute()]
        Reserved59 = 1366,

        [EnumMemberAttribute()]
        Reserved60 = 1367,

        [EnumMemberAttribute()]
        Reserved61 = 1368,

        [EnumMemberAttribute()]
        Reserved62 = 1369,

        [EnumMemberAttribute()]
        Reserved63 = 1370,

        [EnumMemberAttribute()]
        Reserved64 = 1371,

        [EnumMemberAttribute()]
        Reserved65 = 1372,

        [EnumMemberAttribute()]
        Reserved66 = 1373,

        [EnumMemberAttribute()]
        Reserved67 = 1374,

        [EnumMemberAttribute()]
        Reserved68 = 1375,

        [EnumMemberAttribute()]
        Reserved69 = 1376,

        [EnumMemberAttribute()]
        Reserved70 = 1377,

        [EnumMemberAttribute()]
        Reserved71 = 1378,

        [EnumMemberAttribute()]
        Reserved72 = 1379,

        [EnumMemberAttribute()]
        Reserved73 = 1380,

        [EnumMemberAttribute()]
        Reserved74 = 1381,

        [EnumMemberAttribute()]
        Reserved75 = 1382,

        [EnumMemberAttribute()]
        Reserved76 = 1383,

        [EnumMemberAttribute()]
        Reserved77 = 1384,

        [EnumMemberAttribute()]
        Reserved78 = 1385,

        [EnumMemberAttribute()]
        Reserved79 = 1386,

        [EnumMemberAttribute()]
        Reserved80 = 1387,

        [EnumMemberAttribute()]
        Reserved81 = 1388,

        [EnumMemberAttribute()]
        Reserved82 = 1389,

        [EnumMemberAttribute()]
        Reserved83 = 1390,

        [EnumMemberAttribute()]
        Reserved84 = 1391,

        [EnumMemberAttribute()]
        Reserved85 = 1392,

        [EnumMemberAttribute()]
        Reserved86 = 1393,

        [EnumMemberAttribute()]
        Reserved87 = 1394,

        [EnumMemberAttribute()]
        Reserved88 = 1395,

        [EnumMemberAttribute()]
        Reserved89 = 1396,

        [EnumMemberAttribute()]
        Reserved90 = 1397,

        [EnumMemberAttribute()]
        Reserved91 = 1398,

        [EnumMemberAttribute()]
        Reserved92 = 1399,

        [EnumMemberAttribute()]
        Reserved93 = 1400,

        [EnumMemberAttribute()]
        Reserved94 = 1401,

        [EnumMemberAttribute()]
        Reserved95 = 1402,

        [EnumMemberAttribute()]
        Reserved96 = 1403,

        [EnumMemberAttribute()]
        Reserved97 = 1404,

        [EnumMemberAttribute()]
        Reserved98 = 1405,

        [EnumMemberAttribute()]
        Reserved99 = 1406,

        /// <summary>
        /// Reserved100 is 1307 + 100 = 1407. Enum.Parse accepts the digits "1407" as well as the
        /// name "Reserved100", and both yield this member. Name parsing is case-sensitive unless
        /// the ignore-case overload is used.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved100 = 1407,

        [EnumMemberAttribute()]
        Reserved101 = 1408,

        [EnumMemberAttribute()]
        Reserved102 = 1409,

        [EnumMemberAttribute()]
        Reserved103 = 1410,

        [EnumMemberAttribute()]
        Reserved104 = 1411,

        [EnumMemberAttribute()]
        Reserved105 = 1412,

        [EnumMemberAttribute()]
        Reserved106 = 1413,

        [EnumMemberAttribute()]
        Reserved107 = 1414,

        [EnumMemberAttribute()]
        Reserved108 = 1415,

        [EnumMemberAttribute()]
        Reserved109 = 1416,

        [EnumMemberAttribute()]
        Reserved110 = 1417,

        [EnumMemberAttribute()]
        Reserved111 = 1418,

        [EnumMemberAttribute()]
        Reserved112 = 1419,

        [EnumMemberAttribute()]
        Reserved113 = 1420,

        [EnumMemberAttribute()]
        Reserved114 = 1421,

        [EnumMemberAttribute()]
        Reserved115 = 1422,

        [EnumMemberAttribute()]
        Reserved116 = 1423,

        [EnumMemberAttribute()]
        Reserved117 = 1424,

        [EnumMemberAttribute()]
        Reserved118 = 1425,

        [EnumMemberAttribute()]
        Reserved119 = 1426,

        [EnumMemberAttribute()]
        Reserved120 = 1427,

        [EnumMemberAttribute()]
        Reserved121 = 1428,

        [EnumMemberAttribute()]
        Reserved122 = 1429,

        [EnumMemberAttribute()]
        Reserved123 = 1430,

        [EnumMemberAttribute()]
        Reserved124 = 1431,

        [EnumMemberAttribute()]
        Reserved125 = 1432,

        [EnumMemberAttribute()]
        Reserved126 = 1433,

        [EnumMemberAttribute()]
        Reserved127 = 1434,

        [EnumMemberAttribute()]
        Reserved128 = 1435,

        [EnumMemberAttribute()]
        Reserved129 = 1436,

        [EnumMemberAttribute()]
        Reserved130 = 1437,

        [EnumMemberAttribute()]
        Reserved131 = 1438,

        [EnumMemberAttribute()]
        Reserved132 = 1439,

        [EnumMemberAttribute()]
        Reserved133 = 1440,

        [EnumMemberAttribute()]
        Reserved134 = 1441,

        [EnumMemberAttribute()]
        Reserved135 = 1442,

        [EnumMemberAttribute()]
        Reserved136 = 1443,

        [EnumMemberAttribute()]
        Reserved137 = 1444,

        [EnumMemberAttribute()]
        Reserved138 = 1445,

        [EnumMemberAttribute()]
        Reserved139 = 1446,

        [EnumMemberAttribute()]
        Reserved140 = 1447,

        [EnumMemberAttribute()]
        Reserved141 = 1448,

        [EnumMemberAttribute()]
        Reserved142 = 1449,

        [EnumMemberAttribute()]
        Reserved143 = 1450,

        [EnumMemberAttribute()]
        Reserved144 = 1451,

        [EnumMemberAttribute()]
        Reserved145 = 1452,

        [EnumMemberAttribute()]
        Reserved146 = 1453,

        [EnumMemberAttribute()]
        Reserved147 = 1454,

        [EnumMemberAttribute()]
        Reserved148 = 1455,

        [EnumMemberAttribute()]
        Reserved149 = 1456,

        [EnumMemberAttribute()]
        Reserved150 = 1457,

        [EnumMemberAttribute()]
        Reserved151 = 1458,

        [EnumMemberAttribute()]
        Reserved152 = 1459,

        [EnumMemberAttribute()]
        Reserved153 = 1460,

        [EnumMemberAttribute()]
        Reserved154 = 1461,

        [EnumMemberAttribute()]
        Reserved155 = 1462,

        [EnumMemberAttribute()]
        Reserved156 = 1463,

        [EnumMemberAttribute()]
        Reserved157 = 1464,

        [EnumMemberAttribute()]
        Reserved158 = 1465,

        [EnumMemberAttribute()]
        Reserved159 = 1466,

        [EnumMemberAttribute()]
        Reserved160 = 1467,

        [EnumMemberAttribute()]
        Reserved161 = 1468,

        [EnumMemberAttribute()]
        Reserved162 = 1469,

        [EnumMemberAttribute()]
        Reserved163 = 1470,

        [EnumMemberAttribute()]
        Reserved164 = 1471,

        [EnumMemberAttribute()]
        Reserved165 = 1472,

        [EnumMemberAttribute()]
        Reserved166 = 1473,

        [EnumMemberAttribute()]
        Reserved167 = 1474,

        [EnumMemberAttribute()]
        Reserved168 = 1475,

        [EnumMemberAttribute()]
        Reserved169 = 1476,

        [EnumMemberAttribute()]
        Reserved170 = 1477,

        [EnumMemberAttribute()]
        Reserved171 = 1478,

        [EnumMemberAttribute()]
        Reserved172 = 1479,

        [EnumMemberAttribute()]
        Reserved173 = 1480,

        [EnumMemberAttribute()]
        Reserved174 = 1481,

        [EnumMemberAttribute()]
        Reserved175 = 1482,

        [EnumMemberAttribute()]
        Reserved176 = 1483,

        [EnumMemberAttribute()]
        Reserved177 = 1484,

        [EnumMemberAttribute()]
        Reserved178 = 1485,

        [EnumMemberAttribute()]
        Reserved179 = 1486,

        [EnumMemberAttribute()]
        Reserved180 = 1487,

        [EnumMemberAttribute()]
        Reserved181 = 1488,

        [EnumMemberAttribute()]
        Reserved182 = 1489,

        [EnumMemberAttribute()]
        Reserved183 = 1490,

        [EnumMemberAttribute()]
        Reserved184 = 1491,

        [EnumMemberAttribute()]
        Reserved185 = 1492,

        [EnumMemberAttribute()]
        Reserved186 = 1493,

        [EnumMemberAttribute()]
        Reserved187 = 1494,

        [EnumMemberAttribute()]
        Reserved188 = 1495,

        [EnumMemberAttribute()]
        Reserved189 = 1496,

        [EnumMemberAttribute()]
        Reserved190 = 1497,

        [EnumMemberAttribute()]
        Reserved191 = 1498,

        [EnumMemberAttribute()]
        Reserved192 = 1499,

        [EnumMemberAttribute()]
        Reserved193 = 1500,

        [EnumMemberAttribute()]
        Reserved194 = 1501,

        [EnumMemberAttribute()]
        Reserved195 = 1502,

        [EnumMemberAttribute()]
        Reserved196 = 1503,

        [EnumMemberAttribute()]
        Reserved197 = 1504,

        [EnumMemberAttribute()]
        Reserved198 = 1505,

        [EnumMemberAttribute()]
        Reserved199 = 1506,

        /// <summary>
        /// Reserved200 is 1507. The suffix counts members from the start of the block, not from
        /// 1000 or from 0, so it cannot be read as an offset into the earlier named run.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved200 = 1507,

        [EnumMemberAttribute()]
        Reserved201 = 1508,

        [EnumMemberAttribute()]
        Reserved202 = 1509,

        [EnumMemberAttribute()]
        Reserved203 = 1510,

        [EnumMemberAttribute()]
        Reserved204 = 1511,

        [EnumMemberAttribute()]
        Reserved205 = 1512,

        [EnumMemberAttribute()]
        Reserved206 = 1513,

        [EnumMemberAttribute()]
        Reserved207 = 1514,

        [EnumMemberAttribute()]
        Reserved208 = 1515,

        [EnumMemberAttribute()]
        Reserved209 = 1516,

        [EnumMemberAttribute()]
        Reserved210 = 1517,

        [EnumMemberAttribute()]
        Reserved211 = 1518,

        [EnumMemberAttribute()]
        Reserved212 = 1519,

        [EnumMemberAttribute()]
        Reserved213 = 1520,

        [EnumMemberAttribute()]
        Reserved214 = 1521,

        [EnumMemberAttribute()]
        Reserved215 = 1522,

        [EnumMemberAttribute()]
        Reserved216 = 1523,

        [EnumMemberAttribute()]
        Reserved217 = 1524,

        [EnumMemberAttribute()]
        Reserved218 = 1525,

        [EnumMemberAttribute()]
        Reserved219 = 1526,

        [EnumMemberAttribute()]
        Reserved220 = 1527,

        [EnumMemberAttribute()]
        Reserved221 = 1528,

        [EnumMemberAttribute()]
        Reserved222 = 1529,

        [EnumMemberAttribute()]
        Reserved223 = 1530,

        [EnumMemberAttribute()]
        Reserved224 = 1531,

        [EnumMemberAttribute()]
        Reserved225 = 1532,

        [EnumMemberAttribute()]
        Reserved226 = 1533,

        [EnumMemberAttribute()]
        Reserved227 = 1534,

        [EnumMemberAttribute()]
        Reserved228 = 1535,

        [EnumMemberAttribute()]
        Reserved229 = 1536,

        [EnumMemberAttribute()]
        Reserved230 = 1537,

        [EnumMemberAttribute()]
        Reserved231 = 1538,

        [EnumMemberAttribute()]
        Reserved232 = 1539,

        [EnumMemberAttribute()]
        Reserved233 = 1540,

        [EnumMemberAttribute()]
        Reserved234 = 1541,

        [EnumMemberAttribute()]
        Reserved235 = 1542,

        [EnumMemberAttribute()]
        Reserved236 = 1543,

        [EnumMemberAttribute()]
        Reserved237 = 1544,

        [EnumMemberAttribute()]
        Reserved238 = 1545,

        [EnumMemberAttribute()]
        Reserved239 = 1546,

        [EnumMemberAttribute()]
        Reserved240 = 1547,

        [EnumMemberAttribute()]
        Reserved241 = 1548,

        [EnumMemberAttribute()]
        Reserved242 = 1549,

        [EnumMemberAttribute()]
        Reserved243 = 1550,

        [EnumMemberAttribute()]
        Reserved244 = 1551,

        [EnumMemberAttribute()]
        Reserved245 = 1552,

        [EnumMemberAttribute()]
        Reserved246 = 1553,

        [EnumMemberAttribute()]
        Reserved247 = 1554,

        [EnumMemberAttribute()]
        Reserved248 = 1555,

        [EnumMemberAttribute()]
        Reserved249 = 1556,

        [EnumMemberAttribute()]
        Reserved250 = 1557,

        [EnumMemberAttribute()]
        Reserved251 = 1558,

        [EnumMemberAttribute()]
        Reserved252 = 1559,

        [EnumMemberAttribute()]
        Reserved253 = 1560,

        [EnumMemberAttribute()]
        Reserved254 = 1561,

        [EnumMemberAttribute()]
        Reserved255 = 1562,

        [EnumMemberAttribute()]
        Reserved256 = 1563,

        [EnumMemberAttribute()]
        Reserved257 = 1564,

        [EnumMemberAttribute()]
        Reserved258 = 1565,

        [EnumMemberAttribute()]
        Reserved259 = 1566,

        [EnumMemberAttribute()]
        Reserved260 = 1567,

        [EnumMemberAttribute()]
        Reserved261 = 1568,

        [EnumMemberAttribute()]
        Reserved262 = 1569,

        [EnumMemberAttribute()]
        Reserved263 = 1570,

        [EnumMemberAttribute()]
        Reserved264 = 1571,

        [EnumMemberAttribute()]
        Reserved265 = 1572,

        [EnumMemberAttribute()]
        Reserved266 = 1573,

        [EnumMemberAttribute()]
        Reserved267 = 1574,

        [EnumMemberAttribute()]
        Reserved268 = 1575,

        [EnumMemberAttribute()]
        Reserved269 = 1576,

        [EnumMemberAttribute()]
        Reserved270 = 1577,

        [EnumMemberAttribute()]
        Reserved271 = 1578,

        [EnumMemberAttribute()]
        Reserved272 = 1579,

        [EnumMemberAttribute()]
        Reserved273 = 1580,

        [EnumMemberAttribute()]
        Reserved274 = 1581,

        [EnumMemberAttribute()]
        Reserved275 = 1582,

        [EnumMemberAttribute()]
        Reserved276 = 1583,

        [EnumMemberAttribute()]
        Reserved277 = 1584,

        [EnumMemberAttribute()]
        Reserved278 = 1585,

        [EnumMemberAttribute()]
        Reserved279 = 1586,

        [EnumMemberAttribute()]
        Reserved280 = 1587,

        [EnumMemberAttribute()]
        Reserved281 = 1588,

        [EnumMemberAttribute()]
        Reserved282 = 1589,

        [EnumMemberAttribute()]
        Reserved283 = 1590,

        [EnumMemberAttribute()]
        Reserved284 = 1591,

        [EnumMemberAttribute()]
        Reserved285 = 1592,

        [EnumMemberAttribute()]
        Reserved286 = 1593,

        [EnumMemberAttribute()]
        Reserved287 = 1594,

        [EnumMemberAttribute()]
        Reserved288 = 1595,

        [EnumMemberAttribute()]
        Reserved289 = 1596,

        [EnumMemberAttribute()]
        Reserved290 = 1597,

        [EnumMemberAttribute()]
        Reserved291 = 1598,

        [EnumMemberAttribute()]
        Reserved292 = 1599,

        [EnumMemberAttribute()]
        Reserved293 = 1600,

        [EnumMemberAttribute()]
        Reserved294 = 1601,

        [EnumMemberAttribute()]
        Reserved295 = 1602,

        [EnumMemberAttribute()]
        Reserved296 = 1603,

        [EnumMemberAttribute()]
        Reserved297 = 1604,

        [EnumMemberAttribute()]
        Reserved298 = 1605,

        [EnumMemberAttribute()]
        Reserved299 = 1606,

        [EnumMemberAttribute()]
        Reserved300 = 1607,

        [EnumMemberAttribute()]
        Reserved301 = 1608,

        [EnumMemberAttribute()]
        Reserved302 = 1609,

        [EnumMemberAttribute()]
        Reserved303 = 1610,

        [EnumMemberAttribute()]
        Reserved304 = 1611,

        [EnumMemberAttribute()]
        Reserved305 = 1612,

        [EnumMemberAttribute()]
        Reserved306 = 1613,

        [EnumMemberAttribute()]
        Reserved307 = 1614,

        [EnumMemberAttribute()]
        Reserved308 = 1615,

        [EnumMemberAttribute()]
        Reserved309 = 1616,

        [EnumMemberAttribute()]
        Reserved310 = 1617,

        [EnumMemberAttribute()]
        Reserved311 = 1618,

        [EnumMemberAttribute()]
        Reserved312 = 1619,

        [EnumMemberAttribute()]
        Reserved313 = 1620,

        [EnumMemberAttribute()]
        Reserved314 = 1621,

        [EnumMemberAttribute()]
        Reserved315 = 1622,

        [EnumMemberAttribute()]
        Reserved316 = 1623,

        [EnumMemberAttribute()]
        Reserved317 = 1624,

        [EnumMemberAttribute()]
        Reserved318 = 1625,

        [EnumMemberAttribute()]
        Reserved319 = 1626,

        [EnumMemberAttribute()]
        Reserved320 = 1627,

        [EnumMemberAttribute()]
        Reserved321 = 1628,

        [EnumMemberAttribute()]
        Reserved322 = 1629,

        [EnumMemberAttribute()]
        Reserved323 = 1630,

        [EnumMemberAttribute()]
        Reserved324 = 1631,

        [EnumMemberAttribute()]
        Reserved325 = 1632,

        [EnumMemberAttribute()]
        Reserved326 = 1633,

        [EnumMemberAttribute()]
        Reserved327 = 1634,

        [EnumMemberAttribute()]
        Reserved328 = 1635,

        [EnumMemberAttribute()]
        Reserved329 = 1636,

        [EnumMemberAttribute()]
        Reserved330 = 1637,

        [EnumMemberAttribute()]
        Reserved331 = 1638,

        [EnumMemberAttribute()]
        Reserved332 = 1639,

        [EnumMemberAttribute()]
        Reserved333 = 1640,

        [EnumMemberAttribute()]
        Reserved334 = 1641,

        [EnumMemberAttribute()]
        Reserved335 = 1642,

        [EnumMemberAttribute()]
        Reserved336 = 1643,

        [EnumMemberAttribute()]
        Reserved337 = 1644,

        [EnumMemberAttribute()]
        Reserved338 = 1645,

        [EnumMemberAttribute()]
        Reserved339 = 1646,

        [EnumMemberAttribute()]
        Reserved340 = 1647,

        [EnumMemberAttribute()]
        Reserved341 = 1648,

        [EnumMemberAttribute()]
        Reserved342 = 1649,

        [EnumMemberAttribute()]
        Reserved343 = 1650,

        [EnumMemberAttribute()]
        Reserved344 = 1651,

        [EnumMemberAttribute()]
        Reserved345 = 1652,

        [EnumMemberAttribute()]
        Reserved346 = 1653,

        [EnumMemberAttribute()]
        Reserved347 = 1654,

        [EnumMemberAttribute()]
        Reserved348 = 1655,

        [EnumMemberAttribute()]
        Reserved349 = 1656,

        [EnumMemberAttribute()]
        Reserved350 = 1657,

        [EnumMemberAttribute()]
        Reserved351 = 1658,

        [EnumMemberAttribute()]
        Reserved352 = 1659,

        [EnumMemberAttribute()]
        Reserved353 = 1660,

        [EnumMemberAttribute()]
        Reserved354 = 1661,

        [EnumMemberAttribute()]
        Reserved355 = 1662,

        [EnumMemberAttribute()]
        Reserved356 = 1663,

        [EnumMemberAttribute()]
        Reserved357 = 1664,

        [EnumMemberAttribute()]
        Reserved358 = 1665,

        [EnumMemberAttribute()]
        Reserved359 = 1666,

        [EnumMemberAttribute()]
        Reserved360 = 1667,

        [EnumMemberAttribute()]
        Reserved361 = 1668,

        [EnumMemberAttribute()]
        Reserved362 = 1669,

        [EnumMemberAttribute()]
        Reserved363 = 1670,

        [EnumMemberAttribute()]
        Reserved364 = 1671,

        [EnumMemberAttribute()]
        Reserved365 = 1672,

        [EnumMemberAttribute()]
        Reserved366 = 1673,

        [EnumMemberAttribute()]
        Reserved367 = 1674,

        [EnumMemberAttribute()]
        Reserved368 = 1675,

        [EnumMemberAttribute()]
        Reserved369 = 1676,

        [EnumMemberAttribute()]
        Reserved370 = 1677,

        [EnumMemberAttribute()]
        Reserved371 = 1678,

        [EnumMemberAttribute()]
        Reserved372 = 1679,

        [EnumMemberAttribute()]
        Reserved373 = 1680,

        [EnumMemberAttribute()]
        Reserved374 = 1681,

        [EnumMemberAttribute()]
        Reserved375 = 1682,

        [EnumMemberAttribute()]
        Reserved376 = 1683,

        [EnumMemberAttribute()]
        Reserved377 = 1684,

        [EnumMemberAttribute()]
        Reserved378 = 1685,

        [EnumMemberAttribute()]
        Reserved379 = 1686,

        [EnumMemberAttribute()]
        Reserved380 = 1687,

        [EnumMemberAttribute()]
        Reserved381 = 1688,

        [EnumMemberAttribute()]
        Reserved382 = 1689,

        [EnumMemberAttribute()]
        Reserved383 = 1690,

        [EnumMemberAttribute()]
        Reserved384 = 1691,

        [EnumMemberAttribute()]
        Reserved385 = 1692,

        [EnumMemberAttribute()]
        Reserved386 = 1693,

        [EnumMemberAttribute()]
        Reserved387 = 1694,

        [EnumMemberAttribute()]
        Reserved388 = 1695,

        [EnumMemberAttribute()]
        Reserved389 = 1696,

        [EnumMemberAttribute()]
        Reserved390 = 1697,

        [EnumMemberAttribute()]
        Reserved391 = 1698,

        [EnumMemberAttribute()]
        Reserved392 = 1699,

        /// <summary>
        /// Reserved393 lands on 1700 (1307 + 393). This is a round number only by arithmetic, and
        /// nothing in the code treats it differently from its neighbours.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved393 = 1700,

        [EnumMemberAttribute()]
        Reserved394 = 1701,

        [EnumMemberAttribute()]
        Reserved395 = 1702,

        [EnumMemberAttribute()]
        Reserved396 = 1703,

        [EnumMemberAttribute()]
        Reserved397 = 1704,

        [EnumMemberAttribute()]
        Reserved398 = 1705,

        [EnumMemberAttribute()]
        Reserved399 = 1706,

        [EnumMemberAttribute()]
        Reserved400 = 1707,

        [EnumMemberAttribute()]
        Reserved401 = 1708,

        [EnumMemberAttribute()]
        Reserved402 = 1709,

        [EnumMemberAttribute()]
        Reserved403 = 1710,

        [EnumMemberAttribute()]
        Reserved404 = 1711,

        [EnumMemberAttribute()]
        Reserved405 = 1712,

        [EnumMemberAttribute()]
        Reserved406 = 1713,

        [EnumMemberAttribute()]
        Reserved407 = 1714,

        [EnumMemberAttribute()]
        Reserved408 = 1715,

        [EnumMemberAttribute()]
        Reserved409 = 1716,

        [EnumMemberAttribute()]
        Reserved410 = 1717,

        [EnumMemberAttribute()]
        Reserved411 = 1718,

        [EnumMemberAttribute()]
        Reserved412 = 1719,

        [EnumMemberAttribute()]
        Reserved413 = 1720,

        [EnumMemberAttribute()]
        Reserved414 = 1721,

        [EnumMemberAttribute()]
        Reserved415 = 1722,

        [EnumMemberAttribute()]
        Reserved416 = 1723,

        [EnumMemberAttribute()]
        Reserved417 = 1724,

        [EnumMemberAttribute()]
        Reserved418 = 1725,

        [EnumMemberAttribute()]
        Reserved419 = 1726,

        [EnumMemberAttribute()]
        Reserved420 = 1727,

        [EnumMemberAttribute()]
        Reserved421 = 1728,

        [EnumMemberAttribute()]
        Reserved422 = 1729,

        [EnumMemberAttribute()]
        Reserved423 = 1730,

        [EnumMemberAttribute()]
        Reserved424 = 1731,

        [EnumMemberAttribute()]
        Reserved425 = 1732,

        [EnumMemberAttribute()]
        Reserved426 = 1733,

        [EnumMemberAttribute()]
        Reserved427 = 1734,

        [EnumMemberAttribute()]
        Reserved428 = 1735,

        [EnumMemberAttribute()]
        Reserved429 = 1736,

        [EnumMemberAttribute()]
        Reserved430 = 1737,

        [EnumMemberAttribute()]
        Reserved431 = 1738,

        [EnumMemberAttribute()]
        Reserved432 = 1739,

        [EnumMemberAttribute()]
        Reserved433 = 1740,

        [EnumMemberAttribute()]
        Reserved434 = 1741,

        [EnumMemberAttribute()]
        Reserved435 = 1742,

        [EnumMemberAttribute()]
        Reserved436 = 1743,

        [EnumMemberAttribute()]
        Reserved437 = 1744,

        [EnumMemberAttribute()]
        Reserved438 = 1745,

        [EnumMemberAttribute()]
        Reserved439 = 1746,

        [EnumMemberAttribute()]
        Reserved440 = 1747,

        [EnumMemberAttribute()]
        Reserved441 = 1748,

        [EnumMemberAttribute()]
        Reserved442 = 1749,

        [EnumMemberAttribute()]
        Reserved443 = 1750,

        [EnumMemberAttribute()]
        Reserved444 = 1751,

        [EnumMemberAttribute()]
        Reserved445 = 1752,

        [EnumMemberAttribute()]
        Reserved446 = 1753,

        [EnumMemberAttribute()]
        Reserved447 = 1754,

        [EnumMemberAttribute()]
        Reserved448 = 1755,

        [EnumMemberAttribute()]
        Reserved449 = 1756,

        [EnumMemberAttribute()]
        Reserved450 = 1757,

        [EnumMemberAttribute()]
        Reserved451 = 1758,

        [EnumMemberAttribute()]
        Reserved452 = 1759,

        [EnumMemberAttribute()]
        Reserved453 = 1760,

        [EnumMemberAttribute()]
        Reserved454 = 1761,

        [EnumMemberAttribute()]
        Reserved455 = 1762,

        [EnumMemberAttribute()]
        Reserved456 = 1763,

        [EnumMemberAttribute()]
        Reserved457 = 1764,

        [EnumMemberAttribute()]
        Reserved458 = 1765,

        [EnumMemberAttribute()]
        Reserved459 = 1766,

        [EnumMemberAttribute()]
        Reserved460 = 1767,

        [EnumMemberAttribute()]
        Reserved461 = 1768,

        [EnumMemberAttribute()]
        Reserved462 = 1769,

        [EnumMemberAttribute()]
        Reserved463 = 1770,

        [EnumMemberAttribute()]
        Reserved464 = 1771,

        [EnumMemberAttribute()]
        Reserved465 = 1772,

        [EnumMemberAttribute()]
        Reserved466 = 1773,

        [EnumMemberAttribute()]
        Reserved467 = 1774,

        [EnumMemberAttribute()]
        Reserved468 = 1775,

        [EnumMemberAttribute()]
        Reserved469 = 1776,

        [EnumMemberAttribute()]
        Reserved470 = 1777,

        [EnumMemberAttribute()]
        Reserved471 = 1778,

        [EnumMemberAttribute()]
        Reserved472 = 1779,

        [EnumMemberAttribute()]
        Reserved473 = 1780,

        [EnumMemberAttribute()]
        Reserved474 = 1781,

        [EnumMemberAttribute()]
        Reserved475 = 1782,

        [EnumMemberAttribute()]
        Reserved476 = 1783,

        [EnumMemberAttribute()]
        Reserved477 = 1784,

        [EnumMemberAttribute()]
        Reserved478 = 1785,

        [EnumMemberAttribute()]
        Reserved479 = 1786,

        [EnumMemberAttribute()]
        Reserved480 = 1787,

        [EnumMemberAttribute()]
        Reserved481 = 1788,

        [EnumMemberAttribute()]
        Reserved482 = 1789,

        [EnumMemberAttribute()]
        Reserved483 = 1790,

        [EnumMemberAttribute()]
        Reserved484 = 1791,

        [EnumMemberAttribute()]
        Reserved485 = 1792,

        [EnumMemberAttribute()]
        Reserved486 = 1793,

        [EnumMemberAttribute()]
        Reserved487 = 1794,

        [EnumMemberAttribute()]
        Reserved488 = 1795,

        [EnumMemberAttribute()]
        Reserved489 = 1796,

        [EnumMemberAttribute()]
        Reserved490 = 1797,

        [EnumMemberAttribute()]
        Reserved491 = 1798,

        [EnumMemberAttribute()]
        Reserved492 = 1799,

        [EnumMemberAttribute()]
        Reserved493 = 1800,

        [EnumMemberAttribute()]
        Reserved494 = 1801,

        [EnumMemberAttribute()]
        Reserved495 = 1802,

        [EnumMemberAttribute()]
        Reserved496 = 1803,

        [EnumMemberAttribute()]
        Reserved497 = 1804,

        [EnumMemberAttribute()]
        Reserved498 = 1805,

        [EnumMemberAttribute()]
        Reserved499 = 1806,

        /// <summary>
        /// Reserved500, the midpoint of the suffix range, is 1807. Enum.GetValues returns every
        /// member in ascending numeric order because all the values are positive, so this member
        /// appears after ConveyorSystemType and after Reserved1 through Reserved499.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved500 = 1807,

        [EnumMemberAttribute()]
        Reserved501 = 1808,

        [EnumMemberAttribute()]
        Reserved502 = 1809,

        [EnumMemberAttribute()]
        Reserved503 = 1810,

        [EnumMemberAttribute()]
        Reserved504 = 1811,

        [EnumMemberAttribute()]
        Reserved505 = 1812,

        [EnumMemberAttribute()]
        Reserved506 = 1813,

        [EnumMemberAttribute()]
        Reserved507 = 1814,

        [EnumMemberAttribute()]
        Reserved508 = 1815,

        [EnumMemberAttribute()]
        Reserved509 = 1816,

        [EnumMemberAttribute()]
        Reserved510 = 1817,

        [EnumMemberAttribute()]
        Reserved511 = 1818,

        [EnumMemberAttribute()]
        Reserved512 = 1819,

        [EnumMemberAttribute()]
        Reserved513 = 1820,

        [EnumMemberAttribute()]
        Reserved514 = 1821,

        [EnumMemberAttribute()]
        Reserved515 = 1822,

        [EnumMemberAttribute()]
        Reserved516 = 1823,

        [EnumMemberAttribute()]
        Reserved517 = 1824,

        [EnumMemberAttribute()]
        Reserved518 = 1825,

        [EnumMemberAttribute()]
        Reserved519 = 1826,

        [EnumMemberAttribute()]
        Reserved520 = 1827,

        [EnumMemberAttribute()]
        Reserved521 = 1828,

        [EnumMemberAttribute()]
        Reserved522 = 1829,

        [EnumMemberAttribute()]
        Reserved523 = 1830,

        [EnumMemberAttribute()]
        Reserved524 = 1831,

        [EnumMemberAttribute()]
        Reserved525 = 1832,

        [EnumMemberAttribute()]
        Reserved526 = 1833,

        [EnumMemberAttribute()]
        Reserved527 = 1834,

        [EnumMemberAttribute()]
        Reserved528 = 1835,

        [EnumMemberAttribute()]
        Reserved529 = 1836,

        [EnumMemberAttribute()]
        Reserved530 = 1837,

        [EnumMemberAttribute()]
        Reserved531 = 1838,

        [EnumMemberAttribute()]
        Reserved532 = 1839,

        [EnumMemberAttribute()]
        Reserved533 = 1840,

        [EnumMemberAttribute()]
        Reserved534 = 1841,

        [EnumMemberAttribute()]
        Reserved535 = 1842,

        [EnumMemberAttribute()]
        Reserved536 = 1843,

        [EnumMemberAttribute()]
        Reserved537 = 1844,

        [EnumMemberAttribute()]
        Reserved538 = 1845,

        [EnumMemberAttribute()]
        Reserved539 = 1846,

        [EnumMemberAttribute()]
        Reserved540 = 1847,

        [EnumMemberAttribute()]
        Reserved541 = 1848,

        [EnumMemberAttribute()]
        Reserved542 = 1849,

        [EnumMemberAttribute()]
        Reserved543 = 1850,

        [EnumMemberAttribute()]
        Reserved544 = 1851,

        [EnumMemberAttribute()]
        Reserved545 = 1852,

        [EnumMemberAttribute()]
        Reserved546 = 1853,

        [EnumMemberAttribute()]
        Reserved547 = 1854,

        [EnumMemberAttribute()]
        Reserved548 = 1855,

        [EnumMemberAttribute()]
        Reserved549 = 1856,

        [EnumMemberAttribute()]
        Reserved550 = 1857,

        [EnumMemberAttribute()]
        Reserved551 = 1858,

        [EnumMemberAttribute()]
        Reserved552 = 1859,

        [EnumMemberAttribute()]
        Reserved553 = 1860,

        [EnumMemberAttribute()]
        Reserved554 = 1861,

        [EnumMemberAttribute()]
        Reserved555 = 1862,

        [EnumMemberAttribute()]
        Reserved556 = 1863,

        [EnumMemberAttribute()]
        Reserved557 = 1864,

        [EnumMemberAttribute()]
        Reserved558 = 1865,

        [EnumMemberAttribute()]
        Reserved559 = 1866,

        [EnumMemberAttribute()]
        Reserved560 = 1867,

        [EnumMemberAttribute()]
        Reserved561 = 1868,

        [EnumMemberAttribute()]
        Reserved562 = 1869,

        [EnumMemberAttribute()]
        Reserved563 = 1870,

        [EnumMemberAttribute()]
        Reserved564 = 1871,

        [EnumMemberAttribute()]
        Reserved565 = 1872,

        [EnumMemberAttribute()]
        Reserved566 = 1873,

        [EnumMemberAttribute()]
        Reserved567 = 1874,

        [EnumMemberAttribute()]
        Reserved568 = 1875,

        [EnumMemberAttribute()]
        Reserved569 = 1876,

        [EnumMemberAttribute()]
        Reserved570 = 1877,

        [EnumMemberAttribute()]
        Reserved571 = 1878,

        [EnumMemberAttribute()]
        Reserved572 = 1879,

        [EnumMemberAttribute()]
        Reserved573 = 1880,

        [EnumMemberAttribute()]
        Reserved574 = 1881,

        [EnumMemberAttribute()]
        Reserved575 = 1882,

        [EnumMemberAttribute()]
        Reserved576 = 1883,

        [EnumMemberAttribute()]
        Reserved577 = 1884,

        [EnumMemberAttribute()]
        Reserved578 = 1885,

        [EnumMemberAttribute()]
        Reserved579 = 1886,

        [EnumMemberAttribute()]
        Reserved580 = 1887,

        [EnumMemberAttribute()]
        Reserved581 = 1888,

        [EnumMemberAttribute()]
        Reserved582 = 1889,

        [EnumMemberAttribute()]
        Reserved583 = 1890,

        [EnumMemberAttribute()]
        Reserved584 = 1891,

        [EnumMemberAttribute()]
        Reserved585 = 1892,

        [EnumMemberAttribute()]
        Reserved586 = 1893,

        [EnumMemberAttribute()]
        Reserved587 = 1894,

        [EnumMemberAttribute()]
        Reserved588 = 1895,

        [EnumMemberAttribute()]
        Reserved589 = 1896,

        [EnumMemberAttribute()]
        Reserved590 = 1897,

        [EnumMemberAttribute()]
        Reserved591 = 1898,

        [EnumMemberAttribute()]
        Reserved592 = 1899,

        [EnumMemberAttribute()]
        Reserved593 = 1900,

        [EnumMemberAttribute()]
        Reserved594 = 1901,

        [EnumMemberAttribute()]
        Reserved595 = 1902,

        [EnumMemberAttribute()]
        Reserved596 = 1903,

        [EnumMemberAttribute()]
        Reserved597 = 1904,

        [EnumMemberAttribute()]
        Reserved598 = 1905,

        [EnumMemberAttribute()]
        Reserved599 = 1906,

        [EnumMemberAttribute()]
        Reserved600 = 1907,

        [EnumMemberAttribute()]
        Reserved601 = 1908,

        [EnumMemberAttribute()]
        Reserved602 = 1909,

        [EnumMemberAttribute()]
        Reserved603 = 1910,

        [EnumMemberAttribute()]
        Reserved604 = 1911,

        [EnumMemberAttribute()]
        Reserved605 = 1912,

        [EnumMemberAttribute()]
        Reserved606 = 1913,

        [EnumMemberAttribute()]
        Reserved607 = 1914,

        [EnumMemberAttribute()]
        Reserved608 = 1915,

        [EnumMemberAttribute()]
        Reserved609 = 1916,

        [EnumMemberAttribute()]
        Reserved610 = 1917,

        [EnumMemberAttribute()]
        Reserved611 = 1918,

        [EnumMemberAttribute()]
        Reserved612 = 1919,

        [EnumMemberAttribute()]
        Reserved613 = 1920,

        [EnumMemberAttribute()]
        Reserved614 = 1921,

        [EnumMemberAttribute()]
        Reserved615 = 1922,

        [EnumMemberAttribute()]
        Reserved616 = 1923,

        [EnumMemberAttribute()]
        Reserved617 = 1924,

        [EnumMemberAttribute()]
        Reserved618 = 1925,

        [EnumMemberAttribute()]
        Reserved619 = 1926,

        [EnumMemberAttribute()]
        Reserved620 = 1927,

        [EnumMemberAttribute()]
        Reserved621 = 1928,

        [EnumMemberAttribute()]
        Reserved622 = 1929,

        [EnumMemberAttribute()]
        Reserved623 = 1930,

        [EnumMemberAttribute()]
        Reserved624 = 1931,

        [EnumMemberAttribute()]
        Reserved625 = 1932,

        [EnumMemberAttribute()]
        Reserved626 = 1933,

        [EnumMemberAttribute()]
        Reserved627 = 1934,

        [EnumMemberAttribute()]
        Reserved628 = 1935,

        [EnumMemberAttribute()]
        Reserved629 = 1936,

        [EnumMemberAttribute()]
        Reserved630 = 1937,

        [EnumMemberAttribute()]
        Reserved631 = 1938,

        [EnumMemberAttribute()]
        Reserved632 = 1939,

        [EnumMemberAttribute()]
        Reserved633 = 1940,

        [EnumMemberAttribute()]
        Reserved634 = 1941,

        [EnumMemberAttribute()]
        Reserved635 = 1942,

        [EnumMemberAttribute()]
        Reserved636 = 1943,

        [EnumMemberAttribute()]
        Reserved637 = 1944,

        [EnumMemberAttribute()]
        Reserved638 = 1945,

        [EnumMemberAttribute()]
        Reserved639 = 1946,

        [EnumMemberAttribute()]
        Reserved640 = 1947,

        [EnumMemberAttribute()]
        Reserved641 = 1948,

        [EnumMemberAttribute()]
        Reserved642 = 1949,

        [EnumMemberAttribute()]
        Reserved643 = 1950,

        [EnumMemberAttribute()]
        Reserved644 = 1951,

        [EnumMemberAttribute()]
        Reserved645 = 1952,

        [EnumMemberAttribute()]
        Reserved646 = 1953,

        [EnumMemberAttribute()]
        Reserved647 = 1954,

        [EnumMemberAttribute()]
        Reserved648 = 1955,

        [EnumMemberAttribute()]
        Reserved649 = 1956,

        [EnumMemberAttribute()]
        Reserved650 = 1957,

        [EnumMemberAttribute()]
        Reserved651 = 1958,

        [EnumMemberAttribute()]
        Reserved652 = 1959,

        [EnumMemberAttribute()]
        Reserved653 = 1960,

        [EnumMemberAttribute()]
        Reserved654 = 1961,

        [EnumMemberAttribute()]
        Reserved655 = 1962,

        [EnumMemberAttribute()]
        Reserved656 = 1963,

        [EnumMemberAttribute()]
        Reserved657 = 1964,

        [EnumMemberAttribute()]
        Reserved658 = 1965,

        [EnumMemberAttribute()]
        Reserved659 = 1966,

        [EnumMemberAttribute()]
        Reserved660 = 1967,

        [EnumMemberAttribute()]
        Reserved661 = 1968,

        [EnumMemberAttribute()]
        Reserved662 = 1969,

        [EnumMemberAttribute()]
        Reserved663 = 1970,

        [EnumMemberAttribute()]
        Reserved664 = 1971,

        [EnumMemberAttribute()]
        Reserved665 = 1972,

        [EnumMemberAttribute()]
        Reserved666 = 1973,

        [EnumMemberAttribute()]
        Reserved667 = 1974,

        [EnumMemberAttribute()]
        Reserved668 = 1975,

        [EnumMemberAttribute()]
        Reserved669 = 1976,

        [EnumMemberAttribute()]
        Reserved670 = 1977,

        [EnumMemberAttribute()]
        Reserved671 = 1978,

        [EnumMemberAttribute()]
        Reserved672 = 1979,

        [EnumMemberAttribute()]
        Reserved673 = 1980,

        [EnumMemberAttribute()]
        Reserved674 = 1981,

        [EnumMemberAttribute()]
        Reserved675 = 1982,

        [EnumMemberAttribute()]
        Reserved676 = 1983,

        [EnumMemberAttribute()]
        Reserved677 = 1984,

        [EnumMemberAttribute()]
        Reserved678 = 1985,

        [EnumMemberAttribute()]
        Reserved679 = 1986,

        [EnumMemberAttribute()]
        Reserved680 = 1987,

        [EnumMemberAttribute()]
        Reserved681 = 1988,

        [EnumMemberAttribute()]
        Reserved682 = 1989,

        [EnumMemberAttribute()]
        Reserved683 = 1990,

        [EnumMemberAttribute()]
        Reserved684 = 1991,

        [EnumMemberAttribute()]
        Reserved685 = 1992,

        [EnumMemberAttribute()]
        Reserved686 = 1993,

        [EnumMemberAttribute()]
        Reserved687 = 1994,

        [EnumMemberAttribute()]
        Reserved688 = 1995,

        [EnumMemberAttribute()]
        Reserved689 = 1996,

        [EnumMemberAttribute()]
        Reserved690 = 1997,

        [EnumMemberAttribute()]
        Reserved691 = 1998,

        [EnumMemberAttribute()]
        Reserved692 = 1999,

        /// <summary>
        /// Reserved693 is 1307 + 693 = 2000.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved693 = 2000,

        [EnumMemberAttribute()]
        Reserved694 = 2001,

        [EnumMemberAttribute()]
        Reserved695 = 2002,

        [EnumMemberAttribute()]
        Reserved696 = 2003,

        [EnumMemberAttribute()]
        Reserved697 = 2004,

        [EnumMemberAttribute()]
        Reserved698 = 2005,

        [EnumMemberAttribute()]
        Reserved699 = 2006,

        [EnumMemberAttribute()]
        Reserved700 = 2007,

        [EnumMemberAttribute()]
        Reserved701 = 2008,

        [EnumMemberAttribute()]
        Reserved702 = 2009,

        [EnumMemberAttribute()]
        Reserved703 = 2010,

        [EnumMemberAttribute()]
        Reserved704 = 2011,

        [EnumMemberAttribute()]
        Reserved705 = 2012,

        [EnumMemberAttribute()]
        Reserved706 = 2013,

        [EnumMemberAttribute()]
        Reserved707 = 2014,

        [EnumMemberAttribute()]
        Reserved708 = 2015,

        [EnumMemberAttribute()]
        Reserved709 = 2016,

        [EnumMemberAttribute()]
        Reserved710 = 2017,

        [EnumMemberAttribute()]
        Reserved711 = 2018,

        [EnumMemberAttribute()]
        Reserved712 = 2019,

        [EnumMemberAttribute()]
        Reserved713 = 2020,

        [EnumMemberAttribute()]
        Reserved714 = 2021,

        [EnumMemberAttribute()]
        Reserved715 = 2022,

        [EnumMemberAttribute()]
        Reserved716 = 2023,

        [EnumMemberAttribute()]
        Reserved717 = 2024,

        [EnumMemberAttribute()]
        Reserved718 = 2025,

        [EnumMemberAttribute()]
        Reserved719 = 2026,

        [EnumMemberAttribute()]
        Reserved720 = 2027,

        [EnumMemberAttribute()]
        Reserved721 = 2028,

        [EnumMemberAttribute()]
        Reserved722 = 2029,

        [EnumMemberAttribute()]
        Reserved723 = 2030,

        [EnumMemberAttribute()]
        Reserved724 = 2031,

        [EnumMemberAttribute()]
        Reserved725 = 2032,

        [EnumMemberAttribute()]
        Reserved726 = 2033,

        [EnumMemberAttribute()]
        Reserved727 = 2034,

        [EnumMemberAttribute()]
        Reserved728 = 2035,

        [EnumMemberAttribute()]
        Reserved729 = 2036,

        [EnumMemberAttribute()]
        Reserved730 = 2037,

        [EnumMemberAttribute()]
        Reserved731 = 2038,

        [EnumMemberAttribute()]
        Reserved732 = 2039,

        [EnumMemberAttribute()]
        Reserved733 = 2040,

        [EnumMemberAttribute()]
        Reserved734 = 2041,

        [EnumMemberAttribute()]
        Reserved735 = 2042,

        [EnumMemberAttribute()]
        Reserved736 = 2043,

        [EnumMemberAttribute()]
        Reserved737 = 2044,

        [EnumMemberAttribute()]
        Reserved738 = 2045,

        [EnumMemberAttribute()]
        Reserved739 = 2046,

        [EnumMemberAttribute()]
        Reserved740 = 2047,

        [EnumMemberAttribute()]
        Reserved741 = 2048,

        [EnumMemberAttribute()]
        Reserved742 = 2049,

        [EnumMemberAttribute()]
        Reserved743 = 2050,

        [EnumMemberAttribute()]
        Reserved744 = 2051,

        [EnumMemberAttribute()]
        Reserved745 = 2052,

        [EnumMemberAttribute()]
        Reserved746 = 2053,

        [EnumMemberAttribute()]
        Reserved747 = 2054,

        [EnumMemberAttribute()]
        Reserved748 = 2055,

        [EnumMemberAttribute()]
        Reserved749 = 2056,

        [EnumMemberAttribute()]
        Reserved750 = 2057,

        [EnumMemberAttribute()]
        Reserved751 = 2058,

        [EnumMemberAttribute()]
        Reserved752 = 2059,

        [EnumMemberAttribute()]
        Reserved753 = 2060,

        [EnumMemberAttribute()]
        Reserved754 = 2061,

        [EnumMemberAttribute()]
        Reserved755 = 2062,

        [EnumMemberAttribute()]
        Reserved756 = 2063,

        [EnumMemberAttribute()]
        Reserved757 = 2064,

        [EnumMemberAttribute()]
        Reserved758 = 2065,

        [EnumMemberAttribute()]
        Reserved759 = 2066,

        [EnumMemberAttribute()]
        Reserved760 = 2067,

        [EnumMemberAttribute()]
        Reserved761 = 2068,

        [EnumMemberAttribute()]
        Reserved762 = 2069,

        [EnumMemberAttribute()]
        Reserved763 = 2070,

        [EnumMemberAttribute()]
        Reserved764 = 2071,

        [EnumMemberAttribute()]
        Reserved765 = 2072,

        [EnumMemberAttribute()]
        Reserved766 = 2073,

        [EnumMemberAttribute()]
        Reserved767 = 2074,

        [EnumMemberAttribute()]
        Reserved768 = 2075,

        [EnumMemberAttribute()]
        Reserved769 = 2076,

        [EnumMemberAttribute()]
        Reserved770 = 2077,

        [EnumMemberAttribute()]
        Reserved771 = 2078,

        [EnumMemberAttribute()]
        Reserved772 = 2079,

        [EnumMemberAttribute()]
        Reserved773 = 2080,

        [EnumMemberAttribute()]
        Reserved774 = 2081,

        [EnumMemberAttribute()]
        Reserved775 = 2082,

        [EnumMemberAttribute()]
        Reserved776 = 2083,

        [EnumMemberAttribute()]
        Reserved777 = 2084,

        [EnumMemberAttribute()]
        Reserved778 = 2085,

        [EnumMemberAttribute()]
        Reserved779 = 2086,

        [EnumMemberAttribute()]
        Reserved780 = 2087,

        [EnumMemberAttribute()]
        Reserved781 = 2088,

        [EnumMemberAttribute()]
        Reserved782 = 2089,

        [EnumMemberAttribute()]
        Reserved783 = 2090,

        [EnumMemberAttribute()]
        Reserved784 = 2091,

        [EnumMemberAttribute()]
        Reserved785 = 2092,

        [EnumMemberAttribute()]
        Reserved786 = 2093,

        [EnumMemberAttribute()]
        Reserved787 = 2094,

        [EnumMemberAttribute()]
        Reserved788 = 2095,

        [EnumMemberAttribute()]
        Reserved789 = 2096,

        [EnumMemberAttribute()]
        Reserved790 = 2097,

        [EnumMemberAttribute()]
        Reserved791 = 2098,

        [EnumMemberAttribute()]
        Reserved792 = 2099,

        [EnumMemberAttribute()]
        Reserved793 = 2100,

        [EnumMemberAttribute()]
        Reserved794 = 2101,

        [EnumMemberAttribute()]
        Reserved795 = 2102,

        [EnumMemberAttribute()]
        Reserved796 = 2103,

        [EnumMemberAttribute()]
        Reserved797 = 2104,

        [EnumMemberAttribute()]
        Reserved798 = 2105,

        [EnumMemberAttribute()]
        Reserved799 = 2106,

        /// <summary>
        /// Reserved800 is 2107. On deserialization the serializer maps an incoming name back to its
        /// member. A name this enum lacks, sent by a side with a longer list, makes deserialization
        /// fail rather than fall back to Undefined.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved800 = 2107,

        [EnumMemberAttribute()]
        Reserved801 = 2108,

        [EnumMemberAttribute()]
        Reserved802 = 2109,

        [EnumMemberAttribute()]
        Reserved803 = 2110,

        [EnumMemberAttribute()]
        Reserved804 = 2111,

        [EnumMemberAttribute()]
        Reserved805 = 2112,

        [EnumMemberAttribute()]
        Reserved806 = 2113,

        [EnumMemberAttribute()]
        Reserved807 = 2114,

        [EnumMemberAttribute()]
        Reserved808 = 2115,

        [EnumMemberAttribute()]
        Reserved809 = 2116,

        [EnumMemberAttribute()]
        Reserved810 = 2117,

        [EnumMemberAttribute()]
        Reserved811 = 2118,

        [EnumMemberAttribute()]
        Reserved812 = 2119,

        [EnumMemberAttribute()]
        Reserved813 = 2120,

        [EnumMemberAttribute()]
        Reserved814 = 2121,

        [EnumMemberAttribute()]
        Reserved815 = 2122,

        [EnumMemberAttribute()]
        Reserved816 = 2123,

        [EnumMemberAttribute()]
        Reserved817 = 2124,

        [EnumMemberAttribute()]
        Reserved818 = 2125,

        [EnumMemberAttribute()]
        Reserved819 = 2126,

        [EnumMemberAttribute()]
        Reserved820 = 2127,

        [EnumMemberAttribute()]
        Reserved821 = 2128,

        [EnumMemberAttribute()]
        Reserved822 = 2129,

        [EnumMemberAttribute()]
        Reserved823 = 2130,

        [EnumMemberAttribute()]
        Reserved824 = 2131,

        [EnumMemberAttribute()]
        Reserved825 = 2132,

        [EnumMemberAttribute()]
        Reserved826 = 2133,

        [EnumMemberAttribute()]
        Reserved827 = 2134,

        [EnumMemberAttribute()]
        Reserved828 = 2135,

        [EnumMemberAttribute()]
        Reserved829 = 2136,

        [EnumMemberAttribute()]
        Reserved830 = 2137,

        [EnumMemberAttribute()]
        Reserved831 = 2138,

        [EnumMemberAttribute()]
        Reserved832 = 2139,

        [EnumMemberAttribute()]
        Reserved833 = 2140,

        [EnumMemberAttribute()]
        Reserved834 = 2141,

        [EnumMemberAttribute()]
        Reserved835 = 2142,

        [EnumMemberAttribute()]
        Reserved836 = 2143,

        [EnumMemberAttribute()]
        Reserved837 = 2144,

        [EnumMemberAttribute()]
        Reserved838 = 2145,

        [EnumMemberAttribute()]
        Reserved839 = 2146,

        [EnumMemberAttribute()]
        Reserved840 = 2147,

        [EnumMemberAttribute()]
        Reserved841 = 2148,

        [EnumMemberAttribute()]
        Reserved842 = 2149,

        [EnumMemberAttribute()]
        Reserved843 = 2150,

        [EnumMemberAttribute()]
        Reserved844 = 2151,

        [EnumMemberAttribute()]
        Reserved845 = 2152,

        [EnumMemberAttribute()]
        Reserved846 = 2153,

        [EnumMemberAttribute()]
        Reserved847 = 2154,

        [EnumMemberAttribute()]
        Reserved848 = 2155,

        [EnumMemberAttribute()]
        Reserved849 = 2156,

        [EnumMemberAttribute()]
        Reserved850 = 2157,

        [EnumMemberAttribute()]
        Reserved851 = 2158,

        [EnumMemberAttribute()]
        Reserved852 = 2159,

        [EnumMemberAttribute()]
        Reserved853 = 2160,

        [EnumMemberAttribute()]
        Reserved854 = 2161,

        [EnumMemberAttribute()]
        Reserved855 = 2162,

        [EnumMemberAttribute()]
        Reserved856 = 2163,

        [EnumMemberAttribute()]
        Reserved857 = 2164,

        [EnumMemberAttribute()]
        Reserved858 = 2165,

        [EnumMemberAttribute()]
        Reserved859 = 2166,

        [EnumMemberAttribute()]
        Reserved860 = 2167,

        [EnumMemberAttribute()]
        Reserved861 = 2168,

        [EnumMemberAttribute()]
        Reserved862 = 2169,

        [EnumMemberAttribute()]
        Reserved863 = 2170,

        [EnumMemberAttribute()]
        Reserved864 = 2171,

        [EnumMemberAttribute()]
        Reserved865 = 2172,

        [EnumMemberAttribute()]
        Reserved866 = 2173,

        [EnumMemberAttribute()]
        Reserved867 = 2174,

        [EnumMemberAttribute()]
        Reserved868 = 2175,

        [EnumMemberAttribute()]
        Reserved869 = 2176,

        [EnumMemberAttribute()]
        Reserved870 = 2177,

        [EnumMemberAttribute()]
        Reserved871 = 2178,

        [EnumMemberAttribute()]
        Reserved872 = 2179,

        [EnumMemberAttribute()]
        Reserved873 = 2180,

        [EnumMemberAttribute()]
        Reserved874 = 2181,

        [EnumMemberAttribute()]
        Reserved875 = 2182,

        [EnumMemberAttribute()]
        Reserved876 = 2183,

        [EnumMemberAttribute()]
        Reserved877 = 2184,

        [EnumMemberAttribute()]
        Reserved878 = 2185,

        [EnumMemberAttribute()]
        Reserved879 = 2186,

        [EnumMemberAttribute()]
        Reserved880 = 2187,

        [EnumMemberAttribute()]
        Reserved881 = 2188,

        [EnumMemberAttribute()]
        Reserved882 = 2189,

        [EnumMemberAttribute()]
        Reserved883 = 2190,

        [EnumMemberAttribute()]
        Reserved884 = 2191,

        [EnumMemberAttribute()]
        Reserved885 = 2192,

        [EnumMemberAttribute()]
        Reserved886 = 2193,

        [EnumMemberAttribute()]
        Reserved887 = 2194,

        [EnumMemberAttribute()]
        Reserved888 = 2195,

        [EnumMemberAttribute()]
        Reserved889 = 2196,

        [EnumMemberAttribute()]
        Reserved890 = 2197,

        [EnumMemberAttribute()]
        Reserved891 = 2198,

        [EnumMemberAttribute()]
        Reserved892 = 2199,

        [EnumMemberAttribute()]
        Reserved893 = 2200,

        [EnumMemberAttribute()]
        Reserved894 = 2201,

        [EnumMemberAttribute()]
        Reserved895 = 2202,

        [EnumMemberAttribute()]
        Reserved896 = 2203,

        [EnumMemberAttribute()]
        Reserved897 = 2204,

        [EnumMemberAttribute()]
        Reserved898 = 2205,

        [EnumMemberAttribute()]
        Reserved899 = 2206,

        /// <summary>
        /// Reserved900 is 2207. With the underlying type left as int, every value here fits easily,
        /// and the range also fits in a 16-bit signed integer, whose maximum is 32767.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved900 = 2207,

        [EnumMemberAttribute()]
        Reserved901 = 2208,

        [EnumMemberAttribute()]
        Reserved902 = 2209,

        [EnumMemberAttribute()]
        Reserved903 = 2210,

        [EnumMemberAttribute()]
        Reserved904 = 2211,

        [EnumMemberAttribute()]
        Reserved905 = 2212,

        [EnumMemberAttribute()]
        Reserved906 = 2213,

        [EnumMemberAttribute()]
        Reserved907 = 2214,

        [EnumMemberAttribute()]
        Reserved908 = 2215,

        [EnumMemberAttribute()]
        Reserved909 = 2216,

        [EnumMemberAttribute()]
        Reserved910 = 2217,

        [EnumMemberAttribute()]
        Reserved911 = 2218,

        [EnumMemberAttribute()]
        Reserved912 = 2219,

        [EnumMemberAttribute()]
        Reserved913 = 2220,

        [EnumMemberAttribute()]
        Reserved914 = 2221,

        [EnumMemberAttribute()]
        Reserved915 = 2222,

        [EnumMemberAttribute()]
        Reserved916 = 2223,

        [EnumMemberAttribute()]
        Reserved917 = 2224,

        [EnumMemberAttribute()]
        Reserved918 = 2225,

        [EnumMemberAttribute()]
        Reserved919 = 2226,

        [EnumMemberAttribute()]
        Reserved920 = 2227,

        [EnumMemberAttribute()]
        Reserved921 = 2228,

        [EnumMemberAttribute()]
        Reserved922 = 2229,

        [EnumMemberAttribute()]
        Reserved923 = 2230,

        [EnumMemberAttribute()]
        Reserved924 = 2231,

        [EnumMemberAttribute()]
        Reserved925 = 2232,

        [EnumMemberAttribute()]
        Reserved926 = 2233,

        [EnumMemberAttribute()]
        Reserved927 = 2234,

        [EnumMemberAttribute()]
        Reserved928 = 2235,

        [EnumMemberAttribute()]
        Reserved929 = 2236,

        [EnumMemberAttribute()]
        Reserved930 = 2237,

        [EnumMemberAttribute()]
        Reserved931 = 2238,

        [EnumMemberAttribute()]
        Reserved932 = 2239,

        [EnumMemberAttribute()]
        Reserved933 = 2240,

        [EnumMemberAttribute()]
        Reserved934 = 2241,

        [EnumMemberAttribute()]
        Reserved935 = 2242,

        [EnumMemberAttribute()]
        Reserved936 = 2243,

        [EnumMemberAttribute()]
        Reserved937 = 2244,

        [EnumMemberAttribute()]
        Reserved938 = 2245,

        [EnumMemberAttribute()]
        Reserved939 = 2246,

        [EnumMemberAttribute()]
        Reserved940 = 2247,

        [EnumMemberAttribute()]
        Reserved941 = 2248,

        [EnumMemberAttribute()]
        Reserved942 = 2249,

        [EnumMemberAttribute()]
        Reserved943 = 2250,

        [EnumMemberAttribute()]
        Reserved944 = 2251,

        [EnumMemberAttribute()]
        Reserved945 = 2252,

        [EnumMemberAttribute()]
        Reserved946 = 2253,

        [EnumMemberAttribute()]
        Reserved947 = 2254,

        [EnumMemberAttribute()]
        Reserved948 = 2255,

        [EnumMemberAttribute()]
        Reserved949 = 2256,

        [EnumMemberAttribute()]
        Reserved950 = 2257,

        [EnumMemberAttribute()]
        Reserved951 = 2258,

        [EnumMemberAttribute()]
        Reserved952 = 2259,

        [EnumMemberAttribute()]
        Reserved953 = 2260,

        [EnumMemberAttribute()]
        Reserved954 = 2261,

        [EnumMemberAttribute()]
        Reserved955 = 2262,

        [EnumMemberAttribute()]
        Reserved956 = 2263,

        [EnumMemberAttribute()]
        Reserved957 = 2264,

        [EnumMemberAttribute()]
        Reserved958 = 2265,

        [EnumMemberAttribute()]
        Reserved959 = 2266,

        [EnumMemberAttribute()]
        Reserved960 = 2267,

        [EnumMemberAttribute()]
        Reserved961 = 2268,

        [EnumMemberAttribute()]
        Reserved962 = 2269,

        [EnumMemberAttribute()]
        Reserved963 = 2270,

        [EnumMemberAttribute()]
        Reserved964 = 2271,

        [EnumMemberAttribute()]
        Reserved965 = 2272,

        [EnumMemberAttribute()]
        Reserved966 = 2273,

        [EnumMemberAttribute()]
        Reserved967 = 2274,

        [EnumMemberAttribute()]
        Reserved968 = 2275,

        [EnumMemberAttribute()]
        Reserved969 = 2276,

        [EnumMemberAttribute()]
        Reserved970 = 2277,

        [EnumMemberAttribute()]
        Reserved971 = 2278,

        [EnumMemberAttribute()]
        Reserved972 = 2279,

        [EnumMemberAttribute()]
        Reserved973 = 2280,

        [EnumMemberAttribute()]
        Reserved974 = 2281,

        [EnumMemberAttribute()]
        Reserved975 = 2282,

        [EnumMemberAttribute()]
        Reserved976 = 2283,

        [EnumMemberAttribute()]
        Reserved977 = 2284,

        [EnumMemberAttribute()]
        Reserved978 = 2285,

        [EnumMemberAttribute()]
        Reserved979 = 2286,

        [EnumMemberAttribute()]
        Reserved980 = 2287,

        [EnumMemberAttribute()]
        Reserved981 = 2288,

        [EnumMemberAttribute()]
        Reserved982 = 2289,

        [EnumMemberAttribute()]
        Reserved983 = 2290,

        [EnumMemberAttribute()]
        Reserved984 = 2291,

        [EnumMemberAttribute()]
        Reserved985 = 2292,

        [EnumMemberAttribute()]
        Reserved986 = 2293,

        [EnumMemberAttribute()]
        Reserved987 = 2294,

        [EnumMemberAttribute()]
        Reserved988 = 2295,

        [EnumMemberAttribute()]
        Reserved989 = 2296,

        [EnumMemberAttribute()]
        Reserved990 = 2297,

        [EnumMemberAttribute()]
        Reserved991 = 2298,

        [EnumMemberAttribute()]
        Reserved992 = 2299,

        [EnumMemberAttribute()]
        Reserved993 = 2300,

        [EnumMemberAttribute()]
        Reserved994 = 2301,

        [EnumMemberAttribute()]
        Reserved995 = 2302,

        [EnumMemberAttribute()]
        Reserved996 = 2303,

        [EnumMemberAttribute()]
        Reserved997 = 2304,

        [EnumMemberAttribute()]
        Reserved998 = 2305,

        /// <summary>
        /// Reserved999 is 2306, the largest value. Counting 1 for Undefined, 40 for the run from
        /// 1000 to 1039, 6 for the sparse named codes and 999 reserved entries gives 1046 members
        /// in total, which is the length of Enum.GetValues for this type.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved999 = 2306,
    }
}
