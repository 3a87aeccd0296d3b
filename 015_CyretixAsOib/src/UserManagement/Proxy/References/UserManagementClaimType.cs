namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAllClaimTypesResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.ClaimTypes ClaimTypes;
        
        public GetAllClaimTypesResponse()
        {
        }
        
        public GetAllClaimTypesResponse(Cyretix.As.Oib.UserManagement.Proxy.References.ClaimTypes ClaimTypes)
        {
            this.ClaimTypes = ClaimTypes;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetClaimTypeRequest1
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.GetClaimTypeRequest GetClaimTypeRequest;
        
        public GetClaimTypeRequest1()
        {
        }
        
        public GetClaimTypeRequest1(Cyretix.As.Oib.UserManagement.Proxy.References.GetClaimTypeRequest GetClaimTypeRequest)
        {
            this.GetClaimTypeRequest = GetClaimTypeRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetClaimTypeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType;
        
        public GetClaimTypeResponse()
        {
        }
        
        public GetClaimTypeResponse(Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType)
        {
            this.ClaimType = ClaimType;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class CreateClaimTypeRequest1
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.CreateClaimTypeRequest CreateClaimTypeRequest;
        
        public CreateClaimTypeRequest1()
        {
        }
        
        public CreateClaimTypeRequest1(Cyretix.As.Oib.UserManagement.Proxy.References.CreateClaimTypeRequest CreateClaimTypeRequest)
        {
            this.CreateClaimTypeRequest = CreateClaimTypeRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class CreateClaimTypeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType;
        
        public CreateClaimTypeResponse()
        {
        }
        
        public CreateClaimTypeResponse(Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType)
        {
            this.ClaimType = ClaimType;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateClaimTypeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType;
        
        public UpdateClaimTypeRequest()
        {
        }
        
        public UpdateClaimTypeRequest(Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType)
        {
            this.ClaimType = ClaimType;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateClaimTypeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType;
        
        public UpdateClaimTypeResponse()
        {
        }
        
        public UpdateClaimTypeResponse(Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType)
        {
            this.ClaimType = ClaimType;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteClaimTypeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType;
        
        public DeleteClaimTypeRequest()
        {
        }
        
        public DeleteClaimTypeRequest(Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType)
        {
            this.ClaimType = ClaimType;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteClaimTypeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public bool Deleted;
        
        public DeleteClaimTypeResponse()
        {
        }
        
        public DeleteClaimTypeResponse(bool Deleted)
        {
            this.Deleted = Deleted;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class CreateAllowableValueRequest1
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.CreateAllowableValueRequest CreateAllowableValueRequest;
        
        public CreateAllowableValueRequest1()
        {
        }
        
        public CreateAllowableValueRequest1(Cyretix.As.Oib.UserManagement.Proxy.References.CreateAllowableValueRequest CreateAllowableValueRequest)
        {
            this.CreateAllowableValueRequest = CreateAllowableValueRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class CreateAllowableValueResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue;
        
        public CreateAllowableValueResponse()
        {
        }
        
        public CreateAllowableValueResponse(Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue)
        {
            this.AllowableValue = AllowableValue;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateAllowableValueRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue;
        
        public UpdateAllowableValueRequest()
        {
        }
        
        public UpdateAllowableValueRequest(Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue)
        {
            this.AllowableValue = AllowableValue;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateAllowableValueResponse
    {
        
        public UpdateAllowableValueResponse()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteAllowableValueRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue;
        
        public DeleteAllowableValueRequest()
        {
        }
        
        public DeleteAllowableValueRequest(Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue)
        {
            this.AllowableValue = AllowableValue;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteAllowableValueResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public bool Deleted;
        
        public DeleteAllowableValueResponse()
        {
        }
        
        public DeleteAllowableValueResponse(bool Deleted)
        {
            this.Deleted = Deleted;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAllowableValueRequest1
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.GetAllowableValueRequest GetAllowableValueRequest;
        
        public GetAllowableValueRequest1()
        {
        }
        
        public GetAllowableValueRequest1(Cyretix.As.Oib.UserManagement.Proxy.References.GetAllowableValueRequest GetAllowableValueRequest)
        {
            this.GetAllowableValueRequest = GetAllowableValueRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAllowableValueResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue;
        
        public GetAllowableValueResponse()
        {
        }
        
        public GetAllowableValueResponse(Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue)
        {
            this.AllowableValue = AllowableValue;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class UserManagementClaimTypeClient : System.ServiceModel.ClientBase<UserManagementClaimType>, UserManagementClaimType
    {        
        public UserManagementClaimTypeClient()
        {
        }
        
        public UserManagementClaimTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public UserManagementClaimTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public UserManagementClaimTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public UserManagementClaimTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetAllClaimTypesResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType.GetAllClaimTypes(Cyretix.As.Oib.UserManagement.Proxy.References.GetAllClaimTypesRequest1 request)
        {
            return base.Channel.GetAllClaimTypes(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.ClaimTypes GetAllClaimTypes(Cyretix.As.Oib.UserManagement.Proxy.References.GetAllClaimTypesRequest GetAllClaimTypesRequest)
        {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllClaimTypesRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetAllClaimTypesRequest1();
            inValue.GetAllClaimTypesRequest = GetAllClaimTypesRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllClaimTypesResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType)(this)).GetAllClaimTypes(inValue);
            return retVal.ClaimTypes;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetClaimTypeResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType.GetClaimType(Cyretix.As.Oib.UserManagement.Proxy.References.GetClaimTypeRequest1 request)
        {
            return base.Channel.GetClaimType(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType GetClaimType(Cyretix.As.Oib.UserManagement.Proxy.References.GetClaimTypeRequest GetClaimTypeRequest)
        {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetClaimTypeRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetClaimTypeRequest1();
            inValue.GetClaimTypeRequest = GetClaimTypeRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.GetClaimTypeResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType)(this)).GetClaimType(inValue);
            return retVal.ClaimType;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.CreateClaimTypeResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType.CreateClaimType(Cyretix.As.Oib.UserManagement.Proxy.References.CreateClaimTypeRequest1 request)
        {
            return base.Channel.CreateClaimType(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType CreateClaimType(Cyretix.As.Oib.UserManagement.Proxy.References.CreateClaimTypeRequest CreateClaimTypeRequest)
        {
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateClaimTypeRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.CreateClaimTypeRequest1();
            inValue.CreateClaimTypeRequest = CreateClaimTypeRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateClaimTypeResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType)(this)).CreateClaimType(inValue);
            return retVal.ClaimType;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.UpdateClaimTypeResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType.UpdateClaimType(Cyretix.As.Oib.UserManagement.Proxy.References.UpdateClaimTypeRequest request)
        {
            return base.Channel.UpdateClaimType(request);
        }
        
        public void UpdateClaimType(ref Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType)
        {
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateClaimTypeRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.UpdateClaimTypeRequest();
            inValue.ClaimType = ClaimType;
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateClaimTypeResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType)(this)).UpdateClaimType(inValue);
            ClaimType = retVal.ClaimType;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.DeleteClaimTypeResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType.DeleteClaimType(Cyretix.As.Oib.UserManagement.Proxy.References.DeleteClaimTypeRequest request)
        {
            return base.Channel.DeleteClaimType(request);
        }
        
        public bool DeleteClaimType(Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType ClaimType)
        {
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteClaimTypeRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.DeleteClaimTypeRequest();
            inValue.ClaimType = ClaimType;
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteClaimTypeResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType)(this)).DeleteClaimType(inValue);
            return retVal.Deleted;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.CreateAllowableValueResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType.CreateAllowableValue(Cyretix.As.Oib.UserManagement.Proxy.References.CreateAllowableValueRequest1 request)
        {
            return base.Channel.CreateAllowableValue(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue CreateAllowableValue(Cyretix.As.Oib.UserManagement.Proxy.References.CreateAllowableValueRequest CreateAllowableValueRequest)
        {
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateAllowableValueRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.CreateAllowableValueRequest1();
            inValue.CreateAllowableValueRequest = CreateAllowableValueRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateAllowableValueResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType)(this)).CreateAllowableValue(inValue);
            return retVal.AllowableValue;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAllowableValueResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType.UpdateAllowableValue(Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAllowableValueRequest request)
        {
            return base.Channel.UpdateAllowableValue(request);
        }
        
        public void UpdateAllowableValue(Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue)
        {
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAllowableValueRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAllowableValueRequest();
            inValue.AllowableValue = AllowableValue;
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAllowableValueResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType)(this)).UpdateAllowableValue(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAllowableValueResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType.DeleteAllowableValue(Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAllowableValueRequest request)
        {
            return base.Channel.DeleteAllowableValue(request);
        }
        
        public bool DeleteAllowableValue(Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue AllowableValue)
        {
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAllowableValueRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAllowableValueRequest();
            inValue.AllowableValue = AllowableValue;
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAllowableValueResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType)(this)).DeleteAllowableValue(inValue);
            return retVal.Deleted;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetAllowableValueResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType.GetAllowableValue(Cyretix.As.Oib.UserManagement.Proxy.References.GetAllowableValueRequest1 request)
        {
            return base.Channel.GetAllowableValue(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.AllowableValue GetAllowableValue(Cyretix.As.Oib.UserManagement.Proxy.References.GetAllowableValueRequest GetAllowableValueRequest)
        {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllowableValueRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetAllowableValueRequest1();
            inValue.GetAllowableValueRequest = GetAllowableValueRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllowableValueResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType)(this)).GetAllowableValue(inValue);
            return retVal.AllowableValue;
        }
    }
}
