/*
 * Client-side proxy members for a CAD wizard format object. They forward every property read or
 * write to a remote service channel, and three of the properties keep a local copy. Each accessor
 * follows the same path: it enters a logging context, takes the object's LockObject, then loops
 * over attempts. On each attempt it checks the session's liveness, calls the channel with
 * OID_Long, and marks the service alive on success. Writers open a TransactionScope on the session
 * and commit it after the loop; the three cached properties also record the old value with
 * RollbackManager before changing their field. Sub-objects created on the server arrive through
 * ProcessCreateNotification, which passes each one to the collection that owns its association.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Usings

    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Resources;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Language.Localization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Utilities.Constants;
    using Cyretix.As.Oib.Common.Utilities.Language.Localization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.TypeConverters;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.UndoRedo;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.Enumerators;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Extensions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.UndoRedo.UndoItems;

    #endregion


	#region CadWizardFormat

	public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Properties

		/// <summary>
		/// This is the client side ICadWizardFormat implementation which is used to invoke all service functions on the wcf client channel.
		/// </summary>
		private ICadWizardFormat GetChannel()
		{
			// The channel is looked up by contract name and current session on every call, not
			// stored in a field. The retry loops below call this again on each attempt, so each
			// attempt asks SessionManager anew.
			return SessionManager.GetChannel<ICadWizardFormat>("ICadWizardFormat", SessionInstance);
		}

		/// <summary> Top offset Y </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(0)]
		[Documentation("Top offset Y")]
		public double TopOffsetY
		{
			// Returns the locally held value without contacting the server, unlike the
			// Model(false) properties further down, which fetch on every read.
			get { return _fieldTopOffsetY; }
			set
			{
				// The logging context wraps the whole setter, including the early return, so log
				// entries written anywhere below carry this property's label.
				using (new Log4NetRuntimeContextScope("set_double TopOffsetY"))
				{
					// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting
					// NaN over NaN, or -0.0 over 0.0, therefore returns here with no server call,
					// no transaction and no rollback entry.
					if (_fieldTopOffsetY.Equals(value))
						return;

					// The scope is opened before the lock is taken and committed only after the
					// retry loop ends. An exception rethrown from inside the loop leaves this
					// using block before Commit runs.
					using (var scope = new TransactionScope(this.SessionInstance))
					{
						// Attempt counter passed by ref to the helpers below; the loop body itself
						// never increments it, so those helpers decide how many attempts happen.
						var cnt = 0;
						// LockObject serializes all channel traffic of this object, so a
						// concurrent getter or setter on the same instance waits until this whole
						// retry loop finishes.
						lock (LockObject)
						{
							// The loop ends either by break after a successful call or when cnt
							// reaches MaxNumberOfRetryAttempts. In the second case control falls
							// through to Commit with the field still holding its old value.
							while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									// When the session is known to be down and not starting up,
									// the attempt is spent on a liveness probe instead of the
									// call. During initialization the call goes ahead even if
									// IsServiceAlive is false.
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
										// continue skips the channel call and re-tests the loop
										// condition with whatever value ForceCheckAlive left in
										// cnt.
										continue;
									}

									// The server is updated first. If this throws, neither the
									// rollback record nor the local field has been touched, so
									// local state still matches the last value the server
									// accepted.
									GetChannel().set_TopOffsetY_Long(OID_Long, value);

									// Must run before the assignment: it is handed the current
									// field, which here is still the old value. For example,
									// changing TopOffsetY from 0 to 2.5 records 0.
									RollbackManager.Set(_fieldTopOffsetY, PropertyId.CadWizardFormat_TopOffsetY, this);
									_fieldTopOffsetY = value;

									// A successful round trip marks the session healthy, so later
									// attempts in any accessor stop diverting into
									// ForceCheckAlive.
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									// WCF communication failures do not leave the loop. The helper
									// receives cnt by reference and the exception, and the loop
									// then re-tests cnt against the limit.
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									// Socket errors take the same retry path as WCF communication
									// errors.
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (Exception exc)
								{
									// Any other exception is logged with the property name and
									// rethrown unchanged. This ends the loop without a retry and
									// skips Commit.
									Logger.DoLog("CadWizardFormat:double TopOffsetY: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}
						}
						// Reached after a successful break, and also when the attempts run out
						// without one.
						scope.Commit();
					}
				}
			}
		}

		/// <summary> Use recursion to match components. </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Documentation("Use recursion to match components.")]
		public bool MatchComponentsRecursively
		{
			// Cached like TopOffsetY; reading it never touches the channel and never takes the
			// lock.
			get { return _fieldMatchComponentsRecursively; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool MatchComponentsRecursively"))
				{
					// For bool the comparison is exact: writing false over false is a no-op that
					// opens no transaction and sends nothing.
					if (_fieldMatchComponentsRecursively.Equals(value))
						return;

					using (var scope = new TransactionScope(this.SessionInstance))
					{
						var cnt = 0;
						lock (LockObject)
						{
							// Same retry shape as TopOffsetY; the attempt limit comes from the
							// session, so all properties on one session share it.
							while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
										continue;
									}

									// Same order as TopOffsetY: server write, then a rollback
									// record of the old flag, then local assignment. Changing
									// false to true records false.
									GetChannel().set_MatchComponentsRecursively_Long(OID_Long, value);

									// The PropertyId tells the rollback which property to restore;
									// each cached property passes its own id together with this
									// instance.
									RollbackManager.Set(_fieldMatchComponentsRecursively, PropertyId.CadWizardFormat_MatchComponentsRecursively, this);
									_fieldMatchComponentsRecursively = value;

									// Set only after both the server write and the local
									// bookkeeping have succeeded.
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("CadWizardFormat:bool MatchComponentsRecursively: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary> Use recursion to match component shapes. </summary>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(false)]
		[Documentation("Use recursion to match component shapes.")]
		public bool MatchComponentShapesRecursively
		{
			// Local copy, kept in step with the server by the setter below in the same way as
			// TopOffsetY.
			get { return _fieldMatchComponentShapesRecursively; }
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool MatchComponentShapesRecursively"))
				{
					// No-op writes return here before any lock or scope is taken, so they cost
					// nothing and leave no trace for rollback.
					if (_fieldMatchComponentShapesRecursively.Equals(value))
						return;

					using (var scope = new TransactionScope(this.SessionInstance))
					{
						var cnt = 0;
						lock (LockObject)
						{
							while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
										continue;
									}

									// Sent first so that a failed write leaves
									// _fieldMatchComponentShapesRecursively and the rollback
									// history untouched.
									GetChannel().set_MatchComponentShapesRecursively_Long(OID_Long, value);

									// Records the pre-change flag. Moving this below the
									// assignment would record the new value, and a rollback would
									// then restore nothing.
									RollbackManager.Set(_fieldMatchComponentShapesRecursively, PropertyId.CadWizardFormat_MatchComponentShapesRecursively, this);
									_fieldMatchComponentShapesRecursively = value;

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("CadWizardFormat:bool MatchComponentShapesRecursively: Got exception!", Logger.LogLevel.Error, exc);
									// Rethrowing inside the lock and scope releases the lock as
									// the exception unwinds, and Commit is not reached.
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Model(false) properties keep no local field: every get and every set goes to the server,
		/// and no rollback entry is recorded for them.
		/// </summary>
		[Model(false)]
		public bool TabDelimiter
		{
			get
			{
                using (new Log4NetRuntimeContextScope("get_bool TabDelimiter"))
                {
                    // Default returned when SessionInstance is null, and also when the attempts
                    // run out without a successful read.
                    var ret = (bool)false;
                    var cnt = 0;
                    // The getters check for a missing session; without one they skip the server
                    // entirely and return the default.
                    if (SessionInstance != null)
                    {
                        // Reads take the same lock as writes, so a read cannot run between another
                        // thread's server write and its local bookkeeping.
                        lock (LockObject)
                        {
                            while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                                        continue;
                                    }

                                    // The channel result is cast to bool. A read opens no
                                    // TransactionScope.
                                    ret = (bool)GetChannel().get_TabDelimiter_Long(OID_Long);

                                    // A successful read also counts as proof that the service is
                                    // alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    // The message is shared with the setter, so the log shows the
                                    // property but not whether a read or a write failed.
                                    Logger.DoLog("CadWizardFormat:bool TabDelimiter: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }

                    // When the loop ran out of attempts, this is still false, the same as an
                    // actual false value from the server.
                    return ret;
                }
            }
			// Unlike the cached setters, there is no equality check here: writing the current
			// value still makes a server call and opens a transaction.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool TabDelimiter"))
				{
					// The setter dereferences SessionInstance without the null check the getter
					// has.
					using (var scope = new TransactionScope(this.SessionInstance))
					{
						var cnt = 0;
						lock (LockObject)
						{
							while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
										continue;
									}

									// No RollbackManager.Set call follows and no field is
									// assigned; the next get reads the value back from the server.
									GetChannel().set_TabDelimiter_Long(OID_Long, value);

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("CadWizardFormat:bool TabDelimiter: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}
						}
						// Commit runs once per setter call, whatever number of attempts the loop
						// took.
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// One of four boolean delimiter flags stored only on the server. This class reads and
		/// writes each one independently of the others.
		/// </summary>
		[Model(false)]
		public bool SpaceDelimiter
		{
			get
			{
                using (new Log4NetRuntimeContextScope("get_bool SpaceDelimiter"))
                {
                    // false is the fallback when there is no session or no attempt succeeds.
                    var ret = (bool)false;
                    var cnt = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                                        continue;
                                    }

                                    // Each read is a full round trip; callers reading this
                                    // repeatedly pay one server call each time.
                                    ret = (bool)GetChannel().get_SpaceDelimiter_Long(OID_Long);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("CadWizardFormat:bool SpaceDelimiter: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }

                    return ret;
                }
            }
			// No equality short-circuit: every assignment reaches the server, even one that
			// repeats the current value.
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool SpaceDelimiter"))
				{
					using (var scope = new TransactionScope(this.SessionInstance))
					{
						var cnt = 0;
						lock (LockObject)
						{
							while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
										continue;
									}

									// The flag is written as given; nothing here clears the other
									// delimiter flags.
									GetChannel().set_SpaceDelimiter_Long(OID_Long, value);

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("CadWizardFormat:bool SpaceDelimiter: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Server-stored like the other delimiter flags, with the same read and write path and no
		/// local cache.
		/// </summary>
		[Model(false)]
		public bool SemiColonDelimiter
		{
			get
			{
                using (new Log4NetRuntimeContextScope("get_bool SemiColonDelimiter"))
                {
                    var ret = (bool)false;
                    var cnt = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                                        continue;
                                    }

                                    // Cast of the channel result; on success the loop breaks
                                    // immediately.
                                    ret = (bool)GetChannel().get_SemiColonDelimiter_Long(OID_Long);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("CadWizardFormat:bool SemiColonDelimiter: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }

                    return ret;
                }
            }
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool SemiColonDelimiter"))
				{
					using (var scope = new TransactionScope(this.SessionInstance))
					{
						var cnt = 0;
						lock (LockObject)
						{
							while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
										continue;
									}

									// Nothing is recorded for rollback; the only effect is the
									// server write, inside the transaction opened above.
									GetChannel().set_SemiColonDelimiter_Long(OID_Long, value);

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("CadWizardFormat:bool SemiColonDelimiter: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Last of the four boolean delimiter flags; its accessors match the others apart from the
		/// channel methods they call.
		/// </summary>
		[Model(false)]
		public bool CommaDelimiter
		{
			get
			{
                using (new Log4NetRuntimeContextScope("get_bool CommaDelimiter"))
                {
                    var ret = (bool)false;
                    var cnt = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                                        continue;
                                    }

                                    // Reads go through the retry loop even while the session is
                                    // initializing, as the liveness check allows that case.
                                    ret = (bool)GetChannel().get_CommaDelimiter_Long(OID_Long);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("CadWizardFormat:bool CommaDelimiter: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }

                    return ret;
                }
            }
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool CommaDelimiter"))
				{
					using (var scope = new TransactionScope(this.SessionInstance))
					{
						var cnt = 0;
						lock (LockObject)
						{
							while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
										continue;
									}

									// The write is attempted again only through the
									// communication-error paths; any other exception ends the
									// setter.
									GetChannel().set_CommaDelimiter_Long(OID_Long, value);

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("CadWizardFormat:bool CommaDelimiter: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Read-only here: there is no setter, and each get fetches the current value from the
		/// server.
		/// </summary>
		[Model(false)]
		public string FieldDelimiterExt
		{
			get
			{
                using (new Log4NetRuntimeContextScope("get_string FieldDelimiterExt"))
                {
                    // null is the default when the session is missing or no attempt succeeds, so a
                    // null result may also mean the read never reached the server.
                    var ret = (string)null;
                    var cnt = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                                        continue;
                                    }

                                    // The returned string is cast and handed to the caller
                                    // directly; no copy is kept on the proxy.
                                    ret = (string)GetChannel().get_FieldDelimiterExt_Long(OID_Long);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("CadWizardFormat:string FieldDelimiterExt: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }

                    return ret;
                }
            }
		}

		/// <summary>
		/// Server-stored string with both a getter and a setter; neither side checks or trims the
		/// text.
		/// </summary>
		[Model(false)]
		public string OtherDelimiter
		{
			get
			{
                using (new Log4NetRuntimeContextScope("get_string OtherDelimiter"))
                {
                    // Starts as null and stays null if there is no session or every attempt fails.
                    var ret = (string)null;
                    var cnt = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                                        continue;
                                    }

                                    ret = (string)GetChannel().get_OtherDelimiter_Long(OID_Long);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
                                }
                                catch (Exception exc)
                                {
                                    Logger.DoLog("CadWizardFormat:string OtherDelimiter: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }

                    return ret;
                }
            }
			// No equality check and no null check on value; every assignment opens a transaction
			// and tries the server.
			set
			{
				using (new Log4NetRuntimeContextScope("set_string OtherDelimiter"))
				{
					using (var scope = new TransactionScope(this.SessionInstance))
					{
						var cnt = 0;
						lock (LockObject)
						{
							while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
										continue;
									}

									// The string is passed exactly as given, so null or empty
									// values go to the server unchecked.
									GetChannel().set_OtherDelimiter_Long(OID_Long, value);

									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref cnt, ex, this.SessionInstance);
								}
								catch (Exception exc)
								{
									Logger.DoLog("CadWizardFormat:string OtherDelimiter: Got exception!", Logger.LogLevel.Error, exc);
									throw;
								}
							}
						}
						// Committed after the loop, as in the other setters, whether or not an
						// attempt succeeded.
						scope.Commit();
					}
				}
			}
		}

		/// <summary> Called by ProxyManager </summary>
		object IProxy.GetProxy()
		{
			// Returns the service channel, not this object, so callers of GetProxy call service
			// functions directly and bypass the retry, locking and rollback logic of the
			// properties above.
			return GetChannel();
		}

		/// <summary>
		/// Called by notification thread. Check for newly created associated elements triggered by any serverside methods.
		/// </summary>
		/// <param name="notificationCreate">The notification create.</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// AID_Int carries the association as an int. Casting it to AssociationId does not
			// check range, so an unlisted number falls to the default branch.
			AssociationId associationId = (AssociationId)notificationCreate.AID_Int;
			// No lock is taken here; each collection field handles the notification itself.
			switch (associationId)
			{
				// Each known association goes to the collection field that mirrors it, which
				// processes the created sub-object.
				case AssociationId.CadWizardFormat_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.CadWizardFormat_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				// Illegal characters and system illegal characters have separate associations, so
				// each notification goes to its own collection.
				case AssociationId.CadWizardFormat_m_spIllegalChars:
					_fieldIllegalChars.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.CadWizardFormat_m_spSystemIllegalChars:
					_fieldSystemIllegalChars.ProcessCreateNotification(notificationCreate);
					break;
				default:
					// Associations not listed above go to OnCustomProcessCreateNotification, which
					// handles any association this switch does not name.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		#endregion

	}

	#endregion

}
