/*
 * Holds a snapshot of the optimizer service: whether it is busy, the job name, whether the job is
 * a cluster job, and the client endpoint. The public fields carry the data and are what the
 * serializer writes, under the names given in each DataMember. The getter-only properties read
 * those same fields for callers and add nothing to the wire.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class OptimizerServiceState
    {
        

        /// <summary>
        /// Name keeps the wire element as Busy although the field is called m_bBusy; renaming the
        /// field leaves the wire format alone, changing Name does not.
        /// </summary>
        [DataMember(Name = "Busy")]
        public bool m_bBusy;

        [DataMember(Name = "ClusterJob")]
        public bool m_bClusterJob;

        [DataMember(Name = "ClientEndpoint")]
        public string m_strClientEndpoint;

        [DataMember(Name = "JobName")]
        public string m_strJobName;

        /// <summary>
        /// No DataMember here, so the property is not serialized a second time; the fields stay
        /// public and writable, and only the properties are read-only.
        /// </summary>
        public bool Busy
        {
            get { return m_bBusy; }
        }

        public bool ClusterJob
        {
            get { return m_bClusterJob; }
        }

        public string JobName
        {
            get { return m_strJobName; }
        }

        public string ClientEndpoint
        {
            get { return m_strClientEndpoint; }
        }

        public override string ToString()
        {
            StringBuilder sbResult = new StringBuilder();
            try
            {
                sbResult.AppendFormatSafe("Busy: {0}", m_bBusy);
                sbResult.AppendFormatSafe(", JobName: {0}", JobName);
                sbResult.AppendFormatSafe(", ClusterJob: {0}", ClusterJob);
                sbResult.AppendFormatSafe(", ClientEndpoint: {0}", ClientEndpoint);
            }
            catch {/* eat exceptions in case of invalid itens in object*/}

            return sbResult.ToString();
        }
    }
}
