namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using System.Net.Sockets;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

    /// <summary>
    /// <para>The component stereotype references a specific component.  Components are the leaves of the hierarchy tree because they can only reference their comment and collection objects as opposed to e.g. boardtypes which reference placements, etc.</para>
    /// </summary>
    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, IDeserializationCallback, IProxy, IUndo {

        /// <summary>
        /// Helper method to update the data from proxy object.
        /// </summary>
        internal override void ReloadInitialize() {
            // This is a single attempt with no alive check and no retry. Every exception,
            // communication errors included, is logged and rethrown to the caller.
            try {
                // Load the NI data from server.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component proxyData = this.GetChannel().LoadNi(this.OID);
                // The alive flag is set only after both the server call and LoadData succeed.
                this.LoadData(proxyData);

                // Mark that the current service instance is alive, 
                // because the call got through.
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex) {
                Logger.DoLog("Component.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Access the object data on server.
        /// </summary>
        public override void Reload() {
            // Each pass either probes the connection or performs the load, so a pass spent on
            // ForceCheckAlive loads nothing. With MaxNumberOfRetryAttempts = 3 and the service
            // marked dead, pass 0 probes and the load can first happen in pass 1. retryCount is
            // passed by ref to the helpers, so they can change how many passes remain. A limit of
            // 0 or less skips the load entirely.
            for (int retryCount = 0; (retryCount < SessionInstance.MaxNumberOfRetryAttempts); retryCount = (retryCount + 1)) {
                try {
                    // While the session is initializing, the dead flag is ignored and the call is
                    // attempted directly.
                    if (((SessionInstance.IsServiceAlive == false) 
                                && (SessionInstance.IsInitializing == false))) {
                        // This pass only checks the connection. The load follows on a later pass
                        // if IsServiceAlive is then true.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    }
                    else {
                        // Load the NI data from server.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component proxyData = this.GetChannel().LoadNi(this.OID);
                        // LoadData runs before the alive flag is set, so a failure while applying
                        // the data leaves the flag unchanged and goes to the catch blocks below.
                        this.LoadData(proxyData);

                        // Mark that the current service instance is alive, 
                        // because the call got through.
                        SessionInstance.IsServiceAlive = true;

                        // Success is the only way out through break. Otherwise the loop ends when
                        // retryCount reaches the limit or an exception escapes.
                        break;
                    }
                }
                catch (CommunicationException exception) {
                    // Only CommunicationException and SocketException are retried. The helper
                    // decides, through the ref counter, whether another pass follows.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                }
                catch (SocketException socketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                }
                catch (Exception ex) {
                    // Any other exception type is logged and rethrown at once, with no further
                    // passes.
                    Logger.DoLog("Component.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Collection handlers make one server call inside a transaction and have no retry loop, so
        /// communication errors reach whoever changed the collection. The -1 result means no
        /// server-assigned index; only OnCommentsAdding returns one.
        /// </summary>
        private Int32 OnBarcodesAdding(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                // Validation runs inside the scope before anything is sent. If it throws, the
                // server call is skipped and the scope is disposed without Commit.
                ValidateObjectSessionInstances(args.Item);
                // The cast throws InvalidCastException for an item that is not a Barcode. Only the
                // item's OID is sent.
                GetChannel().BarcodesAdd(this.OID, ((Barcode)(args.Item)).OID);
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnBarcodesRemoving(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                // The server removes by position, so the local list order must match the server's
                // at this point. IndexOf is taken from the current local list, and an item not
                // found there sends -1.
                GetChannel().BarcodesRemove(this.OID, Barcodes.IndexOf(((Barcode)(args.Item))));
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnBarcodesClearing(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                GetChannel().BarcodesClear(this.OID);
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnBarcodesSwapping(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                // Value1 and Value2 are passed through as positions, with no local range check.
                GetChannel().BarcodesSwap(this.OID, args.Value1, args.Value2);
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnBarcodesMoving(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                GetChannel().BarcodesMove(this.OID, args.Value1, args.Value2);
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnReserveTypesAdding(object sender, DictionaryChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
                // The key is cast to ObjectBase rather than IReserveType to reach its OID. A key
                // that does not derive from ObjectBase throws InvalidCastException before the
                // call.
                GetChannel().ReserveTypesAdd(this.OID, ((ObjectBase)(args.Key)).OID, ((FeederOffset)(args.Value)).OID);
                transaction.Commit();
            }

            // This check runs after Commit and outside the scope, so the server already holds the
            // new entry. An exception thrown here does not undo that entry through this
            // transaction.
            this.OnReserveTypesAddingBusinessRuleCheck(args);
            return index;
        }

        private Int32 OnReserveTypesRemoving(object sender, DictionaryChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                // Entries are removed by the key's OID, not by position, so dictionary order does
                // not matter here.
                GetChannel().ReserveTypesRemove(this.OID, ((ObjectBase)(args.Key)).OID);
                transaction.Commit();
            }

            // Like the adding check, this runs only after the removal has been committed.
            this.OnReserveTypesRemovingBusinessRuleCheck(args);
            return index;
        }

        /// <summary>
        /// Clearing runs no business rule check, unlike adding and removing.
        /// </summary>
        private Int32 OnReserveTypesClearing(object sender, DictionaryChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                GetChannel().ReserveTypesClear(this.OID);
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnCommentsAdding(object sender, DictionaryChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                // The server-returned index becomes the handler's result; every other handler
                // returns -1.
                index = GetChannel().CommentsAdd2(this.OID, ((Int32)(args.Key)), ((String)(args.Value)));
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnCommentsRemoving(object sender, DictionaryChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                // Comments are removed by their Int32 key, not by position.
                GetChannel().CommentsRemove(this.OID, ((Int32)(args.Key)));
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnCommentsClearing(object sender, DictionaryChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                GetChannel().CommentsClear(this.OID);
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnExternalLinksAdding(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                // This is the same validation as for barcodes, and it also runs before the server
                // call.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd(this.OID, ((ExternalLink)(args.Item)).OID);
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnExternalLinksRemoving(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                // The same positional rule as barcode removal applies: local and server order must
                // agree.
                GetChannel().ExternalLinksRemove(this.OID, ExternalLinks.IndexOf(((ExternalLink)(args.Item))));
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnExternalLinksClearing(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                GetChannel().ExternalLinksClear(this.OID);
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnExternalLinksSwapping(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                GetChannel().ExternalLinksSwap(this.OID, args.Value1, args.Value2);
                transaction.Commit();
            }

            return index;
        }

        private Int32 OnExternalLinksMoving(object sender, ListChangeArgs args) {
            int index = -1;

            using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                // Both positions go to the server unchanged, as in the barcode move.
                GetChannel().ExternalLinksMove(this.OID, args.Value1, args.Value2);
                transaction.Commit();
            }

            return index;
        }

        /// <summary>
        /// <para>Bit-packed values corresponding to t_COProperties (View them in VB's object browser), which affect how the component will be placed on a board.  Default: CO_GLUE | CO_PLACE/3 (Glue and Place).</para>
        /// Primitive.
        /// </summary>
        [DefaultValueAttribute(3)]
        [Documentation("Bit-packed values corresponding to t_COProperties (View them in VB\'s object brow" +
            "ser), which affect how the component will be placed on a board.  Default: CO_GLUE" +
            " | CO_PLACE/3 (Glue and Place).")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Int32 ActionProperties {
            get {
                return _fieldActionProperties;
            }
            // The whole packed value is compared and sent. Changing one flag means reading
            // ActionProperties, setting or clearing that bit, and assigning the result, which
            // costs one server round trip. The default 3 is binary 11, with the two lowest bits
            // set.
            set {

                // Equal values return before any server call or transaction is opened. Rewriting
                // the current value therefore sends nothing and records no rollback entry.
                if (_fieldActionProperties.Equals(value))
                    return;

                // The transaction scope allows to rollback the property set into the mirror data object
                // in case the setter fails with an exception. Otherwise the mirror data object would be in an
                // inconsistent state (changed but not submitted).
             using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

                // This uses the same probe-or-write pattern as Reload: a pass spent on
                // ForceCheckAlive does not send the value.
                for (int retryCount = 0; (retryCount < SessionInstance.MaxNumberOfRetryAttempts); retryCount = (retryCount + 1)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            // The server is written first. If this call throws, neither the
                            // rollback record nor the local field changes.
                            GetChannel().set_ActionProperties(this.OID, value);
                            // This must run before the field is assigned, because it records the
                            // value being replaced. Moved after the assignment, it would store the
                            // new value, and a rollback would then restore nothing.
                            this.RollbackManager.Set(_fieldActionProperties, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ActionProperties, this);
                            _fieldActionProperties = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                    }
                    catch (SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Component:int ActionProperties: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                 // Commit is reached whenever the loop ends without an exception escaping,
                 // including when the retry counter runs out. An escaping exception skips Commit,
                 // so the scope is disposed uncommitted.
                 transaction.Commit();
             }
              
            }
        }

        /// <summary>
        /// <para>Limits the number of feeders an optimizer will configure per component in a setup.  This is useful if, for example, you only have one reel of a particular component available.  In this case, you would set the MaxSetupCount = &apos;1&apos;.</para>
        /// 
        /// Primitive.
        /// </summary>
        [RangeValueAttribute((Int32)1, (Int32)999)]
        [DefaultValueAttribute(10)]
        [Documentation("Limits the number of feeders an optimizer will configure per component in a set" +
            "up.  This is useful if, for example, you only have one reel of a particular compo" +
            "nent available.  In this case, you would set the MaxSetupCount = \'1\'.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Int32 MaxSetupCount {
            get {
                return _fieldMaxSetupCount;
            }
            set {

                if (_fieldMaxSetupCount.Equals(value))
                    return;

                // The transaction scope allows to rollback the property set into the mirror data object
                // in case the setter fails with an exception. Otherwise the mirror data object would be in an
                // inconsistent state (changed but not submitted).
             using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

                for (int retryCount = 0; (retryCount < SessionInstance.MaxNumberOfRetryAttempts); retryCount = (retryCount + 1)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            GetChannel().set_MaxSetupCount(this.OID, value);
                            // As in ActionProperties, the old value is recorded before the field
                            // is overwritten.
                            this.RollbackManager.Set(_fieldMaxSetupCount, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_MaxSetupCount, this);
                            _fieldMaxSetupCount = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                    }
                    catch (SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Component:int MaxSetupCount: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                 transaction.Commit();
             }
              
            }
        }

        /// <summary>
        /// <para>Barcodes can uniquely identify a board, components for re-supply, or track location.  This property enables you to work with the BarcodeCollection to which you may add, remove, etc. different barcodes.</para>
        /// Collection.
        /// </summary>
        [Documentation("Barcodes can uniquely identify a board, components for re-supply, or track locat" +
            "ion.  This property enables you to work with the BarcodeCollection to which you m" +
            "ay add, remove, etc. different barcodes.")]
        [Model(true)]
        [CollectionType("Barcode", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public ListProxy<Barcode> Barcodes {
            get {
                return _fieldBarcodes;
            }
        }

        /// <summary>
        /// <para>Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.</para>
        /// <para>Keys: 1, Key type: IReserveType, Kind of stored objects: Single object</para>
        /// <para>Values: 1, Values type: FeederOffset, Kind of stored objects: Single object</para>
        /// Collection.
        /// </summary>
        [Documentation("Accesses a list of allowed waffle pack trays and feeder reserves for a particula" +
            "r component/component shape.")]
        [Model(true)]
        [CollectionType("IReserveType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [CollectionType("FeederOffset", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<IReserveType, FeederOffset> ReserveTypes {
            get {
                return _fieldReserveTypes;
            }
        }

        /// <summary>
        /// <para>Sets the number of components per reel to support slice detection.  Note:This property assumes you will be working with reels with a known number of components (e.g., new reels).  An information message with be generated towards the end of the reel to ensure easy splicing.</para>
        /// Primitive.
        /// </summary>
        [RangeValueAttribute((Int32)0, (Int32)999999)]
        [DefaultValueAttribute(0)]
        [Documentation("Sets the number of components per reel to support slice detection.  Note:This p" +
            "roperty assumes you will be working with reels with a known number of component" +
            "s (e.g., new reels).  An information message with be generated towards the end o" +
            "f the reel to ensure easy splicing.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Int32 ComponentsPerReel {
            get {
                return _fieldComponentsPerReel;
            }
            set {

                if (_fieldComponentsPerReel.Equals(value))
                    return;

                // The transaction scope allows to rollback the property set into the mirror data object
                // in case the setter fails with an exception. Otherwise the mirror data object would be in an
                // inconsistent state (changed but not submitted).
             using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

                for (int retryCount = 0; (retryCount < SessionInstance.MaxNumberOfRetryAttempts); retryCount = (retryCount + 1)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            GetChannel().set_ComponentsPerReel(this.OID, value);
                            this.RollbackManager.Set(_fieldComponentsPerReel, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ComponentsPerReel, this);
                            _fieldComponentsPerReel = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                    }
                    catch (SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Component:int ComponentsPerReel: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                 transaction.Commit();
             }
              
            }
        }

        /// <summary>
        /// Primitive.
        /// </summary>
        [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode.None)]
        [Documentation("Related to traceability, this flag turns on/off validation of component barcodes" +
            ".  Prior to 1.3, users would need to delete the barcodes to prevent checking the" +
            "m.  Now, the flag enables you to define the barcode data and turn on the validat" +
            "ion separately.")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode ValidationMode {
            get {
                return _fieldValidationMode;
            }
            set {

                if (_fieldValidationMode.Equals(value))
                    return;

                // The transaction scope allows to rollback the property set into the mirror data object
                // in case the setter fails with an exception. Otherwise the mirror data object would be in an
                // inconsistent state (changed but not submitted).
             using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

                for (int retryCount = 0; (retryCount < SessionInstance.MaxNumberOfRetryAttempts); retryCount = (retryCount + 1)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            // The enum travels as its Int32 value, so renumbering ValidationMode
                            // members changes what the server holds for existing settings.
                            GetChannel().set_ValidationMode_Int(this.OID, ((Int32)(value)));
                            this.RollbackManager.Set(_fieldValidationMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_ValidationMode, this);
                            _fieldValidationMode = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                    }
                    catch (SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Component:ProxyBizTypes.ValidationMode ValidationMode: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                 transaction.Commit();
             }
              
            }
        }

        /// <summary>
        /// <para>Enables IComponent and IComponentShape to work with a reject feeder.  Reject feeders function as a storage area for components that fail vision sytem inspections  can be transferred for safe keeping, as a opposed to the reject bin, where the components may be damaged.  Once a component is moved to a reject feeder, users can collect them and return them to the manufacturer.  You cannot pick up components from a reject feeder. Default: false</para>
        /// Primitive.
        /// </summary>
        [DefaultValueAttribute(false)]
        [Documentation("Enables IComponent and IComponentShape to work with a reject feeder.  Reject fee" +
            "ders function as a storage area for components that fail vision sytem inspection" +
            "s  can be transferred for safe keeping, as a opposed to the reject bin, where th" +
            "e components may be damaged.  Once a component is moved to a reject feeder, user" +
            "s can collect them and return them to the manufacturer.  You cannot pick up comp" +
            "onents from a reject feeder. Default: false")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool RejectFeeder {
            get {
                return _fieldRejectFeeder;
            }
            set {

                if (_fieldRejectFeeder.Equals(value))
                    return;

                // The transaction scope allows to rollback the property set into the mirror data object
                // in case the setter fails with an exception. Otherwise the mirror data object would be in an
                // inconsistent state (changed but not submitted).
             using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

                for (int retryCount = 0; (retryCount < SessionInstance.MaxNumberOfRetryAttempts); retryCount = (retryCount + 1)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            GetChannel().set_RejectFeeder(this.OID, value);
                            this.RollbackManager.Set(_fieldRejectFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_RejectFeeder, this);
                            _fieldRejectFeeder = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                    }
                    catch (SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Component:bool RejectFeeder: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                 transaction.Commit();
             }
              
            }
        }

        /// <summary>
        /// Flag that enables dipping for a Component
        /// Primitive.
        /// </summary>
        [DefaultValueAttribute(false)]
        [Documentation("Flag that enables dipping for a Component")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool DippingActive {
            get {
                return _fieldDippingActive;
            }
            set {

                if (_fieldDippingActive.Equals(value))
                    return;

                // The transaction scope allows to rollback the property set into the mirror data object
                // in case the setter fails with an exception. Otherwise the mirror data object would be in an
                // inconsistent state (changed but not submitted).
             using (TransactionScope transaction = new TransactionScope(SessionInstance)) {

                for (int retryCount = 0; (retryCount < SessionInstance.MaxNumberOfRetryAttempts); retryCount = (retryCount + 1)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else {
                            GetChannel().set_DippingActive(this.OID, value);
                            this.RollbackManager.Set(_fieldDippingActive, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Component_DippingActive, this);
                            _fieldDippingActive = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exception) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
                    }
                    catch (SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("Component:bool DippingActive: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                 transaction.Commit();
             }
              
            }
        }
    }
}
