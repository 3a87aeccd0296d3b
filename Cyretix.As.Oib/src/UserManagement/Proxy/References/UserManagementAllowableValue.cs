namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    using System;
    using System.CodeDom.Compiler;
    using System.Security.Permissions;
    using System.ServiceModel;
    using Cyretix.As.Oib.UserManagement.Common.Utilities;
    using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
    using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;


    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName = "Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAllowableValue")]
    internal interface UserManagementAllowableValue
    {

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAllowableValue/GetAllowableValues", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAllowableValue/GetAllowableValuesResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAllowableValue/GetAllowableValuesUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllowableValuesResponse GetAllowableValues(GetAllowableValuesRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAllowableValue/DeleteAllowableValue", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAllowableValue/DeleteAllowableValueResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAllowableValue/DeleteAllowableValueUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteAllowableValueResponse DeleteAllowableValue(DeleteAllowableValueRequest request);

    }


}
