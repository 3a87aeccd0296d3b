namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.BaseProxy
{
    /// <summary>
    /// Result values of a produced board.
    /// </summary>
    public enum BoardProducedResultValues
    {
        /// <summary>
        /// Values begin at 1, so a default (zero) value is none of the named results.
        /// </summary>
        Error = 1,
        Confirmed = 2,
        Rejected_Hold = 3,
        Rejected_Pass = 4
    }
}
