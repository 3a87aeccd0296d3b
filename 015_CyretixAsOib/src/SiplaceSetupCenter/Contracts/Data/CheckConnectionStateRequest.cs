using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// The request object which contains information about
    /// the state of adapters which should be checked
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class CheckConnectionStateRequest
    {
        /// <summary>
        /// initializes a new instance of the <see cref="CheckConnectionStateRequest" /> class.
        /// </summary>
        public CheckConnectionStateRequest()
        {
            // Both checks default to on, so a caller that sets nothing asks for the full check.
            // The data contract serializer skips constructors on deserialization, so a received
            // message that omits these members gets false, not true.
            this.CheckIsAdapterConnectedToSC    = true;
            this.CheckIsAdapterConnectedToCore  = true;
        }
        /// <summary>
        /// Determines if the adapter to setup center sc connection state should be checked
        /// </summary>
        [DataMember(Name = "CheckIsAdapterConnectedToSC")]
        public bool CheckIsAdapterConnectedToSC
        {
            get;
            set;
        }
        /// <summary>
        /// Determines if the adapter to setup center core connection state should be checked
        /// </summary>
        [DataMember(Name = "CheckIsAdapterConnectedToCore")]
        public bool CheckIsAdapterConnectedToCore
        {
            get;
            set;
        }

        /// <summary>
        /// Determines if the internal core connection state should be re-checked.
        /// </summary>
        [DataMember(Order = 1)]
        public bool ForceUpdateCoreConnectionState
        {
            get;
            set;
        }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Each line ends with a comma and the next begins with a space, which gives a
                // double space between entries in the log output.
                sb.AppendFormatSafe("CheckIsAdapterConnectedToSC: '{0}', ", this.CheckIsAdapterConnectedToSC);
                sb.AppendFormatSafe(" CheckIsAdapterConnectedToCore: '{0}', ", this.CheckIsAdapterConnectedToCore);
                sb.AppendFormatSafe(" ForceUpdateCoreConnectionState: '{0}', ", this.ForceUpdateCoreConnectionState);
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
