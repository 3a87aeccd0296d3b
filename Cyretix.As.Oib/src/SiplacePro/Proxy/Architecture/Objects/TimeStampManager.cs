using System;
using System.IO;
using System.ServiceModel;
using System.Net.Sockets;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

using DataTimeStampManager = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.TimeStampManager;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{

	/// <summary>
	///  Management class for time stamps
	/// </summary>
	[Serializable()]
	public sealed class TimeStampManager : NamedObjectBase, IProxy
	{
		#region Constructors
		/// <summary>
		/// The data argument is not used; this manager keeps no state loaded from the server.
		/// </summary>
		internal TimeStampManager(Session session, DataTimeStampManager data) :
			base(session)
		{
		}
		#endregion

		#region Overrides of NamedObjectBase
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			//   In dem Fall ist nichts zu tun!
		}
		#endregion


		public override void Reload()
		{
			//   In dem Fall nichts zu tun
		}

		#region Implementation of IObject Interface
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			return this.FindObject(Convert.ToInt64(nOid));
		}

		/// <summary>
		/// The lookup only ever matches this manager's own OID; every call is logged, with the
		/// start message only at debug level.
		/// </summary>
		public override IObject FindObject(Int64 nOid)
		{
			IObject retVal = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try
			{
				retVal = this.InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TimeStampManager:FindObject(): Got exception!",
					Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logging runs in finally, so a failed lookup is also reported as not found before
				// the exception propagates.
				if ((retVal != null))
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid,
						retVal.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return retVal;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return this.FindObjectDeep(Convert.ToInt64(nOid));
		}

		public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject retVal = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
			try
			{
				retVal = this.InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TimeStampManager:FindObjectDeep(): Got exception!",
					Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if ((retVal != null))
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
						nOid, retVal.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return retVal;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",
					bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TimeStampManager:GetChildServerObjects(): Got exception!",
					Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged includes any entries the caller already had in the dictionary,
				// since nothing is added here.
				Logger.DoLog(
					"{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TimeStampManager:GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return this.FindServerObject(Convert.ToInt64(nServerObjectId));
		}

		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject retVal = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
				retVal = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TimeStampManager:FindServerObject(): Got exception!",
					Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if ((retVal != null))
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
						nServerObjectId, retVal.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object",
						nServerObjectId, ToString());
				}
			}
			return retVal;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return this.IsReferencedInHierarchy(Convert.ToInt64(nOid));
		}


		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			Boolean bRetVal = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try
			{
				bRetVal = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TimeStampManager:IsReferencedInHierarchy(): Got exception!",
					Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, ToString());
			}
			return bRetVal;
		}

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts timestamp tracking
        /// </summary>
        /// <param name="identity">Must object of identity type Unit or WorkingArea</param>
        /// <exception cref="Exception">Exception is thrown if called with wrong parameters</exception>
        public void StartTracking(Identity identity)
		{
			// The lock serialises use of the channel for this manager; retries and channel
			// handling are left to ReliableChannelHelper.
			lock (this.LockObject)
			{
				// GetChannel() is evaluated before the call, so the delegate is bound to whichever
				// channel was current at that moment.
				ReliableChannelHelper.ExecuteDelegateVoid<long?>(this, SessionInstance,
																   GetChannel().StartTracking_Long, identity.OID_Long);
			}
		}

		/// <summary>
		/// Stop timestamp tracking
		/// </summary>
		/// <param name="identity">Must object of identity type Unit or Work Area</param>
		/// <exception cref="Exception">Exception is thrown if called with wrong parameters</exception>
		public void StopTracking(Identity identity)
		{
			lock (this.LockObject)
			{
				ReliableChannelHelper.ExecuteDelegateVoid<long?>(this, SessionInstance,
																   GetChannel().StopTracking_Long, identity.OID_Long);
			}
		}

		/// <summary>
		/// Returns all time stamps of children found by find method. IdentityType zero means single object.
		/// Otherwise if IdentityType is unit then all boards of unit are returned.
		/// If IdentityTyp is work area then children of work area are returned.
		/// </summary>
		/// <param name="identity">Identity Type must be Unit or WorkArea</param>
		/// <param name="dTimeStampBegin">The out value of tracking start timestamp</param>
		/// <returns>The sum of all tracked timestamps</returns>
		public double GetTrackedTimeStamps(Identity identity, out double dTimeStampBegin)
		{
			double dTimeStampDuration = 0;
			dTimeStampBegin = 0;
			int numberOfAttempts = 0;

			// Unlike the delegate-based methods, these retry loops lock on the session, so they
			// block all other callers that lock the session.
			lock (_session.LockObject)
			{
				// Each communication or socket error lets HandleCommunicationError advance the
				// attempt count; if all attempts fail without it throwing, the method returns 0
				// and a begin time of 0.
				while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// The channel is fetched again on every attempt so a retry can use a
						// channel recreated after the previous failure.
						dTimeStampDuration = GetChannel().GetTrackedTimeStamps_Long(identity.OID_Long, out dTimeStampBegin);
						break;
					}
					catch (CommunicationException commExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, commExc, SessionInstance);
					}
					catch (SocketException sockExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, sockExc, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TimeStampManager:GetTrackedTimeStamps(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			return dTimeStampDuration;
		}

		/// <summary>
		/// Get the server object with the time stamp.
		/// </summary>
		/// <param name="identity">Identity Type must be Object Id.</param>
		/// <param name="serverObject">The out value of server object.</param>
		/// <returns>The last time stamp assigned to the object.</returns>
		public double GetObjectWithTimeStamp(Identity identity, out ServerObjectBase serverObject)
		{
			double dTimeStamp = 0;
			serverObject = null;
			int numberOfAttempts = 0;

			// Session lock plus retry loop as in GetTrackedTimeStamps; if retries run out, the
			// result is 0 and serverObject stays null.
			lock (_session.LockObject)
			{
				while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						Int64 objectId;
						dTimeStamp = GetChannel().GetObjectWithTimeStamp_Long(identity.OID_Long, out objectId);
						// A failure while resolving objectId locally is handled like the server
						// call itself, so a communication error here retries the whole call.
						serverObject = (ServerObjectBase)SessionInstance.GetObject(objectId);
						break;
					}
					catch (CommunicationException commExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, commExc, SessionInstance);
					}
					catch (SocketException sockExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, sockExc, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TimeStampManager:GetObjectWithTimeStamp(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			return dTimeStamp;
		}

        /// <summary>
        /// Returns last time stamps of children. 
        /// List of Children in case of work areas, list of board in case of units.
        /// Last time stamp value is 0 if it was never tracked.
        /// </summary>
        /// <param name="identitiesOrObjects"></param>
        /// <returns></returns>
        [Obsolete("Please use method GetTimeStamps2 instead")]
        public Dictionary<Identity, double> GetTimeStamps(IObject[] identitiesOrObjects)
		{
			lock (this.LockObject)
			{
				Dictionary<long, double> retVal =
					ReliableChannelHelper.ExecuteDelegate<Dictionary<long, double>, long[]>(this, SessionInstance,
						GetChannel().GetTimeStamps_Long, Conversion.ToDataContract(identitiesOrObjects));
				return Conversion.ToProxy(retVal, SessionInstance);
			}
		}
		
        
        /// <summary>
        /// Returns last time stamps of children. 
        /// List of Children in case of work areas, list of board in case of units.
        /// Last time stamp value is 0 if it was never tracked.
        /// </summary>
        /// <param name="identitiesOrObjects"></param>
        /// <returns></returns>
        public Dictionary<IObject, double> GetTimeStamps2(List<IObject> identitiesOrObjects)
        {
            lock (this.LockObject)
            {
                // The request maps each OID to an Int32 and the reply pairs each time stamp with
                // an Int32; Conversion turns both sides between proxy objects and data contracts.
                Dictionary<Int64, KeyValuePair<Double, Int32>> retVal =
                    ReliableChannelHelper.ExecuteDelegate<Dictionary<Int64, KeyValuePair<Double, Int32>>, Dictionary<Int64, Int32>>(this, SessionInstance,
                    GetChannel().GetTimeStamps2_Int_Long, Conversion.ToDataContractDict(identitiesOrObjects));
                return Conversion.ToProxyDict(retVal, SessionInstance);
            }
        }



		/// <summary>
		/// Get the object of the work area plus time stamps of children
		/// </summary>
		/// <param name="identity">Must object of identity type Unit or WorkingArea</param>
		/// <param name="nObjectTypes">The Children object types</param>
		/// <param name="bPropagateRecursively"></param>
		/// <param name="serverObject">The out value of server object.</param>
		/// <returns></returns>
        [Obsolete("Please use method GetObjectWithSpecifiedTimeStamps2 instead.")]
		public Dictionary<Identity, double> GetObjectWithSpecifiedTimeStamps(Identity identity,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType[] nObjectTypes, bool bPropagateRecursively,
			out ServerObjectBase serverObject)
		{
			// Starts empty so that using up all retries still converts and returns an empty
			// dictionary instead of null.
			Dictionary<Int64, double> retVal = new Dictionary<Int64, double>();
			serverObject = null;
			int numberOfAttempts = 0;

			lock (_session.LockObject)
			{
				while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						Int64 objectId;
						// Tries the server call and the local resolution of objectId together; a
						// communication error in either retries both.
						retVal = GetChannel().GetObjectWithSpecifiedTimeStamps_Int_Long(identity.OID_Long, Conversion.ToDataContractList(nObjectTypes),
							bPropagateRecursively, out objectId);
						serverObject = (ServerObjectBase)SessionInstance.GetObject(objectId);
						break;
					}
					catch (CommunicationException commExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, commExc, SessionInstance);
					}
					catch (SocketException sockExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, sockExc, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TimeStampManager:GetObjectWithSpecifiedTimeStamps(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			return Conversion.ToProxy(retVal, SessionInstance);
		}

        /// <summary>
        /// Get the object of the work area plus time stamps of children
        /// </summary>
        /// <param name="identity">Must object of identity type Unit or WorkingArea</param>
        /// <param name="nObjectTypes">The Children object types</param>
        /// <param name="bPropagateRecursively"></param>
        /// <param name="serverObject">The out value of server object.</param>
        /// <returns></returns>
        public Dictionary<IObject, double> GetObjectWithSpecifiedTimeStamps2(Identity identity,
            Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType[] nObjectTypes, bool bPropagateRecursively,
            out ServerObjectBase serverObject)
        {
            // Starts empty so that using up all retries yields an empty dictionary and a null
            // serverObject.
            Dictionary<Int64, KeyValuePair<Double, Int32>> retVal = new Dictionary<Int64, KeyValuePair<Double, Int32>>();
            serverObject = null;
            int numberOfAttempts = 0;

            lock (_session.LockObject)
            {
                while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        Int64 objectId;
                        // This overload calls the server operation numbered 3, and the Obsolete
                        // overload with bUseOid calls the one numbered 2; the names do not line
                        // up.
                        retVal = GetChannel().GetObjectWithSpecifiedTimeStamps3_Int_Long(identity.OID_Long, Conversion.ToDataContractList(nObjectTypes),
                            bPropagateRecursively, out objectId);
                        serverObject = (ServerObjectBase)SessionInstance.GetObject(objectId);
                        break;
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, commExc, SessionInstance);
                    }
                    catch (SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, sockExc, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("TimeStampManager:GetObjectWithSpecifiedTimeStamps(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            return Conversion.ToProxyDict(retVal, SessionInstance);
        }

		/// <summary>
		/// Get the object of the work area plus time stamps of children
		/// </summary>
		/// <param name="identity">Must object of identity type Unit or WorkingArea</param>
		/// <param name="nObjectTypes">The Children object types</param>
		/// <param name="bPropagateRecursively"></param>
		/// <param name="bUseOid">If true children of children can be object ids, recursive until bPropagateRecursively is true</param>
		/// <param name="serverObject">The out value of server object.</param>
		/// <returns></returns>
        [Obsolete("Please use method GetObjectWithSpecifiedTimeStamps2 instead.")]
		public Dictionary<Identity, double> GetObjectWithSpecifiedTimeStamps(Identity identity,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType[] nObjectTypes, bool bPropagateRecursively,
			bool bUseOid, out ServerObjectBase serverObject)
		{
			Dictionary<Int64, double> retVal = new Dictionary<Int64, double>();
			serverObject = null;
			int numberOfAttempts = 0;

			lock (_session.LockObject)
			{
				while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						Int64 objectId;
						retVal = GetChannel().GetObjectWithSpecifiedTimeStamps2_Int_Long(identity.OID_Long, Conversion.ToDataContractList(nObjectTypes),
							bPropagateRecursively, bUseOid, out objectId);
						serverObject = (ServerObjectBase)SessionInstance.GetObject(objectId);
						break;
					}
					catch (CommunicationException commExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, commExc, SessionInstance);
					}
					catch (SocketException sockExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, sockExc, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TimeStampManager:GetObjectWithSpecifiedTimeStamps(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			return Conversion.ToProxy(retVal, SessionInstance);
		}

		/// <summary>
		/// Returns true if timestamps are tracked for at least one element
		/// </summary>
		/// <returns></returns>
		public bool IsTracking()
		{
			lock (this.LockObject)
			{
				return ReliableChannelHelper.ExecuteDelegate<bool>(this, SessionInstance, GetChannel().IsTracking);
			}
		}

		public MemoryStream GetRequestStream()
		{
			lock (this.LockObject)
			{
				// Passes this._session where the other methods pass SessionInstance.
				return ReliableChannelHelper.ExecuteDelegate<MemoryStream>(this, this._session, GetChannel().GetRequestStream);
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// The channel is looked up through SessionManager on every call rather than cached here,
		/// so a recreated channel is picked up automatically.
		/// </summary>
		private ITimeStampManager GetChannel()
		{
			return SessionManager.GetChannel<ITimeStampManager>("ITimeStampManager", SessionInstance);
		}
		#endregion

		#region Overrides of ServerObjectBase
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			return this.InternalFindObject(Convert.ToInt64(nOid));
		}

		public override IObject InternalFindObject(Int64 nOid)
		{
			// The manager has no children, so every lookup can only match its own OID.
			if (OID_Long == nOid)
			{
				return this;
			}
			return null;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return this.InternalFindObjectDeep(Convert.ToInt64(nOid));
		}

		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			if (OID_Long == nOid)
			{
				return this;
			}
			return null;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return this.InternalFindServerObject(Convert.ToInt64(nServerObjectId));
		}

		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			if (OID_Long == nServerObjectId)
			{
				return this;
			}
			return null;
		}
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
			Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			// Child server objects are not available since only contained in objects etc...
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			// Child sub objects are not available since only contained in objects etc...
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return this.InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
		}

		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				Logger.DoLog("TimeStampManager:InternalIsReferencedInHierarchy(): Got exception!",
					Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region Implementation of IProxy Interface

		/// <summary>
		/// Hands out the raw service channel for the session, bypassing the retry and logging
		/// wrappers above.
		/// </summary>
		Object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion
	}
}
