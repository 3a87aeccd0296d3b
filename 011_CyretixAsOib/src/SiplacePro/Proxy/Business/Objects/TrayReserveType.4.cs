using System;
using System.Collections.Generic;
using System.Data;

using System.ComponentModel;
using System.ServiceModel;
using System.Xml.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Schema;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Messaging;
using Cyretix.As.Oib.SiplacePro.Proxy.PlatformAdapter;


using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Class that defines properties and behavior of a reserve type that stores trays.
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class TrayReserveType : ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType
	{
		#region Properties

		[Model]
		[Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("Fiducial",CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		public ListProxy<Fiducial> Fiducials
		{
			// Returns the local list object itself. Edits to it go to the server through the list
			// handlers below, not through this getter.
			get { return _fieldFiducials; }
		}

		[Model]
		[Documentation("Links to a specified ReceptacleMatrix object, which stores the matrix's size and the separation distance between columns and rows.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Composite)]
		public ReceptacleMatrix ReceptacleMatrix
		{
			get { return _fieldReceptacleMatrix; }
		}


		/// <summary>
		/// Another way (besides MindexFirstReceptacle and NIndexFirstReceptacle) to specify a tray reserve type's first receptacle from which a component will be picked up.
		/// </summary>
		[Model]
		[DefaultValue(Business.Types.UsersFirstReceptacle.Undefined)]
		[Documentation("Another way (besides MindexFirstReceptacle and NIndexFirstReceptacle) to specify a tray reserve type's first receptacle from which a component will be picked up.")]
		public Business.Types.UsersFirstReceptacle UsersFirstReceptacle
		{
			get
			{
				return _fieldUsersFirstReceptacle;
			}
			set
			{
                // A resource object ignores the assignment: it logs a warning and returns without
                // throwing, so the caller gets no sign that the value was not stored.
                if (this.IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.UsersFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
				// Nothing is sent and no transaction is opened when the value is unchanged.
				if (_fieldUsersFirstReceptacle.Equals(value)) { return; }
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int maxRetries = 0;
					// The try body never advances the counter. Only the two helpers that take it
					// by ref can end the loop early, so the loop stops either on break after
					// success or when they bring the counter to MaxNumberOfRetryAttempts.
					while (maxRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the session is initializing, the liveness check is skipped and
							// the call goes straight to the server, even if IsServiceAlive is
							// false.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref maxRetries);
								// The attempt is repeated after the forced liveness check instead
								// of calling a channel already known to be down.
								continue;
							}
							// The server call comes first. If it throws, the rollback record and
							// the local field are left as they were, so client and server never
							// disagree after a failed attempt.
							GetChannel().set_UsersFirstReceptacle_Int(OID, (int) value);
							// The old value is recorded before the field is overwritten, because
							// once the next line runs there is nothing left to record for
							// rollback.
							RollbackManager.Set(_fieldUsersFirstReceptacle, PropertyId.TrayReserveType_UsersFirstReceptacle, this);
							_fieldUsersFirstReceptacle = value;
							// A success marks the service alive again, so later calls skip the
							// forced check until a communication error clears the flag.
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ec1)
						{
						// We call the logic to determine if the connection should be retried. This logic would force the session to perform
						// a check alive at the next attempt.
							ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec1, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ec2)
						{
						// We call the logic to determine if the connection should be retried. This logic would force the session to perform
						// a check alive at the next attempt.
							ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec2, this.SessionInstance);
						}
						catch(Exception e)
						{
							// Any other exception is not retried. It is logged and rethrown, so
							// the scope is disposed without reaching Commit.
							Logger.DoLog("TrayReserveType:ProxyBizTypes.UsersFirstReceptacle UsersFirstReceptacle: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}



		/// <summary>
		/// Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin.  Necessary for head to know which component to pick up first.  Default: 0.0
		/// </summary>
		[Model]
		[DefaultValue(0)] 
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin.  Necessary for head to know which component to pick up first.  Default: 0.0")]
		public double FirstReceptacleLocationX
		{
			get
			{
				return _fieldFirstReceptacleLocationX;
			}
			set
			{
                if (this.IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.FirstReceptacleLocationX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
				// double.Equals treats NaN as equal to NaN, so assigning NaN twice in a row makes
				// only one server call.
				if (_fieldFirstReceptacleLocationX.Equals(value)) { return; }
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int maxRetries = 0;
					while (maxRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref maxRetries);
								continue;
							}
							GetChannel().set_FirstReceptacleLocationX(OID, (double) value);
							RollbackManager.Set(_fieldFirstReceptacleLocationX, PropertyId.TrayReserveType_FirstReceptacleLocationX, this);
							_fieldFirstReceptacleLocationX = value;
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ec1)
						{
						// We call the logic to determine if the connection should be retried. This logic would force the session to perform
						// a check alive at the next attempt.
							ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec1, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ec2)
						{
						// We call the logic to determine if the connection should be retried. This logic would force the session to perform
						// a check alive at the next attempt.
							ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec2, this.SessionInstance);
						}
						catch(Exception e)
						{
							Logger.DoLog("TrayReserveType:double FirstReceptacleLocationX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}



		/// <summary>
		/// Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin. Necessary for head to know which component to pick up first.  Default: 0.0
		/// </summary>
		[Model]
		[DefaultValue(0)] 
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Vector from reserve origin to origin of first receptacle, i.e. receptacle nearest to reserve origin. Necessary for head to know which component to pick up first.  Default: 0.0")]
		public double FirstReceptacleLocationY
		{
			get
			{
				return _fieldFirstReceptacleLocationY;
			}
			set
			{
                if (this.IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.FirstReceptacleLocationY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
				if (_fieldFirstReceptacleLocationY.Equals(value)) { return; }
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int maxRetries = 0;
					while (maxRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref maxRetries);
								continue;
							}
							GetChannel().set_FirstReceptacleLocationY(OID, (double) value);
							RollbackManager.Set(_fieldFirstReceptacleLocationY, PropertyId.TrayReserveType_FirstReceptacleLocationY, this);
							_fieldFirstReceptacleLocationY = value;
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ec1)
						{
						// We call the logic to determine if the connection should be retried. This logic would force the session to perform
						// a check alive at the next attempt.
							ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec1, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ec2)
						{
						// We call the logic to determine if the connection should be retried. This logic would force the session to perform
						// a check alive at the next attempt.
							ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec2, this.SessionInstance);
						}
						catch(Exception e)
						{
							Logger.DoLog("TrayReserveType:double FirstReceptacleLocationY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}



		/// <summary>
		/// Gets/Sets the left margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
		/// </summary>
		[RangeValue(0.0,999.999)]
		[Model(false)]
		[DefaultValue(2.5)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Gets/Sets the left margin of a waffle pack tray (in mm's).Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
		public double LeftMargin
		{get{
			// The margin is never cached on the client. Every read is a server round-trip, and if
			// all attempts fail without an exception escaping, the getter returns 0.
			double result = 0;
			int maxRetries = 0;
			while (maxRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref maxRetries);
						continue;
					}
					result = (double)GetChannel().get_LeftMargin(OID);					
                    this.SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ec1)
				{
				// We call the logic to determine if the connection should be retried. This logic would force the session to perform
				// a check alive at the next attempt.
					ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec1, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ec2)
				{
				// We call the logic to determine if the connection should be retried. This logic would force the session to perform
				// a check alive at the next attempt.
					ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec2, this.SessionInstance);
				}
				catch(Exception e)
				{
					Logger.DoLog("TrayReserveType:double LeftMargin: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			return result;
		}
		set
		{
			// Unlike the other setters, this one has no equality short-circuit, no resource-object
			// guard and no rollback record. Every assignment reaches the server as given, and the
			// RangeValue bounds of 0 to 999.999 are not checked here.
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				int maxRetries = 0;
				while (maxRetries < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref maxRetries);
							continue;
						}
						GetChannel().set_LeftMargin(OID,(double) value);
	                    this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ec1)
					{
					// We call the logic to determine if the connection should be retried. This logic would force the session to perform
					// a check alive at the next attempt.
						ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec1, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ec2)
					{
					// We call the logic to determine if the connection should be retried. This logic would force the session to perform
					// a check alive at the next attempt.
						ReliableChannelHelper.HandleCommunicationError(ref maxRetries, ec2, this.SessionInstance);
					}
					catch(Exception e)
					{
						Logger.DoLog("TrayReserveType:double LeftMargin: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				scope.Commit();
			}
		}
		}

		#endregion Properties


		#region Methods

		#region Reload
		/// <summary>
		/// This is a single attempt with no retry loop and no liveness check. Any failure,
		/// including a communication error, is logged and rethrown to the caller.
		/// </summary>
		internal override void ReloadInitialize()
		{
            try
            {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType NiObject = GetChannel().LoadNi(OID);
                this.LoadData(NiObject);
                this.SessionInstance.IsServiceAlive = true;
            }
            catch (Exception cex)
            {
                Logger.DoLog("TrayReserveType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, cex);
                throw;
            }
		}
		/// <summary>
		/// Refreshes the offline tray reserve type's persistent data, which is stored in a DataTable 
		/// and whose schema matches that of the class itself, from the online reserve type. 
		/// </summary>
		public override void Reload()
		{
            // Same retry scheme as the setters but without a transaction, since the object is only
            // read from the server and loaded locally.
            int count = 0;
            while (count < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType NiObject = GetChannel().LoadNi(OID);
                    this.LoadData(NiObject);
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, ce, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, se, this.SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TrayReserveType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

		#endregion Reload


		#region  Fiducials related events

		/// <summary>
		/// The list-change handlers make one server call each with no retry. If that call throws,
		/// Commit is skipped and the exception propagates to the list operation.
		/// </summary>
		private int OnFiducialsAdding(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// The fiducial is validated before its OID is sent to the server.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().FiducialsAdd(OID, ((Fiducial) args.Item).OID);
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnFiducialsRemoving(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// The index is taken from the local list, so this must run while the item is still
				// in Fiducials. An item not in the list gives IndexOf -1, and -1 is what the
				// server receives.
				GetChannel().FiducialsRemove(OID, this.Fiducials.IndexOf(((Fiducial) args.Item)));
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnFiducialsClearing(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				GetChannel().FiducialsClear(OID);
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnFiducialsSwapping(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// Both indexes are passed through unchanged; the server applies the swap to its
				// own copy of the list.
				GetChannel().FiducialsSwap(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return retVal;			
		}

		private int OnFiducialsMoving(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				GetChannel().FiducialsMove(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return retVal;			
		}

		#endregion  Fiducials related events

		#region  Comments related events

		private int OnCommentsAdding(Object sender, DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// The server's return value is passed back to the dictionary. The handlers that
				// ignore the server result always return -1.
				retVal = (int) GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
				scope.Commit();
			}
			return retVal;
		}

		private int OnCommentsRemoving(Object sender, DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// Only the key identifies the comment to remove; the value is not sent.
				GetChannel().CommentsRemove(OID, (int)args.Key);
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnCommentsClearing(Object sender, DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				GetChannel().CommentsClear(OID);
				scope.Commit();
			}
			return retVal;
		}
		#endregion  Comments related events
		#region  AssignedTrayFeederTypes related events

		private int OnAssignedTrayFeederTypesAdding(Object sender, DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// Both the feeder type key and the assignment value are validated before either
				// OID goes to the server.
				ValidateObjectSessionInstances(args.Key);
				ValidateObjectSessionInstances(args.Value);
				GetChannel().AssignedTrayFeederTypesAdd(OID, ((IFeederType) args.Key).OID, ((TrayFeederAssignment) args.Value).OID);
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnAssignedTrayFeederTypesRemoving(Object sender, DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// Removal is by the feeder type's OID alone, so the assignment object is not
				// validated or sent.
				GetChannel().AssignedTrayFeederTypesRemove(OID, ((IFeederType) args.Key).OID);
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnAssignedTrayFeederTypesClearing(Object sender, DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				GetChannel().AssignedTrayFeederTypesClear(OID);
				scope.Commit();
			}
			return retVal;
		}

		#endregion  AssignedTrayFeederTypes related events

		#region  ExternalLinks related events

		private int OnExternalLinksAdding(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				GetChannel().ExternalLinksAdd(OID, ((ExternalLink) args.Item).OID);
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnExternalLinksRemoving(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// As with fiducials, the position comes from the local list before the item leaves
				// it.
				GetChannel().ExternalLinksRemove(OID, this.ExternalLinks.IndexOf(((ExternalLink) args.Item)));
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnExternalLinksClearing(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				GetChannel().ExternalLinksClear(OID);
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnExternalLinksSwapping(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return retVal;			
		}

		private int OnExternalLinksMoving(Object sender, ListChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return retVal;			
		}

		#endregion  ExternalLinks related events
		#region  PickUpPlaceYRules related events

		private int OnPickUpPlaceYRulesAdding(Object sender, DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// The dictionary key is a pair of operator and double. Both parts travel as
				// separate arguments, with the operator sent as its int value, and the dictionary
				// value goes as the last argument.
				KeyValuePair<OperatorPickUpPlaceY, System.Double> theKey = (KeyValuePair<OperatorPickUpPlaceY, System.Double>)args.Key;
				retVal = (int) GetChannel().PickUpPlaceYRules_IntAdd2(OID, (int)theKey.Key, (System.Double)theKey.Value, (System.Double)args.Value);
				scope.Commit();
			}
			return retVal;
		}

		private int OnPickUpPlaceYRulesRemoving(Object sender, DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// A rule is identified on the server by the same operator and double pair used as
				// the key when it was added.
				KeyValuePair<OperatorPickUpPlaceY, System.Double> theKey = (KeyValuePair<OperatorPickUpPlaceY, System.Double>)args.Key;
				GetChannel().PickUpPlaceYRules_IntRemove(OID, (int)theKey.Key, (System.Double)theKey.Value);
				scope.Commit();
			}
			return retVal;
		}
		
		private int OnPickUpPlaceYRulesClearing(Object sender, DictionaryChangeArgs args)
		{
			int retVal = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				GetChannel().PickUpPlaceYRules_IntClear(OID);
				scope.Commit();
			}
			return retVal;
		}
		#endregion  PickUpPlaceYRules related events


		#endregion Methods
	}
}
