/*
 * Keeps a local copy of nine nozzle properties: Sort, TypeRingColor, SortRingColor, Material,
 * Concave, ConcaveDiameter, ConcaveWidth, FlatDiameter and VacuumCrossSection. Getters return the
 * cached field without contacting the server. Every setter follows one path: skip resource
 * objects, skip unchanged values, open a TransactionScope on SessionInstance, lock LockObject and
 * try the channel call in a retry loop. On success it records the old value with RollbackManager,
 * updates the cache and marks the session alive. Two private handlers pass swap and move changes
 * on external links to the channel inside their own transaction, without any retry loop.
 */
using System;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using IObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Describes the type, size, and other characteristics of a nozzle.
    /// </summary>
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject
    {
#region Methods

        /// <summary>
        /// Takes the handler shape of sender plus ListChangeArgs, but reads only args.Value1 and
        /// args.Value2. It sends them with OID_Long to the channel's ExternalLinksSwap_Long. It
        /// changes no local state in this class, so any cached link list must be kept in step by
        /// whoever raised the change.
        /// </summary>
        private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args) 
        {
            // The logging scope is named after the handler and disposed when the block exits, on
            // the normal path and when an exception passes through.
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                // Starts at -1 and is not reassigned anywhere in the method, so a normal return
                // always yields -1, whatever the channel call did.
                Int64 functionReturnValue = -1;
  

                // Unlike the property setters, this call has no retry loop and no liveness check.
                // A CommunicationException or SocketException from the channel leaves the method
                // immediately, and the using statement disposes the scope without Commit having
                // run.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // LockObject is the same lock the property setters take, so a swap cannot
                    // interleave with a setter's channel call on this object from another thread.
                    lock (LockObject)
                    {
                        // The two argument values are passed in the order they arrive in
                        // ListChangeArgs; swapping them would send a different request to the
                        // server.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }

                    // Commit is reached only after the channel call returned without throwing, so
                    // the scope is committed only for a completed swap.
                    scope.Commit();
                }
				

                // Returned after the transaction scope is disposed, so the caller sees the result
                // only once the commit step is finished.
                return functionReturnValue;

            }
        }

        /// <summary>
        /// Same structure as OnExternalLinksSwapping. The only difference is that the two values
        /// from ListChangeArgs go to ExternalLinksMove_Long instead of the swap operation.
        /// </summary>
        private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args) 
        {
            // Named logging scope for the move handler; disposal runs on both normal and
            // exceptional exit.
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                // Never changed after this line, so -1 is the value every normal return hands
                // back.
                Int64 functionReturnValue = -1;
  

                // One transaction per move request. There is no retry here, so a communication
                // failure propagates to the code that raised the list change.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // Holding LockObject keeps this channel call from overlapping the channel
                    // calls in the setters below on the same instance.
                    lock (LockObject)
                    {
                        // The object's identity OID_Long tells the server which nozzle type's
                        // external link list to change.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }

                    // Skipped if the move call throws, because the exception leaves the using
                    // block before this line.
                    scope.Commit();
                }
				

                // The result is independent of the channel call and is not used to report success.
                return functionReturnValue;

            }
        }

#endregion Methods

#region Properties


#region Sort

        /// <summary>
        /// DefaultValueAttribute is metadata read by designers and serializers; it does not assign
        /// the backing field, so the field's initial value is set elsewhere. The Documentation text
        /// describes the meaning of the enum values.
        /// </summary>
        [DefaultValue(global::  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleSort.Undefined)]
        [Documentation("Categorizes nozzles by series (e.g., 7xx [Revolver 12 and 6], 8xx" +
                       "[Revolver 6], 4xx [IC], and so on).  Useful for putting nozzles into nozzle chan" +
                       "gers. Default: NS_UNDEFINED")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
        public   Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleSort Sort
        {

            // Pushes the new Sort to the server first and only then updates the cache, so the
            // cache never shows a value the server rejected with a non-communication exception.
            // Example: the field holds Undefined and the value Undefined is set, so the method
            // returns before any transaction or lock.
            set
            {
		        // The scope wraps the whole setter, including the early returns, so the warning
		        // for resource objects is logged inside it.
		        using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.NozzleSort Sort"))
		        {
                    // Resource objects accept no property writes. The setter logs a warning and
                    // returns instead of throwing, so callers that do not check IsResourceObject
                    // first see their write silently ignored.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.Sort: Calling setter on a Resource object will just return." +
                                     " Please adjust the client code to check if IsResourceObject before making calls." +
                                     "", Logger.LogLevel.Warn);
                        // Returns before the equality check and the transaction, so nothing is
                        // sent to the server and the cached value stays as it was.
                        return;
                    }

                    //Don't Set if value unchanged
                    if (_fieldSort.Equals(value))
                        return;

                    // The transaction is opened only once a real change is pending; an unchanged
                    // value never creates a scope.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        // Counts failed attempts. It is only advanced through the ref parameters
                        // passed to the ReliableChannelHelper methods, never directly in this
                        // setter.
                        int numberOfRetries = 0;


                        // The lock sits inside the transaction scope and covers the whole retry
                        // loop, so another thread writing any property of this object waits until
                        // all retries finish.
                        lock (LockObject)
                        {
                            // The loop ends either through the break after a successful channel
                            // call or once numberOfRetries reaches
                            // SessionInstance.MaxNumberOfRetryAttempts.
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the session is flagged as not alive and is not
                                    // initializing, this pass only calls ForceCheckAlive with the
                                    // retry counter and sends nothing. The value goes out on a
                                    // later pass, and only if by then IsServiceAlive or
                                    // IsInitializing is true. During initialization the call is
                                    // attempted even while the session is flagged dead.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    else
                                    {

                                        // The channel takes the enum as an int, so the cast sends
                                        // its underlying numeric value; the enum's numbering must
                                        // match what the server expects.
                                        GetChannel().set_Sort_Int_Long(OID_Long, ((int)value));
                                        // Runs before the assignment below so that RollbackManager
                                        // receives the previous Sort together with its PropertyId
                                        // and this object. Swapping these two lines would record
                                        // the new value instead.
                                        RollbackManager.Set(_fieldSort, PropertyId.NozzleType_Sort, this);
                                        // The cache is updated only after the server call returned
                                        // and the rollback entry exists, so getters never show a
                                        // value that has no rollback record.
                                        _fieldSort = value;
                                        // A successful call proves the channel works, so later
                                        // setters on this session skip the ForceCheckAlive branch.
                                        SessionInstance.IsServiceAlive = true;
                                        
                                        // Leaves the retry loop so the value is sent only once;
                                        // without it the loop would keep calling the server until
                                        // the retry limit.
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Communication failures are handed to the helper together
                                    // with the retry counter and the session. Unless the helper
                                    // throws, the loop tries again.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    // Socket errors are treated the same way as WCF communication
                                    // errors, with the same shared retry counter.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Any other exception is logged at error level and rethrown
                                    // with its original stack. The using block then disposes the
                                    // scope without Commit, and the cached field keeps its old
                                    // value.
                                    Logger.DoLog("NozzleType:ProxyBizTypes.NozzleSort Sort: Got exception!", Logger.LogLevel.Error, exc);
                                    // Rethrows so the caller sees the original exception type
                                    // instead of having it turned into a retry.
                                    throw;
                                }
                            }
                        }

                        // Also reached when the loop ends because the retry limit was hit without
                        // the channel call succeeding; in that case the cached field still holds
                        // the old value.
                        scope.Commit();
                    }
                }

                
            }
	

            // Reads only the cached field, with no lock, server call or retry, so it reflects the
            // last successful local set or whatever value the field was loaded with.
            get
            {

                return _fieldSort;
		} 
        }
	#endregion Sort

#region TypeRingColor

        /// <summary>
        /// The null default is descriptive metadata only; it neither initializes nor validates the
        /// Color field.
        /// </summary>
        [DefaultValue(null)]
        [Documentation("New nozzles (7xx, 9xx, and 8xx) have two color rings, which enable users to" +
                       " distinguish between different nozzles.  Use this property for depicting nozzle" +
                       " type color in SIPLACE Pro Desk. 1: Nozzle size color identifier2: Nozzle type" +
                       " color identifier(Each different Nozzle of a certain type (like 7xx or 8xx) has" +
                       " a unique color. So you can either distinguish a nozzle name by it\'s type color" +
                       " or it\'s measurements. The type color is the first ring near the upper end of a" +
                       " nozzle towards the head.)")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
        public   System.Drawing.Color TypeRingColor
        {

            // Same push-then-cache sequence as Sort, but the Color struct is sent to the channel
            // unchanged instead of being cast to an int.
            set
            {
		        using (new Log4NetRuntimeContextScope("set_System.Drawing.Color TypeRingColor"))
		        {
                    // Writes are rejected for resource objects before any comparison, so even an
                    // unchanged value on a resource object produces the warning.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.TypeRingColor: Calling setter on a Resource object will just return" +
                                     "." +
                                     " Please adjust the client code to check if IsResourceObject before making calls" +
                                     "." +
                                     "", Logger.LogLevel.Warn);
                        return;
                    }

                    //Don't Set if value unchanged
                    if (_fieldTypeRingColor.Equals(value))
                        return;

                    // Reached only when Color.Equals found a difference. Color.Equals compares the
                    // name and known-color state as well as the ARGB value, so replacing Color.Red
                    // with Color.FromArgb(255, 255, 0, 0) still counts as a change and goes to the
                    // server.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int numberOfRetries = 0;


                        // Serializes this write with the other setters and the link handlers that
                        // share LockObject.
                        lock (LockObject)
                        {
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // A pass that only checks liveness still counts toward the
                                    // retry limit through the ref counter, as far as
                                    // ForceCheckAlive advances it.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    else
                                    {

                                        // The channel receives the Color exactly as given,
                                        // including its name information, so what the server
                                        // stores depends on how it handles named colors.
                                        GetChannel().set_TypeRingColor_Long(OID_Long, value);
                                        // The rollback entry keeps the old Color under
                                        // PropertyId.NozzleType_TypeRingColor; it must be written
                                        // before the field below is overwritten.
                                        RollbackManager.Set(_fieldTypeRingColor, PropertyId.NozzleType_TypeRingColor, this);
                                        _fieldTypeRingColor = value;
                                        // Set after a successful send so that a session earlier
                                        // marked as not alive is treated as alive again.
                                        SessionInstance.IsServiceAlive = true;
                                        
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Communication errors here do not leave the setter by
                                    // themselves; control goes back to the loop condition.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Errors that are not communication-related end the retry loop
                                    // at once instead of being retried.
                                    Logger.DoLog("NozzleType:System.Drawing.Color TypeRingColor: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        // Commit is skipped only when an exception leaves the loop; an ordinary
                        // loop exit always commits.
                        scope.Commit();
                    }
                }

                
            }
	

            get
            {

                // Returns the cached Color without contacting the server, so a change made on the
                // server by another client is not seen here.
                return _fieldTypeRingColor;
		} 
        }
	#endregion TypeRingColor

#region SortRingColor

        /// <summary>
        /// The Documentation text gives a default of black, while DefaultValue says null; neither
        /// attribute assigns the field.
        /// </summary>
        [DefaultValue(null)]
        [Documentation("New nozzles (7xx, 9xx, and 8xx) have two color rings, which enable users to" +
                       " distinguish between different nozzles.  Use this property for depicting nozzle" +
                       " size color in SIPLACE Pro Desk. Default: RGB(0,0,0) 1: Nozzle size color ident" +
                       "ifier2: Nozzle type color identifier(Each Nozzle family is of a certain type (li" +
                       "ke 7xx or 8xx) plus a certain material (72x, 73x). Both information together are" +
                       " assigned to a ring color. The ring color is the second ring near the point of a" +
                       " nozzle where the component will be taken. People from constructional " +
                       "department call it \'family color\'.)")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
        public   System.Drawing.Color SortRingColor
        {

            // The second ring color follows the same rules as TypeRingColor: resource objects and
            // unchanged values return early, and any other value goes to the server before the
            // cache is updated.
            set
            {
		        using (new Log4NetRuntimeContextScope("set_System.Drawing.Color SortRingColor"))
		        {
                    // Checked first so that a resource object never opens a transaction or takes
                    // the lock.
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.SortRingColor: Calling setter on a Resource object will just re" +
                                     "turn. Please adjust the client code to check if IsResourceObject before making" +
                                     " calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    //Don't Set if value unchanged
                    if (_fieldSortRingColor.Equals(value))
                        return;

                    // One scope covers every retry of this write; all attempts share the same
                    // transaction.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int numberOfRetries = 0;


                        // Taken after the scope is created and released before Commit, so Commit
                        // runs outside the lock.
                        lock (LockObject)
                        {
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // An initializing session bypasses the liveness check, so
                                    // during setup the call goes straight to the channel even if
                                    // the session is flagged as not alive.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    else
                                    {

                                        // Sends only this one property. The other ring color is
                                        // not touched, so the two colors can be changed one at a
                                        // time.
                                        GetChannel().set_SortRingColor_Long(OID_Long, value);
                                        // Records the old SortRingColor so a rollback can restore
                                        // it; the PropertyId tells it apart from the TypeRingColor
                                        // entry.
                                        RollbackManager.Set(_fieldSortRingColor, PropertyId.NozzleType_SortRingColor, this);
                                        _fieldSortRingColor = value;
                                        SessionInstance.IsServiceAlive = true;
                                        
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // The helper receives the counter by reference and may change
                                    // it, which is what lets the loop condition end the retries.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // The log message carries the property name and type so
                                    // failures can be told apart from the other setters' errors.
                                    Logger.DoLog("NozzleType:System.Drawing.Color SortRingColor: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        // With the lock already released, the commit does not block other threads
                        // waiting to write to this object.
                        scope.Commit();
                    }
                }

                
            }
	

            get
            {

                // Returns the cached ring color without locking, so a read during another thread's
                // set sees either the old or the new value.
                return _fieldSortRingColor;
		} 
        }
	#endregion SortRingColor

#region Material

        /// <summary>
        /// Like Sort, this is an enum with an Undefined member as the declared default; the
        /// attribute does not initialize the field.
        /// </summary>
        [DefaultValue(global::  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleMaterial.Undefined)]
        [Documentation("Describes the material of which a nozzle is composed (e.g., ceramic).  Default" +
                       ": NM_UNDEFINED")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
        public   Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleMaterial Material
        {

            // Example: the field holds Undefined and a new material is set. The value is sent as
            // an int, the old Undefined is handed to RollbackManager, and the field is updated.
            set
            {
		        using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.NozzleMaterial Material"))
		        {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.Material: Calling setter on a Resource object will just return. " +
                                     "Please adjust the client code to check if IsResourceObject before making calls" +
                                     ".", Logger.LogLevel.Warn);
                        return;
                    }

                    //Don't Set if value unchanged
                    if (_fieldMaterial.Equals(value))
                        return;

                    // Opened only after the resource and equality checks have passed, so rejected
                    // or no-op writes create no transaction.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int numberOfRetries = 0;


                        lock (LockObject)
                        {
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    else
                                    {

                                        // Uses the int overload of the channel, so the numeric
                                        // value of the enum member is what the server stores.
                                        GetChannel().set_Material_Int_Long(OID_Long, ((int)value));
                                        // Must come before the assignment, or the rollback would
                                        // record the new material instead of the old one.
                                        RollbackManager.Set(_fieldMaterial, PropertyId.NozzleType_Material, this);
                                        _fieldMaterial = value;
                                        SessionInstance.IsServiceAlive = true;
                                        
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Retries are handled inside the lock, so other writers on
                                    // this object wait through every retry.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Logs and rethrows unexpected errors so that the scope is
                                    // left without Commit.
                                    Logger.DoLog("NozzleType:ProxyBizTypes.NozzleMaterial Material: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        // A successful pass always ends with a commit of the scope.
                        scope.Commit();
                    }
                }

                
            }
	

            get
            {

                // Reflects the server only as far as writes went through this instance.
                return _fieldMaterial;
		} 
        }
	#endregion Material

#region Concave

        /// <summary>
        /// A plain bool flag; the Concave dimensions below are documented as applying only when it
        /// is true.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("\'True\' indicates if nozzle can handle horizontally cylindrical componen" +
                       "ts. Default: False.")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
        public   bool Concave
        {

            // Setting Concave does not change ConcaveDiameter, ConcaveWidth or FlatDiameter; each
            // dimension is written through its own setter and its own server call.
            set
            {
		        using (new Log4NetRuntimeContextScope("set_bool Concave"))
		        {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.Concave: Calling setter on a Resource object will just return. " +
                                     "Please adjust the client code to check if IsResourceObject before making calls" +
                                     ".", Logger.LogLevel.Warn);
                        return;
                    }

                    //Don't Set if value unchanged
                    if (_fieldConcave.Equals(value))
                        return;

                    // For a bool only a flip reaches this point, so each true/false toggle costs
                    // exactly one transaction when the first attempt succeeds.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int numberOfRetries = 0;


                        lock (LockObject)
                        {
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    else
                                    {

                                        // Sends the bool as it is; unlike the enum setters, no
                                        // conversion happens before the channel call.
                                        GetChannel().set_Concave_Long(OID_Long, value);
                                        // The rollback entry gets the value before the flip.
                                        RollbackManager.Set(_fieldConcave, PropertyId.NozzleType_Concave, this);
                                        _fieldConcave = value;
                                        SessionInstance.IsServiceAlive = true;
                                        
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // A failed send leaves _fieldConcave unchanged, because the
                                    // assignment comes after the channel call in the try block.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Unexpected errors are logged with the exception attached
                                    // before being rethrown.
                                    Logger.DoLog("NozzleType:bool Concave: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }

                
            }
	

            get
            {

                // Returns the cached flag without touching the session or the lock.
                return _fieldConcave;
		} 
        }
	#endregion Concave

#region ConcaveDiameter

        /// <summary>
        /// Documented as a diameter used only when Concave is true; the setter accepts any double
        /// whatever Concave holds.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Describes the diameter of a nozzle vacuum\'s concave cross section used to" +
                       " handle horizontally cylindrical components if the Concave property evaluates t" +
                       "o \'True.\'")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
        public   double ConcaveDiameter
        {

            // No range check: negative values and values set while Concave is false are sent to
            // the server unchanged.
            set
            {
		        using (new Log4NetRuntimeContextScope("set_double ConcaveDiameter"))
		        {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.ConcaveDiameter: Calling setter on a Resource object will ju" +
                                     "st return. Please adjust the client code to check if IsResourceObject before" +
                                     " making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    //Don't Set if value unchanged
                    if (_fieldConcaveDiameter.Equals(value))
                        return;

                    // The earlier skip uses double.Equals, so setting -0.0 over 0.0 does nothing.
                    // Unlike ==, double.Equals also treats NaN as equal to NaN, so a second NaN is
                    // skipped as well.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int numberOfRetries = 0;


                        lock (LockObject)
                        {
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    else
                                    {

                                        // The double goes to the channel without rounding or unit
                                        // conversion.
                                        GetChannel().set_ConcaveDiameter_Long(OID_Long, (value));
                                        // The old diameter is registered for rollback before the
                                        // new one replaces it in the cache.
                                        RollbackManager.Set(_fieldConcaveDiameter, PropertyId.NozzleType_ConcaveDiameter, this);
                                        _fieldConcaveDiameter = value;
                                        SessionInstance.IsServiceAlive = true;
                                        
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // The same error handling as the other setters: the helper
                                    // decides, through the ref counter, how many more attempts
                                    // remain.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // Any non-communication failure stops the retries and leaves
                                    // the cached diameter as it was.
                                    Logger.DoLog("NozzleType:double ConcaveDiameter: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }

                
            }
	

            get
            {

                // Cached value only, with no conversion applied on read.
                return _fieldConcaveDiameter;
		} 
        }
	#endregion ConcaveDiameter

#region ConcaveWidth

        /// <summary>
        /// Another Concave-only dimension; nothing couples it to ConcaveDiameter, so the two can be
        /// set in either order.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Describes the width of a nozzle vacuum\'s cross section used to handle hori" +
                       "zontally cylindrical components if the Concave property evaluates to \'True.\'")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
        public   double ConcaveWidth
        {

            // Example: the field holds 0.0 and the value is 1.5. The value is sent to the server,
            // 0.0 is handed to RollbackManager, the field becomes 1.5 and the session is marked
            // alive.
            set
            {
		        using (new Log4NetRuntimeContextScope("set_double ConcaveWidth"))
		        {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.ConcaveWidth: Calling setter on a Resource object will just retu" +
                                     "rn. Please adjust the client code to check if IsResourceObject before making c" +
                                     "alls.", Logger.LogLevel.Warn);
                        return;
                    }

                    //Don't Set if value unchanged
                    if (_fieldConcaveWidth.Equals(value))
                        return;

                    // Each dimension change is committed on its own; setting width and diameter
                    // one after the other gives two separate transactions.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int numberOfRetries = 0;


                        lock (LockObject)
                        {
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    else
                                    {

                                        // Sends the width exactly as provided.
                                        GetChannel().set_ConcaveWidth_Long(OID_Long, (value));
                                        RollbackManager.Set(_fieldConcaveWidth, PropertyId.NozzleType_ConcaveWidth, this);
                                        _fieldConcaveWidth = value;
                                        SessionInstance.IsServiceAlive = true;
                                        
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    // Socket and communication errors share one retry budget, so
                                    // mixed failures add up toward the same limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("NozzleType:double ConcaveWidth: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }

                
            }
	

            get
            {

                // Returns the last width accepted by the server through this instance.
                return _fieldConcaveWidth;
		} 
        }
	#endregion ConcaveWidth

#region FlatDiameter

        /// <summary>
        /// The dimension documented for the non-concave case; the setter does not check Concave
        /// before sending it.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Describes the diameter of a nozzle vacuum\'s flat cross section used to han" +
                       "dle vertically cylindrical components if the Concave property evaluates to \'Fa" +
                       "lse.\'")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
        public   double FlatDiameter
        {

            // Follows the common setter sequence; only the channel method and the PropertyId
            // differ from the other double setters.
            set
            {
		        using (new Log4NetRuntimeContextScope("set_double FlatDiameter"))
		        {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.FlatDiameter: Calling setter on a Resource object will just re" +
                                     "turn. Please adjust the client code to check if IsResourceObject before making" +
                                     " calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    //Don't Set if value unchanged
                    if (_fieldFlatDiameter.Equals(value))
                        return;

                    // Not opened when the new diameter equals the cached one under double.Equals.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int numberOfRetries = 0;


                        lock (LockObject)
                        {
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    else
                                    {

                                        // The server receives this object's OID_Long and the new
                                        // flat diameter.
                                        GetChannel().set_FlatDiameter_Long(OID_Long, (value));
                                        RollbackManager.Set(_fieldFlatDiameter, PropertyId.NozzleType_FlatDiameter, this);
                                        _fieldFlatDiameter = value;
                                        SessionInstance.IsServiceAlive = true;
                                        
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    // A SocketException is retried like a CommunicationException,
                                    // through the same helper and the same counter.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("NozzleType:double FlatDiameter: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        scope.Commit();
                    }
                }

                
            }
	

            get
            {

                // Unlocked read of the cached diameter.
                return _fieldFlatDiameter;
		} 
        }
	#endregion FlatDiameter

#region VacuumCrossSection

        /// <summary>
        /// A double with a declared default of 0; the setter applies no unit or range rules.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Portion of a nozzle\'s surface through which compressed air establishes a " +
                       "seal to a component.")]
	    [Model(true)]
	    [PropertyStereoType(PropertyType.Primitive)]
        public   double VacuumCrossSection
        {

            // The last of the nine setters, built the same way: resource check, equality skip,
            // transaction, locked retry loop, rollback record, cache update, commit.
            set
            {
		        using (new Log4NetRuntimeContextScope("set_double VacuumCrossSection"))
		        {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("NozzleType.VacuumCrossSection: Calling setter on a Resource object will " +
                                     "just return. Please adjust the client code to check if IsResourceObject before" +
                                     " making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    //Don't Set if value unchanged
                    if (_fieldVacuumCrossSection.Equals(value))
                        return;

                    // Created after both early returns, so only a real change to the cross section
                    // starts a transaction.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int numberOfRetries = 0;


                        lock (LockObject)
                        {
                            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                                    else
                                    {

                                        // Sends the cross section value as given, with no
                                        // conversion.
                                        GetChannel().set_VacuumCrossSection_Long(OID_Long, (value));
                                        // Registered with its own PropertyId so a rollback
                                        // restores this property alone.
                                        RollbackManager.Set(_fieldVacuumCrossSection, PropertyId.NozzleType_VacuumCrossSection, this);
                                        _fieldVacuumCrossSection = value;
                                        SessionInstance.IsServiceAlive = true;
                                        
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    // Network-level failures go into the retry path instead of
                                    // being thrown straight to the caller.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, ex, SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("NozzleType:double VacuumCrossSection: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }

                        // Ends the transaction after the lock has been released.
                        scope.Commit();
                    }
                }

                
            }
	

            get
            {

                // Returns the cached cross section; no call to the server is made on read.
                return _fieldVacuumCrossSection;
		} 
        }
	#endregion VacuumCrossSection

#endregion Properties
    } //class NozzleType
} //namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
