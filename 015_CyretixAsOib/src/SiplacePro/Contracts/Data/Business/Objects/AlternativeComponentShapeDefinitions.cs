/*
 * Carries whether alternative component shapes are used and, for each ComponentShape key, the
 * description of its alternative, as a data contract with a log formatter.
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
        Name = "AlternativeComponentShapeDefinitions")]
    public class AlternativeComponentShapeDefinitions : NonServerObjectBase
    {
        [DataMember]
        public int AlternativeSelectionMode_Int { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until assigned; the dictionary accepts each
        /// ComponentShape key only once.
        /// </summary>
        [DataMember]
        public Dictionary<ComponentShape, AlternativeComponentShapeDescription> AlternativeComponentShapes { get; set; }

        [DataMember]
        public bool UseAlternatives { get; set; }

        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            try
            {

                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("AlternativeSelectionMode_Int: {0}, ", AlternativeSelectionMode_Int);
                // The cast to object hands the dictionary to Log with static type object.
                // Extension calls don't dereference their receiver, so a null dictionary still
                // reaches Log.
                result.AppendFormatSafe("AlternativeComponentShapes: {0}, ", ((object)AlternativeComponentShapes).Log());
                result.AppendFormatSafe("UseAlternatives: {0}, ", UseAlternatives);
            }
            catch { }
            return result.ToString();
        }

    }

}
