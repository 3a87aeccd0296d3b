namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatusRequest", WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", IsWrapped=true)]
    public class GetStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public schemas.xmlsoap.org.ws._2004._08.eventing.Identifier Identifier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", Order=0)]
        public schemas.xmlsoap.org.ws._2004._08.eventing.GetStatus GetStatusBody;
        
        public GetStatusRequest() {
        }
        
        public GetStatusRequest(schemas.xmlsoap.org.ws._2004._08.eventing.Identifier Identifier, schemas.xmlsoap.org.ws._2004._08.eventing.GetStatus GetStatusBody) {
            this.Identifier = Identifier;
            this.GetStatusBody = GetStatusBody;
        }
    }
}
