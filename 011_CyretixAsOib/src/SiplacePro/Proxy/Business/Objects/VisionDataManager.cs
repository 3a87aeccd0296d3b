/*
 * Client-side proxy that turns calls on vision data into calls on a remote IVisionDataManager
 * channel and maps the contract objects that come back into proxy objects bound to the session.
 * Each public operation reduces its proxy arguments to nullable OIDs and enum values to ints,
 * calls the channel, and rebuilds proxy results through ObjectInstanceHelper. Put, Make, Remove,
 * Get and Find operations run inside a TransactionScope with a retry loop driven by the session's
 * liveness flags, then call a matching hook after commit. LoadData builds the BlobContainers
 * dictionary on first use and merges later snapshots into it. Notification, find, child-listing
 * and hierarchy methods look in that dictionary first and then fall back to the On... custom
 * extension points.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Resources;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;


    /// <summary>
    /// Proxy bound to one Session that owns a single dictionary of blob containers. IProxy is
    /// implemented by handing out the channel, and IUndo by passing undo values to OnCustomUndo.
    /// The class is Serializable, and its one field is not excluded from serialization.
    /// </summary>
    [Serializable]
    public sealed class VisionDataManager : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Keys are proxy Identity objects and values are CameraBlobContainer proxies. The field
        /// stays null until the first LoadData call. That call creates it once, and later calls
        /// merge into the same instance, so the event handlers attached at creation stay attached.
        /// The field is also passed as the parent when the default-lookup methods materialize
        /// CameraBlob results.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlobContainer> _fieldBlobContainers;


#region implementation of actions
        /// <summary>
        /// Asks the server which camera types, each paired with a vision type, apply to a component
        /// shape. Unlike the Put, Make, Find and Get methods further down, this goes through
        /// ReliableChannelHelper.ExecuteDelegate rather than an inline retry loop. It opens no
        /// TransactionScope here and calls no hook. The server receives a null shape as a null OID
        /// and decides what it means.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>> GetCameraTypes(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape)
        {
            // A null shape becomes a null OID instead of raising an exception. Every object
            // argument in this class is converted the same way, so callers may pass null wherever
            // the server accepts a missing OID.
            int? proxyOid_pCompShape = (pCompShape == null)
                ? (int?)null
                : pCompShape.OID;
            // The contract result pairs CameraType contracts with raw int vision types. GetChannel
            // is evaluated once, when the delegate is built and before ExecuteDelegate runs. The
            // delegate therefore targets GetCameraTypes_Int on that one channel instance.
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>> proxyReturn
                = ReliableChannelHelper.ExecuteDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>>, int?>(
                    this,
                    base.SessionInstance,
                    new ReliableMethodDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>>, int?>(
                        this.GetChannel().GetCameraTypes_Int),
                    proxyOid_pCompShape
                    );

            // The proxy list is filled in the order the server returned the pairs. Pairs whose
            // CameraType cannot be mapped are dropped, so this list can be shorter than
            // proxyReturn.
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>> proxyGenericReturn = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>>();
            foreach( System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int> dContractrKVP in proxyReturn )
            {
                // GetOrCreateStatic turns the contract CameraType into the session's proxy
                // CameraType. A null return causes the pair to be skipped below.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType dCameraTypeInstanceObject = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(
                                                        SessionInstance, dContractrKVP.Key );
                if( dCameraTypeInstanceObject != null)
                    {
                        // The int vision value is cast straight to BlobVisionType with no range
                        // check. For example, a contract pair (camera type X, 3) becomes (proxy X,
                        // (BlobVisionType)3) even if 3 is not a declared member of the enum.
                        proxyGenericReturn.Add( new System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>( dCameraTypeInstanceObject, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)dContractrKVP.Value ) );
                    }
            }
            // Returns an empty list, not null, when the server sends no pairs or none of them map.
            return proxyGenericReturn;
        }

        /// <summary>
        /// Returns line-level default blobs as (Line, CameraBlob) pairs for a shape, a camera type
        /// and a vision type. The arguments are flattened to two nullable OIDs and one int before
        /// the ExecuteDelegate call. As in GetCameraTypes, no transaction scope or hook is
        /// involved.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>> GetLineDefaults(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType)
        {
            int? proxyOid_pCompShape = (pCompShape == null)
                ? (int?)null
                : pCompShape.OID;
            int? proxyOid_pCameraType = (pCameraType == null)
                ? (int?)null
                : pCameraType.OID;
            // The contract side takes the vision type as an int. Results that carry a vision type
            // are cast back to BlobVisionType the same way, with no validation in either
            // direction.
            int proxynVisionType = (int)nVisionType;
            // The generic arguments of ExecuteDelegate and of the delegate must match the channel
            // method's signature: list result, two nullable ints, then an int, in that order.
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> proxyReturn
                = ReliableChannelHelper.ExecuteDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, int?, int?, int>(
                    this,
                    base.SessionInstance,
                    new ReliableMethodDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, int?, int?, int>(
                        this.GetChannel().GetLineDefaults_Int),
                    proxyOid_pCompShape, 
                    proxyOid_pCameraType, 
                    proxynVisionType
                    );

            // Starts empty; only pairs whose line and blob both map are added.
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>> proxyGenericReturn = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>>();
            foreach( System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> dContractrKVP in proxyReturn )
            {
                // CameraBlob values are materialized with GetOrCreateNonserver, with
                // _fieldBlobContainers as parent and parentIsResourceObject set to false. Line
                // keys go through GetOrCreateServer instead, so the helper is chosen per type, not
                // per position in the pair.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob dCameraBlobInstanceObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(
                                                        SessionInstance, dContractrKVP.Value, _fieldBlobContainers, /*parentIsResourceObject*/false );
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line dLineInstanceObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line>(
                                                        SessionInstance, dContractrKVP.Key );
                // A pair is kept only when both the line and the blob mapped to non-null proxies.
                // Otherwise it is left out without any log entry.
                if( dCameraBlobInstanceObject != null &&
                    dLineInstanceObject != null)
                    {
                        proxyGenericReturn.Add( new System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>( dLineInstanceObject, dCameraBlobInstanceObject ) );
                    }
            }
            return proxyGenericReturn;
        }

        /// <summary>
        /// Same flow as GetLineDefaults, but asks for station-level defaults. The keys are Station
        /// proxies instead of Line proxies, and the same three converted arguments are sent.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>> GetStationDefaults(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType)
        {
            int? proxyOid_pCompShape = (pCompShape == null)
                ? (int?)null
                : pCompShape.OID;
            int? proxyOid_pCameraType = (pCameraType == null)
                ? (int?)null
                : pCameraType.OID;
            // Vision type sent as its underlying int.
            int proxynVisionType = (int)nVisionType;
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> proxyReturn
                = ReliableChannelHelper.ExecuteDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, int?, int?, int>(
                    this,
                    base.SessionInstance,
                    new ReliableMethodDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, int?, int?, int>(
                        this.GetChannel().GetStationDefaults_Int),
                    proxyOid_pCompShape, 
                    proxyOid_pCameraType, 
                    proxynVisionType
                    );

            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>> proxyGenericReturn = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>>();
            foreach( System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> dContractrKVP in proxyReturn )
            {
                // The blob is materialized under the blob-container dictionary with
                // parentIsResourceObject false, exactly as in GetLineDefaults. A blob returned for
                // several stations is passed to the helper once per pair.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob dCameraBlobInstanceObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(
                                                        SessionInstance, dContractrKVP.Value, _fieldBlobContainers, /*parentIsResourceObject*/false );
                // Station keys are resolved through GetOrCreateServer, like Line keys in the line
                // variant.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station dStationInstanceObject = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station>(
                                                        SessionInstance, dContractrKVP.Key );
                // Both sides must map; otherwise the pair is omitted.
                if( dCameraBlobInstanceObject != null &&
                    dStationInstanceObject != null)
                    {
                        proxyGenericReturn.Add( new System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>( dStationInstanceObject, dCameraBlobInstanceObject ) );
                    }
            }
            return proxyGenericReturn;
        }

        /// <summary>
        /// System-level defaults carry no line or station, so each key is itself a (CameraType,
        /// BlobVisionType) pair and the value is the blob. Only the shape OID is sent to the
        /// server.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>> GetSystemDefaults(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape)
        {
            int? proxyOid_pCompShape = (pCompShape == null)
                ? (int?)null
                : pCompShape.OID;
            // The contract key is a nested pair of a CameraType contract and an int vision type,
            // with the blob contract as value.
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>> proxyReturn
                = ReliableChannelHelper.ExecuteDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, int?>(
                    this,
                    base.SessionInstance,
                    new ReliableMethodDelegate<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>>, int?>(
                        this.GetChannel().GetSystemDefaults_Int),
                    proxyOid_pCompShape
                    );

            // Proxy result mirrors the nested shape of the contract result.
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>> proxyGenericReturn = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>>();
            foreach( System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> dContractrKVP in proxyReturn )
            {
                // Key.Key is the CameraType contract inside the nested key. Key.Value is the int
                // vision type, which is cast in the Add below.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType dCameraTypeInstanceObject = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(
                                                        SessionInstance, dContractrKVP.Key.Key );
                // Same blob materialization as the line and station variants: dictionary as
                // parent, parentIsResourceObject false.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob dCameraBlobInstanceObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(
                                                        SessionInstance, dContractrKVP.Value, _fieldBlobContainers, /*parentIsResourceObject*/false );
                // An entry is kept only when both the camera type and the blob resolved to
                // proxies.
                if( dCameraTypeInstanceObject != null &&
                    dCameraBlobInstanceObject != null)
                    {
                        // Rebuilds the nested key with the proxy camera type and the cast vision
                        // type. For example, ((type X, 2), blob B) becomes ((proxy X,
                        // (BlobVisionType)2), proxy B).
                        proxyGenericReturn.Add( new System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>( new System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>( dCameraTypeInstanceObject, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)dContractrKVP.Key.Value ), dCameraBlobInstanceObject ) );
                    }
            }
            // Empty list when nothing maps or the server returned no entries.
            return proxyGenericReturn;
        }
#endregion implementation of actions
        /// <summary>
        /// This method will be called by RemoveBlob_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        private void OnRemoveBlob_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType)
        {
        }



        /// <summary>
        /// This method will be called by GetVisionData_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        /// <returns>CameraBlob</returns>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob OnGetVisionData_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob proxyReturn, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType)
        {
            // GetVisionData returns whatever this hook returns, so a value returned here in place
            // of proxyReturn becomes the caller's result. As written, the blob passes through
            // unchanged.
            return proxyReturn;
        }



        /// <summary>
        /// This method will be called by PutVisionData_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        private void OnPutVisionData_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
        }



        /// <summary>
        /// This method will be called by MakeLineDefault_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        private void OnMakeLineDefault_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
        }



        /// <summary>
        /// This method will be called by MakeSystemDefault_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        private void OnMakeSystemDefault_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
        }



        /// <summary>
        /// This method will be called by MakeStationDefault_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        private void OnMakeStationDefault_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
        }



        /// <summary>
        /// This method will be called by FindSystemDefault_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        /// <returns>BlobVisionType</returns>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType OnFindSystemDefault_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType proxyReturn, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            ref Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType ppCameraType)
        {
            // FindSystemDefault returns this hook's result and passes its camera type in by ref.
            // Both the returned vision type and the out camera type can therefore be replaced
            // here; as written, both pass through unchanged.
            return proxyReturn;
        }



        /// <summary>
        /// This method will be called by FindLineDefault_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        /// <returns>BlobVisionType</returns>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType OnFindLineDefault_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType proxyReturn,
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            ref Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType ppCameraType)
        {
            // Same contract as the system variant: the return value becomes FindLineDefault's
            // result, and a reassigned ppCameraType reaches its caller. Here both pass through
            // unchanged.
            return proxyReturn;
        }



        /// <summary>
        /// This method will be called by PutSystemDefault_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        private void OnPutSystemDefault_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
        }



        /// <summary>
        /// This method will be called by PutLineDefault_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        private void OnPutLineDefault_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line spLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
        }



        /// <summary>
        /// This method will be called by PutStationDefault_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        private void OnPutStationDefault_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station spStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
        }



        /// <summary>
        /// This method will be called by FindStationDefault_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        /// <returns>BlobVisionType</returns>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType OnFindStationDefault_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType proxyReturn, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            ref Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType ppCameraType)
        {
            // The return value becomes FindStationDefault's result, and the ref camera type is
            // what the caller finally receives. Both are passed through as given.
            return proxyReturn;
        }



        /// <summary>
        /// This method will be called by GetEffectiveVisionData_Int
        /// Here some logic can be injected on the client side.
        /// </summary>
        /// <returns>CameraBlob</returns>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob OnGetEffectiveVisionData_IntBusinessRuleCheck(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob proxyReturn, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionTyp, 
            ref Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType ostBlobScopee)
        {
            // GetEffectiveVisionData returns this value, and ostBlobScopee is its out scope passed
            // by ref. A reassignment of either here changes what the caller sees; as written,
            // nothing changes.
            return proxyReturn;
        }



        /// <summary>
        /// Internal constructor. Proxies are created from inside the assembly from a contract
        /// snapshot. The base constructor receives the session before the body runs, and the body
        /// then calls LoadData.
        /// </summary>
        internal VisionDataManager(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // On this first call _fieldBlobContainers is still null, so LoadData takes the branch
            // that creates the dictionary.
            this.LoadData(data);
        }


        /// <summary>
        /// Entry point for base-class code that only holds an ObjectBase. The as-cast yields null
        /// for a snapshot of another contract type or for null input, and such data is ignored
        /// without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A safe cast: a mismatched type produces null here rather than an
            // InvalidCastException.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager;
            if( castData != null )
            {
                // Delegates to the typed overload, which takes the lock.
                this.LoadData(castData);
            }
        }


        /// <summary>
        /// Copies a contract snapshot into this proxy under LockObject. On the first call it
        /// creates the BlobContainers dictionary and fills it; on later calls it merges the
        /// snapshot into the existing dictionary. IsLoaded is false during the work and becomes
        /// true only at the end, so it stays false if an exception escapes midway.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager data)
        {
            // The whole load, including the dictionary merge and OnLoadDataComplete, runs under
            // one lock. Concurrent reloads of the same object are therefore serialized.
            lock (LockObject)
            {
        			// data must not be null, because its OID is read here before any check. The
        			// log entry is written even for resource objects that return on the next line.
        			Logger.DoLog("Loading VisionDataManager with OID: {0}", data.OID);
        			// A resource object that has already loaded is never refreshed. The early
        			// return skips the OID mapping, base load and dictionary merge, and leaves
        			// IsLoaded true.
        			if (IsLoaded && IsResourceObject)
        				return;
        			// Cleared before any state changes, so code that checks IsLoaded during the
        			// load sees the object as not loaded.
        			IsLoaded = false;
        			//No wrapped objects are set
        			if (data.OID < 0)
        			{
        				// Negative OIDs are looked up in the session's MapOids. When an entry
        				// exists, the mapped OID is written back onto the contract object itself.
        				// For example, with MapOids[-7] = 512 the snapshot's OID becomes 512
        				// before SetOid. A negative OID with no entry, or any OID of zero or more,
        				// is kept as it is.
        				if (SessionInstance.MapOids.ContainsKey(data.OID))
        				{
        					data.OID = SessionInstance.MapOids[data.OID];
        				}
        			}
                // The OID is set before base.LoadData, so the base load already sees the final,
                // possibly remapped, OID.
                SetOid(data.OID);
                // Base properties are loaded before the dictionary, so they are in place when the
                // container entries are materialized.
                base.LoadData(data);
                // The creation branch runs only once per instance. Every later load merges into
                // this same dictionary object rather than replacing it.
                if (_fieldBlobContainers == null)
                {
                    // A one-element flag list passed to the DictionaryProxy constructor. Its only
                    // entry is false, in both the resource and the non-resource branch.
                    System.Collections.Generic.List<bool> commOptBlobContainers = new System.Collections.Generic.List<bool>();
                    commOptBlobContainers.Add(false);           //CommunicationOptimization flag
        
                    // Loading a new object...
                    if (IsResourceObject)
                    {
                        // Do not communicate with the server for resource objects
                        _fieldBlobContainers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlobContainer>(
                            SessionInstance, this, false, commOptBlobContainers );
                    }
                    else
                    {
                        // Non-resource objects get a dictionary tied to the association id
                        // VisionDataManager_m_spBlobContainers. The resource branch above gets
                        // neither that id nor the handlers attached next.
                        _fieldBlobContainers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlobContainer>(
                            SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionDataManager_m_spBlobContainers, false, commOptBlobContainers );
                        // The three handlers connect the dictionary's Adding, Removing and
                        // Clearing events to channel calls. They are attached only here, once,
                        // when the dictionary is created.
                        _fieldBlobContainers.DictionaryAdding += new DictionaryChangeEvent(this.OnBlobContainersAdding);
                        _fieldBlobContainers.DictionaryRemoving += new DictionaryChangeEvent(this.OnBlobContainersRemoving);
                        _fieldBlobContainers.DictionaryClearing += new DictionaryChangeEvent(this.OnBlobContainersClearing);
                    }

                    // On a first load, a snapshot without BlobContainers leaves the new dictionary
                    // empty.
                    if (data.BlobContainers != null)
                    {
                        foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer> objDictPair in data.BlobContainers)
                        {
                            // Server-side identity of the entry, still a contract object.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity keyFromServer = objDictPair.Key;
                            // The contract identity is turned into a proxy Identity through the
                            // session's IdentityCache before it is used as a key.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity keyInstanceObject = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(keyFromServer);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer dValue = objDictPair.Value;
                            // Each container is materialized with the dictionary as parent, the
                            // association id, and parentIsResourceObject false. This holds even
                            // when this manager itself is a resource object.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlobContainer valueInstanceObject =
                                ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlobContainer>(SessionInstance, dValue, _fieldBlobContainers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionDataManager_m_spBlobContainers, /* parentIsResourceObject */ false);
                            // Entries are added in snapshot order through AddInternal, with -1 as
                            // the third argument.
                            _fieldBlobContainers.AddInternal(keyInstanceObject, valueInstanceObject, -1);
                        }
                    }
                }
                else
                {
                    // Refresh of an existing dictionary. The removal set is computed from the
                    // current contents and the snapshot before anything is added. Keys not yet
                    // present are then added, keys already present are left alone, and the
                    // removals are applied last.
                    if (data.BlobContainers != null)
                    {
                        // The field is passed by ref to GetItemsToBeRemoved. The result is
                        // captured before the add loop, so entries added below do not affect it.
                        var itemsToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlobContainer>( ref _fieldBlobContainers, data.BlobContainers );
                        foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer> objDictPair in data.BlobContainers)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity keyFromServer = objDictPair.Key;
                            // Same key conversion as in the creation branch, so ContainsKey below
                            // compares cached proxy identities.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity keyInstanceObject = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(keyFromServer);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer dValue = objDictPair.Value;
                            // The value is materialized before the presence check.
                            // GetOrCreateNonserver therefore runs for every snapshot entry, even
                            // when its key already exists and the value is then discarded.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlobContainer valueInstanceObject =
                                ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlobContainer>(SessionInstance, dValue, _fieldBlobContainers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionDataManager_m_spBlobContainers, /* parentIsResourceObject */ false);
                            // Only absent keys are added. An existing key keeps its current value
                            // even if the snapshot holds a different container. For example,
                            // current {A} and snapshot {A, B} adds B and leaves A's value
                            // untouched.
                            if (!_fieldBlobContainers.ContainsKey(keyInstanceObject))
                            {
                                _fieldBlobContainers.AddInternal(keyInstanceObject, valueInstanceObject, -1);
                            }
                            else
                            {
                                // Do not Update if already added by for instance AddInternal().
                            }
                        }
                        // Removals run after the adds, over the list captured at the start of this
                        // branch.
                        foreach (var item in itemsToBeRemoved)
                        {
                            // Each removal goes through RemoveInternal, one item at a time.
                            _fieldBlobContainers.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // A snapshot without BlobContainers empties the local dictionary instead
                        // of leaving it unchanged. This differs from the first load, where null
                        // just means no entries.
                        _fieldBlobContainers.ClearInternal();
                    }
                }

                // Sets the object type on every load that gets this far, whether the dictionary
                // was created or merged.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VisionDataManager);

                // The completion hook runs while the lock is still held and IsLoaded is still
                // false. The flag becomes true only after the hook returns without throwing.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }


        /// <summary>
        /// Fetches a fresh snapshot with LoadNi(OID) and passes it to LoadData, retrying while the
        /// counter is below MaxNumberOfRetryAttempts. This loop never increments the counter
        /// itself; only ForceCheckAlive and HandleCommunicationError can change it, through their
        /// ref arguments. When the limit is reached, the method returns without having loaded and
        /// without throwing.
        /// </summary>
        public override void Reload()
        {
            // The counter starts at zero on every call to Reload.
            int nRetryCounter = 0;
            while( nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts )
            {
                try
                {
        			// When the service is marked not alive and the session is not initializing, no
        			// load is attempted in this pass. ForceCheckAlive runs instead, and the loop
        			// goes round again. During initialization the load is attempted even if the
        			// service is marked dead.
        			if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        			{
        				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        			}
        			else
        			{
                        // The channel is fetched again on every attempt. The fetched snapshot goes
                        // through the locking LoadData, so a reload waits for any load already in
                        // progress on this object.
                        LoadData(GetChannel().LoadNi(OID)); 
        				// A successful load marks the service alive, so later operations on the
        				// session skip the ForceCheckAlive branch. The break follows only after
        				// both the load and this assignment succeed.
        				SessionInstance.IsServiceAlive = true;
                        break;
        			}
                }
        			catch (CommunicationException ex)
        			{
                        // Communication failures are passed to the helper with the counter by ref,
                        // and the loop then tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        			}
        			catch (SocketException ex)
        			{
        				// Socket failures are handled exactly like communication failures.
        				ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
        			catch (Exception ex)
        			{
        				// Any other exception is logged at Error level and rethrown with its
        				// original stack trace, which ends the retry loop at once.
        				Logger.DoLog("VisionDataManager.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        				throw;
        			}
            }
        }

        /// <summary>
        /// Handler for the dictionary's Adding event; only non-resource dictionaries have it. It
        /// sends the key's OID and the container's OID to BlobContainersAdd inside its own
        /// TransactionScope. There is no retry loop here, so a communication failure propagates to
        /// whatever raised the event. It always returns -1.
        /// </summary>
        private int OnBlobContainersAdding(object sender, DictionaryChangeArgs args)
        {
            // Never changed below, so every call returns -1.
            int nAddedSubObjectOid = -1;
            using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
            {
                // Both the key and the value are checked against this object's session before
                // anything is sent. The casts here and on the next line assume the event carries
                // an Identity key and a CameraBlobContainer value; any other type raises
                // InvalidCastException.
                ValidateObjectSessionInstances((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity)args.Key);
                ValidateObjectSessionInstances(args.Value);
                // Only OIDs cross the channel, not the objects themselves.
                GetChannel().BlobContainersAdd(((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity)args.Key).OID, ((CameraBlobContainer)args.Value).OID);
                // Commit is reached only when the channel call returned normally. An exception
                // leaves the using block without it.
                channelTransaction.Commit();
            }

            return nAddedSubObjectOid;
        }
        /// <summary>
        /// Handler for the Removing event. It sends only the key's OID, and unlike the add handler
        /// it performs no session validation.
        /// </summary>
        private int OnBlobContainersRemoving(object sender, DictionaryChangeArgs args)
        {
            // Constant -1 return, as in the add handler.
            int nAddedSubObjectOid = -1;
            using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
            {
                // The key must be an Identity, or the cast throws before the channel is called.
                GetChannel().BlobContainersRemove(((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity)args.Key).OID);
                channelTransaction.Commit();
            }

            return nAddedSubObjectOid;
        }
        /// <summary>
        /// Handler for the Clearing event. It calls BlobContainersClear with no arguments inside
        /// its own scope and always returns -1.
        /// </summary>
        private int OnBlobContainersClearing(object sender, DictionaryChangeArgs args)
        {
            int nAddedSubObjectOid = -1;
            using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
            {
                // No retry: a failure here propagates out of the handler without a commit.
                GetChannel().BlobContainersClear();
                channelTransaction.Commit();
            }

            return nAddedSubObjectOid;
        }

        /*
        * BlobContainer accessors.
        */
        #region Dictionaries and collections accessors


        /// <summary>
        /// Additional information from the documentation file: <br />
        /// Collection of Component Shapes and their associated vision data collections. <br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection of Component Shapes and their associated vision data collections.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Identity)]
        [CollectionType("CameraBlobContainer", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlobContainer> BlobContainers
        {
            // Returns the field itself, not a copy. Callers therefore see later LoadData merges,
            // and the value is null before the first load.
            get { return _fieldBlobContainers; }
        }

        #endregion
#region server Oid based communication (_Int).


        /// <summary>
        /// Stores a blob for the full key of line, station, shape, camera type and vision type. The
        /// steps match every other operation in this region: convert arguments, open a
        /// TransactionScope, retry the channel call, commit, then call the matching hook. Any
        /// exception is logged under the operation's _Int name and rethrown.
        /// </summary>
        public void PutVisionData(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
            // The outer try also covers the hook after the commit, so a hook exception is logged
            // and rethrown like a channel failure.
            try
        		{
                    // All object arguments are converted before the scope is opened. A conversion
                    // problem therefore fails before any transaction exists.
                    int? proxyOid_pLine = (pLine == null)
                        ? (int?)null
                        : pLine.OID;
                    int? proxyOid_pStation = (pStation == null)
                        ? (int?)null
                        : pStation.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    // Enum sent as its underlying int.
                    int proxynVisionType = (int)nVisionType;
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    // The scope is opened once, before the retry loop, so every attempt runs
                    // inside the same scope.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				// The counter starts at zero per call and is advanced only by the helpers
        				// through ref. For example, with MaxNumberOfRetryAttempts set to 3, the
        				// loop ends after a successful break or once the helpers have raised the
        				// counter to 3.
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Same liveness gate as in Reload. A dead service outside
        						// initialization triggers ForceCheckAlive instead of the channel
        						// call.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // The channel is fetched again on each attempt. A successful
                                    // call is followed by marking the service alive and leaving
                                    // the loop.
                                    GetChannel().PutVisionData_Int(
                                                    proxyOid_pLine, 
                                                    proxyOid_pStation, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType, 
                                                    proxyOid_pCameraBlob
                                                    );
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Counted, handled retry for channel-level failures.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket errors take the same retry path.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
                        // Commit follows the loop however it ended, whether by break or by the
                        // counter reaching the limit. Only an exception not caught above skips it.
                        channelTransaction.Commit();
                    }
                    // The hook runs after the scope has committed and been disposed, and it
                    // receives the original proxy arguments, not the OIDs.
                    OnPutVisionData_IntBusinessRuleCheck(pLine, pStation, pCompShape, pCameraType, nVisionType, pCameraBlob);
        		}
        		catch(Exception ex)
        		{
        			// Logged at Error level, then rethrown with the original stack trace through a
        			// bare throw.
        			Logger.DoLog("VisionDataManager.PutVisionData_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Makes the given blob the line-level default for a shape, camera type and vision type.
        /// The flow is the same as PutVisionData, with the line replacing the line and station
        /// pair.
        /// </summary>
        public void MakeLineDefault(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
            // The outer try wraps conversion, channel call, commit and hook alike.
            try
        		{
                    int? proxyOid_pLine = (pLine == null)
                        ? (int?)null
                        : pLine.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    // Enum flattened to an int for the contract.
                    int proxynVisionType = (int)nVisionType;
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    // One scope for all attempts; Commit follows the loop.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				// Per-call counter, changed only by the helpers through ref.
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate shared with the other operations.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // Argument order must match the contract: line, shape, camera
                                    // type, vision type, blob.
                                    GetChannel().MakeLineDefault_Int(
                                                    proxyOid_pLine, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType, 
                                                    proxyOid_pCameraBlob
                                                    );
        							// Success marks the service alive and leaves the loop.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure: the helper updates the counter and the
                                // loop retries.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure handled the same way.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
                        // Reached after the loop ends by either exit; skipped only by an exception
                        // that was not caught.
                        channelTransaction.Commit();
                    }
                    // Hook runs after commit with the proxy arguments.
                    OnMakeLineDefault_IntBusinessRuleCheck(pLine, pCompShape, pCameraType, nVisionType, pCameraBlob);
        		}
        		catch(Exception ex)
        		{
        			// Error log and rethrow for any failure, including one from the hook.
        			Logger.DoLog("VisionDataManager.MakeLineDefault_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Makes the given blob the system-level default. It sends only shape, camera type, vision
        /// type and blob, with no line or station, using the same retry and commit sequence.
        /// </summary>
        public void MakeSystemDefault(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
            try
        		{
                    // A null shape is sent as a null OID.
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    int proxynVisionType = (int)nVisionType;
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    // All retries share this one scope.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Not alive and not initializing means checking liveness instead
        						// of calling.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // System-level default call with four arguments.
                                    GetChannel().MakeSystemDefault_Int(
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType, 
                                                    proxyOid_pCameraBlob
                                                    );
        							// Success path.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Retry after a communication failure.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Retry after a socket failure.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
                        // Commit after the loop.
                        channelTransaction.Commit();
                    }
                    // Post-commit hook.
                    OnMakeSystemDefault_IntBusinessRuleCheck(pCompShape, pCameraType, nVisionType, pCameraBlob);
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.MakeSystemDefault_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Deletes the blob for the full five-part key. There is no blob argument, and the hook
        /// receives the same five values.
        /// </summary>
        public void RemoveBlob(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType)
        {
            try
        		{
                    // Line and station are both optional OIDs; the server decides how nulls narrow
                    // the key.
                    int? proxyOid_pLine = (pLine == null)
                        ? (int?)null
                        : pLine.OID;
                    int? proxyOid_pStation = (pStation == null)
                        ? (int?)null
                        : pStation.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    // Vision type as an int.
                    int proxynVisionType = (int)nVisionType;
                    // Same single-scope retry as the other operations.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // Five-argument remove call.
                                    GetChannel().RemoveBlob_Int(
                                                    proxyOid_pLine, 
                                                    proxyOid_pStation, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType
                                                    );
        							// Marks the service alive and exits.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
                        // Commit after the loop.
                        channelTransaction.Commit();
                    }
                    // Hook after commit.
                    OnRemoveBlob_IntBusinessRuleCheck(pLine, pStation, pCompShape, pCameraType, nVisionType);
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.RemoveBlob_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Reads the blob stored for the full key. The result is whatever the hook returns. It is
        /// null when the server returned null, and also when the loop ended without a successful
        /// call, because the contract result then stays null.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob GetVisionData(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType)
        {
            try
        		{
                    // Converts the line to a nullable OID.
                    int? proxyOid_pLine = (pLine == null)
                        ? (int?)null
                        : pLine.OID;
                    int? proxyOid_pStation = (pStation == null)
                        ? (int?)null
                        : pStation.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    // Vision type as an int.
                    int proxynVisionType = (int)nVisionType;
                    // Stays null unless a contract blob comes back.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob proxyReturn = null;
                    // Filled only by a successful channel call.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dContractReturn = null;
                    // The conversion of the result happens inside this scope, before Commit.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // The returned contract blob is kept outside the loop so that
                                    // it can be converted after the loop.
                                    dContractReturn = GetChannel().GetVisionData_Int(
                                                    proxyOid_pLine, 
                                                    proxyOid_pStation, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType
                                                    );
        							// Success marks the service alive.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
    // After the loop, and still inside the scope, Reload refreshes this manager through its own
    // retry loop and LoadData before the result is converted.
    Reload();
        				// Conversion is skipped for a null contract blob, so proxyReturn remains
        				// null.
        				if (dContractReturn != null)
        				{
                            // The blob is materialized with this manager as parent and true as the
                            // last argument. The default-lookup methods instead pass the
                            // dictionary and false.
                            proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(SessionInstance, dContractReturn, this, true );
                        }
                        // Commit after conversion.
                        channelTransaction.Commit();
                    }
                    // The hook's return value, not proxyReturn, is what the caller receives.
                    proxyReturn = OnGetVisionData_IntBusinessRuleCheck(proxyReturn, pLine, pStation, pCompShape, pCameraType, nVisionType);
                    return proxyReturn;
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.GetVisionData_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Makes the given blob the station-level default. This is the station counterpart of
        /// MakeLineDefault, using the same retry and commit sequence.
        /// </summary>
        public void MakeStationDefault(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
            try
        		{
                    // Converts the station to a nullable OID.
                    int? proxyOid_pStation = (pStation == null)
                        ? (int?)null
                        : pStation.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    // Vision type as an int.
                    int proxynVisionType = (int)nVisionType;
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    // One scope for all attempts.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // Station, shape, camera type, vision type, blob: order fixed
                                    // by the contract.
                                    GetChannel().MakeStationDefault_Int(
                                                    proxyOid_pStation, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType, 
                                                    proxyOid_pCameraBlob
                                                    );
        							// Success path.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
                        // Commit after the loop.
                        channelTransaction.Commit();
                    }
                    // Post-commit hook.
                    OnMakeStationDefault_IntBusinessRuleCheck(pStation, pCompShape, pCameraType, nVisionType, pCameraBlob);
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.MakeStationDefault_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Asks which system default matches a blob and a shape. The vision type comes back as the
        /// return value and the camera type through ppCameraType. The out parameter is set to null
        /// before any channel work, so it has a value even when a later step throws after that
        /// point.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType FindSystemDefault(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            out Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType ppCameraType)
        {
            try
        		{
                    // Converts the blob to a nullable OID.
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    ppCameraType = null;
                    // This initial Undefined is always overwritten after the loop by the cast of
                    // dContractReturn. If no call succeeded, that cast is of 0.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType proxyReturn = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType.Undefined;
                    // Stays 0 unless a channel call succeeds.
                    int dContractReturn = 0;
                    // The channel fills this through its out parameter.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType dContractppCameraType = null;
                    // Conversion of both outputs happens inside this scope.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // The int return and the out contract camera type are both
                                    // kept for conversion after the loop.
                                    dContractReturn = GetChannel().FindSystemDefault_Int(
                                                    proxyOid_pCameraBlob, 
                                                    proxyOid_pCompShape, 
                                                    out dContractppCameraType
                                                    );
        							// Success marks the service alive.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
    // Refreshes this manager before the outputs are converted, still inside the scope.
    Reload();
                        // GetOrCreateServer is called whether or not the server returned a camera
                        // type.
                        ppCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, dContractppCameraType );
                        // Plain cast with no range check. For example, a server return of 2 yields
                        // (BlobVisionType)2.
                        proxyReturn = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)dContractReturn;
                        // Commit after both outputs are converted.
                        channelTransaction.Commit();
                    }
                    // The hook can replace both the returned vision type and the camera type
                    // handed back to the caller.
                    proxyReturn = OnFindSystemDefault_IntBusinessRuleCheck(proxyReturn, pCameraBlob, pCompShape, ref ppCameraType);
                    return proxyReturn;
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.FindSystemDefault_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Line-level counterpart of FindSystemDefault. It takes an extra line argument and
        /// produces the same two outputs.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType FindLineDefault(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            out Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType ppCameraType)
        {
            try
        		{
                    // Converts the blob to a nullable OID.
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pLine = (pLine == null)
                        ? (int?)null
                        : pLine.OID;
                    // Out parameter assigned up front.
                    ppCameraType = null;
                    // Replaced after the loop by the cast of the server's int.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType proxyReturn = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType.Undefined;
                    // Stays 0 unless a call succeeds.
                    int dContractReturn = 0;
                    // Filled by the channel's out parameter.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType dContractppCameraType = null;
                    // Single scope for all attempts.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // Blob, shape, line, then the out camera type.
                                    dContractReturn = GetChannel().FindLineDefault_Int(
                                                    proxyOid_pCameraBlob, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pLine, 
                                                    out dContractppCameraType
                                                    );
        							// Success path.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
    // Refresh before converting, inside the scope.
    Reload();
                        // Mapped whether or not a camera type came back.
                        ppCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, dContractppCameraType );
                        // Cast from int without validation.
                        proxyReturn = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)dContractReturn;
                        // Commit after conversion.
                        channelTransaction.Commit();
                    }
                    // Hook may rewrite both outputs.
                    proxyReturn = OnFindLineDefault_IntBusinessRuleCheck(proxyReturn, pCameraBlob, pCompShape, pLine, ref ppCameraType);
                    return proxyReturn;
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.FindLineDefault_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Station-level counterpart of FindSystemDefault. It takes an extra station argument and
        /// produces the same two outputs.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType FindStationDefault(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            out Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType ppCameraType)
        {
            try
        		{
                    // Converts the blob to a nullable OID.
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pStation = (pStation == null)
                        ? (int?)null
                        : pStation.OID;
                    // Out parameter assigned up front.
                    ppCameraType = null;
                    // Overwritten by the cast after the loop.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType proxyReturn = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType.Undefined;
                    // Stays 0 unless a call succeeds.
                    int dContractReturn = 0;
                    // Filled by the channel.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType dContractppCameraType = null;
                    // One scope for all attempts.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // Blob, shape, station, then the out camera type.
                                    dContractReturn = GetChannel().FindStationDefault_Int(
                                                    proxyOid_pCameraBlob, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pStation, 
                                                    out dContractppCameraType
                                                    );
        							// Success path.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
    // Refresh before converting, inside the scope.
    Reload();
                        // Mapped whether or not a camera type came back.
                        ppCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, dContractppCameraType );
                        // Cast from int without validation.
                        proxyReturn = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)dContractReturn;
                        // Commit after conversion.
                        channelTransaction.Commit();
                    }
                    // Hook may rewrite both outputs.
                    proxyReturn = OnFindStationDefault_IntBusinessRuleCheck(proxyReturn, pCameraBlob, pCompShape, pStation, ref ppCameraType);
                    return proxyReturn;
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.FindStationDefault_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Writes a system-level default through PutSystemDefault_Int. Its arguments match
        /// MakeSystemDefault, and it uses the same retry and commit sequence.
        /// </summary>
        public void PutSystemDefault(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
            try
        		{
                    // Converts the shape to a nullable OID.
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    // Vision type as an int.
                    int proxynVisionType = (int)nVisionType;
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    // One scope for all attempts.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // Shape, camera type, vision type, blob.
                                    GetChannel().PutSystemDefault_Int(
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType, 
                                                    proxyOid_pCameraBlob
                                                    );
        							// Success path.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
                        // Commit after the loop.
                        channelTransaction.Commit();
                    }
                    // Post-commit hook.
                    OnPutSystemDefault_IntBusinessRuleCheck(pCompShape, pCameraType, nVisionType, pCameraBlob);
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.PutSystemDefault_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Writes a line-level default through PutLineDefault_Int. The line argument is named
        /// spLine, and otherwise the arguments match MakeLineDefault.
        /// </summary>
        public void PutLineDefault(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line spLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
            try
        		{
                    // Converts the line to a nullable OID.
                    int? proxyOid_spLine = (spLine == null)
                        ? (int?)null
                        : spLine.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    // Vision type as an int.
                    int proxynVisionType = (int)nVisionType;
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    // One scope for all attempts.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // Line, shape, camera type, vision type, blob.
                                    GetChannel().PutLineDefault_Int(
                                                    proxyOid_spLine, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType, 
                                                    proxyOid_pCameraBlob
                                                    );
        							// Success path.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
                        // Commit after the loop.
                        channelTransaction.Commit();
                    }
                    // Post-commit hook.
                    OnPutLineDefault_IntBusinessRuleCheck(spLine, pCompShape, pCameraType, nVisionType, pCameraBlob);
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.PutLineDefault_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Writes a station-level default through PutStationDefault_Int. The station argument is
        /// named spStation, and the sequence matches PutLineDefault.
        /// </summary>
        public void PutStationDefault(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station spStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob pCameraBlob)
        {
            try
        		{
                    // Converts the station to a nullable OID.
                    int? proxyOid_spStation = (spStation == null)
                        ? (int?)null
                        : spStation.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    // Vision type as an int.
                    int proxynVisionType = (int)nVisionType;
                    int? proxyOid_pCameraBlob = (pCameraBlob == null)
                        ? (int?)null
                        : pCameraBlob.OID;
                    // One scope for all attempts.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // Station, shape, camera type, vision type, blob.
                                    GetChannel().PutStationDefault_Int(
                                                    proxyOid_spStation, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType, 
                                                    proxyOid_pCameraBlob
                                                    );
        							// Success path.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
                        // Commit after the loop.
                        channelTransaction.Commit();
                    }
                    // Post-commit hook.
                    OnPutStationDefault_IntBusinessRuleCheck(spStation, pCompShape, pCameraType, nVisionType, pCameraBlob);
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.PutStationDefault_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
        /// <summary>
        /// Returns the blob that the server reports as effective for the full five-part key.
        /// Through ostBlobScope it also returns a scope value that the server sends as an int and
        /// that is cast to ObjectServerType.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob GetEffectiveVisionData(
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line pLine, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Station pStation, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape pCompShape, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType pCameraType, 
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nVisionType, 
            out Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType ostBlobScope)
        {
            try
        		{
                    // Converts the line to a nullable OID.
                    int? proxyOid_pLine = (pLine == null)
                        ? (int?)null
                        : pLine.OID;
                    int? proxyOid_pStation = (pStation == null)
                        ? (int?)null
                        : pStation.OID;
                    int? proxyOid_pCompShape = (pCompShape == null)
                        ? (int?)null
                        : pCompShape.OID;
                    int? proxyOid_pCameraType = (pCameraType == null)
                        ? (int?)null
                        : pCameraType.OID;
                    // Vision type as an int.
                    int proxynVisionType = (int)nVisionType;
                    // Stays 0 unless a call succeeds, so the scope cast after the loop is then of
                    // 0.
                    int dContractostBlobScope = 0;
                    // Set to Null before the call, then always overwritten by the cast after the
                    // loop.
                    ostBlobScope = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Null;
                    // Null unless a contract blob is converted.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob proxyReturn = null;
                    // Filled only by a successful channel call.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob dContractReturn = null;
                    // Both outputs are converted inside this scope.
                    using (TransactionScope channelTransaction = new TransactionScope(SessionInstance))
                    {
        				int nRetryCounter = 0;
        				while(nRetryCounter < base.SessionInstance.MaxNumberOfRetryAttempts)
        				{
        					try
        					{
        						// Liveness gate.
        						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
        							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
        						}
        						else
        						{
                                    // The out scope is received as a plain int.
                                    dContractReturn = GetChannel().GetEffectiveVisionData_Int(
                                                    proxyOid_pLine, 
                                                    proxyOid_pStation, 
                                                    proxyOid_pCompShape, 
                                                    proxyOid_pCameraType, 
                                                    proxynVisionType, 
                                                    out dContractostBlobScope
                                                    );
        							// Success path.
        							SessionInstance.IsServiceAlive = true;
                                    break;
        						}
        					}
        					catch (CommunicationException ex)
        					{
                                // Communication failure retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        					}
        					catch (SocketException ex)
        					{
        						// Socket failure retry.
        						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ex, SessionInstance);
        }
    }
    // Refresh before converting, inside the scope.
    Reload();
                        // Cast without validation. For example, a server value of 1 yields
                        // (ObjectServerType)1.
                        ostBlobScope = (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType)dContractostBlobScope;
        				// A null contract blob leaves the result null while the scope is still
        				// set.
        				if (dContractReturn != null)
        				{
                            // Materialized with this manager as parent and true as the last
                            // argument, as in GetVisionData.
                            proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(SessionInstance, dContractReturn, this, true );
                        }
                        // Commit after both outputs are converted.
                        channelTransaction.Commit();
                    }
                    // The hook can replace the blob and, through ref, the scope.
                    proxyReturn = OnGetEffectiveVisionData_IntBusinessRuleCheck(proxyReturn, pLine, pStation, pCompShape, pCameraType, nVisionType, ref ostBlobScope);
                    return proxyReturn;
        		}
        		catch(Exception ex)
        		{
        			// Log and rethrow.
        			Logger.DoLog("VisionDataManager.GetEffectiveVisionData_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
        		}
            }
#endregion server Oid based communication (_Int).
		/// <summary>
		/// Every call asks SessionManager for this session's channel by the name
		/// IVisionDataManager, and this class caches nothing. Each retry attempt therefore uses
		/// whatever channel is handed out at that moment.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVisionDataManager GetChannel()
		{
			// The name string and the generic type argument name the same contract interface.
			return SessionManager.GetChannel<IVisionDataManager>( "IVisionDataManager", SessionInstance );
		}



		/// <summary>
		/// Explicit IProxy member, reachable only through an IProxy reference. It returns the
		/// channel, not this object.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }


        /*
        * NotificationCreate processing.
        */
        #region update/create/delete notification processings


        internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate )
        {
            // The association id arrives as an int and is cast to the enum with no range check.
            AssociationId associationID = (AssociationId)notificationCreate.AID_Int;
            // Only one association belongs to this type; everything else goes to the custom
            // handler.
            switch( associationID )
            {
                case AssociationId.VisionDataManager_m_spBlobContainers:
                    {
                        // The dictionary is dereferenced without a null check, so this relies on
                        // LoadData having already created it.
                        _fieldBlobContainers.ProcessCreateNotification( notificationCreate );
                        break;
                    }
                default:
                    {
                        // Unknown associations are handed to the custom extension point rather
                        // than rejected.
                        OnCustomProcessCreateNotification( notificationCreate );
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns true as soon as the dictionary reports that it handled the OID. Only otherwise
        /// does the custom handler get to decide.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid )
        {
            // Try to remove the object from the sub collection and sub objects.
            if (_fieldBlobContainers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
               return true;
            }
            // The custom handler's answer becomes this method's result when the dictionary did not
            // claim the OID.
            return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
        }
        
        /// <summary>
        /// Every packet is forwarded to OnCustomProcessUpdateNotification. The switch handles no
        /// property itself, so the version and property id read below do not affect routing.
        /// </summary>
        internal override void ProcessUpdateNotification( NotificationUpdate notificationUpdate )
        {
            // Packets are processed in the order they appear in the notification.
            foreach( Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets )
            {
                int nVersion = packet.Version;
                // Property id cast from its int form.
                PropertyId propertyID = (PropertyId)packet.PropertyId_Int;
                switch (propertyID)
                {
                    default:
                        {
                            OnCustomProcessUpdateNotification( packet );
                            break;
                        }
                }
            }
        }
        #endregion update/create/delete notification processings


        /*
        * Find objects.
        */
        #region Find objects
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject( int nOid )
        {
            // Stays null if the search throws, which affects the finally log below.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
			
			// The start message is written only when debug logging is on. The result message in
			// the finally block is written in every case.
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

            try
            {
                // The actual search is in InternalFindObject; this method adds logging and error
                // handling.
                foundObject = InternalFindObject( nOid );
            }
            catch(Exception ex)
			{
				Logger.DoLog("VisionDataManager.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
			}
            finally
            {
                // The finally block also runs when the search threw. The "did not find" message
                // then follows the error log.
                if(foundObject != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}",  nOid, foundObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object",  nOid, ToString());
                }
            }

            // Null when neither this object nor any sub object has the OID.
            return foundObject;
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep( int nOid )
        {
            // Stays null if the deep search throws.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

			// Start message only in debug mode.
			if(Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                // Delegates to InternalFindObjectDeep, which also looks inside the blob-container
                // dictionary.
                foundObject = InternalFindObjectDeep( nOid );
            }
            catch( Exception ex)
			{
				Logger.DoLog("VisionDataManager.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
			}
            finally
            {
                // Logged from finally, so an exception also produces a "did not find" entry.
                if(foundObject != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",  nOid, foundObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object",  nOid, ToString());
                }
            }
		
            // Null when nothing in the deep search matched.
            return foundObject;
        }
        #endregion Find objects


        /*
        * GetChildServerObjects 
        */
        #region GetChildServerObjects 
        public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects )
        {
			// Checked before logging or traversal, so a null dictionary fails with
			// ArgumentNullException and no log entry.
			if ( dictServerObjects == null )
                throw new System.ArgumentNullException( "dictServerObjects" );

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

            try
            {
                // InternalGetChildServerObjects fills the caller's dictionary in place.
                InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
            }
            catch( Exception ex)
			{
				Logger.DoLog("VisionDataManager.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
			}
            finally
            {
				// Written from finally, so the count is logged even after a failure and shows how
				// many entries were collected up to that point.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
        #endregion GetChildServerObjects


        #region GetChildSubObjects
        public override void GetChildSubObjects( System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects )
        {
            // Null list rejected before any traversal.
            if ( childObjects == null )
                throw new System.ArgumentNullException( "childObjects" );


            try
            {
                // Appends to the caller's list; nothing is returned.
                InternalGetChildSubObjects( childObjects );
            }
            catch( Exception ex)
			{
				Logger.DoLog("VisionDataManager.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
			}
        }
        #endregion GetChildSubObjects


        /*
        * GetChildSubServerObjects
        */
        #region Internal FindServerObject


        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject( int nServerObjectId )
        {
            // Stays null if the search throws.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString() );
			}

            try
            {
                // Delegates to InternalFindServerObject.
                foundObject = InternalFindServerObject( nServerObjectId );
            }
            catch( Exception ex)
			{
				Logger.DoLog("VisionDataManager.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
			}
            finally
            {
                // Runs on success and after exceptions alike.
                if(foundObject != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object",  nServerObjectId, ToString() );
				}
            }

            // Null when no server object with that id was found.
            return foundObject;
        }
        #endregion Internal FindServerObject


        /*
        * GetParent() functionality
        */
        #region GetParent functionality

		public override bool IsReferencedInHierarchy( int nOid )
		{
            // False when the check throws, which is the value the finally log then shows.
            bool bReturnValue = false;

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

            try
            {
                // Delegates to InternalIsReferencedInHierarchy.
                bReturnValue = InternalIsReferencedInHierarchy( nOid );
            }
            catch( Exception ex)
			{
				Logger.DoLog("VisionDataManager.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
			}
            finally
            {
				// The result is logged in every case, including after an exception.
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, ToString() );
            }
            // Returns the value from the internal check.
            return bReturnValue;
        }
		#endregion GetParent functionality

        /*
        * IUndo
        */

#region Undo

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo( UndoOperation operation )
        {
            // Only the first property in the operation is read. Any further entries are ignored
            // here.
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            Object oValue = undoProperty.Value;

            // The switch has no cases of its own, so every property id reaches OnCustomUndo.
            PropertyId customPropId = id;
            {
                switch (customPropId)
                {
                    default:
                        {
                            // The custom handler returns the value to store.
                            oValue = OnCustomUndo( id, oValue );
                            break;
                        }
                }
            }

            // The value is written back into the same UndoProperty object, so the operation's
            // caller sees the result of OnCustomUndo.
            undoProperty.Value = oValue;

            return;
        }

#endregion Undo

        #region internal FindObject

        /// <summary>
        /// Matches this object by OID first. Otherwise the answer comes from InternalFindSubObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject( int nOid )
        {
            try
            {
                // Is it me
                if( this.OID == nOid )
                {
                    // Returns itself when the OID is its own.
                    return this;
                }

                // Is it any of my sub objects
                return this.InternalFindSubObject( nOid );

            }
            catch(Exception ex)
			{
				Logger.DoLog("VisionDataManager.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
			}
        }
        #endregion internal FindObject

        #region internal FindObjectDeep

        /// <summary>
        /// Search order: this object, then the contents of the blob-container dictionary, then the
        /// dictionary's own OID, then OnInternalFindObjectDeep. A match at an earlier step wins.
        /// For example, an OID held both by a container entry and by the dictionary returns the
        /// entry.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep( int nOid )
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                // Is it me
                if( this.OID == nOid )
                {
                    return this;
                }

                // Is it any of my embedded objects
                if( _fieldBlobContainers != null)
                {
                    // The dictionary is searched through its internal interface.
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBlobContainers).InternalFindObjectDeep( nOid );
                    if ( foundObject != null)
                    {
                        return foundObject;
                    }
                    // The dictionary's own OID is compared only after its contents were searched.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldBlobContainers).OID == nOid)
                    {
                        return _fieldBlobContainers;
                    }
                }

                // The custom fallback runs when neither this object nor the dictionary matched,
                // and also when the dictionary is null.
                foundObject = OnInternalFindObjectDeep( nOid );
                return foundObject;
            }
            catch(Exception ex)
			{
				Logger.DoLog("VisionDataManager.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
			}
        }
        #endregion internal FindObject

        #region Internal FindServerObject

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject( int nServerObjectId )
        {
            try
            {

        		// Stays null unless a match is found.
        		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                // Is it me
        		if( this.OID == nServerObjectId )
				{
					// This object matches its own id directly.
					return this;
				}

                // Is it any of my embedded objects
                if( _fieldBlobContainers != null)
                {
					// Only the dictionary's contents are searched. Unlike the deep find, the
					// dictionary's own OID is not compared here.
					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBlobContainers).InternalFindServerObject( nServerObjectId );
					if ( foundObject != null)
					{
						return foundObject;
					}
                }

                // The custom fallback decides the result when nothing matched.
                foundObject = OnInternalFindServerObject( nServerObjectId );
                return foundObject;
                }
            catch( Exception ex )
			{
				Logger.DoLog("VisionDataManager.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal FindServerObject
        #region internal GetChildServerObjects

        public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects )
        {
            try
            {
                // The level is an int passed by value, so the increment affects only what this
                // call passes to its children. For example, a call with level 2 passes 3 to the
                // dictionary and to OnInternalGetChildServerObjects, while the caller's value
                // stays 2.
                nHierarchyLevel++;

                // A dictionary flagged as a resource object is skipped, so it contributes no
                // server objects.
                if( _fieldBlobContainers != null && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldBlobContainers).IsResourceObject )
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBlobContainers).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
                }

                // The custom hook runs after the dictionary has contributed, and even when the
                // dictionary was skipped.
                OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
                    catch (Exception ex)
			{
				Logger.DoLog("VisionDataManager.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
			}
        }
		#endregion internal GetChildServerObjects

        #region internal GetChildSubObjects
        public override void InternalGetChildSubObjects( System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects )
        {
            try
    	    {
                // Do not look into sub objects not owned by this object. Check: GetChildSubObjects
                // Do not look into resource object sub objects. Check: GetChildSubObjects

                if( _fieldBlobContainers != null && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldBlobContainers).IsResourceObject && !((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldBlobContainers).IsNamedObject )
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBlobContainers).InternalGetChildSubObjects( childObjects );
                }

    			// The custom hook always runs after the conditional dictionary step.
    			OnInternalGetChildSubObjects( childObjects );
	        }
	        catch( Exception ex)
			{
				Logger.DoLog("VisionDataManager.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
		        throw;
    		}
        }
        #endregion internal GetChildSubObjects

        #region internal IsReferencedInHierarchy

        /// <summary>
        /// True when the OID is this object's, is found inside the dictionary, or is the
        /// dictionary's own OID. Otherwise the custom check decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy( int nOid )
        {
            try
            {
                // The fast path for this object's own OID.
                if( this.OID == nOid )
                {
                    return true;
                }

                if( _fieldBlobContainers != null )
                {
                    // Contents of the dictionary are checked before the dictionary's own OID,
                    // mirroring the deep find.
                    if( ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldBlobContainers).InternalIsReferencedInHierarchy( nOid ) )
                    {
                        return true;
                    }
                    // The dictionary itself counts as part of this hierarchy.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldBlobContainers).OID == nOid)
                    {
                            return true;
                    }
                }
				
				// Reached when the dictionary is null or nothing in it matched.
				return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
			{
				Logger.DoLog("VisionDataManager.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
			}
        }
        #endregion internal GetParent

    }
}
