/*
 * Builds, for one folder type of a session, a tree of folders holding identities and their
 * aliases, and can flatten it into three parallel enumerators. PerformanceFacade first links each
 * folder of the type to its parent through a dictionary keyed by OID, making placeholders for
 * parents not yet seen. It then picks a root and files each identity under its folder and each
 * alias under its display folder. FolderNode and IdentityNode sort their children by name, ordinal
 * or alphanumeric, when enumerated, and this fixes the flattened order. PerformanceTrace is a
 * separate stopwatch that sums timed intervals and logs a formatted report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Every call rebuilds the tree from the session's identity list and folder cache; nothing is
    /// kept between calls.
    /// </summary>
    internal sealed class PerformanceFacade
    {
        private readonly Session _session;
        internal PerformanceFacade(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Passes returnEnums as true so the three enumerators get filled; they stay null when no
        /// root folder is found.
        /// </summary>
        internal void GetIdentityTree(FolderType ft, bool bSortAlphNumericSort, out IEnumerator enumLevels,
                                      out IEnumerator enumAliases, out IEnumerator enumObjects)
        {
            BuildIdentityTree(ft, bSortAlphNumericSort, true, out enumLevels, out enumAliases, out enumObjects);
        }

        /// <summary>
        /// Discards the enumerators and returns only the root chosen during the build, which may be
        /// null.
        /// </summary>
        internal FolderNode GetIdentityTree(FolderType ft, bool bSortAlphNumericSort)
        {
            IEnumerator enumLevels, enumAliases, enumObjects;
            return BuildIdentityTree(ft, bSortAlphNumericSort, false, out enumLevels, out enumAliases, out enumObjects);
        }


        private FolderNode BuildIdentityTree(FolderType ft, bool bSortAlphNumeric, bool returnEnums, 
                               out IEnumerator objLevels, out IEnumerator objAliases, out IEnumerator objObjects)
        {
            objLevels = null;
            objAliases = null;
            objObjects = null;     

            // the identity ObjectType can be calculated from the FolderType by subtracting 1000
            var objectType = (ObjectServerType)(ft - 1000);
            // Concatenating the enum with ":*" uses the enum's name, or its number if the value is
            // undefined, to form the pattern passed to GetIdentities.
            List<Identity> rangeOfIdentities = _session.GetIdentities(objectType + ":*");

            // get the range of all folders in ft
            Dictionary<long, Folder> foldersOfFolderType =_session.FolderCache.GetFolders(ft);

            // build the tree starting from root

            // fast tree is used to create the enumeration list in the same order as the OIB_1 COM interface
            FastTree fastTree = new FastTree();

            // Build the tree: because Parent OID of a folder can point to a not yet created node I have to make sure that
            // this parent node exists and at the end adjust the pointer from the sub folder to the parent. This are two steps
            // first: I create the folder node. Note: nParentOID is not yet known and can get wrong. I adjust this pointer later on.
            // if I don't have already a placeholder for this folder.

            Dictionary<long, FolderNode> dropzoneFolderHash = new Dictionary<long, FolderNode>();
            // Folders can arrive before their parents. Example: folder 10 with parent 5 comes
            // first, so a placeholder for 5 is created and 10 is filed under it. When folder 5
            // with parent 0 arrives, a placeholder for 0 is created, and the existing node 5 gets
            // its real ParentOID and Folder and is filed under 0.
            foreach (var keyValue in foldersOfFolderType)
            {
                long oid = keyValue.Key;
                long parentOID = keyValue.Value.ParentId_Long;

                FolderNode parentNode;
                if (dropzoneFolderHash.ContainsKey(parentOID)) // ParentNode already exists and we only need to add the subfolder.
                {
                    parentNode = dropzoneFolderHash[parentOID];
                }
                else
                {
                    // A placeholder has a null Folder until the folder with that OID is itself
                    // visited; a parent that is never visited, such as 0, stays a placeholder.
                    parentNode = new FolderNode(parentOID, bSortAlphNumeric); // the parentNode is still a placeholder
                    dropzoneFolderHash.Add(parentOID, parentNode);
                }

                FolderNode thisNode;
                // if this OID is already in the hash, it has been inserted as "parent!" and parent oid is wrong
                if (dropzoneFolderHash.ContainsKey(oid))
                {
                    thisNode = dropzoneFolderHash[oid];
                    thisNode.ParentOID = parentOID; // ATTENTION: adjust the OID to the exact one!
                    thisNode.Folder = keyValue.Value;
                }
                else
                {
                    thisNode = new FolderNode(oid, parentOID, keyValue.Value, bSortAlphNumeric);
                    dropzoneFolderHash.Add(oid, thisNode);
                }

                // Children are keyed by display name, so a second sibling with the same display
                // name makes Add throw ArgumentException.
                parentNode.SubFolderNodesInternal.Add(keyValue.Value.DisplayName,thisNode);
            }


            // Ok, now we have a tree of the folders only

            // next step: put the identity nodes at the corresponding folder node
            // These identies will be inserted in a IdentityNode object and put into a dictionary of this Folder

            FolderNode dropzoneRootNode = null;
            // If some folder has parent 0, the first child of placeholder 0 in dictionary order
            // becomes the root. Otherwise the root is the first visited node whose folder has an
            // empty Name and an OID below Globals.StartidObjects. If neither case matches, the
            // root stays null.
            if (dropzoneFolderHash.ContainsKey(0))
            {
                foreach (var keyValue in dropzoneFolderHash[0].SubFolderNodesInternal)
                {
                    fastTree.RootNode = keyValue.Value;
                    break;
                }
                dropzoneRootNode = fastTree.RootNode;
            }
            else
            {
                foreach (var node in dropzoneFolderHash.Values)
                {
                    if (node.Folder != null && node.Folder.Name == String.Empty && node.Folder.OID_Long < Globals.StartidObjects)
                    {            
                        fastTree.RootNode = node;
                        dropzoneRootNode = fastTree.RootNode;
                        break;
                    }                  
                }
            }

            // iterate over all identities of the given session and distribute it to the folders
            foreach (var identity in rangeOfIdentities)
            {
                // Display name index 0 is the identity's own name; indexes 1 to count minus 1 are
                // aliases, each paired with GetDisplayFolder(i).
                int nNoOfFolders = identity.DisplayNameCount;
                Folder folder = identity.Folder;
                // An identity with a folder is filed there under its Name. It is skipped when that
                // folder's OID is not in the dictionary or the name is already taken.
                if (folder != null)
                {
                    long parentOID = folder.OID_Long;
                    if (dropzoneFolderHash.ContainsKey(parentOID))
                    {
                        FolderNode folderNode = dropzoneFolderHash[parentOID];
                        if (folderNode != null && !folderNode.IdentityNodesInternal.ContainsKey(identity.Name))
                        {
                            folderNode.IdentityNodesInternal.Add(identity.Name,new IdentityNode (identity.OID_Long,identity,bSortAlphNumeric));
                        }
                    }

                    // Add to n-Folders 1 means only one Folder with displayname without alias prefix
                    // The n-folder-list of identity returns a Folder object with all information including
                    // Folder.OID_Long, which can be used to get the long with the folderOID
                    for (int i = 1; i != nNoOfFolders; ++i)
                    {
                        // Each alias is stored under its own display name with the alias id and
                        // index i, so IdentityNode.Name later reads GetDisplayName(i) again.
                        folder = identity.GetDisplayFolder(i);
                        if (folder != null)
                        {
                            long folderOID = folder.OID_Long;
                            string strDisplayName = identity.GetDisplayName(i);
                            if (strDisplayName != null)
                            {
                                if (dropzoneFolderHash.ContainsKey(folderOID))
                                {
                                    FolderNode folderNode = dropzoneFolderHash[folderOID];

                                    // alias needs a new string key to store it in the folder
                                    if (!folderNode.IdentityNodesInternal.ContainsKey(strDisplayName))
                                    {
                                        // index begins with 1, because "DisplayName" comes first
                                        folderNode.IdentityNodesInternal.Add(strDisplayName, new IdentityNode(identity.GetAliasId_Long(i), i, identity,bSortAlphNumeric));
                                    }
                                }
                            }
                        }
                    }
                }
                else if (dropzoneRootNode != null)
                {
                    // Identities without a folder go to the root under display name 0 with OID 0;
                    // when no root was found they are left out of the tree.
                    if (!dropzoneRootNode.IdentityNodesInternal.ContainsKey(identity.GetDisplayName(0)))
                    {
                        dropzoneRootNode.IdentityNodesInternal.Add(identity.GetDisplayName(0), new IdentityNode(0, identity, bSortAlphNumeric));
                    }                
                }
            }
            
            // Flattening happens only for the enumerator overload and only when a root exists; it
            // returns that same root.
            if (returnEnums)
            {
                if (fastTree.RootNode != null)
                {
                    dropzoneRootNode = BuildIdentityTree(fastTree, out objLevels, out objAliases, out objObjects);                    
                }
            }

            return dropzoneRootNode;
        }

        /// <summary>
        /// The root folder itself is not emitted: each of its sub folders is flattened from level
        /// 1, then the root's identities follow at level 1. Example: a root with sub folder F
        /// holding identity I, and root identity R, gives levels [1,2,1], aliases [-1,0,0] and
        /// objects [F's Folder, I, R].
        /// </summary>
        private FolderNode BuildIdentityTree(FastTree fastTree, 
            out IEnumerator objLevels, out IEnumerator objAliases, out IEnumerator objObjects)
        {
            objLevels = null;
            objAliases = null;
            objObjects = null;

            FolderNode node = fastTree.RootNode;
            if (node == null)
            {
                return null;
            }

            List<int> levels = new List<int>();                 // the tree level
            List<long> aliases = new List<long>();              // < 0 = Folder, 0 = root, >0 Identity
            List<object> objects = new List<object>();          // the objects themself

            // Start with the start node
            var nodes = node.SubFolderNodes;
            // SubFolderNodes returns a freshly sorted view, so siblings appear in name order.
            foreach (var folderNode in nodes)
            {
                BuildIdentityTree(folderNode, 0, levels, aliases, objects);
            }

            // Finish with the root node
            foreach (var identNode in node.IdentityNodes)
            {
                levels.Add(1);
                // Alias entries put their alias OID in the alias list and plain entries put 0;
                // both add the Identity itself, so a consumer can tell an alias only from the
                // alias list.
                if (identNode.IsAlias)
                {
                    aliases.Add(identNode.OID);
                    objects.Add(identNode.Identity);
                }
                else
                {
                    aliases.Add(0);
                    objects.Add(identNode.Identity);
                }
            }

            // enumerator
            objLevels = levels.GetEnumerator() as IEnumerator;
            // All three lists get exactly one entry per emitted item, so the enumerators stay in
            // step when advanced together.
            objAliases = aliases.GetEnumerator() as IEnumerator;
            objObjects = objects.GetEnumerator() as IEnumerator;
            return node;
        }


        /// <summary>
        /// Depth-first pre-order: the folder entry comes at nLevel plus 1, then its sub folders
        /// recursively, then its identities one level deeper.
        /// </summary>
        private void BuildIdentityTree(FolderNode node, int nLevel,
                                       List<int> arrLevels, List<long> arrAliases, List<object> arrObjects)
        {
            ++nLevel;
            arrLevels.Add(nLevel);
            arrAliases.Add(-1);
            arrObjects.Add(node.Folder);

            // Identity sub folders first!
            foreach (var folderNode in node.SubFolderNodes)
            {
                BuildIdentityTree(folderNode, nLevel, arrLevels, arrAliases, arrObjects );
            }

            // Than Identities
            foreach (var identNode in node.IdentityNodes)
            {
                arrLevels.Add(nLevel+1);
                if (identNode.IsAlias)
                {
                    arrAliases.Add(identNode.OID);
                    arrObjects.Add(identNode.Identity);
                }
                else
                {
                    arrAliases.Add(0);
                    arrObjects.Add(identNode.Identity);
                }
            }
        }

        // helper class 
        internal class FastTree
        {
            /// <summary>
            /// Shared holder for the root chosen during the build, read again when flattening.
            /// </summary>
            internal FolderNode RootNode { get; set; }
        }
    }
 
    // *******************************************************

    public class FolderNode : IComparable
    {
        /// <summary>
        /// Every node of one build receives the same flag from the caller.
        /// </summary>
        private readonly bool _bSortAlphNumeric;

        /// <summary>
        /// Keyed by display name, so names are unique within one node; the public properties below
        /// expose sorted views of these dictionaries.
        /// </summary>
        internal Dictionary<string, FolderNode> SubFolderNodesInternal { get; } = new Dictionary<string, FolderNode>();

        internal Dictionary<string, IdentityNode> IdentityNodesInternal { get; } = new Dictionary<string, IdentityNode>();

        internal FolderNode(long nOid, long nParentOID, Folder folder, bool bSortAlphNumeric)
        {
            OID = nOid;
            ParentOID = nParentOID;
            Folder = folder;
            _bSortAlphNumeric = bSortAlphNumeric;
        }

        /// <summary>
        /// Placeholder constructor used for a parent not yet visited; ParentOID and Folder are
        /// filled in later if that folder appears.
        /// </summary>
        internal FolderNode(long nOid, bool bSortAlphNumeric)
        {
            OID = nOid;
            _bSortAlphNumeric = bSortAlphNumeric;
        }

        internal long OID { get; }

        internal long ParentOID { get; set; }

        public Folder Folder { get; internal set; }

        /// <summary>
        /// Sorts again on every access by copying into a SortedList that uses CompareTo; two
        /// children that compare as equal make SortedList.Add throw ArgumentException.
        /// </summary>
        public IEnumerable<FolderNode> SubFolderNodes
        {
            get
            {
                // Sort
                var sortedList = new SortedList<FolderNode, FolderNode>();
                foreach (var keyValue in SubFolderNodesInternal)
                {
                    sortedList.Add(keyValue.Value, null);
                }
                return sortedList.Keys;
            }
        }

        public IEnumerable<IdentityNode> IdentityNodes
        {
            get
            {
                // Sort
                var sortedList = new SortedList<IdentityNode, IdentityNode>();
                foreach (var keyValue in IdentityNodesInternal)
                {
                    sortedList.Add(keyValue.Value, null);
                }
                return sortedList.Keys;
            }
        }

        /// <summary>
        /// Orders by the folders' display names, using the alphanumeric comparer when this node's
        /// flag is set and ordinal comparison otherwise.
        /// </summary>
        public int CompareTo(object obj)
        {
            var otherNode = obj as FolderNode;
            if (otherNode == null)
            {
                return -1;
            }

            string strDisplayName = Folder.DisplayName;
            string strOtherDisplayName = otherNode.Folder.DisplayName;
            return _bSortAlphNumeric ? Globals.CompareStringsAlphaNumeric(strDisplayName, strOtherDisplayName):String.Compare(strDisplayName, strOtherDisplayName, StringComparison.Ordinal);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Folder: {0} ", Folder);
                sb.AppendFormatSafe("# SubFolders: {0} ", SubFolderNodesInternal.Count);
                sb.AppendFormatSafe("# of Identities : {0} ", IdentityNodesInternal.Count);                
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    // *************************************

    public class IdentityNode : IComparable
    {
        /// <summary>
        /// The display name index is set only by the alias constructor and stays 0 for plain nodes.
        /// </summary>
        private readonly bool _bSortAlphaNumeric;
        private readonly int _displayNameIndex;

        internal IdentityNode(long nOid, Identity ident, bool bSortAlphaNumeric)
        {
            OID = nOid;
            IsAlias = false;
            Identity = ident;
            _bSortAlphaNumeric = bSortAlphaNumeric;
        }

        internal IdentityNode(long nOid, int displayNameIndex, Identity ident, bool bSortAlphaNumeric)
        {
            OID = nOid;
            IsAlias = true;
            _displayNameIndex = displayNameIndex;
            Identity = ident;
            _bSortAlphaNumeric = bSortAlphaNumeric;
        }

        internal long OID { get; }

        public bool IsAlias { get; }

        /// <summary>
        /// This is the sort key: an alias reads its display name at the stored index, and a plain
        /// node reads the identity's Name.
        /// </summary>
        public string Name => IsAlias ? Identity.GetDisplayName(_displayNameIndex) : Identity?.Name;

        public Identity Identity { get; }

        public int CompareTo(object obj)
        {
            var otherNode = obj as IdentityNode;
            if (otherNode == null)
            {
                return -1;
            }

            // The flag of the node being compared decides the mode; a non-IdentityNode argument
            // yields -1.
            return _bSortAlphaNumeric ? Globals.CompareStringsAlphaNumeric(Name, otherNode.Name) : String.Compare(Name, otherNode.Name, StringComparison.Ordinal);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Identity: {0} ", Identity);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    // *************************************

    public class PerformanceTrace
    {
        /// <summary>
        /// Static event, so every instance reports to the same listeners through Report.
        /// </summary>
        public static event PerformanceTraceListener TraceListener;

        private DateTime _timeStart;
        /// <summary>
        /// Milliseconds summed over stopped intervals, and the count of Start calls used for the
        /// average.
        /// </summary>
        private long _lAccumulated;
        private bool _bStarted;
        private long _lIntervalCount;

        public PerformanceTrace(bool bStarted)
        {
            _timeStart = new DateTime();
            _lAccumulated = 0;
            _lIntervalCount = 0;
            _bStarted = false;
            if (bStarted)
            {
                Start();
            }
        }

        /// <summary>
        /// Each call counts one more interval and resets the start time, even if the trace is
        /// already running.
        /// </summary>
        public void Start()
        {
            _bStarted = true;
            _timeStart = DateTime.Now;
            _lIntervalCount++;
        }

        public void Stop()
        {
            TimeSpan span = DateTime.Now - _timeStart;
            // The span is reduced to minutes, seconds and milliseconds; for example 2 min 3.5 s
            // adds 120000 + 3000 + 500 = 123500.
            _lAccumulated += (span.Minutes*60000) + (span.Seconds*1000) + span.Milliseconds;
            _bStarted = false;
        }

        /// <summary>
        /// Clears the accumulated time but not the interval count, which keeps counting every Start
        /// since construction.
        /// </summary>
        public void Restart()
        {
            if (_bStarted)
            {
                Stop();
            }
            _lAccumulated = 0;
            Start();
        }

        /// <summary>
        /// If running, the format gets the current interval's milliseconds as {0}. If never
        /// started, it gets zeros. Otherwise it gets the total, the count and the average; for
        /// example, intervals of 100 and 300 ms give 400, 2 and 200.
        /// </summary>
        public string Report(string strFormat)
        {
            string strOutput;
            if (_bStarted)
            {
                TimeSpan span = DateTime.Now - _timeStart;
                long lTime = (span.Minutes*60000) + (span.Seconds*1000) + span.Milliseconds;
                strOutput = SafeFormatting(strFormat, lTime);
                Logger.DoLog(strOutput);
            }
            else if (_lIntervalCount == 0)
            {
                strOutput = SafeFormatting(strFormat, 0, 0, 0.0);
                Logger.DoLog(strOutput);
            }
            else
            {
                double dAverage = (double) _lAccumulated/(double) _lIntervalCount;
                strOutput = SafeFormatting(strFormat, _lAccumulated, _lIntervalCount, dAverage);
                Logger.DoLog(strOutput);
            }



            // try because trace could come from other thread
            try
            {
                // Listeners run on the caller's thread, and any exception they throw is swallowed
                // so the report text is still returned.
                TraceListener?.Invoke(this, strOutput);
            }
            catch(Exception )
            {
                
            }

            return (strOutput);
        }

        public TimeSpan ElapsedTime => DateTime.Now - _timeStart;

        /// <summary>
        /// Measures from the last Start, whether or not the trace is still running.
        /// </summary>
        public long ElapsedMiliseconds
        {
            get
            {
                TimeSpan span = DateTime.Now - _timeStart;
                return (span.Minutes*60000) + (span.Seconds*1000) + span.Milliseconds;
            }
        }

        /// <summary>
        /// Uses String.Format only when the text has exactly one '{'. Otherwise it substitutes the
        /// last "{0}" itself; for example, "a {0} b {1}" with 123 becomes "a 123 b {1}". On any
        /// exception it returns the input unchanged.
        /// </summary>
        private static string SafeFormatting(string strInput, long lTime)
        {
            try
            {
                string strOutput;
                if (IsValidFormat(strInput))
                {
                    strOutput = String.Format(strInput, lTime);
                }
                else
                {
                    strOutput = RobustFormatting(strInput, lTime);
                }

                return (strOutput);
            }
            catch (Exception )
            {
                return (strInput);
            }
        }

        /// <summary>
        /// A format that does not fit three arguments returns the input unchanged instead of
        /// throwing.
        /// </summary>
        private static string SafeFormatting(string strInput, long lAccumulated, long lIntervalCount, double dAverage)
        {
            try
            {
                return (String.Format(strInput, lAccumulated, lIntervalCount, dAverage));
            }
            catch (Exception )
            {
                return (strInput);
            }
        }

        /// <summary>
        /// Counts every '{' character, so an escaped "{{" counts as two and sends the text to
        /// RobustFormatting.
        /// </summary>
        private static bool IsValidFormat(string strInput)
        {
            int nOpenBracket = 0;
            int nLength = strInput.Length;
            for (int i = 0; i < nLength; i++)
            {
                if (strInput[i] == '{')
                {
                    nOpenBracket++;
                }
            }
            if (nOpenBracket == 1)
            {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// The scan keeps the last match, so only the last "{0}" is replaced; text without "{0}"
        /// comes back unchanged.
        /// </summary>
        private static string RobustFormatting(string strInput, long lTime)
        {
            int nLength = strInput.Length;
            int nPosOpenBracket = -1;

            int i;
            for (i = 0; i < (nLength - 2); i++)
            {
                if ((strInput[i] == '{') && (strInput[i + 1] == '0') && (strInput[i + 2] == '}'))
                {
                    nPosOpenBracket = i;
                }
            }

            string strOutput;

            if (nPosOpenBracket != -1)
            {
                strOutput = strInput.Substring(0, nPosOpenBracket);
                strOutput += lTime.ToString();
                strOutput += strInput.Substring(nPosOpenBracket + 3, nLength - nPosOpenBracket - 3);
            }
            else
            {
                strOutput = strInput;
            }
            return (strOutput);
        }
    }
}
