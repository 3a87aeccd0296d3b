/*
 * Defines the tape feeder contract, which redeclares IFeeder members with DefaultValue metadata.
 * It is the only feeder interface here that declares SetAllUnFixed. Reserves are reached by
 * division number.
 */
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    using System;
    using Architecture.Interfaces;
    using Types;

    public interface ITapeFeeder
        : IFeeder
    {
        /// <summary>
        /// The default values are metadata only; the implementing class sets the real initial
        /// values.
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
        /// Records Tape as the expected species; the value returned comes from the getter.
        /// </summary>
        [DefaultValue(FeederSpecies.Tape)]
        new FeederSpecies Species{get;}

        /// <summary>
        /// Typed TapeFeederType property that exists alongside IFeeder.IFeederType.
        /// </summary>
        TapeFeederType Type{get;set;}

        new void CopyComponents(IFeeder sourceFeeder);
        new void GetOffset(out Double pdX, out Double pdY, out Double pdZ);
        new void PutFeederType(IFeederType pFeederType);
        new void SetAllFixed();
        /// <summary>
        /// Counterpart of SetAllFixed that is declared only on tape feeders.
        /// </summary>
        void SetAllUnFixed();
        new void SetOffset(Double dX, Double dY, Double dZ);
        /// <summary>
        /// Looks up the tape reserve for a division number.
        /// </summary>
        TapeReserve TapeReserveFromDivision(int nDivision);
    }
}
