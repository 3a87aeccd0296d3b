namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>Represents an inductor.</summary>
    [DataContract(Name = "ElectricalEntityInductor", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ElectricalEntityInductor : NonServerObjectBase
    {
        /// <summary>Gets or sets induction.</summary>
        [DataMember]
        public ScaledValueWithTolerances Induction { get; set; }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // If Induction is null, it prints as empty text rather than throwing.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Induction: {0}, ", this.Induction);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
