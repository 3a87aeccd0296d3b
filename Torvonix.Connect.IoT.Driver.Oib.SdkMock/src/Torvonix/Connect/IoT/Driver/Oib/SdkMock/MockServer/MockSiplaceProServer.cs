/*
 * Mock line-planning server that answers the mock SDK's session and common-query calls from the
 * lines, setups, recipes, jobs, boards and types it holds in its public lists. HandleRequest picks
 * an answer by method name and builds most answers from Identities, a flat view of every held
 * object that Find, UsedObjects and the queries read from. LoadData or AddDefaultDummyData should
 * run before requests arrive, because they link each job, recipe and setup to the held objects it
 * names. Without that step, a reference holds only the path the JSON gave. Objects are matched
 * throughout by PathOf, so two objects with the same path count as the same one.
 */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer
{
    /// <summary>
    /// Mock of the line planning server: answers the session and common-query calls of the mock
    /// SDK's proxies from the lines, jobs, setups, recipes, boards and types it holds.
    /// </summary>
    public class MockSiplaceProServer : MockOibServer
    {
        /// <summary>
        /// Objects travel with their type names, so the proxies read back the concrete classes.
        /// </summary>
        private JsonSerializerSettings m_TypedJson = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Objects,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public string ProductVersion { get; set; } = "1.0.0.0";
        /// <summary>
        /// Stations have no list of their own; Identities reads them from each line's
        /// StationInLines.
        /// </summary>
        public List<Line> Lines { get; set; } = new List<Line>();
        public List<Setup> Setups { get; set; } = new List<Setup>();
        public List<Recipe> Recipes { get; set; } = new List<Recipe>();
        public List<Job> Jobs { get; set; } = new List<Job>();
        public List<Board> Boards { get; set; } = new List<Board>();
        public List<TapeFeederType> FeederTypes { get; set; } = new List<TapeFeederType>();

        /// <summary>
        /// Nozzle and head types are known by their identities only.
        /// </summary>
        public List<Identity> NozzleTypes { get; set; } = new List<Identity>();
        public List<Identity> HeadTypes { get; set; } = new List<Identity>();

        public MockSiplaceProServer(string address, int port) : base(address, port) { }
        public MockSiplaceProServer(int port) : this("127.0.0.1", port) { } //use local address and given port
        public MockSiplaceProServer() : this("127.0.0.1", 0) { } //use local address and free port

        /// <summary>
        /// Unknown method names throw NotImplementedException. GetIdentities answers through the
        /// inherited SerializeObject, while the Session and CommonQueries answers use m_TypedJson
        /// so their objects carry type names.
        /// </summary>
        public override string HandleRequest(TcpPacketRequest req)
        {
            switch (req.Method)
            {
                case "Session/ProductVersion2":
                    // The version goes back as raw text, not as a JSON string.
                    return ProductVersion;
                case "GetIdentities":
                    {
                        // The argument is a type path such as "TapeFeederType:*", '*' matching any text.
                        Regex pattern = new Regex("^" + Regex.Escape(req.Arguments[0].ToString()).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase);
                        // Only '*' becomes a wildcard; other regex characters in the argument
                        // match literally. For example, "TapeFeederType:*" becomes
                        // ^TapeFeederType:.*$, which matches "TapeFeederType:FeederTypes\S 8mm"
                        // regardless of case.
                        return SerializeObject(Identities().Where(i => pattern.IsMatch(i.FullTypePath)).ToList());
                    }
                case "Session/GetIdentity":
                    // The second argument is the ObjectServerType number. When nothing matches,
                    // the answer is the JSON "null".
                    return JsonConvert.SerializeObject(Find(req.Arguments[0].ToString(), req.Arguments[1]), m_TypedJson);
                case "Session/GetObject":
                    // Nozzle and head types are found but have no object, so they answer null just
                    // like a missing path.
                    return JsonConvert.SerializeObject(Find(req.Arguments[0].ToString(), req.Arguments[1])?.Object, m_TypedJson);
                case "Session/GetUsedObjects":
                    {
                        Identity identity = Find(req.Arguments[0].ToString(), req.Arguments[1]);
                        // The third argument is the cascade flag. An unknown object yields an
                        // empty list rather than null.
                        return JsonConvert.SerializeObject(identity == null ? new List<Identity>() : UsedObjects(identity.Object, (bool)req.Arguments[2]), m_TypedJson);
                    }
                case "CommonQueries/QueryJobsForLine":
                    // A job whose setup or line is missing has a null path and never matches the
                    // line path in the first argument. For example, Job1 goes to Setup1, then to
                    // Line1, and matches "Line1".
                    return JsonConvert.SerializeObject(new QueryJobsForLineResult
                    {
                        Rows = Jobs.Where(j => PathOf(j.Setup?.Line) == req.Arguments[0].ToString())
                            .Select(j => new QueryJobsForLineResultRow { JobIdentity = IdentityOf(j, ObjectServerType.Job) }).ToList()
                    }, m_TypedJson);
                case "CommonQueries/QuerySetupsForLine":
                    return JsonConvert.SerializeObject(new QuerySetupsForLineResult
                    {
                        Rows = Setups.Where(s => PathOf(s.Line) == req.Arguments[0].ToString())
                            .Select(s => new QuerySetupsForLineResultRow { SetupIdentity = IdentityOf(s, ObjectServerType.Setup) }).ToList()
                    }, m_TypedJson);
                case "CommonQueries/QueryForBoardAttributesOfRecipe":
                    {
                        // The enum is passed boxed here; Find's Convert.ToInt32 reads it just as
                        // it reads a JSON number.
                        Recipe recipe = Find(req.Arguments[0].ToString(), ObjectServerType.Recipe)?.Object as Recipe;
                        // A recipe that isn't found answers empty rows. Every row repeats the
                        // recipe's conveyor lane.
                        return JsonConvert.SerializeObject(new QueryForBoardAttributesOfRecipeResult
                        {
                            Rows = (recipe?.BoardElements ?? new List<BoardElement>()).Select(b => new QueryForBoardAttributesOfRecipeResultRow
                            {
                                BoardIdentity = IdentityOf(b.Board, ObjectServerType.Board),
                                BoardSide = b.BoardSideProduced,
                                ConveyorLaneType = recipe.ConveyorLane
                            }).ToList()
                        }, m_TypedJson);
                    }
                default:
                    throw new NotImplementedException("MockSiplaceProServer/HandleRequest/" + req.Method);
            }
        }

        public ServiceDescription GetServiceDescription()
        {
            // Each call makes a new Guid, so every description points at a different endpoint path
            // on the same address and port.
            var endpoint = $"net.tcp://{Address}:{Port}/MockOibServer/SiplacePro/{Guid.NewGuid().ToString()}";
            return new ServiceDescription
            {
                ServiceName = "SIPLACE.Pro.SPI",
                ServiceVersion = "1.0.0",
                ID = 30001,
                MetadataEndpoints = new List<Uri>
                {
                    new Uri(endpoint)
                }
            };
        }

        /// <summary>
        /// Adds the data as JSON of this server's lists (as the sample file beside the line-server
        /// stand-in holds it) and links the jobs, recipes and setups to the objects they name.
        /// </summary>
        public void LoadData(string json)
        {
            // Newtonsoft's default handling adds to the lists already held, so loading twice keeps
            // both sets. References inside the JSON arrive as separate objects carrying only their
            // FullPath.
            JsonConvert.PopulateObject(json, this);

            // The order matters: setups are linked to lines first, then recipes to those setups,
            // then jobs to those recipes. After that, following job, setup, line reaches the held
            // objects. A reference with no match keeps its JSON object.
            foreach (Setup setup in Setups)
            {
                setup.Line = Lines.FirstOrDefault(l => PathOf(l) == PathOf(setup.Line)) ?? setup.Line;
            }
            foreach (Recipe recipe in Recipes)
            {
                // The recipe's own identity is built without its object.
                recipe.Identity = IdentityOf(recipe, ObjectServerType.Recipe, false);
                recipe.Setup = Setups.FirstOrDefault(s => PathOf(s) == PathOf(recipe.Setup)) ?? recipe.Setup;
                recipe.BoardElements.ForEach(b => b.Board = Boards.FirstOrDefault(x => PathOf(x) == PathOf(b.Board)) ?? b.Board);
            }
            foreach (Job job in Jobs)
            {
                job.Setup = Setups.FirstOrDefault(s => PathOf(s) == PathOf(job.Setup)) ?? job.Setup;
                job.Recipes.ForEach(r => r.Recipe = Recipes.FirstOrDefault(x => PathOf(x) == PathOf(r.Recipe)) ?? r.Recipe);
            }
        }

        /// <summary>
        /// One line ('Line1', as the default factory layout names it) with one station, a setup, a
        /// job with one recipe on one board (one panel matrix, one placement) and its optimization
        /// result on the station, and a few feeder, nozzle and head types.
        /// </summary>
        public void AddDefaultDummyData()
        {
            // The JSON is written with single quotes and turned into double quotes before parsing,
            // so no value can contain an apostrophe. In this verbatim string, '\\' is a JSON
            // escape, so 'Line1\\Station1' loads as Line1\Station1.
            LoadData(@"
            {
                'ProductVersion': '1.0.0.0',
                'Lines': [ { 'Name': 'Line1', 'FullPath': 'Line1', 'OID_Long': 2000004, 'StationInLines': [ { 'ConveyorLaneCount': 1, 'Station': {
                    'Name': 'Station1', 'FullPath': 'Line1\\Station1', 'OID_Long': 2000005, 'IPAddressString': '127.0.0.1',
                    'Type': { 'Name': 'PlacerA', 'PlacingAreas': [ { 'SubID': 1, 'Gantrys': [ { 'StationPositionId': 1, 'Locations': [
                        { 'MCLocationID': 1, 'LocationType': 'FrontLeft', 'StaticAttachableHeads': [ { 'Type': { 'Name': 'Head20', 'ID': 'Cp_20Plus2' } } ] } ] } ] } ] } } } ] } ],
                'Setups': [ { 'Name': 'Setup1', 'FullPath': 'Setups\\Setup1', 'OID_Long': 3001, 'Line': { 'FullPath': 'Line1' } } ],
                'Boards': [ { 'Name': 'Board1', 'FullPath': 'Boards\\Board1', 'OID_Long': 4001,
                    'TopSide': { 'ChildPanels': { 'Matrix1': { 'Name': 'Matrix1', 'Rows': 1, 'Columns': 2, 'PanelNames': { '[0, 0]': 'Panel1', '[0, 1]': 'Panel2' },
                        'Panel': { 'PlacementList': { 'FullPath': 'PlacementLists\\PL1', 'ComponentPlacements': { 'R1': { 'RefDesignator': 'R1',
                            'Component': { 'Name': 'RES-0402', 'FullPath': 'Components\\RES-0402' } } } } } } } },
                    'BottomSide': { 'ChildPanels': {} } } ],
                'Recipes': [ { 'Name': 'Recipe1', 'FullPath': 'Recipes\\Recipe1', 'OID_Long': 5001, 'ConveyorLane': 'RightLane',
                    'Setup': { 'FullPath': 'Setups\\Setup1' }, 'BoardElements': [ { 'Board': { 'FullPath': 'Boards\\Board1' }, 'BoardSideProduced': 'Top' } ],
                    'OptimizationLinks': { 'OptimizationResultDataPerStations': [ { 'StationFullPath': 'Line1\\Station1', 'CycleTimeSeconds': 1.62, 'Placements': 2,
                        'HeadCycles': 1, 'ComponentsPerSecond': 4444, 'ReducedPlacements': 0, 'OptimizationResultDataPerModule': [ { 'ModuleName': '1 - FrontLeft / Head20',
                        'Location': 1, 'HeadType': { 'ID': 'Cp_20Plus2' }, 'BuildTimeSeconds': 1.35, 'CycleTimeSeconds': 1.62, 'Placements': 2, 'HeadCycles': 1,
                        'ComponentsPerSecond': 4444, 'ReducedPlacements': 0 } ] } ] } } ],
                'Jobs': [ { 'Name': 'Job1', 'FullPath': 'Jobs\\Job1', 'OID_Long': 6001, 'Setup': { 'FullPath': 'Setups\\Setup1' },
                    'Recipes': [ { 'Recipe': { 'FullPath': 'Recipes\\Recipe1' } } ] } ],
                'FeederTypes': [ { 'Name': 'S 8mm', 'FullPath': 'FeederTypes\\S 8mm', 'OID_Long': 7001, 'Code': 8 } ],
                'NozzleTypes': [ { 'Name': '1001 Standard', 'FullPath': 'NozzleTypes\\1001 Standard', 'OID_Long': 8001 } ],
                'HeadTypes': [ { 'Name': 'Head20', 'FullPath': 'HeadTypes\\Head20', 'OID_Long': 9001 } ]
            }".Replace("'", "\""));
        }

        /// <summary>
        /// Every object the server holds, stations taken from the lines, each with its type.
        /// </summary>
        private IEnumerable<Identity> Identities()
        {
            // Find returns the first match in this order. Nozzle and head identities carry no
            // object.
            return Lines.Select(l => IdentityOf(l, ObjectServerType.Line))
                .Concat(Lines.SelectMany(l => l.StationInLines).Select(s => IdentityOf(s.Station, ObjectServerType.Station)))
                .Concat(Setups.Select(s => IdentityOf(s, ObjectServerType.Setup)))
                .Concat(Recipes.Select(r => IdentityOf(r, ObjectServerType.Recipe)))
                .Concat(Jobs.Select(j => IdentityOf(j, ObjectServerType.Job)))
                .Concat(Boards.Select(b => IdentityOf(b, ObjectServerType.Board)))
                .Concat(FeederTypes.Select(f => IdentityOf(f, ObjectServerType.TapeFeederType)))
                .Concat(NozzleTypes.Select(n => IdentityOf(n, ObjectServerType.NozzleType, false)))
                .Concat(HeadTypes.Select(h => IdentityOf(h, ObjectServerType.AttachableHeadType, false)));
        }

        /// <summary>
        /// The object of that type at that full path, or null. The type comes as the enum's number.
        /// </summary>
        private Identity Find(string fullPath, object objectType)
        {
            // Convert.ToInt32 accepts the boxed long or integer that JSON yields as well as a
            // boxed enum.
            ObjectServerType type = (ObjectServerType)Convert.ToInt32(objectType);
            return Identities().FirstOrDefault(i => i.ObjectServerType == type && i.FullPath == fullPath);
        }

        /// <summary>
        /// A job uses its setup and recipes, a recipe its setup and boards, a setup its line;
        /// with cascade, what those use as well.
        /// </summary>
        private List<Identity> UsedObjects(ObjectBase obj, bool cascade)
        {
            // Any other object uses nothing and yields an empty list.
            List<Identity> used = new List<Identity>();
            switch (obj)
            {
                case Job job:
                    used.Add(IdentityOf(job.Setup, ObjectServerType.Setup));
                    used.AddRange(job.Recipes.Select(r => IdentityOf(r.Recipe, ObjectServerType.Recipe)));
                    break;
                case Recipe recipe:
                    used.Add(IdentityOf(recipe.Setup, ObjectServerType.Setup));
                    used.AddRange(recipe.BoardElements.Select(b => IdentityOf(b.Board, ObjectServerType.Board)));
                    break;
                case Setup setup:
                    used.Add(IdentityOf(setup.Line, ObjectServerType.Line));
                    break;
            }
            // References that were never set give null identities; they are dropped here.
            used.RemoveAll(i => i == null);
            // With cascade, the result keeps duplicates. For example, Job1 gives Setup1 and
            // Recipe1. Setup1 then adds Line1, and Recipe1 adds Setup1, Board1 and Line1. The
            // final list is Setup1, Recipe1, Line1, Setup1, Board1, Line1.
            return cascade ? used.Concat(used.SelectMany(i => UsedObjects(i.Object, true))).ToList() : used;
        }

        private static Identity IdentityOf(ObjectBase obj, ObjectServerType type, bool withObject = true)
        {
            if (obj == null)
            {
                return null;
            }
            // FullTypePath is the enum name, a colon and the path, such as
            // "Recipe:Recipes\Recipe1"; GetIdentities patterns are matched against it. Name
            // likewise prefers the NamedObjectBase declaration.
            return new Identity
            {
                Name = (obj as NamedObjectBase)?.Name ?? obj.Name,
                FullPath = PathOf(obj),
                FullTypePath = type + ":" + PathOf(obj),
                OID = obj.OID,
                OID_Long = obj.OID_Long,
                ObjectServerType = type,
                Object = withObject ? obj : null
            };
        }

        /// <summary>
        /// Setups and recipes declare their own FullPath over the base class's one.
        /// </summary>
        private static string PathOf(ObjectBase obj)
        {
            // A null object gives a null path, and two null paths compare equal in the linking
            // lookups of LoadData.
            return (obj as NamedObjectBase)?.FullPath ?? obj?.FullPath;
        }
    }
}
