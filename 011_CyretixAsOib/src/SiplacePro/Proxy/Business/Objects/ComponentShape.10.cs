/*
 * Forwards reads, writes and calls on one component shape, identified by OID, to a remote channel,
 * and creates new chip and melf shapes. Each member makes a single channel call inside a retry
 * loop bounded by MaxNumberOfRetryAttempts. While the session is marked not alive and not
 * initializing, ReliableChannelHelper.ForceCheckAlive runs in place of the call. Communication and
 * socket errors go to HandleCommunicationError and the loop continues; any other exception is
 * logged and rethrown. A successful call sets IsServiceAlive to true and ends the loop. Setters,
 * methods and factories run the loop inside a TransactionScope that is committed afterwards, and
 * setters and factories then call a business-rule hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.Common.Proxy.Builder;
	using Cyretix.As.Oib.Common.Proxy.Exceptions;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Proxy.Resources;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Conversion;
	using TypeConverter = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Conversion.TypeConverter;
	#region enums
	
	#endregion
	
	/// <summary>
	///    Represents the shape of a component.
	/// </summary>
	public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
	{
	
		#region constructors
		#endregion

		
		#region properties
		#region PlacementForceRaw

		/// <summary>
		/// Force to place a component on a board.
		/// The placement force depends on the following parameters: 
		/// material and size of the component, nozzle material, and
		/// composition (consistency) of the adhesive or solder paste used to place the component.
		/// Does not take the UseStandardForcePickUp into account. And returns the raw force value.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(2)]
		[Documentation("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.")]
		[Model(false)]
		public double PlacementForceRaw
		{
			// Reads the raw force without a transaction scope; the result comes straight from the
			// channel for this OID.
			get
			{
                // Stays at 0.0 when the loop ends without a successful call, so a caller cannot
                // tell that result apart from a real zero force.
                Double ret = default(Double);
                // Bounds the attempts. With MaxNumberOfRetryAttempts = 3, a CommunicationException
                // on the first pass lets i move to 1, and a success on the second pass breaks out
                // with the value, unless the error handler changes i through its ref parameter.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						// A session that is already known to be down and is not in start-up gets a
						// liveness check first; ForceCheckAlive gets the counter by reference, so
						// it can change how many passes remain.
						if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
						else
						{
							// The channel call runs only in this branch. Marking the service alive
							// right after it lets later members skip the liveness check.
							ret = GetChannel().get_PlacementForceRaw(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex){
						// Transport failures are handed to the shared handler with the counter and
						// the session, and are not rethrown here, so the loop can try again.
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex){
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception e)
					{						
                        // Any exception other than the two transport types ends the getter at
                        // once; it is logged with the property name and rethrown with its original
                        // stack.
                        Logger.DoLog("ComponentShape:double PlacementForceRaw: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Returns the last value the channel gave, or the default if no attempt succeeded.
				return ret;
			}
			// The attributes declare a 0 to 100 range with default 2, but this setter forwards
			// value to the channel unchanged. Any further checks happen in the business-rule hook
			// after the write.
			set
			{
                // Opens a transaction on the session for the write. It is committed after the
                // retry loop and disposed when the using block ends.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Same retry bounds and counter handling as in the getter; only the channel
                    // call differs.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
					 		 
							else
							{
								// The value is sent together with OID, so the write applies to
								// this shape only.
								GetChannel().set_PlacementForceRaw(OID, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception e)
						{						
                            Logger.DoLog("ComponentShape:double PlacementForceRaw: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Runs after the loop however it ended without an exception, including when
					// every attempt failed with a transport error. An exception rethrown from the
					// loop skips the commit and leaves the scope to disposal.
					transactionScope.Commit();
				}
				// Called only after the transaction scope has been committed and disposed, so the
				// hook runs outside the scope.
				OnBusinessRuleCheckSetPlacementForceRaw(); 
			}
		}

		#endregion

		#region PlacementForceInteger

		/// <summary>
		/// Force to place a component on a board.
		/// The placement force depends on the following parameters: 
		/// material and size of the component, nozzle material, and
		/// composition (consistency) of the adhesive or solder paste used to place the component.
		/// Does not take the UseStandardForcePickUp into account. And returns the raw force value.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(2)]
		[Documentation("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.")]
		[Model(false)]
		public int PlacementForceInteger
		{
			// Integer form of the placement force, fetched by its own channel call rather than
			// converted from PlacementForceRaw.
			get
			{
				// Stays 0 when no attempt succeeds.
				Int32 ret = default(Int32);
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
						else
						{
							// Same alive-marking and break as the raw getter, but through
							// get_PlacementForceInteger.
							ret = GetChannel().get_PlacementForceInteger(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex){
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex){
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception e)
					{						
                        Logger.DoLog("ComponentShape:int PlacementForceInteger: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				return ret;
			}
			// Writes the integer form through set_PlacementForceInteger, with the same transaction
			// and retry pattern as the raw setter.
			set
			{
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
					 		 
							else
							{
								// Sends the integer value for this OID; the raw setter is not
								// called.
								GetChannel().set_PlacementForceInteger(OID, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (Exception e)
						{						
                            Logger.DoLog("ComponentShape:int PlacementForceInteger: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Commits even if the loop used up its attempts on transport errors, as in the
					// raw setter.
					transactionScope.Commit();
				}
				// Uses the integer-specific hook, so rules for the raw and integer setters can
				// differ.
				OnBusinessRuleCheckSetPlacementForceInteger(); 
			}
		}

		#endregion

		/// <summary>
		/// Returns a value indicating whether additional teaching of a component sensor is needed
		/// </summary>
		[Model(false)]
		public bool NeedsComponentSensor
		{
			// Read-only. It uses no transaction scope and gives false when no attempt succeeds.
			get
			{
               Boolean ret = default(Boolean);
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
						else
						{
							// The flag comes from the channel for this OID on every read and is
							// not cached here.
							ret = GetChannel().get_NeedsComponentSensor(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex){
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex){
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception e)
					{						
                        Logger.DoLog("ComponentShape:bool NeedsComponentSensor: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns the predefined set of accuracy values
		/// </summary>
		[Model(false)]
		public int[] PredefindedPlacementAccuracyValues
		{
			// Read-only array property. The channel result is copied element by element, so the
			// caller gets a new array.
			get
			{
                // __valueArray is the value returned and array holds the channel's result; both
                // start null, so a failed or null fetch returns null.
                int[] __valueArray = default(int[]);int[] array = null;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
						else
						{
							// Stores the channel's array in array and not in __valueArray, so the
							// copy below produces what is returned.
							array = GetChannel().get_PredefindedPlacementAccuracyValues(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex){
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex){
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception e)
					{						
                        Logger.DoLog("ComponentShape:int[] PredefindedPlacementAccuracyValues: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// A null reply from the channel skips the copy and the property returns null; an
				// empty array gives a new empty array.
				if (array != null)
				{
					if (__valueArray == null) 
					{
						// Builds the copy in a list. For a reply {1, 2, 3}, the caller gets a
						// separate array {1, 2, 3}, and changing it does not change the channel's
						// array.
						List<int> list = new List<int>();
						foreach (int elem in array)
						{
							list.Add((int)(elem));
						}
						__valueArray = list.ToArray();
					}
				}
				// Either null or the new copy, never the channel's own array instance.
				return __valueArray;
			}
		}

		/// <summary>
		/// Checks if component shape with placement process has fixed parameters
		/// </summary>
		[Model(false)]
		public bool HasSpecialPlacementProcessWithFixedParameters
		{
			// Read-only flag with the same retry pattern. It returns false when no attempt
			// succeeds and is fetched again on each read.
			get
			{
               Boolean ret = default(Boolean);
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
						else
						{
							ret = GetChannel().get_HasSpecialPlacementProcessWithFixedParameters(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex){
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex){
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
					}
					catch (Exception e)
					{						
                        Logger.DoLog("ComponentShape:bool HasSpecialPlacementProcessWithFixedParameters: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				// Returns the channel's answer, or false if the loop ended without one.
				return ret;
			}
		}
		#endregion

		#region method
		/// <summary>
		/// Gets the body length of the component shape in micrometers.
		/// </summary>
		/// <returns>The body length of the component shape</returns>
		public double GetBodyLength()
		{
			// The outer try logs and rethrows any exception that leaves the inner loop; inside the
			// loop only transport exceptions are caught.
			try
			{	
				 // Holds the value returned after the transaction; it stays 0 if no attempt
				 // succeeds.
				 double	ret = 0;  		
				double tempRet = 0;
			 
				// Even a read runs inside a TransactionScope here, unlike the property getters,
				// and the scope is committed after the loop.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			
					// Same bounded retry as the properties; an exception other than the two
					// transport types leaves the loop and the using block and reaches the outer
					// catch.
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
							else
							{
		 			 		
								// The channel computes the length for this OID; the unit named in
								// the summary is not checked here.
								tempRet = GetChannel().GetBodyLength(OID);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
					}
					// Copies the temporary into ret before the commit; the cast changes nothing
					// because both values are double.
					ret = (double)tempRet;
					transactionScope.Commit();
				}
				return ret;
            }
            catch (Exception e)
            {
                // Logs with the method name and rethrows, so the caller still sees the original
                // exception.
                Logger.DoLog("ComponentShape.GetBodyLength(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Gets the body width of the component shape in micrometers.
		/// </summary>
		/// <returns>Body width of the component shape</returns>
		public double GetBodyWidth()
		{
			// Same structure as GetBodyLength, but asks the channel for the width.
			try
			{	
				 double	ret = 0;  		
				double tempRet = 0;
			 
				// As in GetBodyLength, the read is wrapped in a transaction that is committed
				// after the loop.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
							else
							{
		 			 		
								// Only the channel operation differs from GetBodyLength; the
								// retry, alive marking and break are the same.
								tempRet = GetChannel().GetBodyWidth(OID);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
					}
					// A failed loop leaves tempRet at 0, so 0 is returned.
					ret = (double)tempRet;
					transactionScope.Commit();
				}
				return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("ComponentShape.GetBodyWidth(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// The method checks if the ComponentShape supports a certain handling infoType.
		/// </summary>
		/// <param name="nHandlingInfo">Check if component shape supports a certain handling info: Singlepack, Jumbopack or Vacuumpack</param>
		/// <returns>
		/// True if the ComponentType contains the handling infoType, false if not
		/// </returns>
		public bool GetIfHandlingInfo(HandlingInfo nHandlingInfo)
		{
			// Asks the channel whether this shape has the given handling info and returns false if
			// no attempt succeeds.
			try
			{	
				// The channel operation takes an Int32, so the enum is cast to its underlying
				// number; a member whose underlying value is 1 is sent as 1.
				Int32 lnHandlingInfo = (Int32)nHandlingInfo;
 				 bool	ret = false;  		
				bool tempRet = false;
			 
		 	 
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
			
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if ( (SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false) )
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
							else
							{
		 			 		
								// Sends the converted number with OID to the _Int variant of the
								// channel call.
								tempRet = GetChannel().GetIfHandlingInfo_Int(OID, lnHandlingInfo );
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
						}
					}
					// Copies the answer out before the transaction is committed.
					ret = tempRet;
					transactionScope.Commit();
				}
				return ret;
            }
            catch (Exception e)
            {
                // The logged name differs from the public method name, so search the log for the
                // _Int form when tracing this method.
                Logger.DoLog("ComponentShape.GetIfHandlingInfo_Int(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region static methods
		#region CreateChip

		/// <summary>
		/// Creates a Chip-shaped component shape
		/// </summary>
		/// <returns>The created Chip-shaped component shape</returns>
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateChip( Session session)' if you are connecting to more than one adapter.")]        
		public static ComponentShape CreateChip()
		{
            // Uses Session.CurrentSession, taken before the try, in place of an explicit session;
            // all later calls use this one session.
            Session session = Session.CurrentSession;
            try
            {
                ComponentShape ret = null;
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape ctr = null;
				
            using (TransactionScope transactionScope = new TransactionScope(session))
            {
			
					for (int i = 0; i < session.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if ( (session.IsServiceAlive == false) && (session.IsInitializing == false) )
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref i); 
							else
							{
								// Opens a typed channel for the IComponentShape service on the
								// session and asks it to create a chip; the call returns a
								// contract object, not a proxy.
								ctr = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateChip();
								session.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, session); 
						}
						catch (System.Net.Sockets.SocketException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, session); 
						}
					}
					// If creation never succeeded, ctr stays null, ret stays null, and null is
					// passed to the business-rule hook.
					if (ctr != null)
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape ctrServer = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape)ctr;
						// Maps the contract object to a ComponentShape proxy for this session
						// through ObjectInstanceHelper.GetOrCreateServer, so the caller gets a
						// proxy, not the raw contract.
						ret = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>( session, ctrServer );
					}
				
                    // Commits after the proxy has been obtained, whether or not creation
                    // succeeded.
                    transactionScope.Commit();
				}
				
                // The hook's return value replaces ret, so it decides what the caller finally
                // receives.
                ret =  OnCreateChipBusinessRuleCheck(ret); 
			
				return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("ComponentShape.CreateChip(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}

        /// <summary>
        /// Creates a Chip-shaped component shape
        /// </summary>
        /// <returns>The created Chip-shaped component shape</returns>
		public static ComponentShape CreateChip(Session session)
		{
            // Same sequence as the parameterless CreateChip, but uses the session passed in, so it
            // works against whichever adapter that session is connected to.
            try
            {
                ComponentShape ret = null;
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape ctr = null;
				
            using (TransactionScope transactionScope = new TransactionScope(session))
            {
			
					for (int i = 0; i < session.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if ( (session.IsServiceAlive == false) && (session.IsInitializing == false) )
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref i); 
							else
							{
								// The channel is taken from the given session, so creating a shape
								// in two sessions talks to two services.
								ctr = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateChip();
								session.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, session); 
						}
						catch (System.Net.Sockets.SocketException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, session); 
						}
					}
					if (ctr != null)
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape ctrServer = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape)ctr;
						ret = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>( session, ctrServer );
					}
				
                    transactionScope.Commit();
				}
				
                // As in the other overload, the hook runs after the commit and its result is
                // returned.
                ret =  OnCreateChipBusinessRuleCheck(ret); 
			
				return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("ComponentShape.CreateChip(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}
		#endregion
		#region CreateMelf

		/// <summary>
		/// Creates a Melf-shaped component shape
		/// </summary>
		/// <returns>The created Melf-shaped component shape</returns>
		[Obsolete("This method only works when connecting to one SPI adapter. Please use 'public static ProxyBiz.ComponentShape CreateMelf( Session session)' if you are connecting to more than one adapter.")]        
		public static ComponentShape CreateMelf()
		{
            // Falls back to Session.CurrentSession, the same as the parameterless CreateChip.
            Session session = Session.CurrentSession;
            try
            {
                ComponentShape ret = null;
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape ctr = null;
				
            using (TransactionScope transactionScope = new TransactionScope(session))
            {
			
					for (int i = 0; i < session.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if ( (session.IsServiceAlive == false) && (session.IsInitializing == false) )
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref i); 
							else
							{
								// Only the service operation differs from CreateChip; the contract
								// object is mapped to a proxy the same way below.
								ctr = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateMelf();
								session.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, session); 
						}
						catch (System.Net.Sockets.SocketException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, session); 
						}
					}
					if (ctr != null)
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape ctrServer = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape)ctr;
						ret = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>( session, ctrServer );
					}
				
                    transactionScope.Commit();
				}
				
                // Uses the melf-specific hook, whose return value becomes the result.
                ret =  OnCreateMelfBusinessRuleCheck(ret); 
			
				return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("ComponentShape.CreateMelf(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}

        /// <summary>
        /// Creates a Melf-shaped component shape
        /// </summary>
        /// <returns>The created Melf-shaped component shape</returns>
		public static ComponentShape CreateMelf(Session session)
		{
            // Melf creation against an explicit session, following the same transaction, retry and
            // mapping steps as CreateChip(Session).
            try
            {
                ComponentShape ret = null;
						    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape ctr = null;
				
            using (TransactionScope transactionScope = new TransactionScope(session))
            {
			
					for (int i = 0; i < session.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if ( (session.IsServiceAlive == false) && (session.IsInitializing == false) )
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref i); 
							else
							{
								// Calls CreateMelf on the IComponentShape channel of the given
								// session.
								ctr = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).CreateMelf();
								session.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, session); 
						}
						catch (System.Net.Sockets.SocketException ex){
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, session); 
						}
					}
					if (ctr != null)
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape ctrServer = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape)ctr;
						ret = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>( session, ctrServer );
					}
				
                    transactionScope.Commit();
				}
				
                // The hook may get null when creation failed; whatever it returns is passed to the
                // caller.
                ret =  OnCreateMelfBusinessRuleCheck(ret); 
			
				return ret;
            }
            catch (Exception e)
            {
                Logger.DoLog("ComponentShape.CreateMelf(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
		}
		#endregion
		#endregion
	}
}
