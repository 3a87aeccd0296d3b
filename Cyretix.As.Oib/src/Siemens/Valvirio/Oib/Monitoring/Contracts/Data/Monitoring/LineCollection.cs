/*
 * LineCollection holds the lines together with two version strings and gives them value equality.
 * Equals(LineCollection) checks both versions first, then compares Lines by position, with each
 * pair going through Line.Equals; GetHashCode uses only the line count and the versions, so it
 * stays consistent with that comparison. ConvertTimesToUTC converts the shared base times and then
 * walks every line.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// LineCollection:
    /// This class gathers a list of lines
    /// </summary>
    [DataContract(Namespace=Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name="LineCollection")]
    [Serializable]
    public class LineCollection : MonitoringData, IEquatable<LineCollection> {
        #region Properties

        /// <summary>
        /// List of all lines 
        /// </summary>
        [DataMember(Order = 0)]
        public System.Collections.Generic.List<Line> Lines;

        /// <summary>
        /// Product version of OIB
        /// </summary>
        [DataMember(Order = 1)]
        public string ProductVersion;

        /// <summary>
        /// Product version of this monitoring service
        /// </summary>
        [DataMember(Order = 2)]
        public string ProductVersion2;

        #endregion Properties

        #region Public Methods

        public bool Equals(LineCollection other)
        {
            if (other == null) return false;

            // Versions are compared before the lists, so a version mismatch returns false without
            // touching Lines.
            if (!Equals(this.ProductVersion, other.ProductVersion)) return false;
            if (!Equals(this.ProductVersion2, other.ProductVersion2)) return false;

            if (this.Lines != null && other.Lines != null)
            {
                if (this.Lines.Count != other.Lines.Count) return false;
                // object.Equals dispatches to the Line override, so lines are matched by name and
                // stations; order matters, so the same lines in another order are unequal.
                return !Lines.Where((t, i) => !Equals(t, other.Lines[i])).Any();
            }
            else if (this.Lines != null && other.Lines == null || this.Lines == null && other.Lines != null)
            {
                // Exactly one side null is unequal, while both null falls through to true.
                return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(LineCollection)) return false;
            return Equals((LineCollection) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Lines contributes its count, so two collections that are equal by Equals hash
                // the same.
                var hashCode = (Lines?.Count ?? 0);
                // Worked example: 2 lines and both versions null give 2*397 = 794, then 794*397 =
                // 315218 as the final hash.
                hashCode = (hashCode*397) ^ (ProductVersion?.GetHashCode() ?? 0);
                hashCode = (hashCode*397) ^ (ProductVersion2?.GetHashCode() ?? 0);
                return hashCode;
            }
        }

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            // Any exception while formatting is swallowed, so the caller gets whatever was
            // appended up to that point.
            try {
                builder.AppendFormatSafeLine("[LineCollection]:");
                builder.AppendFormatSafeLine("ProductVersion OIB: {0}", this.ProductVersion);
                builder.AppendFormatSafeLine("ProductVersion Monitoring Service: {0}", this.ProductVersion2);
                builder.AppendFormatSafeLine("Lines: {0}", this.Lines.Log());
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch { }
            return builder.ToString();
        }

        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
            if (this.Lines != null)
            {
                // A null entry in Lines would throw here, since each element is dereferenced
                // without a check.
                foreach (Line l in this.Lines)
                {
                    l.ConvertTimesToUTC();
                }
            }
        }
        
        #endregion Public Methods
    }
}
