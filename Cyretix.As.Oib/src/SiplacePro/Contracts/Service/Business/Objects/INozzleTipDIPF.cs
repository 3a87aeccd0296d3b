/*
 * Declares the session-bound WCF contract for editing NozzleTipDIPF objects one property or
 * collection entry at a time. Create and CreateWithInitialData return a new data object, and
 * Reload returns one by its OID, parent id and server id. Every other operation takes that same
 * triple, acts on the instance and returns nothing, so a client learns of failure only through a
 * SiplaceProInterfaceFault. The setters cover sizes, flags and a tolerance, while FeatureGroups
 * and CameraBlobs_Int each offer Add, Remove and Clear on a keyed collection. Each int-OID
 * operation is obsolete and paired with a _Long twin.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// The contract has no per-property getters, so reading a value back after a set_ call goes
    /// through Reload or Reload_Long. Operation Names match the method names, except for the
    /// association notifications. There, the AssociationId overload holds the wire name
    /// AssociationChanged, and the int forms have no Name and go out as AssociationChanged_Int and
    /// AssociationChanged_Int_Long.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required
, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleTipDIPF")]
    public interface INozzleTipDIPF: IChannelPing
    {
        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF" /></para>
        /// </returns>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF Reload(int nOid, int nParentId, int nServerId);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF" /></para>
        /// </returns>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// <para>Informs the change of an association between the current stlicense object and another one. 
        /// The association is defined with the Association identifier <paramref name="aid" />. 
        /// The parameters<paramref name="nOid" />, <paramref name="nParentId" /> 
        /// and <paramref name="nServerId" /> are the instance parameters of the current 
        /// object. The association state
        /// and its content is given by the notification_id <paramref name="aid" />.
        /// </para>
        /// <para>To identify the other object instance, the getter 
        /// method must be used, which is defined for the association.</para>
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// <para>Informs the change of an association between the current stlicense object and another one. 
        /// The association is defined with the Association identifier <paramref name="aid" />. 
        /// The parameters<paramref name="nOid" />, <paramref name="nParentId" /> 
        /// and <paramref name="nServerId" /> are the instance parameters of the current 
        /// object. The association state
        /// and its content is given by the notification_id <paramref name="aid" />.
        /// </para>
        /// <para>To identify the other object instance, the getter 
        /// method must be used, which is defined for the association.</para>
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long-OID counterpart of AssociationChanged_Int. Only the three instance ids widen to
        /// long; the association id aid stays an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF" /></para>
        /// </returns>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF Create();

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF" /></para>
        /// </returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF dcInitializeData);

        /// <summary>
        /// Writes the X size of the instance named by the int triple. It is obsolete in favour of
        /// set_SizeX_Long, which the service tells apart by its operation name, not by parameter
        /// types.
        /// </summary>
        [OperationContract(Name="set_SizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Long-OID form of set_SizeX. The value is a double in both forms, and as a void call it
        /// reports neither the previous value nor the stored one.
        /// </summary>
        [OperationContract(Name="set_SizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Y-size setter in its int-OID form, mirroring set_SizeX.
        /// </summary>
        [OperationContract(Name="set_SizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Long-OID form of set_SizeY; only the three ids change type.
        /// </summary>
        [OperationContract(Name="set_SizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Sets the GeometryIncomplete flag as a bool on the int-OID instance; obsolete.
        /// </summary>
        [OperationContract(Name="set_GeometryIncomplete")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GeometryIncomplete(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-OID GeometryIncomplete setter, taking the same bool value as the int form.
        /// </summary>
        [OperationContract(Name="set_GeometryIncomplete_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GeometryIncomplete_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Sets the SuppressLimitCheck flag for the int-OID instance; obsolete.
        /// </summary>
        [OperationContract(Name="set_SuppressLimitCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SuppressLimitCheck(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-OID SuppressLimitCheck setter, with the same bool value.
        /// </summary>
        [OperationContract(Name="set_SuppressLimitCheck_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SuppressLimitCheck_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Writes ChannelAreaMinTolerance as an int, not as a double like the sizes; obsolete
        /// int-OID form.
        /// </summary>
        [OperationContract(Name="set_ChannelAreaMinTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ChannelAreaMinTolerance(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Long-OID form in which the tolerance value itself stays an int, so widening the ids does
        /// not widen its range.
        /// </summary>
        [OperationContract(Name="set_ChannelAreaMinTolerance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ChannelAreaMinTolerance_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets NozzlePositionRequired as a bool for the int-OID instance; obsolete.
        /// </summary>
        [OperationContract(Name="set_NozzlePositionRequired")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzlePositionRequired(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Long-OID NozzlePositionRequired setter.
        /// </summary>
        [OperationContract(Name="set_NozzlePositionRequired_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzlePositionRequired_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Adds an entry to FeatureGroups under a string key1 with a nullable int value1, so a
        /// client may send null for the value; obsolete int-OID form.
        /// </summary>
        [OperationContract(Name="FeatureGroupsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FeatureGroupsAdd(int nOid, int nParentId, int nServerId, string key1, Nullable<int> value1);

        /// <summary>
        /// Long-OID form in which value1 widens to Nullable&lt;long&gt; along with the ids while
        /// key1 stays a string. A value above the int range can therefore be sent only through this
        /// operation.
        /// </summary>
        [OperationContract(Name="FeatureGroupsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeatureGroupsAdd_Long(long nOid, long nParentId, long nServerId, string key1, Nullable<long> value1);

        /// <summary>
        /// Removes the FeatureGroups entry named by key1; only the key is sent, with no value.
        /// </summary>
        [OperationContract(Name="FeatureGroupsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FeatureGroupsRemove(int nOid, int nParentId, int nServerId, string key1);

        /// <summary>
        /// Long-OID form of FeatureGroupsRemove, using the same string key.
        /// </summary>
        [OperationContract(Name="FeatureGroupsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeatureGroupsRemove_Long(long nOid, long nParentId, long nServerId, string key1);

        /// <summary>
        /// Empties FeatureGroups for the int-OID instance, taking only the instance triple.
        /// </summary>
        [OperationContract(Name="FeatureGroupsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FeatureGroupsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-OID form of FeatureGroupsClear, again taking only the instance triple.
        /// </summary>
        [OperationContract(Name="FeatureGroupsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FeatureGroupsClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Adds an entry to CameraBlobs_Int under a two-part key, a nullable int key1 and a plain
        /// int key2, with a nullable int value1; obsolete.
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, Nullable<int> key1, int key2, Nullable<int> value1);

        /// <summary>
        /// Long-OID form in which key1 and value1 widen to Nullable&lt;long&gt; but key2 stays an
        /// int. For example, an entry with key1 5,000,000,000 and key2 3 can be sent only here.
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CameraBlobs_IntAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> key1, int key2, Nullable<long> value1);

        /// <summary>
        /// Removes the CameraBlobs_Int entry named by both key1 and key2; obsolete int-OID form.
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, Nullable<int> key1, int key2);

        /// <summary>
        /// Long-OID remove whose key1 is Nullable&lt;long&gt; and key2 an int, matching
        /// CameraBlobs_IntAdd_Long so that an entry added there can be named here.
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CameraBlobs_IntRemove_Long(long nOid, long nParentId, long nServerId, Nullable<long> key1, int key2);

        /// <summary>
        /// Empties CameraBlobs_Int for the int-OID instance; obsolete.
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CameraBlobs_IntClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-OID form of CameraBlobs_IntClear, taking only the instance triple.
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CameraBlobs_IntClear_Long(long nOid, long nParentId, long nServerId);
    }
}
