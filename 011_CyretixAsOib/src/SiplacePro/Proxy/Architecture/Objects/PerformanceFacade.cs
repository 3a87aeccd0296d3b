/*
 * Builds a browsable tree of folders and identities for one folder type and can flatten it into
 * parallel row lists, times code sections, and queries placement-list and recipe relations through
 * a retrying service channel. BuildIdentityTree links the session's cached folders into FolderNode
 * parents and children, picks a root, hangs each identity (and each of its aliases) under its
 * folder, and, on request, walks the tree depth-first into three enumerators. FolderNode and
 * IdentityNode sort their children on every read. PerformanceTrace adds up timed intervals and
 * writes formatted reports to the log and a static event. PrivateHelpers sends OID lists to the
 * service and maps the returned OIDs back to Identity objects through the session's identity
 * cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Turns the session's folder cache and identity list into a tree; holds no state besides the
    /// session, so every call rebuilds the tree from scratch.
    /// </summary>
    internal sealed class PerformanceFacade
    {
        private readonly Session _session;

        internal PerformanceFacade(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Returns the tree as three enumerators that must be advanced together: position n of each
        /// describes the same row (depth, alias marker, and Folder or Identity). The root node
        /// itself is not returned here.
        /// </summary>
        internal void GetIdentityTree(FolderType ft, bool bSortAlphNumericSort, out IEnumerator enumLevels,
            out IEnumerator enumAliases, out IEnumerator enumObjects)
        {
            BuildIdentityTree(ft, bSortAlphNumericSort, true, out enumLevels, out enumAliases, out enumObjects);
        }

        /// <summary>
        /// Returns only the root node; the enumerators are built as nulls and thrown away.
        /// </summary>
        internal FolderNode GetIdentityTree(FolderType ft, bool bSortAlphNumericSort)
        {
            IEnumerator enumLevels, enumAliases, enumObjects;
            return BuildIdentityTree(ft, bSortAlphNumericSort, false, out enumLevels, out enumAliases, out enumObjects);
        }

        /// <summary>
        /// Shared worker for both public overloads: links folders, chooses a root, attaches
        /// identities, then optionally flattens. The out parameters are null unless returnEnums is
        /// true and a root was found.
        /// </summary>
        private FolderNode BuildIdentityTree(FolderType ft, bool bSortAlphNumeric, bool returnEnums, out IEnumerator objLevels, out IEnumerator objAliases, out IEnumerator objObjects)
        {
            objLevels = null;
            objAliases = null;
            objObjects = null;

            // FolderType values sit 1000 above the matching ObjectServerType values, so a
            // FolderType of 1005 maps to ObjectServerType 5; its name plus ":*" forms the pattern
            // passed to GetIdentities.
            var objectServerType = (ObjectServerType) ((int) ft - 1000);

            var list = _session.GetIdentities(objectServerType + ":*");
            var dictFolders = _session.FolderCache.GetFolders(ft);

            var ft2 = new FastTree();
            // Every node created below is registered here by OID, so a parent and its children end
            // up sharing one FolderNode instance whatever order the folders arrive in.
            var dictFolderNodes = new Dictionary<int, FolderNode>();

            // A single pass works in any order: a parent seen before its own entry gets a
            // placeholder, which is completed when that entry comes up.
            foreach (var kvp in dictFolders)
            {
                int nOid = kvp.Key;
                int nParentOID = kvp.Value.ParentId;

                FolderNode nodeParent;

                if (dictFolderNodes.ContainsKey(nParentOID))
                {
                    nodeParent = dictFolderNodes[nParentOID];
                }
                else
                {
                    // Placeholder for a parent not yet seen: it has no Folder until the parent's
                    // own entry fills it in, and a parent id that never appears as a folder (such
                    // as 0) keeps it for good.
                    nodeParent = new FolderNode(nParentOID, bSortAlphNumeric);
                    dictFolderNodes.Add(nParentOID, nodeParent);
                }

                FolderNode nodeFolder;
                if (dictFolderNodes.ContainsKey(nOid))
                {
                    nodeFolder = dictFolderNodes[nOid];
                    // Completes a placeholder that was created earlier because this folder showed
                    // up as someone's parent.
                    nodeFolder.ParentOID = nParentOID;
                    nodeFolder.Folder = kvp.Value;
                }
                else
                {
                    nodeFolder = new FolderNode(nOid, nParentOID, kvp.Value, bSortAlphNumeric);
                    dictFolderNodes.Add(nOid, nodeFolder);
                }

                // Children are keyed by DisplayName, so two folders with the same DisplayName
                // under one parent would make Dictionary.Add throw.
                nodeParent.SubFolderNodesInternal.Add(kvp.Value.DisplayName, nodeFolder);
            }
            FolderNode nodeTreeRoot = null;

            // When a parent id of 0 exists, the root is the first child the dictionary yields
            // under it; any further children of 0 are not reachable from the returned root.
            if (dictFolderNodes.ContainsKey(0))
            {
                var folderNodeRoot = dictFolderNodes[0];

                foreach (var pair in folderNodeRoot.SubFolderNodesInternal)
                {
                    ft2.RootNode = pair.Value;
                    break;
                }
                nodeTreeRoot = ft2.RootNode;
            }
            else
            {
                // Fallback root: the first folder with an empty Name and an OID below
                // Globals.StartidObjects; if none matches, nodeTreeRoot stays null.
                foreach (var node in dictFolderNodes.Values)
                {
                    if ((node.Folder != null) && (node.Folder.Name == string.Empty) && (node.Folder.OID < Globals.StartidObjects))
                    {
                        nodeTreeRoot = ft2.RootNode = node;
                        break;
                    }
                }
            }

            // Index 0 of an identity's display names is its primary entry in its own folder;
            // indices 1 and up are aliases placed in other display folders.
            foreach (var t in list)
            {
                int iNdDisplayNameCount = t.DisplayNameCount;

                var folder = t.Folder;
                if (folder != null)
                {
                    int nOidFolder = folder.OID;
                    if (dictFolderNodes.ContainsKey(nOidFolder))
                    {
                        var nodeFolder = dictFolderNodes[nOidFolder];
                        if (nodeFolder != null)
                        {
                            // Within one folder the first identity with a given display name wins;
                            // later ones with the same name are skipped instead of throwing.
                            if (!nodeFolder.IdentityNodesInternal.ContainsKey(t.GetDisplayName(0)))
                            {
                                nodeFolder.IdentityNodesInternal.Add(t.GetDisplayName(0),
                                    new IdentityNode(t.OID, t, bSortAlphNumeric));
                            }
                        }
                    }

                    // Alias indices run from 1 upward; each alias node takes the alias id as its
                    // OID and keeps the index so its Name can be read back later.
                    for (int iCount = 1; iCount != iNdDisplayNameCount; iCount++)
                    {
                        var displayFolder = t.GetDisplayFolder(iCount);
                        if (displayFolder != null)
                        {
                            int nOidDisplayFolder = displayFolder.OID;
                            string strDisplayName = t.GetDisplayName(iCount);

                            if (strDisplayName != null)
                            {
                                if (dictFolderNodes.ContainsKey(nOidDisplayFolder))
                                {
                                    var nodeFolder = dictFolderNodes[nOidDisplayFolder];
                                    if (!nodeFolder.IdentityNodesInternal.ContainsKey(strDisplayName))
                                    {
                                        nodeFolder.IdentityNodesInternal.Add(strDisplayName,
                                            new IdentityNode(t.GetAliasId(iCount), iCount, t, bSortAlphNumeric));
                                    }
                                }

                            }
                        }
                    }

                }
                else
                {
                    // Identities without a folder go under the root with OID 0, and are left out
                    // of the tree entirely when no root was found.
                    if (nodeTreeRoot != null)
                    {
                        if (!nodeTreeRoot.IdentityNodesInternal.ContainsKey(t.GetDisplayName(0)))
                        {
                            nodeTreeRoot.IdentityNodesInternal.Add(t.GetDisplayName(0),
                                new IdentityNode(0, t, bSortAlphNumeric));
                        }
                    }
                }
            }            

            // The tree-only overload stops here, and so does the enumerator overload when no root
            // exists, leaving its outputs null.
            if (!returnEnums) return nodeTreeRoot;
            if (null == ft2.RootNode) return nodeTreeRoot;
            nodeTreeRoot = BuildIdentityTree(ft2, out objLevels, out objAliases, out objObjects);

            return nodeTreeRoot;
        }

        /// <summary>
        /// Flattens the tree into parallel lists; the root itself gets no row. Example: root with
        /// folder A holding identity X, plus identity Y directly under the root, gives levels
        /// [1,2,1], aliases [-1,0,0], objects [A's Folder, X, Y].
        /// </summary>
        private FolderNode BuildIdentityTree(FastTree fastTree, out IEnumerator objLevels, out IEnumerator objAliases, out IEnumerator objObjects)
        {
            objLevels = null;
            objAliases = null;
            objObjects = null;

            var rootnode = fastTree.RootNode;
            if (null == rootnode) return null;

            var levels = new List<int>();
            var aliases = new List<int>();
            var objects = new List<object>();

            // Subfolders come before identities at every level, and both arrive sorted through
            // FolderNode's sorting properties.
            foreach (var fn in rootnode.SubFolderNodes)
            {
                BuildIdentityTree(fn, 0, levels, aliases, objects);
            }

            foreach (var idn in rootnode.IdentityNodes)
            {
                // Identities directly under the root are at level 1, the same depth as the top
                // folders.
                levels.Add(1);
                if (idn.IsAlias)
                {
                    aliases.Add(idn.OID);
                    objects.Add(idn.Identity);
                }
                else
                {
                    aliases.Add(0);
                    objects.Add(idn.Identity);
                }
            }

            // Each list gets its own enumerator, so callers must call MoveNext on all three in
            // step to keep the rows aligned.
            objLevels = levels.GetEnumerator();
            objAliases = aliases.GetEnumerator();
            objObjects = objects.GetEnumerator();

            return rootnode;
        }

        /// <summary>
        /// Pre-order recursion: the folder's row comes first, then its subfolders in full, then its
        /// identities one level deeper.
        /// </summary>
        private void BuildIdentityTree(FolderNode node, int nLevel, List<int> arrLevels, List<int> arrAliases, List<object> arrObjects)
        {
            // Raising the level first means a folder is one deeper than its parent, and its
            // identities one deeper again.
            nLevel++;
            arrLevels.Add(nLevel);
            // -1 marks a folder row in the alias list, telling it apart from plain identities (0)
            // and aliases (their alias id).
            arrAliases.Add(-1);
            arrObjects.Add(node.Folder);
            foreach (var fn in node.SubFolderNodes)
            {
                BuildIdentityTree(fn, nLevel, arrLevels, arrAliases, arrObjects);
            }

            foreach (var idn in node.IdentityNodes)
            {
                arrLevels.Add(nLevel + 1);
                if (idn.IsAlias)
                {
                    arrAliases.Add(idn.OID);
                    arrObjects.Add(idn.Identity);
                }
                else
                {
                    arrAliases.Add(0);
                    arrObjects.Add(idn.Identity);
                }
            }
        }

        /// <summary>
        /// Holds just the chosen root so the flattening step can receive it as one object.
        /// </summary>
        internal class FastTree
        {
            internal FolderNode RootNode { get; set; }
        }
    }

    /// <summary>
    /// A tree node for one folder; children are stored by display name and handed out sorted by the
    /// ordering chosen when the tree was built.
    /// </summary>
    public class FolderNode : IComparable
    {
        /// <summary>
        /// Keyed by the child folder's DisplayName as filled in by BuildIdentityTree.
        /// </summary>
        internal Dictionary<string, FolderNode> SubFolderNodesInternal { get; } = new Dictionary<string, FolderNode>();
        internal Dictionary<string, IdentityNode> IdentityNodesInternal { get; } = new Dictionary<string, IdentityNode>();
        private readonly bool _bSortAlphNumeric;

        internal FolderNode(int nOid, int nParentOID, Folder folder, bool bSortAlphNumeric)
        {
            OID = nOid;
            ParentOID = nParentOID;
            Folder = folder;

            _bSortAlphNumeric = bSortAlphNumeric;
        }

        /// <summary>
        /// Placeholder constructor used for parents seen before their own entry; Folder stays null
        /// and ParentOID 0 until completed.
        /// </summary>
        internal FolderNode(int nOid, bool bSortAlphNumeric)
        {
            OID = nOid;

            _bSortAlphNumeric = bSortAlphNumeric;
        }

        internal int OID { get; }
        internal int ParentOID { get; set; }
        public Folder Folder { get; internal set; }

        /// <summary>
        /// Each read builds a new SortedList using CompareTo, costing a sort per access; SortedList
        /// rejects keys that compare as equal, so sibling names must compare unequal.
        /// </summary>
        public IEnumerable<FolderNode> SubFolderNodes
        {
            get
            {
                SortedList<FolderNode, FolderNode> sl = new SortedList<FolderNode, FolderNode>();

                foreach (var kvp in this.SubFolderNodesInternal)
                {
                    sl.Add(kvp.Value, null);
                }

                return sl.Keys;

            }
        }

        /// <summary>
        /// Same per-read sorting as SubFolderNodes, using IdentityNode.CompareTo.
        /// </summary>
        public IEnumerable<IdentityNode> IdentityNodes
        {
            get
            {
                SortedList<IdentityNode, IdentityNode> sl = new SortedList<IdentityNode, IdentityNode>();
                foreach (var kvp in this.IdentityNodesInternal)
                {
                    sl.Add(kvp.Value, null);
                }
                return sl.Keys;

            }
        }

        /// <summary>
        /// Orders by Folder.DisplayName, so both nodes need a Folder; any object that is not a
        /// FolderNode sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            var fn = obj as FolderNode;
            if (null == fn)
                return -1;

            string str0 = this.Folder.DisplayName;
            string str1 = fn.Folder.DisplayName;

            // The sort mode comes from this node, not from the one it is compared against.
            return _bSortAlphNumeric ? Globals.CompareStringsAlphaNumeric(str0, str1) : String.Compare(str0, str1, StringComparison.Ordinal);
        }

        /// <summary>
        /// Diagnostic text only; a formatting failure returns whatever was written so far.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Folder: {0} ", Folder);
                sb.AppendFormatSafe("# SubFolders: {0} ", SubFolderNodesInternal.Count);
                sb.AppendFormatSafe("# of Identities : {0} ", IdentityNodesInternal.Count);
            }
            catch { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// A tree leaf for an identity or one of its aliases; OID is the identity's OID, the alias id,
    /// or 0 for identities placed under the root without a folder.
    /// </summary>
    public class IdentityNode : IComparable
    {
        private readonly bool _bSortAlphNumeric;
        private readonly int _displayNameIndex;

        internal IdentityNode(int nOid, Identity ident, bool bSortAlphNumeric)
        {
            OID = nOid;
            IsAlias = false;
            Identity = ident;
            _bSortAlphNumeric = bSortAlphNumeric;
        }

        /// <summary>
        /// Alias constructor: displayNameIndex is the position of this alias among the identity's
        /// display names, starting at 1.
        /// </summary>
        internal IdentityNode(int nOid, int displayNameIndex, Identity ident, bool bSortAlphNumeric)
        {
            OID = nOid;
            IsAlias = true;
            _displayNameIndex = displayNameIndex;
            Identity = ident;
            _bSortAlphNumeric = bSortAlphNumeric;
        }

        internal int OID { get; }

        public bool IsAlias { get; }

        /// <summary>
        /// Aliases show the display name at their stored index; plain entries show Identity.Name.
        /// </summary>
        public string Name
        {
            get {
                return !IsAlias ? Identity?.Name : Identity.GetDisplayName(_displayNameIndex);
            }
        }

        public Identity Identity { get; }

        /// <summary>
        /// Sorts aliases by the name GetAlias(OID) returns (empty when no alias is found) and plain
        /// entries by display name 0; for an alias this key can differ from what Name returns.
        /// </summary>
        public int CompareTo(object obj)
        {
            var idn = obj as IdentityNode;
            if (null == idn)
                return -1;

            string str0 = "";
            string str1 = "";

            if (IsAlias)
            {
                var alias = Identity.GetAlias(OID);
                if (alias != null)
                {
                    str0 = alias.Name;
                }
            }
            else
            {
                str0 = Identity.GetDisplayName(0);
            }

            if (idn.IsAlias)
            {
                var alias = idn.Identity.GetAlias(idn.OID);
                if (alias != null)
                {
                    str1 = alias.Name;
                }
            }
            else
            {
                str1 = idn.Identity.GetDisplayName(0);
            }

            return _bSortAlphNumeric ? Globals.CompareStringsAlphaNumeric(str0, str1) : String.Compare(str0, str1, StringComparison.Ordinal);

        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Identity: {0} ", Identity);
            }
            catch { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Accumulates timed intervals in milliseconds and reports either the running interval or the
    /// totals; one instance is not meant to time overlapping intervals.
    /// </summary>
    public class PerformanceTrace
    {
        #region static variables
        /// <summary>
        /// Static, so one subscriber receives the reports of every instance.
        /// </summary>
        public static event PerformanceTraceListener TraceListener;
        #endregion

        #region member variables
        private DateTime _timeStart;
        private long _lAccumulated;
        private bool _bStarted;
        private long _lIntervalCount;
        #endregion

        public PerformanceTrace(bool bStarted)
        {
            this._timeStart = new DateTime();
            this._lAccumulated = 0;
            this._lIntervalCount = 0;
            this._bStarted = false;
            if (bStarted)
            {
                this.Start();
            }
        }

        /// <summary>
        /// Each call counts a new interval, so calling Start twice without Stop restarts the clock
        /// yet counts two intervals.
        /// </summary>
        public void Start()
        {
            this._bStarted = true;
            this._timeStart = DateTime.Now;
            this._lIntervalCount++;
        }

        /// <summary>
        /// Only the minute, second and millisecond parts are summed, so whole hours are dropped: 1
        /// h 2 min 3.004 s adds 2*60000 + 3*1000 + 4 = 123004.
        /// </summary>
        public void Stop()
        {
            var timeElapsed = DateTime.Now - this._timeStart;
            _lAccumulated += timeElapsed.Minutes * 60000 + timeElapsed.Seconds * 1000 + timeElapsed.Milliseconds;
            this._bStarted = false;
        }

        /// <summary>
        /// Clears the accumulated time but not the interval count, so later averages still divide
        /// by intervals from before the restart.
        /// </summary>
        public void Restart()
        {
            if (this._bStarted) Stop();
            this._lAccumulated = 0;
            this.Start();
        }

        /// <summary>
        /// While running, {0} is the current interval in ms; when stopped, {0} is the total, {1}
        /// the interval count and {2} the average. Example: 300 ms over 4 intervals gives 300, 4,
        /// 75.0. The message is logged and raised to TraceListener.
        /// </summary>
        public string Report(string strFormat)
        {
            string strMessage;
            if (this._bStarted)
            {
                var timeElapsed = DateTime.Now - _timeStart;
                var lTime = timeElapsed.Minutes * 60000 + timeElapsed.Seconds * 1000 + timeElapsed.Milliseconds;
                strMessage = SafeFormatting(strFormat, lTime);
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(strMessage);
            }
            else
            {
                if (_lIntervalCount == 0)
                {
                    // Never started: all three placeholders report 0, which avoids dividing by
                    // zero.
                    strMessage = SafeFormatting(strFormat, 0, 0, 0);
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(strMessage);
                }
                else
                {
                    var average = _lAccumulated / (double)_lIntervalCount;
                    strMessage = SafeFormatting(strFormat, _lAccumulated, _lIntervalCount, average);
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(strMessage);
                }
            }

            if (TraceListener != null)
            {
                TraceListener(this, strMessage);
            }
            return strMessage;
        }

        /// <summary>
        /// Measured from the last Start; before any Start it runs from DateTime's default value.
        /// </summary>
        public TimeSpan ElapsedTime => DateTime.Now - _timeStart;

        /// <summary>
        /// Same truncation as Stop: hours and days are not counted.
        /// </summary>
        public long ElapsedMiliseconds { get { var timeElapsed = DateTime.Now - _timeStart; return timeElapsed.Minutes * 60000 + timeElapsed.Seconds * 1000 + timeElapsed.Milliseconds; } }

        /// <summary>
        /// Uses string.Format only when the text holds exactly one '{'; otherwise falls back to a
        /// plain "{0}" substitution, and any exception returns the format text unchanged.
        /// </summary>
        static string SafeFormatting(string strInput, long lTime)
        {
            try
            {
                if (IsValidFormat(strInput))
                {
                    return string.Format(strInput, lTime);
                }
                return RobustFormatting(strInput, lTime);
            }
            catch
            {
                return strInput;
            }
        }

        static string SafeFormatting(string strInput, long lAccumulated, long lIntervalCount, double dAverage)
        {
            try
            {
                return string.Format(strInput, lAccumulated, lIntervalCount, dAverage);
            }
            catch
            {
                return strInput;
            }
        }

        /// <summary>
        /// Counts every '{', including escaped "{{", so "Took {0} ms" passes and "{{x}} {0}" does
        /// not.
        /// </summary>
        static bool IsValidFormat(string strInput)
        {
            var iCount = 0;
            var iLength = strInput.Length;
            for (var iIndex = 0; iIndex < iLength; iIndex++)
            {
                if (strInput[iIndex] == '{')
                {
                    iCount++;
                }
            }

            return iCount == 1;
        }

        /// <summary>
        /// Replaces only the last "{0}" in the text. Example: "a {0} b {0}" with 5 becomes "a {0} b
        /// 5"; text without "{0}" comes back unchanged.
        /// </summary>
        static string RobustFormatting(string strInput, long lTime)
        {
            var iLength = strInput.Length;
            var iPos = -1;
            // Stopping two characters short keeps iIndex + 2 inside the string.
            for (var iIndex = 0; iIndex < iLength - 2; iIndex++)
            {
                if (strInput[iIndex] == '{' &&
                    strInput[iIndex + 1] == '0' &&
                    strInput[iIndex + 2] == '}')
                {
                    iPos = iIndex;
                }
            }

            string strOutput;
            if (iPos != -1)
            {
                strOutput = strInput.Substring(0, iPos);
                strOutput += lTime.ToString();
                // Copies the rest of the text after the three characters of "{0}".
                strOutput += strInput.Substring(iPos + 3, iLength - iPos - 3);
            }
            else
            {
                strOutput = strInput;
            }

            return strOutput;
        }
    }

    /// <summary>
    /// Wire form of one component with its default reserve and feeder types; only the OIDs are
    /// serialized, under "IdentityOf..." names.
    /// </summary>
    [DataContract(Name = "ComponentAndFeederData", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class ComponentAndFeederData
    {
        [DataMember(Name = "IdentityOfComponent")]
        public int OIDOfComponent;

        [DataMember(Name = "IdentityOfDefaultReserveType")]
        public int OIDOfDefaultReserveType;

        [DataMember(Name = "IdentityOfDefaultFeederType")]
        public int OIDOfDefaultFeederType;

        /// <summary>
        /// Not data members: filled in after receipt by QueryAlternativeComponentRuleSets, and null
        /// when the cache cannot resolve the OID.
        /// </summary>
        internal Identity _IdentityOfComponent;
        public Identity IdentityOfComponent => _IdentityOfComponent;

        internal Identity _IdentityOfDefaultReserveType;
        public Identity IdentityOfDefaultReserveType => _IdentityOfDefaultReserveType;

        internal Identity _IdentityOfDefaultFeederType;
        public Identity IdentityOfDefaultFeederType => _IdentityOfDefaultFeederType;
    }

    /// <summary>
    /// One alternative rule: how often it occurs and the component/feeder entries it consists of.
    /// </summary>
    [DataContract(Name = "AlternativeRuleSummary", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class AlternativeRuleSummary
    {
        [DataMember]
        public long CountOfOccurence;

        [DataMember]
        public List<ComponentAndFeederData> ComponentAndFeederDataVector;
    }

    [DataContract(Name = "AlternativeComponentRuleSet", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class AlternativeComponentRuleSet
    {
        [DataMember]
        public List<AlternativeRuleSummary> AlternativeRuleSummaries;
    }

    /// <summary>
    /// Wraps the IPrivateHelpers service calls; each call retries on communication and socket
    /// errors and converts returned OIDs into cached Identity objects.
    /// </summary>
    internal class PrivateHelpers
    {
        [NonSerialized]
        private readonly Session _session;
        internal PrivateHelpers(Session instance)
        {
            _session = instance;
        }
        /// <summary>
        /// Sends the boards' OIDs and returns the placement lists the service reports as used by
        /// them.
        /// </summary>
        internal List<Identity> QueryUsedPlacementListOfBoards(List<Identity> boardIdentities)
        {
            try
            {
                var retVal = new List<Identity>();
                var oids = new List<int>(boardIdentities.Count);
                foreach (var ident in boardIdentities)
                {
                    oids.Add(ident.OID);
                }

                var currentRetryAttempts = 0;

                // The retry counter is advanced by ReliableChannelHelper through ref; once
                // attempts run out the loop ends and the method returns the list as built, which
                // is empty when no call succeeded.
                while (currentRetryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked down, the helper rechecks liveness and may
                        // count an attempt; continue then retries from the top.
                        if (!_session.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(_session, ref currentRetryAttempts);
                            continue;
                        }

                        // A channel is requested again on every attempt, so each retry goes
                        // through SessionManager afresh.
                        var channel = this.GetChannel();
                        var oidsUsedPlacementList = channel.QueryUsedPlacementListOfBoards(oids);
                        foreach (int owl in oidsUsedPlacementList)
                        {
                            var ident = _session.IdentityCache.GetIdentity(owl, false);
                            // OIDs the cache cannot resolve are dropped, so the result can be
                            // shorter than the service's answer.
                            if (ident != null) retVal.Add(ident);
                        }
                        // Leaves the retry loop after the first successful call.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, commException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, socketException, _session);
                    }
                }

                return retVal;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrivateHelpers.QueryUsedPlacementListOfBoards(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                // Other exceptions are logged and rethrown with their original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Same retry and mapping pattern, keyed by one setup's OID: returns the placement lists
        /// used by recipes that use that setup.
        /// </summary>
        internal List<Identity> QueryUsedPlacementListOfAllRecipesUsingSetup(Identity setupIdentity)
        {
            try
            {
                var retVal = new List<Identity>();
                var nSetupOID = setupIdentity.OID;
                var currentRetryAttempts = 0;

                while (currentRetryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!_session.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(_session, ref currentRetryAttempts);
                            continue;
                        }

                        var channel = this.GetChannel();
                        var oidsUsedPlacementList = channel.QueryUsedPlacementListOfAllRecipesUsingSetup(nSetupOID);
                        foreach (int owl in oidsUsedPlacementList)
                        {
                            var ident = _session.IdentityCache.GetIdentity(owl, false);
                            if (ident != null) retVal.Add(ident);
                        }
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, commException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, socketException, _session);
                    }
                }

                return retVal;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrivateHelpers.QueryUsedPlacementListOfAllRecipesUsingSetup(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same retry and mapping pattern for a list of recipes.
        /// </summary>
        internal List<Identity> QueryUsedPlacementListOfRecipes(List<Identity> recipeIdentities)
        {
            try
            {
                var retVal = new List<Identity>();
                var oids = new List<int>(recipeIdentities.Count);
                foreach (var ident in recipeIdentities)
                {
                    oids.Add(ident.OID);
                }

                var currentRetryAttempts = 0;

                while (currentRetryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!_session.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(_session, ref currentRetryAttempts);
                            continue;
                        }

                        var channel = this.GetChannel();
                        var oidsUsedPlacementList = channel.QueryUsedPlacementListOfRecipes(oids);
                        foreach (int owl in oidsUsedPlacementList)
                        {
                            var ident = _session.IdentityCache.GetIdentity(owl, false);
                            if (ident != null) retVal.Add(ident);
                        }
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, commException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, socketException, _session);
                    }
                }

                return retVal;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrivateHelpers.QueryUsedPlacementListOfBoards(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns rule sets per placement list, keyed by the resolved Identity; placement lists
        /// the cache cannot resolve are skipped along with their rules.
        /// </summary>
        internal Dictionary<Identity, AlternativeComponentRuleSet> QueryAlternativeComponentRuleSets(List<Identity> placementListIdentities, SetType setFilter)
        {
            try
            {
                var retVal = new Dictionary<Identity, AlternativeComponentRuleSet>();
                var oids = new List<int>(placementListIdentities.Count);
                foreach (var ident in placementListIdentities)
                {
                    oids.Add(ident.OID);
                }
                var currentRetryAttempts = 0;

                while (currentRetryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!_session.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(_session, ref currentRetryAttempts);
                            continue;
                        }

                        var channel = this.GetChannel();
                        var rulesForPlacementLists = channel.QueryAlternativeComponentRuleSets(oids, setFilter);
                        foreach (KeyValuePair<int, AlternativeComponentRuleSet> kvp in rulesForPlacementLists)
                        {
                            var ident = _session.IdentityCache.GetIdentity(kvp.Key, false);
                            if (ident == null) continue;

                            retVal.Add(ident,
                                kvp.Value);

                            // Fills in the Identity references of the received data objects in
                            // place, so callers get objects instead of bare OIDs.
                            foreach (var summary in kvp.Value.AlternativeRuleSummaries)
                            {
                                foreach (var cafd in summary.ComponentAndFeederDataVector)
                                {
                                    cafd._IdentityOfComponent = _session.IdentityCache.GetIdentity(cafd.OIDOfComponent, false);
                                    cafd._IdentityOfDefaultFeederType = _session.IdentityCache.GetIdentity(cafd.OIDOfDefaultFeederType, false);
                                    cafd._IdentityOfDefaultReserveType = _session.IdentityCache.GetIdentity(cafd.OIDOfDefaultReserveType, false);
                                }
                            }
                        }
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, commException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, socketException, _session);
                    }
                }

                return retVal;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrivateHelpers.QueryUsedPlacementListOfBoards(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the board group GUID string through unchanged and maps the returned recipe OIDs
        /// to identities.
        /// </summary>
        internal List<Identity> QueryRecipesContainingBoardGroupGuid(string strBoardGroupGuid)
        {
            try
            {
                var retVal = new List<Identity>();
                var currentRetryAttempts = 0;

                while (currentRetryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!_session.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(_session, ref currentRetryAttempts);
                            continue;
                        }

                        var channel = this.GetChannel();
                        var oidsRecipes = channel.QueryRecipesContainingBoardGroupGuid(strBoardGroupGuid);
                        foreach (int owl in oidsRecipes)
                        {
                            var ident = _session.IdentityCache.GetIdentity(owl, false);
                            if (ident != null) retVal.Add(ident);
                        }
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, commException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, socketException, _session);
                    }
                }

                return retVal;
            }
            catch (Exception ex)
            {
                // This overload takes the level first and a format string, logging the GUID
                // alongside the exception.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                    "PrivateHelpers.QueryRecipesContainingBoardGroupGuid({0}): Got exception: {1}", strBoardGroupGuid,
                    ex);
                throw;
            }
        }
        private IPrivateHelpers GetChannel()
        {
            return SessionManager.GetChannel<IPrivateHelpers>("IPrivateHelpers", _session);
        }
    }
}
