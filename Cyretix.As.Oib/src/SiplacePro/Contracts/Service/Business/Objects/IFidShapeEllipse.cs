/*
 * Declares the WCF service contract through which a client creates FidShapeEllipse objects and
 * then changes their properties one call at a time. A client gets an object from Create,
 * CreateWithInitialData or CreateInitialized. Every later call passes the nOid, nParentId and
 * nServerId values, either to set one property or to Reload the whole object. Reload and each
 * setter come as an Obsolete int-identified form and a _Long form. AssociationChanged also has a
 * third, older form. Every operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Drawing;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

    /// <summary>
    /// SessionMode.Required makes WCF refuse a binding that cannot carry a session, so calls made
    /// through one channel share a session. The Namespace string is part of the contract's wire
    /// identity, so editing it breaks clients built against the old value.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFidShapeEllipse")]
    public interface IFidShapeEllipse : IChannelPing
    {
        #region public methods
        #region CreateInitialized
        /// <summary>
        /// There are twelve nullable parameters, one for each property that has a setter pair below
        /// and in the same order, so a new property needs a parameter here as well as its setters.
        /// A caller may pass null for any subset; this contract does not say what the service does
        /// with a null.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeEllipse CreateInitialized(bool? bFeatureIsBright, double? dWidth, double? dLength, double? dSizeTolX, double? dSizeTolY, bool? bOpen, double? dThickness, double? dThicknessTol, Color? objColor, double? dOffsetX, double? dOffsetY, bool? bCheckFiducialInnerCircle);
        #endregion

        #region Reload
        /// <summary>
        /// An int identifier caps each id at int.MaxValue, 2,147,483,647. An id of 2,147,483,648
        /// can only travel through Reload_Long. Callers compiling against this member get the
        /// Obsolete warning.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FidShapeEllipse Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes the same three identifiers as long. C# widens int to long implicitly, so ids held
        /// as int can be passed here unchanged. Unlike the void setters, it hands back a
        /// FidShapeEllipse.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeEllipse Reload_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region AssociationChanged
        /// <summary>
        /// The bare [Obsolete] carries no message, so the compiler warning names no replacement.
        /// The two forms below take the association as a plain int instead of an AssociationId.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// No Name is given, so the wire operation name defaults to the method name; renaming the
        /// method therefore changes the contract that clients see.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Pairs long identifiers with an int association value. As in the form above, the wire
        /// name is the method name itself.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        #endregion

        #region Create
        /// <summary>
        /// Takes no arguments at all, so it is the only way in here when a caller has neither
        /// identifiers nor seed data.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeEllipse Create();
        #endregion

        #region CreateWithInitialData
        /// <summary>
        /// Takes a whole FidShapeEllipse as seed data, instead of the twelve separate nullable
        /// values that CreateInitialized accepts.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeEllipse CreateWithInitialData(FidShapeEllipse dcInitializeData);
        #endregion

        #region set_FeatureIsBright
        /// <summary>
        /// Each setter changes one property per round trip, so setting all twelve properties this
        /// way costs twelve calls. CreateInitialized or CreateWithInitialData can supply them in
        /// one call.
        /// </summary>
        [OperationContract(Name = "set_FeatureIsBright")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// The _Long setters keep the argument order of their int twins and add _Long to the wire
        /// name, because WCF will not expose two operations under one name in the same contract.
        /// </summary>
        [OperationContract(Name = "set_FeatureIsBright_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FeatureIsBright_Long(long nOid, long nParentId, long nServerId, bool value);
        #endregion

        #region set_Width
        [OperationContract(Name = "set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_Width_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_Length
        [OperationContract(Name = "set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_SizeTolX
        [OperationContract(Name = "set_SizeTolX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_SizeTolX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_SizeTolY
        [OperationContract(Name = "set_SizeTolY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_SizeTolY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_Open
        [OperationContract(Name = "set_Open")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Open(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Open takes a bool value like FeatureIsBright, while most of the other setters here take
        /// a double.
        /// </summary>
        [OperationContract(Name = "set_Open_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Open_Long(long nOid, long nParentId, long nServerId, bool value);
        #endregion

        #region set_Thickness
        [OperationContract(Name = "set_Thickness")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Thickness(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_Thickness_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Thickness_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_ThicknessTol
        [OperationContract(Name = "set_ThicknessTol")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ThicknessTol(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_ThicknessTol_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ThicknessTol_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_Color
        /// <summary>
        /// The value is a non-nullable System.Drawing.Color, whereas CreateInitialized takes
        /// Color?, so a setter call cannot pass null.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);

        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        #endregion

        #region set_OffsetX
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_OffsetY
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        #endregion

        #region set_CheckFiducialInnerCircle
        [OperationContract(Name = "set_CheckFiducialInnerCircle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CheckFiducialInnerCircle(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// This is the last pair in the contract. Like every setter it returns void, so a declared
        /// service-side failure reaches the client as
        /// FaultException&lt;SiplaceProInterfaceFault&gt;.
        /// </summary>
        [OperationContract(Name = "set_CheckFiducialInnerCircle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckFiducialInnerCircle_Long(long nOid, long nParentId, long nServerId, bool value);
        #endregion
        #endregion
    }
}
