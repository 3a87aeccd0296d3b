namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    using SPData = Cyretix.As.Oib.SiplacePro.Contracts.Data;

    /// <summary>
    ///     Nozzle data attached to a specific segment with a specific sequence order.
    /// </summary>
    [Serializable]
    public sealed class NozzleOnSegment
    {
        #region constructors and destructors

        /// <summary>
        ///     internal constructor of NozzleOnSegment
        /// </summary>
        /// <param name="data">use to construct this proxy object</param>
        internal NozzleOnSegment(SPData.Business.Objects.NozzleOnSegment data)
        {
            // Values are copied once from the contract object, so later changes to that object are
            // not seen here; a null data argument throws before any field is set.
            this.NozzleType = data.NozzleType;
            this.SegmentNumber = data.SegmentNumber;
            this.SequenceOrder = data.SequenceOrder;
        }

        #endregion

        #region public properties

        /// <summary>
        ///     Gets the nozzle type
        /// </summary>
        /// <value>The nozzle type</value>
        public int NozzleType
        {
            get;
        }

        /// <summary>
        ///     Gets the segment number
        /// </summary>
        /// <value>The segment number</value>
        public int SegmentNumber
        {
            get;
        }

        /// <summary>
        ///     Gets the sequence order
        /// </summary>
        /// <value>The sequence order</value>
        public int SequenceOrder
        {
            get;
        }

        #endregion

        #region methods

        /// <inheritdoc cref="Object.ToString" />
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Fields are written in the order segment, nozzle type, sequence order, which
                // differs from the declaration order of the properties.
                sb.AppendFormatSafe("SegmentNumber: '{0}', ", this.SegmentNumber);
                sb.AppendFormatSafe("NozzleType: '{0}', ", this.NozzleType);
                // The last field has no trailing separator, so this text can be embedded in a list
                // log without a dangling comma.
                sb.AppendFormatSafe("SequenceOrder: '{0}'", this.SequenceOrder);
            }
            catch
            {
            }

            // Any exception while formatting is swallowed, so a partial string may be returned
            // instead of failing the caller's logging.
            return sb.ToString();
        }

        #endregion
    }
}
