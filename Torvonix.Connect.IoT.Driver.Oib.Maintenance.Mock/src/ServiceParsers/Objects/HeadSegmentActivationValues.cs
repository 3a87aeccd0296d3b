namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.ServiceParsers.Objects
{
    /// <summary>
    /// Enum with the values possible for the attribute 'ActivationInformation' that reflects the Head Segment's activation State.
    /// </summary>
    public enum HeadSegmentActivationValues
    {
        /// <summary>Segment is enabled.</summary>
        SegmentEnabled,

        /// <summary>Segment is not mounted.</summary>
        SegmentNotMounted,

        /// <summary>Segment is not used.</summary>
        SegmentNotUsed,

        /// <summary>Segment disabled by user input.</summary>
        DisabledByUser,

        /// <summary>Segment disabled by hardware axis warmup.</summary>
        DisabledByHardwareAxisWarmup,

        /// <summary>Segment disabled by hardware axis movement error.</summary>
        DisabledByHardwareAxisMovementError,

        /// <summary>Segment disabled by hardware valve closed.</summary>
        DisabledByHardwareValveClosed,

        /// <summary>Segment state is unknown.</summary>
        Unknown
    }
}
