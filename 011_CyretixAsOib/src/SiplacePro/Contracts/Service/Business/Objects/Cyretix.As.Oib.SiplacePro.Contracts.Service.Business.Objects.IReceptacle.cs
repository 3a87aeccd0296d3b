using System;
#region Domain Using
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using ocsd = Cyretix.As.Oib.SiplacePro.Contracts;
using bot = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using dc = Cyretix.As.Oib.SiplacePro.Contracts.Data;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    // CLASS: IReceptacle
    /// <summary>
    /// receptacle service contract
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IReceptacle")]
    public interface IReceptacle
    {
        /// <summary>
        /// Methode to create an Receptacle with all mandatory data
        /// </summary>
        /// <param name="dOffsetZeroPointX">x offset of the dispenser tip</param>
        /// <param name="dOffsetZeroPointY">y offset of the dispenser tip</param>
        /// <param name="dOffsetZeroPointZ">z offset of the dispenser tip</param>
        /// <param name="dSizeX">size in x</param>
        /// <param name="dSizeY">size in y</param>
        /// <param name="dSizeZ">size in z</param>
        /// <param name="objColor">color of the receptacle in 3D window</param>
        /// <returns>An fully initialized Data Container with all given parameters</returns>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.Receptacle CreateInitialized(double? dOffsetZeroPointX, double? dOffsetZeroPointY, double? dOffsetZeroPointZ, double? dSizeX, double? dSizeY, double? dSizeZ, System.Drawing.Color? objColor);
        #region methods

        /// <summary>
        /// Reloads the object with the passed oid from the service and returns the new object as residents representive.
        /// </summary>
        /// <param name="nOid">oid of the object, which should be reloaded from the server as residents representive</param>
        /// <returns>the newly loaded receptacle as residents representive</returns>
      
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.Receptacle Reload(int nOid, int nParentId, int nServerId);

        #endregion
        #region callbacks

        /// <summary>
        /// Sets the marked for delete flag for the association changed callback 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="aid">the id of the coupling direction causing this callback</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, dc::Types.AssociationId aid);


        /// <summary>
        /// Integer form of the obsolete AssociationChanged of this receptacle contract, where aid
        /// carries the coupling-direction id as a plain int instead of dc::Types.AssociationId. It
        /// is shaped exactly like the operation of the same name in IProductionScheduleElement, and
        /// the same holds for Create, CreateWithInitialData and Reload. These names may repeat
        /// across contracts because WCF requires operation names to be unique only within one
        /// contract, and each contract here also has its own Namespace, so the actions differ. With
        /// no explicit Name, the wire name is taken from the method name, so renaming the method
        /// breaks existing callers. nParentId and nServerId only identify the receptacle for
        /// callbacks, as documented on the obsolete variant, while nOid selects the object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        #endregion
        #region property/collection methods

        /// <summary>
        /// Methode to create an instance of the Receptacle
        /// </summary>
        /// <returns>An Data Container with default values</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.Receptacle Create();


        /// <summary>
        /// Methode to create an instance of the Receptacle
        /// </summary>
        /// <returns>An fully initialized Data Container with all given parameters</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        dc::Business.Objects.Receptacle CreateWithInitialData(dc::Business.Objects.Receptacle dcInitializeData);


        #region OffsetZeroPoint structure access methods
        /// <summary>
        /// Returns the x, y and z values of the OffsetZeroPoint property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="pdX">x offset of the dispenser tip</param>
        /// <param name="pdY">y offset of the dispenser tip</param>
        /// <param name="pdZ">z offset of the dispenser tip</param>
        [OperationContract]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        /// <summary>
        /// Sets the x, y and z values of the OffsetZeroPoint property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="dX">x offset of the dispenser tip</param>
        /// <param name="dY">y offset of the dispenser tip</param>
        /// <param name="dZ">z offset of the dispenser tip</param>
        [OperationContract]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
        #endregion
        #region Size structure access methods
        /// <summary>
        /// Returns the x, y and z values of the Size property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="pdX">size in x</param>
        /// <param name="pdY">size in y</param>
        /// <param name="pdZ">size in z</param>
        [OperationContract]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void GetSize(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        /// <summary>
        /// Sets the x, y and z values of the Size property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="dX">size in x</param>
        /// <param name="dY">size in y</param>
        /// <param name="dZ">size in z</param>
        [OperationContract]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void SetSize(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
        #endregion
        #endregion

        #region properties

        #region OffsetZeroPointX

        /// <summary>
        /// Set the OffsetZeroPointX property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_OffsetZeroPointX")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX(int nOid, int nParentId, int nServerId, double value);

        #endregion

        #region OffsetZeroPointY

        /// <summary>
        /// Set the OffsetZeroPointY property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_OffsetZeroPointY")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY(int nOid, int nParentId, int nServerId, double value);

        #endregion

        #region OffsetZeroPointZ

        /// <summary>
        /// Set the OffsetZeroPointZ property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_OffsetZeroPointZ")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_OffsetZeroPointZ(int nOid, int nParentId, int nServerId, double value);

        #endregion

        #region SizeX

        /// <summary>
        /// Returns the SizeX property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>The value to the SizeX property</returns>
        [OperationContract(Name = "get_SizeX")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        double get_SizeX(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Set the SizeX property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_SizeX")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_SizeX(int nOid, int nParentId, int nServerId, double value);

        #endregion

        #region SizeY

        /// <summary>
        /// Returns the SizeY property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>The value to the SizeY property</returns>
        [OperationContract(Name = "get_SizeY")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        double get_SizeY(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Set the SizeY property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_SizeY")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_SizeY(int nOid, int nParentId, int nServerId, double value);

        #endregion

        #region SizeZ

        /// <summary>
        /// Returns the SizeZ property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <returns>The value to the SizeZ property</returns>
        [OperationContract(Name = "get_SizeZ")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        double get_SizeZ(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Set the SizeZ property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_SizeZ")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_SizeZ(int nOid, int nParentId, int nServerId, double value);

        #endregion

        #region Color

        /// <summary>
        /// Set the Color property
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the oid of the parent-object. This value is used for callbacks to identify this object in an object tree. This parameter is not used for operation</param>
        /// <param name="nServerId">server id for callbacks (when overloading the association changed callback to identify the caller)</param>
        /// <param name="value">the new value</param>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(ocsd::Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);

        #endregion



        #endregion


    }

}
