/*
 * Client-side proxy for a station setup object that forwards a property write and a set of station
 * queries to a remote service channel and keeps the local copy of child objects in step with
 * server notifications. Every remote call runs the same pattern under LockObject: a bounded retry
 * loop that either probes the connection through ReliableChannelHelper or calls the channel. It
 * then marks the session alive and leaves the loop. Some calls are wrapped in a TransactionScope
 * that is committed only when no exception escapes, and some pass their result through an
 * OnXxxBusinessRuleCheck hook before it is returned. Create and delete notifications are routed by
 * association id or object id to the child collections or to the single child fields.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class StationSetup
    {
	    #region Attribute_Properties

        #region Accessors

        /// <summary>
        /// Writable flag held in a local field and pushed to the server on every real change. The
        /// setter makes the remote call first, then records the old value for rollback, then
        /// updates the field, all inside one transaction scope.
        /// </summary>
        [Architecture.Attributes.Model(true)]
		[Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
		[Architecture.Attributes.Documentation("Activates the barcode verification of a conveyor support tool. Only possible if a the conveyor supporttool type "
			+ "has a barcode fiducial assigned. Identical value with the barcode verification of the vacuum tool.")]
		[System.ComponentModel.DefaultValue(false)]
		public bool ActivateConveyorSupportToolBarcodeVerification
        {
            get
            {
                // Reads only the locally cached field and makes no service call, so the value is
                // whatever the last successful set or the owning object left there.
                return _fieldActivateConveyorSupportToolBarcodeVerification;
            }
            set
            {
				
				// Writing the value the field already holds returns at once, so there is no server
				// round trip, no rollback entry and no transaction for a no-op assignment.
				if (_fieldActivateConveyorSupportToolBarcodeVerification.Equals(value))
                {
                    return;
                }


				
				// The scope wraps the whole retry loop, so the server write and the rollback
				// registration belong to one transaction. Commit is reached only if no exception
				// leaves the loop; a rethrown exception disposes the scope without committing.
				using (var outerTransactionScope = new TransactionScope(SessionInstance))
				{
                // Counts failed attempts for this one call and starts at zero on every set, so
                // earlier failures on other calls never shorten this loop.
                var retryCount = 0;
                lock (LockObject)
                {
                    // retryCount is only advanced by the helper calls, which take it by ref. The
                    // loop therefore ends in one of three ways: break after a successful call, the
                    // helpers pushing the counter to MaxNumberOfRetryAttempts, or an exception
                    // leaving the method.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // In this pass only the connection is probed and the setter is not
                                // called; the write is attempted on a later pass once the session
                                // reports alive, or the helper has advanced retryCount.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {

                                // The object is addressed on the server by its own id, its parent
                                // id and ServerObjectId, and the new value is sent as is.
                                GetChannel().set_ActivateConveyorSupportToolBarcodeVerification_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						value);

								
								#region Rollback stuff
								// Runs only after the server call returned without an exception
								// and before the field is overwritten, so the rollback entry
								// receives the previous value; swapping these two lines would
								// record the new value instead.
								RollbackManager.Set(_fieldActivateConveyorSupportToolBarcodeVerification, PropertyId.StationSetup_ActivateConveyorSupportToolBarcodeVerification, this);
								#endregion

                                // The cache is updated only on success. If the loop ends without a
                                // successful call, the field keeps its old value while the scope
                                // below is still committed.
                                _fieldActivateConveyorSupportToolBarcodeVerification = value;
                                
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            // A WCF communication failure does not leave the setter; the helper
                            // decides how far retryCount moves and the loop tries again if
                            // attempts remain.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
				        catch (System.Exception generalEx)
				        {
					        // Any exception other than a communication or socket error is logged
					        // with the property name and rethrown unchanged; the using block then
					        // disposes the scope without Commit.
					        Common.Proxy.Logging.Logger.DoLog("StationSetup:bool ActivateConveyorSupportToolBarcodeVerification: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
					        throw;
				        }
				 }
				 }
					// Reached after a successful write or after the attempts run out, but never
					// after a rethrown exception.
					outerTransactionScope.Commit();
				 }
            }
        }



		#endregion Accessors

        #endregion Attribute_Properties

	    #region SPECIAL GETTERS

		/// <summary>
		/// Asks the server whether a single station restriction element supports the given
		/// configure type. There is no transaction scope and no business-rule hook, and false is
		/// returned when no attempt succeeds.
		/// </summary>
		public bool Supports(Types.StationRestrictionElements sre, Types.ConfigureType configureType)
		{
			try
			{
				// Both enums travel over the channel as their integer values, so the server must
				// share the same numbering as these enum types.
				var sreAsInt = (int)sre;
				var configureTypeAsInt = (int)configureType;
			
	            var retVal = false;			
                var retryCount = 0;
                lock (LockObject)
                {
                    // Same bounded loop as the setter. A probe pass does not query, and a
                    // successful query breaks out at once with the server answer in retVal.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // retryCount is passed by ref so the probe itself can use up
                                // attempts; this is what lets the loop end when the service never
                                // comes back.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The answer is written straight into retVal, which stays false
                                // until a call completes.
                                retVal = GetChannel().Supports_Int_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						sreAsInt,
						configureTypeAsInt);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            // Communication and socket errors are retried inside the lock. Any
                            // other exception passes through the loop and the lock to the outer
                            // catch.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
		            }
	                // When the attempts are exhausted without success, the initial false is
	                // returned, so callers cannot tell a refusal from an unreachable service.
	                return retVal;
		        }
                catch (System.Exception generalEx)
		        {
			        // The log text names the channel operation rather than the public method; the
			        // exception is rethrown so callers see the original failure.
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.Supports_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }
		
		

		/// <summary>
		/// Two-element variant of Supports that sends both restriction elements and the configure
		/// type to a separate channel operation. Retry, locking and result rules are the same as
		/// the single-element overload.
		/// </summary>
		public bool Supports(Types.StationRestrictionElements sre1, Types.StationRestrictionElements sre2, Types.ConfigureType configureType)
		{
			try
			{
				var sre1AsInt = (int)sre1;
				var sre2AsInt = (int)sre2;
				var configureTypeAsInt = (int)configureType;
			
	            var retVal = false;			
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // Both elements are sent in the order given. The channel operation
                                // differs from the one-element call, so the overloads cannot be
                                // merged by passing a default second element.
                                retVal = GetChannel().Supports2_Int_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						sre1AsInt,
						sre2AsInt,
						configureTypeAsInt);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
		            }
	                // Falls back to false when no call succeeded, as in the one-element overload.
	                return retVal;
		        }
                catch (System.Exception generalEx)
		        {
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.Supports2_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }

		/// <summary>
		/// Asks the server which configure type applies to a pair of restriction elements and
		/// converts the integer reply back to the enum.
		/// </summary>
		public Business.Types.ConfigureType GetConfiguredType(Types.StationRestrictionElements sre1, Types.StationRestrictionElements sre2)
		{
			try
			{
				var sre1AsInt = (int)sre1;
				var sre2AsInt = (int)sre2;
			
	            // Kept as int because the channel returns an integer. If every attempt fails, the
	            // value 0 is cast and returned as the result.
	            var retVal = 0;			
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                retVal = GetChannel().GetConfiguredType_Int_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						sre1AsInt,
						sre2AsInt);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
		            }
	                // The enum cast does not check that the integer is a defined ConfigureType
	                // member, so an unknown server value passes through as an unnamed enum value.
	                return (Business.Types.ConfigureType)retVal;
		        }
                catch (System.Exception generalEx)
		        {
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.GetConfiguredType_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }
		
		

		/// <summary>
		/// Asks whether a board sits at the reverse stopper for a placing area, stopper index and
		/// lane. The server answer then goes through a business-rule hook that may replace it.
		/// </summary>
		public bool IsPCBAtReverseStopper(int nTargetPlacingArea, int nStopperPositionIndex, Types.ConveyorLaneType conveyorLaneType)
		{
			try
			{
				var nTargetPlacingAreaAsInt = nTargetPlacingArea;
				var nStopperPositionIndexAsInt = nStopperPositionIndex;
				var conveyorLaneTypeAsInt = (int)conveyorLaneType;
			
	            // retVal receives the server answer after the loop. The variable named retValAsInt
	            // is a bool here and holds the raw channel result.
	            bool retVal;			
	            var retValAsInt = false;
	            // Unlike the other queries, this one runs inside a transaction scope that is
	            // committed before the business-rule hook runs.
	            using (var outerTransactionScope = new TransactionScope(SessionInstance))
	            {
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The two int arguments are sent unchanged and only the lane enum
                                // is converted to its integer value.
                                retValAsInt = GetChannel().IsPCBAtReverseStopper_Int_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						nTargetPlacingAreaAsInt,
						nStopperPositionIndexAsInt,
						conveyorLaneTypeAsInt);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
		            }
	               // Copied after the loop whether or not a call succeeded, so on exhausted
	               // retries the hook receives false.
	               retVal = retValAsInt;
		                       // Commit happens outside the lock but inside the using, and only
		                       // when the loop finished without a rethrown exception.
		                       outerTransactionScope.Commit();
					  }
		            // Called outside both the lock and the transaction, with the original enum
		            // argument rather than its integer form. The hook's return value, not the
		            // server's, is what the caller gets.
		            retVal = OnIsPCBAtReverseStopper_IntBusinessRuleCheck(retVal, nTargetPlacingArea, nStopperPositionIndex, conveyorLaneType);
		            return retVal;
		        }
                catch (System.Exception generalEx)
		        {
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.IsPCBAtReverseStopper_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }

		/// <summary>
		/// Fetches a minimum and maximum stopper position for a placing area through two out
		/// values. It then lets a business-rule hook adjust both by ref.
		/// </summary>
		public void GetNonLBOStopperRange(int nbPa, out double dMin, out double dMax)
		{
			try
			{
				var nbPaAsInt = nbPa;
				
			
				// Separate locals receive the channel's out values so that dMin and dMax are only
				// set from them once the loop is over.
				var dMinAsDouble = 0.0;
				var dMaxAsDouble = 0.0;
				// Both outputs default to 0.0, which is what the caller sees (before the hook)
				// when no attempt succeeds.
				dMin = 0.0;
				dMax = 0.0;
	            // The transaction scope encloses the lock, so the commit happens after the lock
	            // has been released.
	            using (var outerTransactionScope = new TransactionScope(SessionInstance))
	            {
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {

                                // Both bounds arrive through out parameters of the channel call; a
                                // call that throws leaves the locals at their previous values.
                                GetChannel().GetNonLBOStopperRange_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						nbPaAsInt,
						out dMinAsDouble,
						out dMaxAsDouble);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
					   
					                   // Copied inside the lock after the loop, whether the loop
					                   // ended by success or by running out of attempts.
					                   dMin = dMinAsDouble;
	               dMax = dMaxAsDouble;
	            }
		                       // Commit runs before the hook, so any change the hook makes to the
		                       // range is not part of the committed transaction.
		                       outerTransactionScope.Commit();
					  }
		            // The hook takes the bounds by ref and may rewrite either one. Its result is
		            // what the caller finally receives through dMin and dMax.
		            OnGetNonLBOStopperRangeBusinessRuleCheck(nbPa, ref dMin, ref dMax);
		        }
                catch (System.Exception generalEx)
		        {
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.GetNonLBOStopperRange(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }

		/// <summary>
		/// Asks the server for the maximum board width on a conveyor lane and returns it unchanged.
		/// 0.0 is returned if no attempt succeeds.
		/// </summary>
		public Double GetMaxBoardWidth(Types.ConveyorLaneType nLaneId)
		{
			try
			{
				var nLaneIdAsInt = (int)nLaneId;
			
	            // Starts at 0.0, so a failed lookup cannot be told apart from a reported width of
	            // zero.
	            var retVal = 0.0;			
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                retVal = GetChannel().GetMaxBoardWidth_Int_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						nLaneIdAsInt);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
		            }
	                // No business-rule hook and no transaction scope apply to this query.
	                return retVal;
		        }
                catch (System.Exception generalEx)
		        {
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.GetMaxBoardWidth_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }
		
		

		/// <summary>
		/// Gets the board stop edge for a placing area and lane as a 3D point. The reply is wrapped
		/// in the local Point3d proxy type.
		/// </summary>
		public Point3d GetPCBStopEdge(int lPlacingAreaId, Types.ConveyorLaneType nLaneId)
		{
			try
			{
				var lPlacingAreaIdAsInt = lPlacingAreaId;
				var nLaneIdAsInt = (int)nLaneId;
			
	            // retVal is the proxy-side point returned to the caller. retValAsObjectBase below
	            // holds the raw data contract received from the channel.
	            Point3d retVal = null;			
	            Contracts.Data.Business.Objects.Point3d retValAsObjectBase = null;
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                retValAsObjectBase = GetChannel().GetPCBStopEdge_Int_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						lPlacingAreaIdAsInt,
						nLaneIdAsInt);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
		            }
	                // A null contract, whether the server sent none or no attempt succeeded, skips
	                // wrapping, so the method returns null.
	                if (retValAsObjectBase != null)
	                {
	               // The data contract is turned into a local Point3d with this station setup
	               // passed as its owner, through a helper that looks up or builds the instance
	               // for the session.
	               retVal = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance,
	                                                                                                              retValAsObjectBase,
	                                                                                                              this, true);
	                }
	                return retVal;
		        }
                catch (System.Exception generalEx)
		        {
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.GetPCBStopEdge_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }
		
		

		/// <summary>
		/// Stopper-specific variant of GetPCBStopEdge that also sends a stopper index. It uses its
		/// own channel operation and follows the same wrapping and null rules.
		/// </summary>
		public Point3d GetPCBStopEdge(int lPlacingAreaId, int nStopperIndex, Types.ConveyorLaneType nLaneId)
		{
			try
			{
				var lPlacingAreaIdAsInt = lPlacingAreaId;
				var nStopperIndexAsInt = nStopperIndex;
				var nLaneIdAsInt = (int)nLaneId;
			
	            Point3d retVal = null;			
	            Contracts.Data.Business.Objects.Point3d retValAsObjectBase = null;
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The stopper index goes between the placing area and the lane,
                                // matching the parameter order of the public method.
                                retValAsObjectBase = GetChannel().GetPCBStopEdge2_Int_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						lPlacingAreaIdAsInt,
						nStopperIndexAsInt,
						nLaneIdAsInt);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
		            }
	                if (retValAsObjectBase != null)
	                {
	               retVal = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance,
	                                                                                                              retValAsObjectBase,
	                                                                                                              this, true);
	                }
	                // Null when no contract came back, otherwise the wrapped proxy point.
	                return retVal;
		        }
                catch (System.Exception generalEx)
		        {
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.GetPCBStopEdge2_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }
		
		

		/// <summary>
		/// Asks the server whether the conveyor settings of one lane are valid. The lane is sent as
		/// a plain int, and false is returned when no attempt succeeds.
		/// </summary>
		public bool IsConveyorLaneSettingValid(int lLaneId)
		{
			try
			{
				var lLaneIdAsInt = lLaneId;
				
			
	            var retVal = false;			
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // The server answer is returned as is, with no business-rule hook
                                // applied.
                                retVal = GetChannel().IsConveyorLaneSettingValid_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						lLaneIdAsInt);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
		            }
	                return retVal;
		        }
                catch (System.Exception generalEx)
		        {
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.IsConveyorLaneSettingValid(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }
		
		

		/// <summary>
		/// Returns whether the server reported a fixed rail position for the lane, and passes that
		/// position out through pdFixedRailPosition.
		/// </summary>
		public bool GetFixedConveyorRailPosition(int lLaneId, out double pdFixedRailPosition)
		{
			try
			{
				var lLaneIdAsInt = lLaneId;
				
			
			// The out value defaults to 0.0 and is only overwritten from the channel's out
			// argument, so a false or failed result leaves 0.0 unless the server set it.
			var pdFixedRailPositionAsDouble = 0.0;
			pdFixedRailPosition = 0.0;
	            var retVal = false;			
                var retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive check the connection
                            // Except when initialization is in progress and ignore
                            // CheckAlive doesn't return false if the service is alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {

                                // Both the boolean and the position come from a single channel
                                // call, so they always belong to the same attempt.
                                retVal = GetChannel().GetFixedConveyorRailPosition_Long(
						OID_Long,
						ParentId_Long,
						ServerObjectId,
						lLaneIdAsInt,
						out pdFixedRailPositionAsDouble);
                                // Client can check alive again after service call was successful
                                SessionInstance.IsServiceAlive = true;
                                
                                // Else break the loop to close the method.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                        }
				catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                        }
			        }
		                             // Assigned inside the lock after the loop, whatever way the
		                             // loop ended.
		                             pdFixedRailPosition = pdFixedRailPositionAsDouble;
		            }
	                // This method has no transaction scope and no business-rule hook; the server
	                // answer is returned directly.
	                return retVal;
		        }
                catch (System.Exception generalEx)
		        {
			        Common.Proxy.Logging.Logger.DoLog("StationSetup.GetFixedConveyorRailPosition(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
			        throw;
		        }
		    }

		#endregion

	    #region Public_UpdateAssociationMethods
		
		/// <summary>
		/// Tells the server that the association identified by _aid changed for this object, using
		/// the same retry pattern but returning from inside the loop on success.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
		    // The start message is written only at debug level; error logging below does not
		    // depend on this check.
		    if (Common.Proxy.Logging.Logger.IsDebugEnabled)
		    {
		        Common.Proxy.Logging.Logger.DoLog("Starting StationSetup.OnUpdatedAssociation()");
		    }
					
            var retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the service is not alive check the connection
                        // Except when initialization is in progress and ignore
                        // CheckAlive doesn't return false if the service is alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {

                            // The association id field is cast to int for the wire. The first
                            // argument is ServerObjectId, where the other calls in this class send
                            // OID_Long.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            // Client can check alive again after service call was successful
                            SessionInstance.IsServiceAlive = true;

                            // Successful AssociationChanged, so leave the method
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comEx)
                    {
                        // Retryable failures stay in the loop. If attempts run out, the method
                        // returns normally without having notified the server.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, comEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, SessionInstance);
                    }
				    catch (System.Exception generalEx)
				    {
					    // Here the general catch sits inside the loop, so any other exception ends
					    // the loop and leaves the method at once after logging.
					    Common.Proxy.Logging.Logger.DoLog("StationSetup.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, generalEx);
					    throw;
				    }
				}
            }
		}
		#endregion Public_UpdateAssociationMethods

	    #region Private_ProcessNotificationMethods

		/// <summary>
		/// Resolves the typed service channel from SessionManager by contract name and session. It
		/// is called on every attempt rather than cached, so each retry asks SessionManager again.
		/// </summary>
		private Contracts.Service.Business.Objects.IStationSetup GetChannel()
		{
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IStationSetup>("IStationSetup", SessionInstance);
        }
        #endregion Private_ProcessNotificationMethods

		#region Interface_IProxy
		/// <summary>
		/// Explicit IProxy implementation that exposes the raw service channel as an object;
		/// callers must cast it to the contract interface themselves.
		/// </summary>
		object Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion Interface_IProxy

		#region ProcessCreateNotifications

		/// <summary>
		/// Applies a server notice that a sub-object was created, dispatching on its association
		/// id. Collection associations delegate to the collection, and single-object associations
		/// fill the matching field.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The integer association id from the notification is cast to the local enum, so ids
            // not named in the cases fall through to default.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
				case AssociationId.StationSetup_m_spStationLocations:
				{
					// The collection handles its own duplicate and insertion logic; this method
					// only forwards the notification.
					_fieldStationLocations.ProcessCreateNotification(notificationCreate);
				}
				break;
				case AssociationId.StationSetup_m_spVisionSystem:
				{
					// A child is created only when none is held or the held one has OID_Long 0. A
					// repeated create notice for an existing child with a real id is ignored and
					// does not replace it.
					if (_fieldVisionSystem == null || _fieldVisionSystem.OID_Long == 0)
					{
						// Create new object .... return null if not possible!
						_fieldVisionSystem = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<VisionSystem>(SessionInstance,
						                                                                                                notificationCreate,
						                                                                                                this);
					}
				}
				break;
				case AssociationId.StationSetup_m_spPlacingAreas:
				{
					// Same delegation as for station locations, for the placing-area collection.
					_fieldPlacingAreas.ProcessCreateNotification(notificationCreate);
				}
				break;
				case AssociationId.StationSetup_m_spStationConveyorSystemSetup:
				{
					// Same guard as for the vision system, so an existing conveyor setup child
					// with a non-zero id is kept.
					if (_fieldStationConveyorSystemSetup == null || _fieldStationConveyorSystemSetup.OID_Long == 0)
					{
						// Create new object .... return null if not possible!
						_fieldStationConveyorSystemSetup = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StationConveyorSystemSetup>(SessionInstance,
						                                                                                                notificationCreate,
						                                                                                                this);
					}
				}
				break;
                // Association ids not handled here are passed to the custom hook so other parts of
                // the class can react to them.
                default:
				    OnCustomProcessCreateNotification(notificationCreate);
				break;
            }
        }
        #endregion ProcessCreateNotifications

        #region ProcessDeleteSubObjectNotifications

        /// <summary>
        /// Removes a deleted sub-object by id, checking children in a fixed order, and returns true
        /// as soon as one of them claims the id. Unclaimed ids go to the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
			// The collection returns true only if it held and removed the id, which stops the
			// search here.
			if (_fieldStationLocations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
			}

			// A null field or a different id falls through to the next candidate.
			if (_fieldVisionSystem != null && _fieldVisionSystem.OID_Long == nDeleteSubObjectOid)
            {
                // The child is detached from the named server parent only when one exists; the
                // local field is cleared in either case.
                if (ServerParentNamed != null)
                {
					ServerParentNamed.RemoveSubObject(_fieldVisionSystem);
                }
				// Clearing the field lets a later create notification for this association build a
				// new child, since the create guard checks for null.
				_fieldVisionSystem = null;
                return true;
			}

			// Placing areas are checked only after station locations and the vision system, so an
			// id matched earlier never reaches this collection.
			if (_fieldPlacingAreas.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
			}

			// Last built-in check, handled the same way as the vision system field.
			if (_fieldStationConveyorSystemSetup != null && _fieldStationConveyorSystemSetup.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
					ServerParentNamed.RemoveSubObject(_fieldStationConveyorSystemSetup);
                }
				_fieldStationConveyorSystemSetup = null;
                return true;
            }

            // The custom hook's result becomes the return value, so unmatched ids report false
            // unless the hook claims them.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion ProcessDeleteSubObjectNotifications
	}
}
