/*
 * Simulates a configuration server for tests. It holds a factory layout tree of Enterprise, Site,
 * Area, ProductionLine and WorkCell nodes, plus a list of service descriptions, and answers text
 * requests with JSON. A layout is set from JSON, from the built-in default, or from an indented
 * text template that is first turned into JSON; after deserialization each node gets its Parent
 * link so lookups can climb the tree. HandleRequest dispatches on the request's method name to
 * tree queries and to service-locator operations that read and change the shared
 * RegisteredServices list, which tests can also fill through RegisterMockService. Set a layout
 * before tying services to nodes, since both registration and lookup use the nodes of the current
 * tree.
 */
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer
{
    /// <summary>
    /// State is kept in memory only, and every request handler and public helper works on the same
    /// two members below.
    /// </summary>
    public class MockConfigurationManager : MockOibServer
    {

        /// <summary>
        /// Root of the layout. It stays null until one of the SetFactoryLayout methods runs, and
        /// until then tree queries return empty results.
        /// </summary>
        private Enterprise Enterprise;
        /// <summary>
        /// Public so tests can inspect or seed it. It keeps insertion order and allows duplicates.
        /// </summary>
        public List<ServiceDescription> RegisteredServices = new List<ServiceDescription>();

        /// <summary>
        /// Collects matches from the starting node and then from each ancestor up to the root,
        /// nearest first. If the OID is not found, node is null and the loop runs once, returning
        /// only services registered with a null layout element, such as the Eventing ones. Without
        /// a starting node (0) every service of that name is found, wherever it is registered.
        /// </summary>
        private List<ServiceDescription> ServiceLocator_FindServices(ServiceMatchCriteria criteria)
        {
            List<ServiceDescription> results = new List<ServiceDescription>();
            if (criteria.ConfigurationToStartWithSearching == 0)
            {
                return this.RegisteredServices.Where(s => s.ServiceName == criteria.ServiceName).ToList();
            }

            // Example: with the default layout and a start of 1000005, the node is Station1, and
            // the loop then adds matches for ProductionLine1, Area1, Site1 and Enterprise in that
            // order.
            Isa95Base node = FindIsa95Node(Enterprise, criteria.ConfigurationToStartWithSearching);

            do
            {
                results.AddRange(ServiceLocator_FindServices(criteria.ServiceName, node));
                node = node?.Parent;
            }
            while (node != null);

            return results;
        }

        private List<ServiceDescription> ServiceLocator_FindServices(string serviceName, Isa95Base node)
        {
            // The stored element is compared with the node through ==. Services added by
            // RegisterMockService hold nodes taken from the current tree, which is the same tree
            // FindIsa95Node searches.
            return this.RegisteredServices.Where(s => s.ServiceName == serviceName && s.ConfiguredFactoryLayoutElement == node).ToList();
        }
        /// <summary>
        /// Depth-first search that returns the first node whose OID matches. It returns null when
        /// nothing matches or the tree is empty, and checks the start node before its children.
        /// </summary>
        private Isa95Base FindIsa95Node(Isa95Base startNode, int oid)
        {
            if (startNode == null || startNode.OID == oid) return startNode;

            List<Isa95Base> subnodes = new List<Isa95Base>();

            switch (startNode.ObjectType)
            {
                case ObjectType.Enterprise: subnodes.AddRange((startNode as Enterprise).Sites); break;
                // A site's areas are searched before its direct production lines, so if OIDs
                // repeat, the area branch wins.
                case ObjectType.Site: subnodes.AddRange((startNode as Site).Areas); subnodes.AddRange((startNode as Site).ProductionLines); break;
                case ObjectType.Area: subnodes.AddRange((startNode as Area).ProductionLines); break;
                case ObjectType.ProductionLine: subnodes.AddRange((startNode as ProductionLine).WorkCells); break;
                case ObjectType.WorkCell: break;
                // Any other object type stops the search with an exception instead of being
                // skipped.
                default: throw new NotImplementedException("MockConfigurationManager/FindIsa95Node/ObjectType/" + startNode.ObjectType);
            };

            foreach(Isa95Base sub in subnodes)
            {
                Isa95Base result = this.FindIsa95Node(sub, oid);
                if (result != null) return result;
            }


            return null;
        }

        /// <summary>
        /// Deserialized JSON carries only child lists, so this pass sets each node's Parent to the
        /// node whose list holds it, and the root's to null. FindServices climbs these links, and
        /// running this again after a new layout replaces them all.
        /// </summary>
        private void FixIsa95TreeHiherarchy(Isa95Base startNode, Isa95Base parent)
        {
            if (startNode == null) return;

            startNode.Parent = parent;
            List<Isa95Base> subnodes = new List<Isa95Base>();

            switch (startNode.ObjectType)
            {
                case ObjectType.Enterprise: subnodes.AddRange((startNode as Enterprise).Sites); break;
                case ObjectType.Site: subnodes.AddRange((startNode as Site).Areas); subnodes.AddRange((startNode as Site).ProductionLines); break;
                case ObjectType.Area: subnodes.AddRange((startNode as Area).ProductionLines); break;
                case ObjectType.ProductionLine: subnodes.AddRange((startNode as ProductionLine).WorkCells); break;
                case ObjectType.WorkCell: break;
                default: throw new NotImplementedException("MockConfigurationManager/FindIsa95Node/ObjectType/" + startNode.ObjectType);
            };

            foreach (Isa95Base sub in subnodes)
            {
                this.FixIsa95TreeHiherarchy(sub, startNode);
            }
        }

        public MockConfigurationManager(string address, int port)
            : base(address, port)
        {
        }

        public MockConfigurationManager(int port)
            : this("127.0.0.1", port)
        {
        }

        /// <summary>
        /// Uses the loopback address with port 0.
        /// </summary>
        public MockConfigurationManager()
            : this("127.0.0.1", 0)
        {
        }

        /// <summary>
        /// Maps a request's method name to a reply string, which is JSON for every method except
        /// CheckAlive. An unknown name throws.
        /// </summary>
        public override string HandleRequest(TcpPacketRequest req)
        {
            switch (req.Method)
            {
                case "Enterprise":
                    // Serializes the whole tree from the root, giving "null" when no layout is
                    // set.
                    return JsonConvert.SerializeObject(this.Enterprise);

                case "CheckAlive":
                    return "true";

                case "GetAllObjects":
                    {
                        // Optional key and value filters; a missing argument gives null.
                        string strCustomAttributeKey = req.Arguments.ElementAtOrDefault(0) as string;
                        string strCustomAttributeValue = req.Arguments.ElementAtOrDefault(1) as string;
                        List<Isa95Base> subnodes = this.TraverseFactoryLayout(this.Enterprise, null, node =>
                        {
                            // The argument count picks the filter: none keeps every node that has
                            // a custom-attribute map, one requires the key, and two require the
                            // key with that exact value; more than two throws. Example: the
                            // default layout with no arguments returns Enterprise, ProductionLine1
                            // and Station1, since Site1 and Area1 have no map.
                            switch (req.Arguments?.Length)
                            {

                                case 0: return node.CustomAttributes != null;
                                case 1: return node.CustomAttributes != null && node.CustomAttributes.ContainsKey(strCustomAttributeKey);
                                case 2: return node.CustomAttributes != null && node.CustomAttributes.ContainsKey(strCustomAttributeKey) && node.CustomAttributes[strCustomAttributeKey] == strCustomAttributeValue;
                                default: throw new Exception("Method not supported");
                            }
                        });

                        return JsonConvert.SerializeObject(subnodes);
                    }

                case "GetAllObjects<T>":
                    {
                        // The type arrives by name and is compared with the text of the ObjectType
                        // value, e.g. "WorkCell".
                        string typeOfT = req.Arguments.ElementAtOrDefault(0) as string;
                        // Only nodes with a custom-attribute map survive before the type filter,
                        // so with the default layout "Site" gives an empty list.
                        List<Isa95Base> subnodes = this.TraverseFactoryLayout(this.Enterprise, null, node => node.CustomAttributes != null); 

                        subnodes = subnodes.Where(x => x.ObjectType.ToString() == typeOfT).ToList();
                        return JsonConvert.SerializeObject(subnodes);
                    }

                case "ServiceLocator.GetServices":
                    {
                        // The deserialized node is a new object, so it is matched by Path rather
                        // than by identity. Services with no layout element, such as global ones,
                        // are never returned here.
                        Isa95Base configuredObject = JsonConvert.DeserializeObject<Isa95Base>(req.Arguments[0] as string);
                        List<ServiceDescription> results = this.RegisteredServices.Where(s => s.ConfiguredFactoryLayoutElement != null && s.ConfiguredFactoryLayoutElement.Path == configuredObject.Path).ToList();
                        return JsonConvert.SerializeObject(results);
                    }

                case "ServiceLocator.GetAllServices":
                    {
                        return JsonConvert.SerializeObject(this.RegisteredServices);
                    }


                case "ServiceLocator.RegisterService":
                    {
                        ServiceDescription desc = JsonConvert.DeserializeObject<ServiceDescription>(req.Arguments[0] as string);
                        // The description is added as sent, with no duplicate check, and echoed
                        // back.
                        this.RegisteredServices.Add(desc);
                        return JsonConvert.SerializeObject(desc);
                    }

                case "ServiceLocator.UnregisterService":
                    {
                        // The caller may rebuild the description, so the service is matched by its
                        // name and endpoints rather than by the object it registered.
                        ServiceDescription desc = JsonConvert.DeserializeObject<ServiceDescription>(req.Arguments[0] as string);
                        // Null endpoint lists count as empty, and endpoint texts are joined with
                        // spaces, so their order matters. RemoveAll drops every matching copy, and
                        // the reply is true if at least one was removed.
                        string endpoints = string.Join(" ", desc.MetadataEndpoints ?? new List<Uri>());
                        int removed = this.RegisteredServices.RemoveAll(s => s.ServiceName == desc.ServiceName && string.Join(" ", s.MetadataEndpoints ?? new List<Uri>()) == endpoints);
                        return JsonConvert.SerializeObject(removed > 0);
                    }

                case "ServiceLocator.FindServices":
                    {
                        // The criteria arrive as JSON in the first argument.
                        return JsonConvert.SerializeObject(this.ServiceLocator_FindServices(JsonConvert.DeserializeObject<ServiceMatchCriteria>(req.Arguments[0] as string)));
                    }

                default:
                    // Unknown method names fail the request instead of returning an empty answer.
                    throw new Exception("Method not implemented/supported (MockConfigurationManager): '" + req.Method + "'");
            }

        }


        /// <summary>
        /// Lets tests register services without a request. Eventing is marked global and keeps
        /// whatever layout element it already had, while any other service is tied to the first
        /// node, in pre-order, whose Path equals the given path.
        /// </summary>
        public void RegisterMockService(string factoryLayoutIsa95Path, ServiceDescription description)
        {
            if (description.ServiceName == "Eventing")
            {
                description.GlobalService = true;
            }
            else
            {
                // If no layout is set or no node has that path, the list is empty and the element
                // becomes null. Such a service is then found only by FindServices with a start of
                // 0 or with an OID that is not in the tree.
                List<Isa95Base> subnodes = this.TraverseFactoryLayout(this.Enterprise, null, node => node.Path == factoryLayoutIsa95Path);

                description.ConfiguredFactoryLayoutElement = subnodes.FirstOrDefault();
                description.GlobalService = false;
            }
            
            this.RegisteredServices.Add(description);
        }



        /// <summary>
        /// Replaces the whole tree, then links parents. Services registered earlier still point at
        /// nodes of the old tree.
        /// </summary>
        public void SetFactoryLayout(string json)
        {
            this.Enterprise = JsonConvert.DeserializeObject<Enterprise>(json);
            this.FixIsa95TreeHiherarchy(this.Enterprise, null);
        }
        public void SetDefaultFactoryLayout()
        {
            // Builds one node per level, from Enterprise down to a single WorkCell, written with
            // single quotes that are swapped for double quotes before parsing.
            SetFactoryLayout(@"
            {
                'Name': 'Enterprise', 
                'Path': 'Enterprise', 
                'ObjectType': 'Enterprise',
                'OID': '1000001',
                'CustomAttributes': { 'x':'y', 'z':'a'},
                'Sites':[ 
                    { 
                        'Name': 'Site1', 
                        'Path': 'Enterprise:Site1',
                        'ObjectType': 'Site',
                        'OID': '1000002',
                        'Areas': [
                            {
                                'Name': 'Area1',
                                'Path': 'Enterprise:Site1:Area1',
                                'ObjectType': 'Area',
                                'OID': '1000003',
                                'ProductionLines': [
                                    {
                                        'Name': 'ProductionLine1',
                                        'Path': 'Enterprise:Site1:Area1:ProductionLine1',
                                        'ObjectType': 'ProductionLine',
                                        'OID': '1000004',
                                        'CustomAttributes': {
                                            'SIPLACEProPath': 'Line1', 
                                            'SIPLACEProOID': '2000004',
                                            'SIPLACEProObjectType': 'Line'
                                        },
                                        'WorkCells': [
                                            {
                                                'Name': 'Station1',
                                                'Path': 'Enterprise:Site1:Area1:ProductionLine1:Station1',
                                                'ObjectType': 'WorkCell',
                                                'OID': '1000005',
                                                'CustomAttributes': {
                                                    'SIPLACEProPath': 'Line1\\Station1', 
                                                    'SIPLACEProOID': '2000005',
                                                    'SIPLACEProObjectType': 'Station',
                                                    'MachineId': '99000011', 
                                                    'StationInLineIndex': '0',
                                                    'DeviceInLinePosition': '1',
                                                    'DeviceVerticalPositionInLine': '1',
                                                },
                                            }
                                        ]
                                    }
                                ]
                            }
                        ]
                    }
                ]
            }
            ".Replace("'", "\""));
        }


        /// <summary>
        /// Writes JSON for the consecutive template lines one level below parentType, recursing for
        /// each node's children and consuming lines from the front of data as it goes. A line's
        /// level is its leading spaces divided by indentation; with indentation 4, eight spaces
        /// give level 2, an Area.
        /// </summary>
        private void InternalParseIsa95(List<string> data, StringBuilder result, ref int oidCounter, int parentType, string path, int indentation = 4)
        {
            int i = 0;
            while (data.Count > 0)
            {
                string line = data.First();
                data.RemoveAt(0);
                if (line.Trim() != "")
                {
                    // Integer division: 6 leading spaces with indentation 4 give level 1.
                    int type = (line.Length - line.TrimStart().Length) / indentation;
                    // A line at any other level belongs to an ancestor. It is put back at the
                    // front of data and this call returns, so a caller at the right level reads
                    // it.
                    if (type == parentType + 1)
                    {
                        i++;
                        // Counts the siblings written at this level and puts a comma before each
                        // one after the first.
                        if (i > 1) result.AppendLine(",");

                        string objectType = "";
                        switch (type)
                        {
                            // Levels 4 and 5 both become WorkCells, so a cell can hold one further
                            // level of cells. Level 5 has no child-list name below, so its nodes
                            // get no array.
                            case 0:
                                objectType = "Enterprise"; break;
                            case 1:
                                objectType = "Site"; break;
                            case 2:
                                objectType = "Area"; break;
                            case 3:
                                objectType = "ProductionLine"; break;
                            case 4:
                                objectType = "WorkCell"; break;
                            case 5:
                                objectType = "WorkCell"; break;
                        }

                        string objectName = "";
                        switch (type)
                        {
                            case 0:
                                objectName = "Sites"; break;
                            case 1:
                                objectName = "Areas"; break;
                            case 2:
                                objectName = "ProductionLines"; break;
                            case 3:
                                objectName = "WorkCells"; break;
                            case 4:
                                objectName = "WorkCells"; break;
                        }

                        // Padding only shapes the output text, at three spaces per level.
                        string paddingOfCurrentLevel = "".PadLeft(type * 3, ' ');
                        string paddingProperties = "".PadLeft((type + 1) * 3, ' ');
                        string paddingCustomAttributes = "".PadLeft((type + 2) * 3, ' ');


                        string objectCustomName = line.Trim().Left("|");
                        // The path joins ancestor names with colons, with the top node having only
                        // its own name, e.g. "Ent" and then "Ent:Site1".
                        string objectPath = path + (path == "" ? "" : ":") + objectCustomName;
                        result.AppendLine(paddingOfCurrentLevel + "{");
                        result.AppendLine(paddingProperties + @"'Name': '" + objectCustomName + "',");
                        result.AppendLine(paddingProperties + @"'Path': '" + objectPath + "',");
                        result.AppendLine(paddingProperties + @"'ObjectType': '" + objectType + "',");

                        // The attribute block is written only when the text right of "|" differs
                        // from the whole trimmed line. Its comma-separated entries are split at
                        // "=" into keys and values, and the last entry gets no trailing comma.
                        string customAttributesList = line.Trim().Right("|");
                        if (customAttributesList != line.Trim())
                        {
                            result.AppendLine(paddingProperties + @"'CustomAttributes': {");
                            string[] att = customAttributesList.Trim().Split(',');
                            int j = 0;
                            foreach (var attribute in att)
                            {
                                result.AppendLine(paddingCustomAttributes + @"'" + attribute.Left("=") + @"': '" + attribute.Right("=") + @"'" + (++j == att.Count() ? "" : ","));
                            }
                            result.AppendLine(paddingProperties + "},");
                        }

                        // OIDs are handed out in reading order from the shared counter,
                        // pre-incremented, so the first node gets 100001 when the counter starts
                        // at 100000. The OID is appended without a line break, so either a comma
                        // for the child list or a newline can follow.
                        result.Append(string.Format("{0}'OID': '{1}'", paddingProperties, ++oidCounter));



                        if (objectName != "")
                        {
                            result.AppendLine(",");
                            result.AppendLine(paddingProperties + "'" + objectName + "': [");
                            // The recursion writes children at type+1 and leaves the first line
                            // that is not a child for this loop.
                            InternalParseIsa95(data, result, ref oidCounter, type, objectPath, indentation);
                            result.AppendLine(paddingProperties + @"]");
                        }
                        else result.AppendLine("");

                        // The closing brace gets no newline, so the next sibling's comma lands
                        // right after it.
                        result.Append(paddingOfCurrentLevel + "}");
                    }
                    else
                    {
                        // A line break ends the last written node before control goes back to the
                        // caller.
                        result.AppendLine("");
                        data.Insert(0, line);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Turns an indented text template into a layout. The first non-empty line's leading
        /// whitespace is taken as the base and removed from the lines, which are then parsed from
        /// level 0, and the JSON is loaded through SetFactoryLayout. Example: "Ent", "    Site1", "
        /// Area1" with indentation 4 give Enterprise Ent (OID 100001), Site Ent:Site1 (100002) and
        /// Area Ent:Site1:Area1 (100003).
        /// </summary>
        public void SetFactoryLayoutFromTemplate(string template, int indentation = 4)
        {
            StringBuilder result = new StringBuilder();
            int oidCounter = 100000;

            List<string> data = template.Split('\n').ToList();
            int baseIndentation = 0;
            foreach (string line in data)
            {
                if (line.Trim() != "")
                {
                    baseIndentation = line.Length - line.TrimStart().Length;
                    break;
                }
            }

            for (int i=0; i<data.Count; i++)
            {
                // Only lines longer than the base are cut; shorter lines stay as they are and, if
                // blank, are skipped later.
                if (data[i].Length > baseIndentation) data[i] = data[i].Substring(baseIndentation);
            }

            // Starting at parentType -1 makes level-0 lines the Enterprise.
            this.InternalParseIsa95(data, result, ref oidCounter, -1, "", indentation);
            // The single quotes used while building are swapped for double quotes to form valid
            // JSON.
            this.SetFactoryLayout(result.ToString().Replace("'", "\""));
        }

        /// <summary>
        /// Returns the value of one custom attribute of the node with exactly this Path. It returns
        /// null when no node or more than one node has that path, or when the node has no attribute
        /// map.
        /// </summary>
        public string GetFullPath(string oibPath)
        {
            List<Isa95Base> subnodes = this.TraverseFactoryLayout(this.Enterprise, null, node =>
              {
                  return node.Path == oibPath;
              });

            if(subnodes != null && subnodes.Count == 1)
            {
                return subnodes.First().CustomAttributes?["SIPLACEProPath"];
            }

            return null;
        }

        /// <summary>
        /// Collects the nodes under root, root included, that satisfy predicate, in pre-order; a
        /// null predicate keeps every node.
        /// </summary>
        private List<Isa95Base> TraverseFactoryLayout(Isa95Base root, List<Isa95Base> leafs, Func<Isa95Base, bool> predicate)
        {
            List<Isa95Base> results = new List<Isa95Base>();
            this.TraverseFactoryLayout(results, root, leafs, predicate);
            return results;
        }
        /// <summary>
        /// Called either with a root, which is tested and then has its children passed as leafs
        /// with no root, or with leafs only, each visited as a root in turn. A null root with null
        /// leafs adds nothing, and a site's areas come before its direct production lines.
        /// </summary>
        private void TraverseFactoryLayout(List<Isa95Base> results, Isa95Base root, List<Isa95Base> leafs, Func<Isa95Base, bool> predicate)
        {
            if (root is Enterprise)
            {
                if (predicate == null || predicate(root)) results.Add(root);
                this.TraverseFactoryLayout(results, null, (root as Enterprise).Sites.Cast<Isa95Base>().ToList(), predicate);
            }
            else if (root is Site)
            {
                if (predicate == null || predicate(root)) results.Add(root);
                this.TraverseFactoryLayout(results, null, (root as Site).Areas.Cast<Isa95Base>().ToList(), predicate);
                this.TraverseFactoryLayout(results, null, (root as Site).ProductionLines.Cast<Isa95Base>().ToList(), predicate);
            }
            else if (root is Area)
            {
                if (predicate == null || predicate(root)) results.Add(root);
                this.TraverseFactoryLayout(results, null, (root as Area).ProductionLines.Cast<Isa95Base>().ToList(), predicate);
            }
            else if (root is ProductionLine)
            {
                if (predicate == null || predicate(root)) results.Add(root);
                this.TraverseFactoryLayout(results, null, (root as ProductionLine).WorkCells.Cast<Isa95Base>().ToList(), predicate);
            }
            else if (root is WorkCell)
            {
                // WorkCells have no child list here, so the walk stops at them.
                if (predicate == null || predicate(root)) results.Add(root);
            }

            if (leafs != null)
            {
                foreach (Isa95Base isa95 in leafs)
                {
                    this.TraverseFactoryLayout(results, isa95, null, predicate);
                }
            }
        }
    }
}
