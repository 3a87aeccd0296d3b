namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SiteClient : System.ServiceModel.ClientBase<ISite>, ISite {
        
        public SiteClient() {
        }
        
        public SiteClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SiteClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SiteClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SiteClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType get_ObjectType(int nOID) {
            return base.Channel.get_ObjectType(nOID);
        }
        
        public string get_Name(int nOID) {
            return base.Channel.get_Name(nOID);
        }
        
        public void set_Name(int nOID, string strName, ref int nVersion) {
            base.Channel.set_Name(nOID, strName, ref nVersion);
        }
        
        public string get_Comment(int nOID) {
            return base.Channel.get_Comment(nOID);
        }
        
        public void set_Comment(int nOID, string strComment, ref int nVersion) {
            base.Channel.set_Comment(nOID, strComment, ref nVersion);
        }
        
        public string get_Path(int nOID) {
            return base.Channel.get_Path(nOID);
        }
        
        public string get_ExtensionData(int nOID) {
            return base.Channel.get_ExtensionData(nOID);
        }
        
        public void set_ExtensionData(int nOID, string strName, ref int nVersion) {
            base.Channel.set_ExtensionData(nOID, strName, ref nVersion);
        }
        
        public string get_ExtensionSchema(int nOID) {
            return base.Channel.get_ExtensionSchema(nOID);
        }
        
        public void set_ExtensionSchema(int nOID, string strName, ref int nVersion) {
            base.Channel.set_ExtensionSchema(nOID, strName, ref nVersion);
        }
        
        public void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion) {
            base.Channel.CustomAttributesAdd(nOid, key, value, ref nVersion);
        }
        
        public void CustomAttributesRemove(int nOid, string key1, ref int nVersion) {
            base.Channel.CustomAttributesRemove(nOid, key1, ref nVersion);
        }
        
        public void CustomAttributesClear(int nOid, ref int nVersion) {
            base.Channel.CustomAttributesClear(nOid, ref nVersion);
        }
        
        public void PredecessorsAdd(int nOid, int nPredecessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion) {
            base.Channel.PredecessorsAdd(nOid, nPredecessorOid, type, ref nVersion);
        }
        
        public void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion) {
            base.Channel.PredecessorsRemove(nOid, nRemoveOID, ref nVersion);
        }
        
        public void PredecessorsClear(int nOid, ref int nVersion) {
            base.Channel.PredecessorsClear(nOid, ref nVersion);
        }
        
        public void SuccessorsAdd(int nOid, int nSuccessorOid, www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ObjectType type, ref int nVersion) {
            base.Channel.SuccessorsAdd(nOid, nSuccessorOid, type, ref nVersion);
        }
        
        public void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion) {
            base.Channel.SuccessorsRemove(nOid, nRemoveOID, ref nVersion);
        }
        
        public void SuccessorsClear(int nOid, ref int nVersion) {
            base.Channel.SuccessorsClear(nOid, ref nVersion);
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.WorkCell ISiteWorkCellsAdd(int nOid, ref int nVersion) {
            return base.Channel.ISiteWorkCellsAdd(nOid, ref nVersion);
        }
        
        public void ISiteWorkCellsRemove(int nOid, int nIndex, ref int nVersion) {
            base.Channel.ISiteWorkCellsRemove(nOid, nIndex, ref nVersion);
        }
        
        public void ISiteWorkCellsClear(int nOid, ref int nVersion) {
            base.Channel.ISiteWorkCellsClear(nOid, ref nVersion);
        }
        
        public void ISiteWorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion) {
            base.Channel.ISiteWorkCellsSwap(nOid, nIndex1, nIndex2, ref nVersion);
        }
        
        public void ISiteWorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion) {
            base.Channel.ISiteWorkCellsMove(nOid, nIndexFrom, nIndexTo, ref nVersion);
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.ProductionLine ISiteProductionLinesAdd(int nOid, ref int nVersion) {
            return base.Channel.ISiteProductionLinesAdd(nOid, ref nVersion);
        }
        
        public void ISiteProductionLinesRemove(int nOid, int nIndex, ref int nVersion) {
            base.Channel.ISiteProductionLinesRemove(nOid, nIndex, ref nVersion);
        }
        
        public void ISiteProductionLinesClear(int nOid, ref int nVersion) {
            base.Channel.ISiteProductionLinesClear(nOid, ref nVersion);
        }
        
        public void ISiteProductionLinesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion) {
            base.Channel.ISiteProductionLinesSwap(nOid, nIndex1, nIndex2, ref nVersion);
        }
        
        public void ISiteProductionLinesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion) {
            base.Channel.ISiteProductionLinesMove(nOid, nIndexFrom, nIndexTo, ref nVersion);
        }
        
        public www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.Area ISiteAreasAdd(int nOid, ref int nVersion) {
            return base.Channel.ISiteAreasAdd(nOid, ref nVersion);
        }
        
        public void ISiteAreasRemove(int nOid, int nIndex, ref int nVersion) {
            base.Channel.ISiteAreasRemove(nOid, nIndex, ref nVersion);
        }
        
        public void ISiteAreasClear(int nOid, ref int nVersion) {
            base.Channel.ISiteAreasClear(nOid, ref nVersion);
        }
        
        public void ISiteAreasSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion) {
            base.Channel.ISiteAreasSwap(nOid, nIndex1, nIndex2, ref nVersion);
        }
        
        public void ISiteAreasMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion) {
            base.Channel.ISiteAreasMove(nOid, nIndexFrom, nIndexTo, ref nVersion);
        }
    }
}
