/*
 * Refines IFeeder for linear feeders and adds INonServerObjectBase. Its properties are redeclared
 * so each can carry a DefaultValue attribute; because they hide the IFeeder members, one public
 * property in an implementing class satisfies both declarations. Type narrows the feeder type to
 * LinearFeederType.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    using System;
    using System.ComponentModel;

    using Architecture.Interfaces;
    using Types;

    public interface ILinearFeeder
        : INonServerObjectBase, IFeeder
    {
        /// <summary>
        /// DefaultValue is metadata read by designers and serializers; it does not initialize the
        /// property.
        /// </summary>
        [DefaultValue(0)]
        int StartTrack{get;set;}

        [DefaultValue(false)]
        bool Fixed{get;set;}

        [DefaultValue(0.0)]
        double OffsetX{get;set;}
        [DefaultValue(0.0)]
        double OffsetY{get;set;}
        [DefaultValue(0.0)]
        double OffsetZ{get;set;}

        /// <summary>
        /// Declares Linear as the expected species through the attribute; the getter still decides
        /// the returned value.
        /// </summary>
        [DefaultValue(FeederSpecies.Linear)]
        new FeederSpecies Species{get;}

        /// <summary>
        /// Typed feeder-type property that exists alongside IFeeder.IFeederType.
        /// </summary>
        LinearFeederType Type{get;set;}

        new void CopyComponents(IFeeder sourceFeeder);
        new void GetOffset(out Double pdX, out Double pdY, out Double pdZ);
        /// <summary>
        /// Looks up the linear reserve for a division number.
        /// </summary>
        LinearReserve LinearReserveFromDivision(int nDivision);
        new void PutFeederType(IFeederType pFeederType);
        new void SetAllFixed();
        new void SetOffset(Double dX, Double dY, Double dZ);
    }
}
