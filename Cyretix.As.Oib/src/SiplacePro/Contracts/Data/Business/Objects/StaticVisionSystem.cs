namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Static Vision System class
    /// </summary>
    [DataContract(Name = "StaticVisionSystem", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used for serialization.")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Business object documentation is taken from continuous integration games.")]
    public class StaticVisionSystem : NonServerObjectBase
    {
        #region //Data
        /// <summary>
        /// Vision System Typ
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Type_Long property instead.")]
        public int Type
        {
            // This cast is unchecked and truncates to the low 32 bits. For example, Type_Long =
            // 4294967296 gives Type = 0.
            get { return (int)this.Type_Long; }
            // Both members are serialized. Type_Long has Order 26 and is read after Type, so its
            // value wins when both are present.
            set { this.Type_Long = value; }
        }

        /// <summary>
        /// Corresponds to the Machine Static Container SubID field.
        /// </summary>
        [DataMember]
        public int SubID { get; set; }

        /// <summary>
        /// Authoritative vision system type. The int Type member only wraps this one.
        /// </summary>
        [DataMember(Order = 26)]
        public long Type_Long { get; set; }

        #region SerializationAndToString

        /// <summary>
        /// Returns a System.String that represents the properties of this particular instance.
        /// </summary>
        /// <returns>
        /// A System.String that represents the properties of this particular instance.
        /// </returns>
        public override string ToString()
        {
            // Logs only the 64-bit type, not the obsolete int wrapper.
            StringBuilder allProps = new StringBuilder();
            // Failures while appending are swallowed, and the partial text is returned.
            try
            {
                allProps.AppendFormatSafe("{0}, ", base.ToString());
                allProps.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
                allProps.AppendFormatSafe("SubID: {0}, ", this.SubID);
            }
            catch
            {
            }

            return allProps.ToString();
        }
        #endregion
        #endregion
    }
}
