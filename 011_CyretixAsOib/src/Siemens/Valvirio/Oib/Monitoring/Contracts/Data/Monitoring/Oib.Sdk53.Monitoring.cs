/*
 * Defines the monitoring data-contract types: a timestamped recipe download, a collection of lines
 * that each hold stations, a composite event, and an integer reference. The composite event
 * bundles a station event with gantry-state, ploc-state and state-transition lists. Each type logs
 * itself through ToString, one line per field, and drops any exception, so a partial text is still
 * returned. The MonitoringData-derived types expose ConvertTimesToUTC, which runs the base
 * conversion and then descends into nested objects, so one call on a root converts the whole tree.
 * LineCollection and Line add value equality that compares their lists position by position.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    
    
    /// <summary>
    /// On the wire, base-class members come first, then members by Order and alphabetically within
    /// an Order, so DownloadTime precedes Recipe.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DownloadRecipe", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class DownloadRecipe : MonitoringData {
        
        [DataMember(Order = 0)]
        public DateTime DownloadTime;
        
        [DataMember(Order = 0)]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Recipe Recipe;
        
        /// <summary>
        /// DownloadTime starts as local time. The data contract serializer creates objects without
        /// running constructors, so a deserialized instance takes its time from the message
        /// instead.
        /// </summary>
        public DownloadRecipe() {
            DownloadTime = DateTime.Now;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so the time is stamped before the recipe is
        /// stored; a null recipe just leaves Recipe null.
        /// </summary>
        public DownloadRecipe(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Recipe recipe) : this() {
            Recipe = recipe;
        }
        
        public bool ContainsBuggyReference {
            get {
                // False when there is no recipe; otherwise the recipe's own check decides.
                return Recipe != null && Recipe.ContainsBuggyReference;
            }
        }
        
        /// <summary>
        /// If appending fails partway, the empty catch returns the lines already built instead of
        /// letting a logging call throw.
        /// </summary>
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[DownloadRecipe]:", new object[0]);
                text.AppendFormatSafeLine("DownloadTime: {0}", new object[] { DownloadTime });
                text.AppendFormatSafeLine("Recipe: {0}", new object[] { Recipe });
                text.AppendFormatSafeLine(base.ToString(), new object[0]);
            } catch {
            }
            return text.ToString();
        }
        
        public void ConvertTimesToUTC() {
            // Inherited times are converted first; the nested recipe is then converted in place,
            // and a null recipe is skipped.
            ConvertTimesToUTCBase();
            if (Recipe != null) {
                Recipe.ConvertTimesToUTC();
            }
        }
    }
}

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    
    
    [Serializable]
    [DataContract(Name = "LineCollection", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class LineCollection : MonitoringData, IEquatable<LineCollection> {
        
        [DataMember(Order = 0)]
        public List<Line> Lines;
        
        [DataMember(Order = 1)]
        public string ProductVersion;
        
        [DataMember(Order = 2)]
        public string ProductVersion2;
        
        /// <summary>
        /// Equal when both version strings match, with two nulls counting as equal, and the line
        /// lists are both null or hold equal lines at the same positions. Order matters, so [A, B]
        /// and [B, A] differ. Each pair of lines is compared through Line.Equals.
        /// </summary>
        public bool Equals(LineCollection other) {
            if (other == null) {
                return false;
            }
            if (!object.Equals(ProductVersion, other.ProductVersion)) {
                return false;
            }
            if (!object.Equals(ProductVersion2, other.ProductVersion2)) {
                return false;
            }
            if (Lines == null || other.Lines == null) {
                return Lines == null && other.Lines == null;
            }
            if (Lines.Count != other.Lines.Count) {
                return false;
            }
            // The indexed Where pairs each line with the one at the same index in other; the count
            // check above keeps that index in range, and any mismatch makes the result false.
            return !Lines.Where((line, index) => !object.Equals(line, other.Lines[index])).Any();
        }
        
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            // An exact type check, so an instance of a derived type never equals a LineCollection,
            // even with the same content.
            if (obj.GetType() != typeof(LineCollection)) {
                return false;
            }
            return Equals((LineCollection)obj);
        }
        
        /// <summary>
        /// Uses the line count and the two versions but never the line contents, so equal
        /// collections still hash alike. Example: 2 lines and both versions null give (2*397)^0 =
        /// 794, then 794*397 = 315218. unchecked lets large products wrap instead of throwing.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                int hash = Lines != null ? Lines.Count : 0;
                hash = (hash * 397) ^ (ProductVersion != null ? ProductVersion.GetHashCode() : 0);
                hash = (hash * 397) ^ (ProductVersion2 != null ? ProductVersion2.GetHashCode() : 0);
                return hash;
            }
        }
        
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[LineCollection]:", new object[0]);
                text.AppendFormatSafeLine("ProductVersion OIB: {0}", new object[] { ProductVersion });
                text.AppendFormatSafeLine("ProductVersion Monitoring Service: {0}", new object[] { ProductVersion2 });
                text.AppendFormatSafeLine("Lines: {0}", new object[] { Lines.Log() });
                text.AppendFormatSafeLine(base.ToString(), new object[0]);
            } catch {
            }
            return text.ToString();
        }
        
        public void ConvertTimesToUTC() {
            ConvertTimesToUTCBase();
            if (Lines == null) {
                return;
            }
            foreach (Line line in Lines) {
                line.ConvertTimesToUTC();
            }
        }
    }
}

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    
    
    [Serializable]
    [DataContract(Name = "EventComposite", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class EventComposite : MonitoringData {
        
        [DataMember(Order = 0)]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StationEvent BaseEvent;
        
        [DataMember(Order = 1)]
        public List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.GantryState> GantryStates;
        
        [DataMember(Order = 1)]
        public List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.PlocState> PlocStates;
        
        [DataMember(Order = 0)]
        public List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition> StateTransitions;
        
        /// <summary>
        /// Starts all three lists empty so adding to them or logging them meets no null; BaseEvent
        /// stays null until set.
        /// </summary>
        public EventComposite() {
            StateTransitions = new List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition>();
            PlocStates = new List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.PlocState>();
            GantryStates = new List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.GantryState>();
        }
        
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[EventComposite]:", new object[0]);
                text.AppendFormatSafeLine("BaseEvent: {0}", new object[] { BaseEvent });
                text.AppendFormatSafeLine("StateTransitions: {0}", new object[] { StateTransitions.Log() });
                text.AppendFormatSafeLine("GantryStates: {0}", new object[] { GantryStates.Log() });
                text.AppendFormatSafeLine("PlocStates: {0}", new object[] { PlocStates.Log() });
                text.AppendFormatSafeLine(base.ToString(), new object[0]);
            } catch {
            }
            return text.ToString();
        }
        
        /// <summary>
        /// Each part is converted only when not null. StateTransitions are not visited;
        /// StateTransition as defined here has no time field.
        /// </summary>
        public void ConvertTimesToUTC() {
            ConvertTimesToUTCBase();
            if (GantryStates != null) {
                foreach (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.GantryState gantryState in GantryStates) {
                    gantryState.ConvertTimesToUTC();
                }
            }
            if (PlocStates != null) {
                foreach (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.PlocState plocState in PlocStates) {
                    plocState.ConvertTimesToUTC();
                }
            }
            if (BaseEvent != null) {
                BaseEvent.ConvertTimesToUTC();
            }
        }
    }
}

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    
    
    [Serializable]
    [DataContract(Name = "Line", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class Line : MonitoringData, IEquatable<Line> {
        
        [DataMember(Order = 0)]
        public string LineName;
        
        [DataMember(Order = 0)]
        public List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.Station> Stations;
        
        /// <summary>
        /// Equal when the names match and the station lists are both null, or have the same length
        /// with equal stations at each index. Station does not override Equals, so stations match
        /// only when they are the same object.
        /// </summary>
        public bool Equals(Line other) {
            if (other == null) {
                return false;
            }
            if (!object.Equals(LineName, other.LineName)) {
                return false;
            }
            if (Stations == null || other.Stations == null) {
                return Stations == null && other.Stations == null;
            }
            if (Stations.Count != other.Stations.Count) {
                return false;
            }
            return !Stations.Where((station, index) => !object.Equals(station, other.Stations[index])).Any();
        }
        
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            if (obj.GetType() != typeof(Line)) {
                return false;
            }
            return Equals((Line)obj);
        }
        
        public override int GetHashCode() {
            unchecked {
                // Combines the name hash with the base class hash; stations take no part.
                int hash = LineName != null ? LineName.GetHashCode() : 0;
                hash = (hash * 397) ^ base.GetHashCode();
                return hash;
            }
        }
        
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[Line]:", new object[0]);
                text.AppendFormatSafeLine("LineName: {0}", new object[] { LineName });
                text.AppendFormatSafeLine("Stations: {0}", new object[] { Stations.Log() });
                text.AppendFormatSafeLine(base.ToString(), new object[0]);
            } catch {
            }
            return text.ToString();
        }
        
        public void ConvertTimesToUTC() {
            // Only inherited times are converted; Station has no time fields.
            ConvertTimesToUTCBase();
        }
    }
}

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    
    
    [Serializable]
    [DataContract(Name = "MonitoringReference", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class MonitoringReference {
        
        [DataMember(Order = 0)]
        public int Reference;
        
        /// <summary>
        /// A new instance holds 0 and so reports true until Reference is assigned.
        /// </summary>
        public bool ContainsBuggyReference {
            get {
                return Reference == 0;
            }
        }
        
        public override string ToString() {
            var text = new StringBuilder();
            try {
                text.AppendFormatSafeLine("[MonitoringReference]:", new object[0]);
                text.AppendFormatSafeLine("Reference: {0}", new object[] { Reference });
            } catch {
            }
            return text.ToString();
        }
    }
}

#pragma warning restore 1591
