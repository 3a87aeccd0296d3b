/*
 * Line pairs a line name with its list of Station entries and gives it value equality.
 * Equals(Line) compares the name and then the stations index by index, Equals(object) routes exact
 * Line instances to it, and GetHashCode mixes the name with the base hash. ToString and
 * ConvertTimesToUTC add only the line's own part and rely on the shared MonitoringData helpers for
 * the base part.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// Line:
    /// This class gathers stations of a specific line
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "Line")]
    [Serializable]
    public class Line : MonitoringData, IEquatable<Line> {
        #region Properties

        [DataMember(Order = 0)]
        public string LineName;

        [DataMember(Order = 0)]
        public List<Station> Stations;

        #endregion Properties

        #region Public Methods

        public bool Equals(Line other)
        {
            if (other == null) return false;

            // The two-argument Equals here is the static object.Equals, so two null names match
            // and strings compare by value.
            if (!Equals(this.LineName, other.LineName)) return false;
            if (this.Stations != null && other.Stations != null)
            {
                if (this.Stations.Count != other.Stations.Count) return false;
                // Station declares no Equals override, so a pair matches only when both lists hold
                // the same instance at that index; two empty lists are equal.
                return !Stations.Where((t, i) => !Equals(t, other.Stations[i])).Any();
            }
            else if (this.Stations != null && other.Stations == null || this.Stations == null && other.Stations != null)
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check: an instance of a type derived from Line never equals a Line
            // through this overload.
            if (obj.GetType() != typeof (Line)) return false;
            return Equals((Line) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply wrap instead of throwing; a null name contributes 0,
                // which leaves only the base hash.
                return ((this.LineName?.GetHashCode() ?? 0)*397) ^ base.GetHashCode();
            }
        }

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            try {
                builder.AppendFormatSafeLine("[Line]:");
                builder.AppendFormatSafeLine("LineName: {0}", this.LineName);
                builder.AppendFormatSafeLine("Stations: {0}", this.Stations.Log());
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch { }
            return builder.ToString();
        }

        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
        }

        #endregion Public Methods
    }
}
