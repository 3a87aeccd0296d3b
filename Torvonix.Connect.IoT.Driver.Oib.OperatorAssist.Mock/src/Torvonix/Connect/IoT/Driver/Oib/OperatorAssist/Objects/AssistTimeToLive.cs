/*
 * Pairs a service-contract OperatorAssist with a time-to-live; the constructor only stores both
 * values, which stay settable.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Objects
{
    public class AssistTimeToLive
    {
        #region public properties
        /// <summary>
        /// Kept as long, unlike the int TimeToLive on Assist.
        /// </summary>
        public long TimeToLive { get; set; }
        public www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data.OperatorAssist Assist { get; set; }
        #endregion

        #region public constructors
        /// <summary>
        /// <see cref="AssistTimeToLive"/> constructors
        /// </summary>
        /// <param name="timeToLive"></param>
        /// <param name="assist"></param>
        public AssistTimeToLive(long timeToLive, www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data.OperatorAssist assist)
        {
            this.TimeToLive = timeToLive;
            Assist = assist;
        }
        #endregion

    }
}
