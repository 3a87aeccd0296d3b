namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines a component symmetric interpolation point. This means Long side = short side.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "RotationSymetricInterpolationPoint", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class RotationSymetricInterpolationPoint : NonServerObjectBase
    {
        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // The record has no members of its own, so its summary is always an empty string.
            // Unlike the sibling records, it does not include the base summary.
            StringBuilder builder = new StringBuilder();
            // Returns an empty string, never null.
            return builder.ToString();
        }
    }
}
