namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Enterprise", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class Enterprise : Isa95Base {
        
        private SiteCollection SitesField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SiteCollection Sites {
            get {
                return this.SitesField;
            }
            set {
                this.SitesField = value;
            }
        }
    }
}
