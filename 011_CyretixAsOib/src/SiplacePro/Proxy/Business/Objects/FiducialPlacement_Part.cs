/*
 * Holds the cached field state of the fiducial placement proxy together with its ownership
 * lookups, the UseMaxFieldOfView property and deserialization support. The owner properties walk
 * the Parent chain to a Panel or BoardSide, and PanelOwner can also find a panel through the board
 * side by RefDesignator. UseMaxFieldOfView is read in OnLoadData and updated through the custom
 * notification and undo hooks that the generated switch statements call for property ids they do
 * not list.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Siemens.EvveLor.CFX.IoT.Driver.Oib.Sdk53.Utils;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	sealed public partial class FiducialPlacement : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{

		/// <summary>
		/// Filled lazily from _fieldFiducialTypeId; null means either no type or not yet resolved,
		/// and the coupler's IsLoaded tells the two apart.
		/// </summary>
		private FiducialType _fieldFiducialType = null;
		/// <summary>
		/// Starts as null; its setter compares with the static string.Equals, so null is handled.
		/// </summary>
		private string _fieldRefDesignator;
		/// <summary>
		/// Starts true, so a proxy built without data, such as an association proxy, reports true.
		/// </summary>
		private bool _fieldUseMaxFieldOfView = true;
		/// <summary>
		/// Starts non-null because the FiducialDesignator setter calls Equals on this field.
		/// </summary>
		private string _fieldFiducialDesignator = "";
		private bool _fieldPanelFid = false;
		private bool _fieldOmit = false;
		private bool _fieldLocalFid = false;
		private double _fieldAngle = 0d;
		private bool _fieldPrintOnly = false;
		/// <summary>
		/// Starts at 1.5, the same value as the DefaultValue on PositionTolerance, until a load or
		/// update overwrites it.
		/// </summary>
		private double _fieldPositionTolerance = 1.5;
		private bool _fieldPreselectForInitialPositionRecognition = false;
		/// <summary>
		/// Readonly, so the same coupler instance is updated in place through SetOID and never
		/// replaced.
		/// </summary>
		private readonly Architecture.Objects.Coupler _fieldFiducialTypeId = new Coupler();
		private bool _fieldTeachPosition = false;

		/// <summary>
		/// Walks the Parent chain and returns the first Panel found.
		/// </summary>
		public ProxyBizObj.Panel PanelOwner
		{
			get
			{
				ProxyBizObj.Panel panelOwner = null;

				IObject parent = Parent;
				while( parent != null )
				{
					if(parent is ProxyBizObj.Panel)
					{
						panelOwner = (ProxyBizObj.Panel)parent;
						break;
					}
					parent = parent.Parent;
				}

				#region Panel Matrix Hack
			    // MatrixRow and MatrixColumn are populated here because the service does not populate them.

			    if( panelOwner == null )
			    {
					// With no Panel among the ancestors, the panel is looked up from the BoardSide
					// by RefDesignator; when one is found, its MatrixRow and MatrixColumn are
					// filled in, so this getter writes to the panel it returns.
					var boardSide = BoardSideOwner;
					if(boardSide != null)
					{
                        var panel = boardSide.GetPanelFromFiducialPlacement(RefDesignator);
                        if( panel != null )
                        {
                            // A direct cast: a parent of another type throws InvalidCastException
                            // instead of yielding null.
                            var panelMatrix = (PanelMatrix)panel.Parent;
                            if(panelMatrix != null)
                            {
                                // KeyFromValue gives a pair whose Key becomes the row and whose
                                // Value becomes the column.
                                var referenceMatrixCol = panelMatrix.PanelInkSpotReferences.KeyFromValue(RefDesignator);
                                panel.MatrixRow = referenceMatrixCol.Key;
                                panel.MatrixColumn = referenceMatrixCol.Value;
                            }
                        }
                        
                        // Assigned even when the lookup returned null, so the result is then null.
                        panelOwner = panel;
				    }
			    }

			    #endregion

				return panelOwner;
			}
		}

		/// <summary>
		/// Nearest BoardSide ancestor, or null when the chain ends without one.
		/// </summary>
		public ProxyBizObj.BoardSide BoardSideOwner
		{
			get
			{
				IObject parent = Parent;
				while (parent != null)
				{
					if (parent is ProxyBizObj.BoardSide)
					{
						return (ProxyBizObj.BoardSide)parent;
					}
					parent = parent.Parent;
				}
				return null;
			}
		}

		/// <summary>
		/// Cached flag; the getter returns the field, and the setter follows the cached-property
		/// pattern of the other part: equality skip, transaction, retry loop, then commit.
		/// </summary>
		[DefaultValue(true)]
		[Documentation("Specify UseMaxFieldOfView")]
		[Model(true)]
		[System.Obsolete("FiducialPlacement.UseMaxFieldOfView property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20)")]
		public Boolean UseMaxFieldOfView
		{
			get
			{
				return _fieldUseMaxFieldOfView;
			}
			set
			{
				if (_fieldUseMaxFieldOfView.Equals(value))
					return; // nothing to do...

				using (var transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempts = 0;
				    while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				    {
				        try
				        {
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                                continue;
                            }
                            // The server is called first, so the rollback entry and the field
                            // change only after it succeeded; a failed call leaves both as they
                            // were.
                            GetChannel().set_UseMaxFieldOfView(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldUseMaxFieldOfView, PropertyId.FiducialPlacement_UseMaxFieldOfView, this);
							_fieldUseMaxFieldOfView = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
						catch (Exception exception)
						{
							Logger.DoLog("FiducialPlacement:bool UseMaxFieldOfView: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					// Committed after success or after the counter ran out, in which case the
					// field keeps its old value.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// When the grandparent is a FiducialList, it is reloaded to pick up the designator changes
		/// the server may make there, and the session is asked to reload it again on rollback.
		/// </summary>
		private void OnBusinessRuleCheckSetRefDesignator()
		{
			if (Parent != null && Parent.Parent != null)
			{
				var parent = Parent.Parent as ProxyBizObj.FiducialList;
				if (parent != null)
				{
					// When the FiducialPlacement.RefDesignator is changed it may change the FiducialPlacement.FiducialDesignator in the parent's list.
					parent.Reload();

					SessionInstance.RequiresReloadOnRollback(parent);
				}
			}
		}

		/// <summary>
		/// Takes UseMaxFieldOfView from a FiducialPlacement contract and ignores contracts of other
		/// types.
		/// </summary>
		protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
		{
			var data = dataObjectBase as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement;

			if (data != null)
			{
				_fieldUseMaxFieldOfView = data.UseMaxFieldOfView;
			}
		}

		//Recieve a notification that a property has been updated on the server.
		internal override void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
		{
			// Applies only UseMaxFieldOfView, without any version check; other ids are ignored.
			var propertyId = (PropertyId)packet.PropertyId_Int;

			switch (propertyId)
			{
				case PropertyId.FiducialPlacement_UseMaxFieldOfView:
					{
						_fieldUseMaxFieldOfView = (bool)packet.NewValue;
					}
					break;
			}
		}

		/// <summary>
		/// For UseMaxFieldOfView the field is restored and its previous value is returned; for any
		/// other id the incoming value is returned unchanged.
		/// </summary>
		internal override object OnCustomUndo(PropertyId propertyId, object value)
		{
			var fieldId = propertyId;

			switch (fieldId)
			{
				case PropertyId.FiducialPlacement_UseMaxFieldOfView:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseMaxFieldOfView + "] Orig Value = [" + value + "].", "Undo");
						object varTmpUndo = _fieldUseMaxFieldOfView;
						_fieldUseMaxFieldOfView = (bool)value;
						value = varTmpUndo;
					}
					break;
			}
			return value;
		}

		/// <summary>
		/// Runs after deserialization: the object is bound to the session currently deserializing,
		/// resource objects are put back into that session's static cache, and parent links are
		/// restored last.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The _session member was not de-serialized due to a .Net limitation.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

			SetParentsAfterDeserialization();
		}
	}
}
