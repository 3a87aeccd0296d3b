/*
 * Holds one slice of the server-backed recipe proxy's properties, which mirror state kept by a
 * remote service and reached through the session's channel. Each writable property skips the work
 * when the value is unchanged, and otherwise opens a transaction scope and runs a retry loop that
 * sends the new value to the server. Only after the server call returns does it record the old
 * value with the rollback manager and update the local field. Most getters return those cached
 * fields, while QuantityUnlimited and ConveyorLane2 ask the server on every read and keep nothing
 * locally. PrinterSetup stores a coupler id and turns it into an object only when first read.
 * Every path shares SessionInstance for its liveness flags and retry limit, and GetChannel for the
 * remote calls.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Services;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;



    /// <summary>Description of Recipe.</summary><remarks>The recipe is connected to production machines and identifies ("recipe routing") a templates for a particular PCBA type that includes all the machine settings needed to assemble it. Each routing includes direct or indirect references to how the machine should be configured to pick and place electronic components of all types. These configurations define the following: which component types are used; which feeder devices are needed and what slots these components should be fed from; how the package dispensers and trays should be arranged to supply the components to the machine; how the feeders should be positioned on the dispensers; where on the machine placement head to place the components; and what specific components and component locations should be used when more than one type is available.</remarks>
    public sealed partial class Recipe : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject
    {
        /// <summary>Controls the Split Table Mode of the optimizer.</summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode.IgnoreSplitLevel)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Controls the Split Table Mode of the optimizer.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode SplitTableModeSetting
        {
            // Returns the cached field with no server round trip, so it reflects the last value
            // this proxy wrote or loaded.
            get
            {
                return _fieldSplitTableModeSetting;
            }
            set
            {
                // An unchanged value returns before any scope is opened, so no server call is made
                // and no rollback entry is recorded; for example, setting IgnoreSplitLevel while
                // the field already holds IgnoreSplitLevel does nothing.
                if (this._fieldSplitTableModeSetting.Equals(value)) return;
                // The scope wraps the whole retry loop, so all attempts belong to one transaction;
                // Commit below is reached only if the loop ends without an exception escaping.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __Scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // The loop header never advances the counter; it is passed by ref to the
                    // channel helpers, so the number of attempts made depends on how they change
                    // it.
                    for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // While the session is marked dead and not initializing, no server
                            // call is tried; during initialization the call goes ahead even if the
                            // service is not marked alive.
                            if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                            {
                                // The helper receives the counter by ref, and continue restarts
                                // the loop so the liveness flags are re-read before any channel
                                // call.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                                continue;
                            }
                            // The enum is sent as its integer value, so the server and this enum
                            // must agree on the numbering.
                            GetChannel().set_SplitTableModeSetting_Int(this.OID, (int)value);
                            // The rollback manager is given the old field value only after the
                            // server accepted the new one, so a failed call leaves neither a
                            // rollback entry nor a changed field.
                            RollbackManager.Set(this._fieldSplitTableModeSetting, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SplitTableModeSetting, this);
                            // The local cache is updated last, after both the server write and the
                            // rollback record have succeeded.
                            this._fieldSplitTableModeSetting = value;
                            // A completed call proves the channel works, so the liveness flag is
                            // raised for later calls on the same session.
                            if (!(SessionInstance.IsServiceAlive))
                            {
                                SessionInstance.IsServiceAlive = true;
                            }
                            // Success leaves the retry loop at once; any path that reaches here
                            // skips the remaining attempts.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __ex)
                        {
                            // Communication faults are not rethrown here; the helper gets the
                            // counter by ref and the loop tries again unless the helper throws.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __ex)
                        {
                            // Socket faults take the same retry path as communication faults.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Exception __ex)
                        {
                            // Any other exception is logged at error level and ends the loop with
                            // no retry.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                            // The bare rethrow keeps the original stack trace and leaves the using
                            // block, so the scope is disposed without Commit being called.
                            throw;
                        }
                    }
                    // Runs after a break, or after the counter reaches MaxNumberOfRetryAttempts
                    // without a break.
                    __Scope.Commit();
                }
            }
        }

        /// <summary>Defines the unit, which is used to count the lot size. Default is counting boards</summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit.CountBoards)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the unit, which is used to count the lot size. Default is counting boards")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit LotSizeCountUnit
        {
            // Has no setter and makes no server call; it returns whatever the field holds.
            get => _fieldLotSizeCountUnit;
        }

        /// <summary>A collection of boards that have to be produced by the Fan Out Wafer Level Process.</summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A collection of boards that have to be produced by the Fan Out Wafer Level Process.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("WaferLevelPackageBoardElement", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<WaferLevelPackageBoardElement> WaferLevelPackageBoardElements
        {
            // Returns the list proxy held in the field without contacting the server; the property
            // has no setter, so callers change the collection through the returned object rather
            // than by replacing it.
            get => _fieldWaferLevelPackageBoardElements;
        }
    
        /// <summary>Collection which contains references to external documents.</summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            // Same pattern as the board element list: a getter only, returning the field's list
            // proxy as it stands.
            get => _fieldExternalLinks;
        }

        /// <summary>Special handling attributes of the recipe</summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeHandling.None)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Special handling attributes of the recipe")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeHandling SpecialHandling
        {
            get
            {
                // Returns the cached handling value with no server call.
                return _fieldSpecialHandling;
            }
            set
            {
                // An unchanged value returns early, so re-assigning the current handling opens no
                // scope and sends nothing.
                if (this._fieldSpecialHandling.Equals(value)) return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __Scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Uses the same retry loop as SplitTableModeSetting: the counter moves only
                    // through the ref helpers, and a liveness check comes before each server call.
                    for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                                continue;
                            }
                            // The handling value is sent as its integer form to the int-based
                            // channel setter.
                            GetChannel().set_SpecialHandling_Int(this.OID, (int)value);
                            // The old handling is recorded only after the server call returned,
                            // and the field is overwritten only after that.
                            RollbackManager.Set(this._fieldSpecialHandling, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SpecialHandling, this);
                            this._fieldSpecialHandling = value;
                            if (!(SessionInstance.IsServiceAlive))
                            {
                                SessionInstance.IsServiceAlive = true;
                            }
                            // Ends the retries on the first successful write.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Exception __ex)
                        {
                            // Non-communication errors are logged under this property's name and
                            // rethrown, skipping Commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:ProxyBizTypes.RecipeHandling SpecialHandling: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                            throw;
                        }
                    }
                    // Commit runs only if no exception escaped the loop.
                    __Scope.Commit();
                }
            }
        }

        /// <summary>In case this is a recipe with fractional headschedules this is the index of the fraction.</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 999)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case this is a recipe with fractional headschedules this is the index of the fraction.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int FractionNumber
        {
            get
            {
                // Returns the cached fraction index.
                return _fieldFractionNumber;
            }
            set
            {
                // An equal index returns at once; for example, writing 0 while the field already
                // holds 0 makes no server call.
                if (this._fieldFractionNumber.Equals(value)) return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __Scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Retries follow the same shape as the enum setters, but the value is an int
                    // and goes to the channel without a cast.
                    for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                                continue;
                            }
                            // The value is passed to the server unchanged; the 0 to 999 range in
                            // the attribute is not checked in this setter.
                            GetChannel().set_FractionNumber(this.OID, value);
                            // The old index is stored for rollback only after the server accepted
                            // the new one.
                            RollbackManager.Set(this._fieldFractionNumber, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionNumber, this);
                            this._fieldFractionNumber = value;
                            if (!(SessionInstance.IsServiceAlive))
                            {
                                SessionInstance.IsServiceAlive = true;
                            }
                            // Leaves the loop once the write succeeded.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Exception __ex)
                        {
                            // Other exceptions are logged and rethrown, so the scope is disposed
                            // without Commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:int FractionNumber: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                            throw;
                        }
                    }
                    __Scope.Commit();
                }
            }
        }

        /// <summary>In case this is a recipe which contains fractional head schedules the value contains the count of the fractions. Can be used with the FractionNumber attribute.</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 999)]
        [System.ComponentModel.DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In case this is a recipe which contains fractional head schedules the value contains the count of the fractions. Can be used with the FractionNumber attribute.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int FractionCount
        {
            get
            {
                // Returns the cached fraction count with no server call.
                return _fieldFractionCount;
            }
            set
            {
                // Re-assigning the same count returns before any transaction is opened.
                if (this._fieldFractionCount.Equals(value)) return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __Scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                                continue;
                            }
                            // The count goes to the server as given; the 1 to 999 range in the
                            // attribute is not checked here, and this setter does not compare it
                            // with FractionNumber.
                            GetChannel().set_FractionCount(this.OID, value);
                            // The rollback entry holds the previous count and is written only
                            // after the server call succeeded.
                            RollbackManager.Set(this._fieldFractionCount, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionCount, this);
                            this._fieldFractionCount = value;
                            if (!(SessionInstance.IsServiceAlive))
                            {
                                SessionInstance.IsServiceAlive = true;
                            }
                            // A successful write ends the retries.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Exception __ex)
                        {
                            // Non-communication errors are logged with this property's name and
                            // rethrown without retry.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:int FractionCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                            throw;
                        }
                    }
                    // Commit is reached only when the loop exits normally.
                    __Scope.Commit();
                }
            }
        }

        /// <summary>Coupler to a printer setup, which contains the current configuration of the printers in the line.</summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Coupler to a printer setup, which contains the current configuration of the printers in the line.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public PrinterSetup PrinterSetup
        {
            get
            {
                // Errors while resolving the reference are logged and rethrown, so a failed lookup
                // is not hidden behind a null result.
                try
                {
                    // The object is resolved lazily: the field stays null until the first read
                    // after a coupler id has been loaded.
                    if (this._fieldPrinterSetup == null)
                    {
                        // Without a loaded coupler id there is nothing to resolve, and the getter
                        // returns null.
                        if(_fieldPrinterSetupId.IsLoaded)
                        {
                            // The helper resolves the id into a PrinterSetup for this session, and
                            // the result is cached in the field so later reads skip the lookup.
                            _fieldPrinterSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
                        }
                    }
                    // Returns null when no id is loaded, or when the helper returned null.
                    return this._fieldPrinterSetup;
                }
                catch (System.Exception __ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                    throw;
                }
            }
            set
            {
                // Returns early in two cases: the cached object equals the new value, or no id is
                // loaded and null is assigned, which means the reference is already empty. For
                // example, with an id loaded but the field not yet resolved, assigning null still
                // goes on and clears the reference.
                if (this._fieldPrinterSetup != null && this._fieldPrinterSetup.Equals(value) || !_fieldPrinterSetupId.IsLoaded && value == null) return;
                // Called before the scope is opened, so an exception here leaves no transaction
                // and sends nothing to the server.
                ValidateObjectSessionInstances(value);
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __Scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Same retry loop as the other setters, with one branch for setting a
                    // reference and one for clearing it.
                    for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                                continue;
                            }
                            // Chooses between sending the new object's OID and clearing the
                            // reference on the server.
                            if (value != null)
                            {
                                GetChannel().set_PrinterSetupRef(this.OID, value == null ? (int?)null : value.OID);
                                // The coupler id is updated to the new OID, so it stays in step
                                // with the cached object used by the getter.
                                _fieldPrinterSetupId.SetOID(value.OID, SessionInstance);
                                // The old object, which may be null if it was never resolved, is
                                // what gets recorded for rollback.
                                RollbackManager.Set(this._fieldPrinterSetup, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_PrinterSetupRef, this);
                                this._fieldPrinterSetup = value;
                            }
                            else 
                            {
                                // Clearing goes through a separate channel call that is passed a
                                // null id.
                                GetChannel().set_PrinterSetup(this.OID, (int?)null);
                                // An id of 0 marks the coupler as pointing at no printer setup.
                                _fieldPrinterSetupId.SetOID(0, SessionInstance);
                                // The rollback entry for the cleared reference uses the same
                                // property id as when a reference is set.
                                RollbackManager.Set(this._fieldPrinterSetup, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_PrinterSetupRef, this);
                                // The cache is emptied so the getter does not return the old
                                // object.
                                this._fieldPrinterSetup = null;
                            }
                            if (!(SessionInstance.IsServiceAlive))
                            {
                                SessionInstance.IsServiceAlive = true;
                            }
                            // Either branch ends the retries once its server call returned.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Exception __ex)
                        {
                            // Other exceptions are logged under the PrinterSetup name and
                            // rethrown, skipping Commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:ProxyBiz.PrinterSetup PrinterSetup: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                            throw;
                        }
                    }
                    // Commit runs only if neither branch threw an exception that escaped.
                    __Scope.Commit();
                }
            }
        }

        /// <summary>Make sure that the recipe can be produced on all (both) conveyor lanes of the line.</summary>
        [System.ComponentModel.DefaultValue(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Make sure that the recipe can be produced on all (both) conveyor lanes of the line.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool CheckIntegrityForAllConveyorLanes
        {
            get
            {
                // Returns the cached flag with no server call.
                return _fieldCheckIntegrityForAllConveyorLanes;
            }
            set
            {
                // An unchanged flag returns at once, so writing true over true sends nothing.
                if (this._fieldCheckIntegrityForAllConveyorLanes.Equals(value)) return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __Scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                                continue;
                            }
                            // The bool goes to the channel as is, with no integer conversion.
                            GetChannel().set_CheckIntegrityForAllConveyorLanes(this.OID, value);
                            // The old flag is recorded for rollback only after the server accepted
                            // the change.
                            RollbackManager.Set(this._fieldCheckIntegrityForAllConveyorLanes, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_CheckIntegrityForAllConveyorLanes, this);
                            this._fieldCheckIntegrityForAllConveyorLanes = value;
                            if (!(SessionInstance.IsServiceAlive))
                            {
                                SessionInstance.IsServiceAlive = true;
                            }
                            // A successful write ends the retries.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Exception __ex)
                        {
                            // Other exceptions are logged and rethrown, leaving the scope
                            // uncommitted.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:bool CheckIntegrityForAllConveyorLanes: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                            throw;
                        }
                    }
                    __Scope.Commit();
                }
            }
        }

        /// <summary>Determines the optimization mode in case the board element 2 collection has content.</summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeBoard2OptimizationMode.SynchronousConveyorMode)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the optimization mode in case the board element 2 collection has content.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeBoard2OptimizationMode BoardElement2OptimzationMode
        {
            get
            {
                // Returns the cached optimization mode with no server call.
                return _fieldBoardElement2OptimzationMode;
            }
            set
            {
                // An unchanged mode returns before any scope or server call.
                if (this._fieldBoardElement2OptimzationMode.Equals(value)) return;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __Scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                                continue;
                            }
                            // The mode is sent as its integer value.
                            GetChannel().set_BoardElement2OptimzationMode_Int(this.OID, (int)value);
                            // The rollback entry keeps the previous mode and is written only after
                            // the server call succeeded.
                            RollbackManager.Set(this._fieldBoardElement2OptimzationMode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_BoardElement2OptimzationMode, this);
                            this._fieldBoardElement2OptimzationMode = value;
                            if (!(SessionInstance.IsServiceAlive))
                            {
                                SessionInstance.IsServiceAlive = true;
                            }
                            // Leaves the loop once the write succeeded.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Exception __ex)
                        {
                            // Non-communication errors are logged under this property's name and
                            // rethrown.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:ProxyBizTypes.RecipeBoard2OptimizationMode BoardElement2OptimzationMode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                            throw;
                        }
                    }
                    // Commit runs only when the loop exits normally.
                    __Scope.Commit();
                }
            }
        }

        /// <summary>QuantityUnlimited is an extension of lot size for setting the ugly -1 if this is set to true. When changed from true to false it will set the LotSize to 1.</summary>
        [System.ComponentModel.DefaultValue(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("QuantityUnlimited is an extension of lot size for setting the ugly -1 if this is set to true. When changed from true to false it will set the LotSize to 1.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public bool QuantityUnlimited
        {
            get
            {
                // Starts as false, and false is returned when the loop ends without a successful
                // read.
                bool __rVal = false;
                // The getter keeps no cached copy and asks the server on every read, using the
                // same liveness and retry handling as the setters but without a transaction scope.
                for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                            continue;
                        }
                        // The result comes straight from the server for this object's OID.
                        __rVal = GetChannel().get_QuantityUnlimited(this.OID);
                        if (!(SessionInstance.IsServiceAlive))
                        {
                            SessionInstance.IsServiceAlive = true;
                        }
                        // The first successful read ends the loop.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException __ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException __ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                    }
                    catch (System.Exception __ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:bool QuantityUnlimited: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                        // Non-communication errors are logged and rethrown, so a caller never gets
                        // the default false for such a failure.
                        throw;
                    }
                }
                return __rVal;
            }
            set
            {
                // The setter does not compare with a current value, so each assignment opens a
                // scope and sends the value to the server.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope __Scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                                continue;
                            }
                            // Nothing is recorded with the rollback manager and no local field
                            // changes, because the value lives only on the server.
                            GetChannel().set_QuantityUnlimited(this.OID, value);
                            if (!(SessionInstance.IsServiceAlive))
                            {
                                SessionInstance.IsServiceAlive = true;
                            }
                            // Ends the retries after the server call returned.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                        }
                        catch (System.Exception __ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:bool QuantityUnlimited: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                            // The rethrow leaves both the loop and the using block, so Commit is
                            // skipped and the business rule hook below is not reached.
                            throw;
                        }
                    }
                    // Commits the server write before the business rule hook runs.
                    __Scope.Commit();
                }
                // Runs after the scope has been disposed, so the rule check sees the committed
                // value.
                OnBusinessRuleCheckSetQuantityUnlimited();
            }
        }

        /// <summary>Get the type of the Board2 conveyor lane. This is just opposite of the Board1 Conveyor Lane selected.</summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType.RightLane)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Get the type of the Board2 conveyor lane. This is just opposite of the Board1 Conveyor Lane selected.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType ConveyorLane2
        {
            get
            {
                // Starts as Undefined, which is what callers get if the loop ends without a
                // successful read.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType __rVal = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType.Undefined;
                // Every read goes to the server, with the same retry and liveness handling as the
                // other remote calls; no value is cached.
                for (int __i = 0; __i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __i);
                            continue;
                        }
                        // The server returns an int, which is cast to the lane enum, so the
                        // numbering on both sides must match.
                        __rVal = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)GetChannel().get_ConveyorLane2_Int(this.OID);
                        if (!(SessionInstance.IsServiceAlive))
                        {
                            SessionInstance.IsServiceAlive = true;
                        }
                        // The first successful read ends the loop.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException __ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException __ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref __i, __ex, SessionInstance);
                    }
                    catch (System.Exception __ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Recipe:ProxyBizTypes.ConveyorLaneType ConveyorLane2: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, __ex);
                        // Other exceptions are logged and rethrown instead of being turned into
                        // Undefined.
                        throw;
                    }
                }
                // Returns either the lane read from the server or Undefined when no read
                // succeeded.
                return __rVal;
            }
        }
    }
}
