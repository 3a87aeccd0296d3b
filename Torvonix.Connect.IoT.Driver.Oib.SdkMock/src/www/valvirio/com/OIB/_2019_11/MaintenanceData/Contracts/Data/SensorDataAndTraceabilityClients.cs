#pragma warning disable 1591

namespace www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SensorData", Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Data")]
    public class SensorData : object, System.Runtime.Serialization.IExtensibleDataObject {
        #region Private fields
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        private int PhysicalUnitTypeField;
        private System.DateTime SampleTimeStampField;
        private double SampleValueField;
        private string SensorLocationIdField;
        private int SensorTypeField;
        #endregion
        
        #region Public properties
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PhysicalUnitType {
            get {
                return this.PhysicalUnitTypeField;
            }
            set {
                this.PhysicalUnitTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SampleTimeStamp {
            get {
                return this.SampleTimeStampField;
            }
            set {
                this.SampleTimeStampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SampleValue {
            get {
                return this.SampleValueField;
            }
            set {
                this.SampleValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SensorLocationId {
            get {
                return this.SensorLocationIdField;
            }
            set {
                this.SensorLocationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SensorType {
            get {
                return this.SensorTypeField;
            }
            set {
                this.SensorTypeField = value;
            }
        }
        #endregion
    }
}

namespace www.valvirio.com.OIB._2016._05.Traceability.Contracts.CallbackService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TraceabilityDataCallbackClient : System.ServiceModel.ClientBase<ITraceabilityDataCallback>, ITraceabilityDataCallback {

        public TraceabilityDataCallbackClient() {
        }

        public TraceabilityDataCallbackClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public TraceabilityDataCallbackClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public TraceabilityDataCallbackClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public TraceabilityDataCallbackClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
        
        public www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardCheckInResponse BoardCheckin(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardCheckInRequest boardRequest) {
            return base.Channel.BoardCheckin(boardRequest);
        }
        
        public www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardProducedResponse BoardProduced(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.BoardProducedRequest boardRequest) {
            return base.Channel.BoardProduced(boardRequest);
        }
        
        public www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.PingResponse Ping(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.PingRequest request) {
            return base.Channel.Ping(request);
        }
    }
}

namespace www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessDataRequest", WrapperNamespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", IsWrapped=true)]
    public class ProcessDataRequest {
        #region Public fields
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string MsgId;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", Order=0)]
        public www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataBoardMeasured BoardMeasuredData;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", Order=1)]
        public string ContextId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", Order=2)]
        public string LinePath;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", Order=3)]
        public www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionAborted ProductionAbortedData;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", Order=4)]
        public www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionEnded ProductionEndedData;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", Order=5)]
        public www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionProgress ProductionProgressData;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", Order=6)]
        public www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionStarted ProductionStartedData;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", Order=7)]
        public string StationPath;
        #endregion

        #region Constructors
        public ProcessDataRequest() {
        }
        
        public ProcessDataRequest(string MsgId, string SubscriptionTopic, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataBoardMeasured BoardMeasuredData, string ContextId, string LinePath, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionAborted ProductionAbortedData, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionEnded ProductionEndedData, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionProgress ProductionProgressData, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionStarted ProductionStartedData, string StationPath) {
            this.MsgId = MsgId;
            this.SubscriptionTopic = SubscriptionTopic;
            this.BoardMeasuredData = BoardMeasuredData;
            this.ContextId = ContextId;
            this.LinePath = LinePath;
            this.ProductionAbortedData = ProductionAbortedData;
            this.ProductionEndedData = ProductionEndedData;
            this.ProductionProgressData = ProductionProgressData;
            this.ProductionStartedData = ProductionStartedData;
            this.StationPath = StationPath;
        }
        #endregion
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ProcessDataOneWayClient : System.ServiceModel.ClientBase<IProcessDataOneWay>, IProcessDataOneWay {

        public ProcessDataOneWayClient() {
        }

        public ProcessDataOneWayClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public ProcessDataOneWayClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ProcessDataOneWayClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ProcessDataOneWayClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IProcessDataOneWay.NewProcessData(ProcessDataRequest request) {
            base.Channel.NewProcessData(request);
        }
        
        public void NewProcessData(string MsgId, string SubscriptionTopic, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataBoardMeasured BoardMeasuredData, string ContextId, string LinePath, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionAborted ProductionAbortedData, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionEnded ProductionEndedData, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionProgress ProductionProgressData, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionStarted ProductionStartedData, string StationPath) {
            ProcessDataRequest inValue = new ProcessDataRequest();
            inValue.MsgId = MsgId;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.BoardMeasuredData = BoardMeasuredData;
            inValue.ContextId = ContextId;
            inValue.LinePath = LinePath;
            inValue.ProductionAbortedData = ProductionAbortedData;
            inValue.ProductionEndedData = ProductionEndedData;
            inValue.ProductionProgressData = ProductionProgressData;
            inValue.ProductionStartedData = ProductionStartedData;
            inValue.StationPath = StationPath;
            ((IProcessDataOneWay)(this)).NewProcessData(inValue);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ProcessDataDuplexClient : System.ServiceModel.ClientBase<IProcessDataDuplex>, IProcessDataDuplex {

        public ProcessDataDuplexClient() {
        }

        public ProcessDataDuplexClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public ProcessDataDuplexClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ProcessDataDuplexClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ProcessDataDuplexClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NewProcessDataResponse IProcessDataDuplex.NewProcessData(ProcessDataRequest request) {
            return base.Channel.NewProcessData(request);
        }
        
        public void NewProcessData(string MsgId, string SubscriptionTopic, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataBoardMeasured BoardMeasuredData, string ContextId, string LinePath, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionAborted ProductionAbortedData, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionEnded ProductionEndedData, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionProgress ProductionProgressData, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.ProcessDataProductionStarted ProductionStartedData, string StationPath) {
            ProcessDataRequest inValue = new ProcessDataRequest();
            inValue.MsgId = MsgId;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.BoardMeasuredData = BoardMeasuredData;
            inValue.ContextId = ContextId;
            inValue.LinePath = LinePath;
            inValue.ProductionAbortedData = ProductionAbortedData;
            inValue.ProductionEndedData = ProductionEndedData;
            inValue.ProductionProgressData = ProductionProgressData;
            inValue.ProductionStartedData = ProductionStartedData;
            inValue.StationPath = StationPath;
            NewProcessDataResponse retVal = ((IProcessDataDuplex)(this)).NewProcessData(inValue);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TraceabilityDataRequest", WrapperNamespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", IsWrapped=true)]
    public class TraceabilityDataRequest {
        #region Public fields
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string MsgId;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message", Order=0)]
        public www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.TraceabilityData TraceabilityData;
        #endregion

        #region Constructors
        public TraceabilityDataRequest() {
        }
        
        public TraceabilityDataRequest(string MsgId, string SubscriptionTopic, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.TraceabilityData TraceabilityData) {
            this.MsgId = MsgId;
            this.SubscriptionTopic = SubscriptionTopic;
            this.TraceabilityData = TraceabilityData;
        }
        #endregion
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TraceabilityDataOneWayClient : System.ServiceModel.ClientBase<ITraceabilityDataOneWay>, ITraceabilityDataOneWay {

        public TraceabilityDataOneWayClient() {
        }

        public TraceabilityDataOneWayClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public TraceabilityDataOneWayClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public TraceabilityDataOneWayClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public TraceabilityDataOneWayClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void ITraceabilityDataOneWay.NewTraceabilityData(TraceabilityDataRequest request) {
            base.Channel.NewTraceabilityData(request);
        }
        
        public void NewTraceabilityData(string MsgId, string SubscriptionTopic, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.TraceabilityData TraceabilityData) {
            TraceabilityDataRequest inValue = new TraceabilityDataRequest();
            inValue.MsgId = MsgId;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.TraceabilityData = TraceabilityData;
            ((ITraceabilityDataOneWay)(this)).NewTraceabilityData(inValue);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TraceabilityDataDuplexClient : System.ServiceModel.ClientBase<ITraceabilityDataDuplex>, ITraceabilityDataDuplex {

        public TraceabilityDataDuplexClient() {
        }

        public TraceabilityDataDuplexClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public TraceabilityDataDuplexClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public TraceabilityDataDuplexClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public TraceabilityDataDuplexClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NewTraceabilityDataResponse ITraceabilityDataDuplex.NewTraceabilityData(TraceabilityDataRequest request) {
            return base.Channel.NewTraceabilityData(request);
        }
        
        public void NewTraceabilityData(string MsgId, string SubscriptionTopic, www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data.TraceabilityData TraceabilityData) {
            TraceabilityDataRequest inValue = new TraceabilityDataRequest();
            inValue.MsgId = MsgId;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.TraceabilityData = TraceabilityData;
            NewTraceabilityDataResponse retVal = ((ITraceabilityDataDuplex)(this)).NewTraceabilityData(inValue);
        }
    }
}

#pragma warning restore 1591
