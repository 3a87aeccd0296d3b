namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckAlive2Response", WrapperNamespace="http://www.valvirio.com/OIB/2008/05/Common/Contracts/Service", IsWrapped=true)]
    public class CheckAlive2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/Common/Contracts/Service", Order=0)]
        public int CheckAlive2Result;
        
        public CheckAlive2Response() {
        }
        
        public CheckAlive2Response(int CheckAlive2Result) {
            this.CheckAlive2Result = CheckAlive2Result;
        }
    }
}
