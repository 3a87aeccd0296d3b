/*
 * Describes one alternative shape: the shape number to switch to and the list of rules attached to
 * it. It is the value type of AlternativeComponentShapeDefinitions.AlternativeComponentShapes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace =
          "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
        Name = "AlternativeComponentShapeDescription")]
    public class AlternativeComponentShapeDescription : NonServerObjectBase
    {
        /// <summary>
        /// Null until assigned; rules keep their list order and duplicates are allowed.
        /// </summary>
        [DataMember]
        public List<AlternativeComponentShapeSelectionRule> SelectionRules { get; set; }

        [DataMember]
        public int AlternativeCompShape { get; set; }

        /// <summary>
        /// Logs the base text, then the rule list through Log() and the shape as its int value.
        /// </summary>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            try
            {

                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("SelectionRules: {0}, ", ((object)SelectionRules).Log());
                result.AppendFormatSafe("AlternativeCompShape: {0}, ", AlternativeCompShape);
            }
            catch { }
            return result.ToString();
        }

    }

}
