using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Resources;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Represents a physical object.
	/// The Component represents an <see cref="SP.Business.Objects.ComponentType">on-machine setup</see>-type component instance on a board.
	///	The Component is part of the <see cref="SP.Business.Objects.Recipe">Recipe </see>and therefore
	///	the physical shape and the corresponding reserve type that will be used on machine
	///	to pick up this type of component must be specified.<br />
	///	The system provides the following ComponentType options for a physical component shape:<br />
	/// (Please see <a href="ms-xhelp:///DOINETHELPDOB?DohType=HLPO&DohRef=SP._ComponentType_Constant.7J8I&DohSSys=Proxy&language=enus">ComponentType Constant</a>)<br />
	/// With multiple reserve types available on some machines, the preferred reserve type
	/// of a <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentType">ComponentType</see>
	///	can also be specified (<see cref="DefaultReserveType"/>). If a physical shape should be betransferred
	///	to different on-machine setup ComponentType the Recipe.Anneal2 Method must be used.<br />
	///	The Component also contains the following properties:<br />
	/// <list type="bullet">
	///		<item>
	///		<term><b>Electrical:</b></term>
	///		<description>Component specific electrical properties that apply to all components of
	///		this type in the recipe. For more information see <see cref="ElectricalEntity"/>.</description>
	///		</item>
	///		<item>
	///		<term><b>Measurement:</b></term>
	///		<description> Measurement properties that are related to the Component ie: <see cref="SP.Business.Objects.FrontBacksideOffsetMeasurement">FrontBacksideOffset</see>.</description>
	///		</item>
	///		<item>
	///		<term><b>ReelReserveCounting:</b></term>
	///		<description>Component specific reel reserve counting properties that apply to all components of this type in the recipe..</description>
	///		</item>
	///		<item>
	///		<term><b>Pitch:</b></term>
	///		<description>For certain components, the sensor system must measure the pitch of the component
	///		before being mounted on a board. On these machines, this measurementproperty must be specified.</description>
	///		</item>
	///		</list>
	///	<note type="caution">The set methods needs to identify clear which object should be set.
	///	 New object-collected tyle and older porperty type set to component. 
	/// </note>
	/// </summary>
	[Serializable(), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase, IDeserializationCallback
	{
		#region Fields (only for ProxyGenerator use)
		/// <summary>
		/// The initial ActionProperties are Glue | Place. This matches the DefaultValue(true) on
		/// Glue and Place, and every other flag starts false.
		/// </summary>
		private int _fieldActionProperties = (int)COProperties.Glue | (int)COProperties.Place;
		private int _fieldMaxSetupCount = 10;
		private int _fieldComponentsPerReel = 0;
		private ValidationMode _fieldValidationMode = ValidationMode.None;
		private bool _fieldRejectFeeder = false;
		private bool _fieldDippingActive = false;
		private int _fieldNumberOfRepicks = 3;
		private int _fieldPitch = 0;
		private ComponentType _fieldComponentType = ComponentType.Undefined;
		private ListProxy<Barcode> _fieldBarcodes;
		private DictionaryProxy<IReserveType, FeederOffset> _fieldReserveTypes;
		private IReserveType _fieldDefaultReserveType;
		private bool _fieldShortageTracking = false;
		private bool _fieldOrientationCheckByOperator = false;
		private DictionaryProxy<int, string> _fieldComments;
		private ListProxy<ExternalLink> _fieldExternalLinks;
		private AlternativeComponentShapeDefinitions _fieldAlternativeComponentShapeDefinitions;
		private bool _fieldMeasurePickupPositionPerPick = false;
		private bool _fieldScanIndividualBarcode = false;
		private bool _fieldVerifyElectrical = false;
		private ElectricalEntity _fieldElectricalEntity;
		private ElectricalVerificationHandling _fieldElectricalVerificationHandling;
		private FrontBacksideOffsetMeasurement _fieldFrontBacksideOffsetMeasurement;
		private ComponentShape _fieldComponentShape;
		private IReserveType _fieldEffectiveDefaultReserveType;
		private IFeederType _fieldEffectiveDefaultFeederType;
		private IFeederType _fieldDefaultFeederType;
		private readonly Coupler _fieldComponentShapeId = new Coupler();

		#endregion Fields (only for ProxyGenerator use)

		#region Constructors
                #region Obsolete


		/// <summary>
		/// 
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SPI adapter.  
		/// Please use Component(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </remarks>

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Component()
		{
			
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
                int numRetries = 0;
                bool serviceCallSuccessful = false;
                // The loop ends on success or once numRetries reaches MaxNumberOfRetryAttempts.
                // The counter is passed by ref to the helpers because the loop depends on them to
                // advance it.
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts) && (serviceCallSuccessful == false))
                {
                    try
                    {
                        // While the service is marked dead and no initialization is under way, the
                        // liveness probe runs instead of the service call. Each pass of the loop
                        // retries after the probe.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries); 
                        }
                        else
                        {
                            // With no folder given, the new record is created in the session's
                            // temporary folder for the Component server type.
                            int receptacleFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Component).OID;
                            LoadData(GetChannel().CreateFromFolder(receptacleFolderOid));
		                    // Marking the service alive after a successful call lets the next call
		                    // skip the liveness probe.
		                    SessionInstance.IsServiceAlive = true;
		                    serviceCallSuccessful = true;
                        }
	                }
	                catch (CommunicationException commEx)
	                {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, commEx, SessionInstance);
	                }
	                catch (SocketException socketEx)
    	            {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketEx, SessionInstance);
    	            }
    	            catch (Exception ex)
    	            {
                        // The constructor rethrows, so no partially loaded instance is returned to
                        // the caller.
                        Logger.DoLog("Component(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
    	            
                }
                // Commit runs when the loop ends, whether the call succeeded or the retries ran
                // out.
                transactionScope.Commit();
            }

		}


		/// <summary>
		/// 
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SPI adapter.  
		/// Please use Component(Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </remarks>
		/// <param name="folder">Folder object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Component(Folder folder)
		{
			
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
                int numRetries = 0;
                bool serviceCallSuccessful = false;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts) && (serviceCallSuccessful == false))
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                        }
                        else
                        {
                            // A null folder throws on folder.OID. The general catch logs that
                            // exception and rethrows it without retrying.
                            LoadData(GetChannel().CreateFromFolder(folder.OID));
                            SessionInstance.IsServiceAlive = true;
                            serviceCallSuccessful = true;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketEx, SessionInstance);
                    }
    	            catch (Exception ex)
    	            {
                        Logger.DoLog("Component(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    
                }
                transactionScope.Commit();
            }

		}

		/// <summary>
		/// 
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SPI adapter.  
		/// Please use Component(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </remarks>
		/// <param name="strName">Name of new object to be created.</param>
		/// <param name="strUserText">User text assigned to new object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Component(String strName, String strUserText)
		{
			
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
                int numRetries = 0;
                bool serviceCallSuccessful = false;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts) && (serviceCallSuccessful == false))
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                        }
                        else
                        {
                            // The name and user text are passed unchanged to the server. No check
                            // on them is made here.
                            int receptacleFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Component).OID;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(receptacleFolderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            serviceCallSuccessful = true;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketEx, SessionInstance);
                    }
    	            catch (Exception ex)
    	            {
                        Logger.DoLog("Component(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    
                }
                transactionScope.Commit();
            }

		}


		/// <summary>
		/// 
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SPI adapter.  
		/// Please use Component(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </remarks>
		/// <param name="folder">Folder object.</param>
		/// <param name="strName">Name of new object to be created.</param>
		/// <param name="strUserText">User text assigned to new object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Component(Folder folder, String strName, String strUserText)
		{
			
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
                int numRetries = 0;
                bool serviceCallSuccessful = false;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts) && (serviceCallSuccessful == false))
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            serviceCallSuccessful = true;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketEx, SessionInstance);
                    }
    	            catch (Exception ex)
    	            {
                        Logger.DoLog("Component(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    
                }
                transactionScope.Commit();
            }

		}

		/// <summary>
		/// 
		/// </summary>
		/// <remarks>
		/// This constructor only works when connecting to one SPI adapter.  
		/// Please use Component(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </remarks>
		/// <param name="folder">Folder object.</param>
		/// <param name="strName">Name of new object to be created.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Component(Folder folder, String strName)
		{
			
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
                int numRetries = 0;
                bool serviceCallSuccessful = false;
                while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts) && (serviceCallSuccessful == false))
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                        }
                        else
                        {
                            // Only the name is sent. The user text is left for the server to fill
                            // in.
                            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                            SessionInstance.IsServiceAlive = true;
                            serviceCallSuccessful = true;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketEx, SessionInstance);
                    }
    	            catch (Exception ex)
    	            {
                        Logger.DoLog("Component(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    
                }
                transactionScope.Commit();
            }
		}
				#endregion Obsolete ProxyArch.Session Constructors
        #endregion Constructors

		#region Properties
		/// <summary>
		/// Gets or sets the component comment.
		/// </summary>
		/// <value>The component comment.</value>
		public String Comment
		{
			// The comment shares its storage with the identity's user text, so changing either one
			// changes the other.
			get { return this.Identity.UserText; }
			set { this.Identity.UserText = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this component is omitted during mounting.
		/// </summary>
		/// <value>
		///   <c>true</c> if the component will be omitted during mounting,
		///   otherwise, <c>false</c>.
		/// </value>
		[DefaultValue(false)]
		[Documentation("Specify the Omit Action Property")]
		[Model(false)]
		public bool Omit
		{
			// Each action flag is one bit of ActionProperties. The setter changes only its own
			// bit, so with Glue | Place set, Omit = true gives Glue | Place | Omit.
			get { return ((int)COProperties.Omit & ActionProperties) != 0; }
			set
			{
				if (value)
				{
					ActionProperties |= (int)COProperties.Omit;
				}
				else
				{
					// The complement clears only the Omit bit and keeps all other flags.
					ActionProperties &= ~(int)COProperties.Omit;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance [coplanar module].
		/// </summary>
		/// <value><c>true</c> if [coplanar module]; otherwise, <c>false</c>.</value>
		[DefaultValue(false)]
		[Documentation("Specify the CoplanarModule Action Property")]
		[Model(false)]
		public bool CoplanarModule
		{
			get { return ((int)COProperties.CoplanarModule & ActionProperties) != 0; }
			set
			{
				if (value)
				{
					ActionProperties |= (int)COProperties.CoplanarModule;
				}
				else
				{
					ActionProperties &= ~(int)COProperties.CoplanarModule;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this component is non-polarized.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if non-polarized; otherwise, <c>false</c>.  A <c>true</c> value means 
        /// that the component cannot be rotated 180 degrees.
		/// </value>
		[DefaultValue (false)]
		[Documentation("Specify the NonPolarized Action Property")]
		[Model(false)]
		public bool NonPolarized
		{
			get { return ((int)COProperties.NonPolarized & ActionProperties) != 0; }
			set
			{
				if (value)
				{
					ActionProperties |= (int)COProperties.NonPolarized;
				}
				else
				{
					ActionProperties &= ~(int)COProperties.NonPolarized;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this component is glued to the substrate during mounting.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [glue]; otherwise, <c>false</c>.
		/// </value>
		[DefaultValue (true)]
		[Documentation("Specify the Glue Action Property")]
		[Model(false)]
		public bool Glue
		{
			get { return ((int)COProperties.Glue  & ActionProperties) != 0; }
			set
			{
				if (value)
				{
					ActionProperties |= (int)COProperties.Glue;
				}
				else
				{
					ActionProperties &= ~(int)COProperties.Glue;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this component is disposed after mounting.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the component should be automatically disposed after being mounting.
		/// </value>
		[DefaultValue (false)]
		[Documentation("Specify the Dispose Action Property")]
		[Model(false)]
		public bool DisposeComponent
		{
			get { return ((int)COProperties.Dispose & ActionProperties) != 0; }
			set
			{
				if (value)
				{
					ActionProperties |= (int)COProperties.Dispose;
				}
				else
				{
					ActionProperties &= ~(int)COProperties.Dispose;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to measure the CRDL position of the component
        /// with the board camera before mounting.
		/// </summary>
		/// <value><c>true</c> if measure CRDL; otherwise, <c>false</c>.</value>
		[DefaultValue(false)]
		[Documentation("Specify the MeasureCRDL Action Property")]
		[Model(false)]
		public bool MeasureCRDL
		{
			get { return ((int)COProperties.MeasureCRDL & ActionProperties) != 0; }
			set
			{
				if (value)
				{
					ActionProperties |= (int)COProperties.MeasureCRDL;
				}
				else
				{
					ActionProperties &= ~(int)COProperties.MeasureCRDL;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether CRDL position measurement rotates
        /// the component to 0 degrees to measure position. 
		/// </summary>
		/// <value><c>true</c> if rotate CRDL is enabled; otherwise, <c>false</c>.</value>
		[DefaultValue(false)]
		[Documentation("Specify the RotateCRDL Action Property")]
		[Model(false)]
		public bool RotateCRDL
		{
			get { return ((int)COProperties.RotateCRDL & ActionProperties) != 0; }
			set
			{
				if (value)
				{
					ActionProperties |= (int)COProperties.RotateCRDL;
				}
				else
				{
					ActionProperties &= ~(int)COProperties.RotateCRDL;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether this component is placed by the pick and place head.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this place action is enabled; otherwise, <c>false</c>.
		/// </value>
		[DefaultValue (true)]
		[Documentation("Specify the Place Action Property")]
		[Model(false)]
		public bool Place
		{
			get { return ((int)COProperties.Place & ActionProperties) != 0; }
			set
			{
				if (value)
				{
					ActionProperties |= (int)COProperties.Place;
				}
				else
				{
					ActionProperties &= ~(int)COProperties.Place;
				}
			}
		}

		/// <summary>
		/// Sets the component validation mode, which indicates whether physical handling,
		/// log file recording, or value verification is enabled.
		/// </summary>
		/// <value><c>true</c> if verification is enabled for this component; otherwise, <c>false</c>.</value>
		[DefaultValue(false)]
		[Documentation("Specify whether any Validation Modes are enabled")]
		[Model(false)]
		public bool Validate
		{
			// Validate is derived entirely from ValidationMode and has no storage of its own.
			get 
			{
				// Only these four modes count as validating. None, and any other ValidationMode
				// value, reads as false.
				switch (this.ValidationMode)
				{
						case ValidationMode.Check:
						case ValidationMode.WithSplicedetect:
						case ValidationMode.WithTrace:
						case ValidationMode.WithTraceAndSplicedetect:
						return true;
					default:
						return false;
				}
			}
			// Turning validation on keeps an existing splice or trace mode instead of downgrading
			// it to Check. For example, WithTrace stays WithTrace. Turning it off always drops to
			// None, which also clears trace and splice detection.
			set 
			{
				if (value)
				{
					// Validation mode must be something other than None
					if (this.ValidationMode != ValidationMode.WithSplicedetect &&
							this.ValidationMode != ValidationMode.WithTrace &&
							this.ValidationMode != ValidationMode.WithTraceAndSplicedetect)
					{
						this.ValidationMode = ValidationMode.Check;
					}
				}
				else
				{
					this.ValidationMode = ValidationMode.None;
				}
			}
		}

		/// <summary>
		/// Sets WithSpliceDetection spice validation mode.
		/// </summary>
		/// <value><c>true</c> if  WithSpliceDetection spliced validation mode follower; otherwise, <c>false</c>.</value>
		[DefaultValue(false)]
		[Documentation("Specify whether Splice Detection is enabled")]
		[Model(false)]
		public bool WithSpliceDetection
		{
			// Splice detection is active in the plain and the combined trace mode.
			get 
			{
				switch (this.ValidationMode)
				{
					case ValidationMode.WithSplicedetect:
					case ValidationMode.WithTraceAndSplicedetect:
						return true;
				}
				return false;
			}
			set 
			{
				if (value)
				{  
					// Splice detection combines with an existing trace. WithTrace becomes
					// WithTraceAndSplicedetect, and any other mode without splice detection, None
					// included, becomes plain WithSplicedetect.
					switch (this.ValidationMode)
					{ 
						case ValidationMode.WithTraceAndSplicedetect:
						case ValidationMode.WithSplicedetect:
							// Already have this one, so nothing needs to be done
							break;
						case ValidationMode.WithTrace:
							this.ValidationMode = ValidationMode.WithTraceAndSplicedetect;
							break;
						default:
							this.ValidationMode = ValidationMode.WithSplicedetect;	
							break;
					}
				}
				else
				{
					// Clearing splice detection never goes below Check, so Validate stays true.
					// WithTraceAndSplicedetect becomes WithTrace, WithSplicedetect becomes Check,
					// and None stays None.
					switch (this.ValidationMode)
					{
						case ValidationMode.WithTraceAndSplicedetect:
								this.ValidationMode = ValidationMode.WithTrace;
							break;
						case ValidationMode.WithSplicedetect:
							this.ValidationMode = ValidationMode.Check;
							break;
						case ValidationMode.None:
						case ValidationMode.WithTrace:
							// already correct
							break;
						default:
							this.ValidationMode = ValidationMode.Check;			
							break;		
					}
				}
			}
		}
			

		/// <summary>
		/// Sets WithTrace trace validation mode.
		/// </summary>
		/// <value><c>true</c> if with trace validation mode follower; otherwise, <c>false</c>.</value>
		[DefaultValue(false)]
		[Documentation("Specify whether Trace is enabled")]
		[Model(false)]
		public bool WithTrace
		{
			// Trace is active in the plain and the combined splice detection mode.
			get 
			{
				switch (this.ValidationMode)
				{
					case ValidationMode.WithTrace:
					case ValidationMode.WithTraceAndSplicedetect:
						return true;
				}
				return false;
			}
			set 
			{
				if (value)
				{
					// Trace and splice detection combine into one mode. Setting trace on
					// WithSplicedetect gives WithTraceAndSplicedetect, and any other mode without
					// trace, None included, becomes plain WithTrace.
					switch (this.ValidationMode)
					{ 
						case ValidationMode.WithTrace:
						case ValidationMode.WithTraceAndSplicedetect:
							// Already have this one, so nothing needs to be done
							break;
						case ValidationMode.WithSplicedetect:
							this.ValidationMode = ValidationMode.WithTraceAndSplicedetect;
							break;
						default:
							this.ValidationMode = ValidationMode.WithTrace;	
							break;
					}
				}
				else
				{
					// This mirrors WithSpliceDetection. WithTraceAndSplicedetect becomes
					// WithSplicedetect, WithTrace becomes Check, and None stays None, so clearing
					// trace never turns validation off.
					switch (this.ValidationMode)
					{
						case ValidationMode.WithTraceAndSplicedetect:
							this.ValidationMode = ValidationMode.WithSplicedetect;
							break;
						case ValidationMode.WithTrace:
							this.ValidationMode = ValidationMode.Check;
							break;
						case ValidationMode.None:
						case ValidationMode.WithSplicedetect:
							// already correct
							break;
						default:
							this.ValidationMode = ValidationMode.Check;			
							break;		
					}
				}
			}
		}

		/// <summary>
		/// Specifies the reserve type to assign to feeder cassettes that contain this
		/// component in case the reserve type is not specified explicitly.
		/// </summary>
		/// <value>
		/// A reserve type, either a proxy of type <see cref="FeederType"/> or
        /// a proxy of type <see cref="MatrixTrayFeederType"/>
		/// </value>
		[Obsolete("Please use DefaultReserveType instead")]
		public IFeederType DefaultFeederTypeObject
		{
			// This forwards to DefaultFeederType and so follows its conversion rules, including
			// ignoring null.
			get { return DefaultFeederType; }
			set { DefaultFeederType = value; }
		}

		/// <summary>
		/// Specifies the reserve type to assign to feeder cassettes that contain this
		/// component in case the reserve type is not specified explicitly.
		/// </summary>
		/// <value>The reserve type, a proxy of a class derived
		/// from <see cref="BaseClasses.ReserveTypeBase"/>.</value>
		[Obsolete("Please use DefaultReserveType instead")]
		public IReserveType DefaultReserveTypeObject
		{
			// This forwards to DefaultReserveType without conversion.
			get { return DefaultReserveType; }
			set { DefaultReserveType = value; }
		}
		
		/// <summary>
		/// Obsolete: Use DefaultReserveType instead!
		/// </summary>
		[Obsolete("Please use DefaultReserveType instead")]
		public IFeederType DefaultFeederType
		{
			// The setter never clears the default. A null value, or one whose ToReserveType()
			// returns null, leaves DefaultReserveType unchanged, so only DefaultReserveType itself
			// can be set to null.
			get { return this.DefaultReserveType == null ? null : this.DefaultReserveType.ToFeederType(); }
			set { var reserveType = value == null ? null : value.ToReserveType(); if (reserveType != null) this.DefaultReserveType = reserveType; }
		}

	/// <summary>
        /// Obsolete: Use DefaultReserveType instead!
		/// </summary>
		[Obsolete("Use DefaultReserveType instead")]
		public String DefaultFeederShortName 
		{
            // This is null when there is no default or when the converted feeder type is not a
            // NamedObjectBase. The setter ignores its value.
            get { return ((this.DefaultFeederType as NamedObjectBase)==null)?null:((this.DefaultFeederType as NamedObjectBase).Name); } 
            set { } 
		}
		
		/// <summary>
        /// Gets the names of all tray feeder types.
		/// </summary>
		/// <value>Gets a list of all feeder types.</value>
		public System.Collections.ArrayList TrayFeederListShortName 
		{
			get	
			{
				// A new list is built on every read. Tray feeder names come first and matrix tray
				// names follow, and a name found under both patterns appears twice.
				var FeederNameList = new System.Collections.ArrayList();

				// The "*" pattern asks the session for every identity of the given type.
				foreach (var id in SessionInstance.GetIdentities("TrayFeederType:*"))
				{
					FeederNameList.Add(id.Name);
				}

				foreach (var id in SessionInstance.GetIdentities("MatrixTrayFeederType:*"))
				{
					FeederNameList.Add(id.Name);
				}

				return FeederNameList;
			}
		}

		#endregion  Properties


		#region Business Methods
        /// <summary>
        /// Removes a package from the component's list of supported reserve types.
        /// </summary>
        /// <param name="reserveType">Reserve type to remove.</param>
        public void RemovePackage(IReserveType reserveType)
		{
			try
			{
				// The OID is read before the transaction opens. A null reserveType, or one not
				// derived from ObjectBase, throws here, and the outer catch logs the exception and
				// rethrows it.
				int receptacleOid = ((ObjectBase)reserveType).OID;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
                    int numRetries = 0;
                    bool serviceCallSuccessful = false;
                    // This loop has no catch-all of its own. Exceptions other than communication
                    // or socket errors go straight to the outer catch, bypassing Commit.
                    while ((numRetries < SessionInstance.MaxNumberOfRetryAttempts) && (serviceCallSuccessful == false))
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                            }
                            else
                            {
						        GetChannel().RemovePackage(this.OID, receptacleOid);
						        SessionInstance.IsServiceAlive = true;
						        serviceCallSuccessful = true;
						    }
					    }
					    catch (CommunicationException commEx)
	                    {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, commEx, SessionInstance);
                        }
	                    catch (SocketException socketEx)
    	                {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketEx, SessionInstance);
                        }
                    }
					transactionScope.Commit();
				}		

				// The rule check runs only after the transaction has committed, so the reload sees
				// the removal on the server.
				OnRemovePackageBusinessRuleCheck(reserveType);
			}
			catch (Exception ex)
			{
				// The error is logged once here for all failures in this method and then rethrown
				// unchanged.
				Logger.DoLog("Component.RemovePackage(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Assigns a ReserveType to a component nozzle combination.
		/// </summary>
		/// <param name="reserveType">Reserve Type.</param>
		public void AssignReserveType(IReserveType reserveType)
		{
			// Without an explicit offset, a fresh FeederOffset bound to this session is stored
			// with the reserve type.
			AssignReserveType(reserveType, new FeederOffset(SessionInstance));
		}

		/// <summary>
		/// Assigns a ReserveType to a component nozzle and offset combination.
		/// </summary>
		/// <param name="reserveType">Reserve Type.</param>
		/// <param name="spOffset"><see cref="FeederOffset">FeederOffset.</see>,</param>
		public void AssignReserveType(IReserveType reserveType, FeederOffset spOffset)
		{
			// The pair goes into the ReserveTypes dictionary, keyed by the reserve type.
			ReserveTypes.Add(reserveType, spOffset);
		}
		#endregion


		#region Business Rule Events

        /// <summary>
        /// The set, unset and toggle checks all do the same thing and reload after the server-side
        /// rule check, ignoring which flag changed.
        /// </summary>
        private void OnSetActionPropertyValue_IntBusinessRuleCheck(COProperties ActionPropertyValue)
		{
			BusinessRuleReload();
		}

        private void OnUnsetActionPropertyValue_IntBusinessRuleCheck(COProperties ActionPropertyValue)
		{
			BusinessRuleReload();
		}

        private void OnToggleActionPropertyValue_IntBusinessRuleCheck(COProperties ActionPropertyValue)
		{
			BusinessRuleReload();
		}

		private void OnRemovePackageBusinessRuleCheck(IReserveType reserveType)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Reload happens first so that fields changed by the server-side rule check become
		/// visible. The object is then registered so a rollback reloads it as well.
		/// </summary>
		private void OnBusinessRuleCheckSetDefaultFeederType()
		{
			Reload();

			// Add this Object to the transaction list so that it gets reloaded after a rollback.
			SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnBusinessRuleCheckSetDefaultReserveType()
		{
			Reload();

			// Add this Object to the transaction list so that it gets reloaded after a rollback.
			SessionInstance.RequiresReloadOnRollback(this);
		}
		
		private void OnBusinessRuleCheckSetDefaultFeederTypeObject()
		{
			Reload();

			// Add this Object to the transaction list so that it gets reloaded after a rollback.
			SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnBusinessRuleCheckSetDefaultReserveTypeObject()
		{
			Reload();

			// Add this Object to the transaction list so that it gets reloaded after a rollback.
			SessionInstance.RequiresReloadOnRollback(this);
		}


		private void OnBusinessRuleCheckSetDefaultFeederShortName()
		{
			Reload();

			// Add this Object to the transaction list so that it gets reloaded after a rollback.
			SessionInstance.RequiresReloadOnRollback(this);
		}


		/// <summary>
		/// Refreshes the offset being added so the dictionary holds its server-side state.
		/// </summary>
		private void OnReserveTypesAddingBusinessRuleCheck(DictionaryChangeArgs args)
		{
			((FeederOffset) args.Value).Reload();
		}

        		/// <summary>
		/// Determines whether the ActionProperties is property value set.
		/// </summary>
		/// <param name="actionPropertyValue">The ComponentActionProperty.</param>
		/// <returns>
		/// 	<c>true</c> if value is set; otherwise, <c>false</c>.
		/// </returns>
        public bool IsActionPropertyValue(COProperties actionPropertyValue)
        {
            // Any shared bit counts, not all of them. With only Glue set, passing Glue | Omit
            // still returns true.
            if ((this.ActionProperties & (int)actionPropertyValue) != 0)
            {
                return true;
            }

            return false;
        }

		private void OnReserveTypesRemovingBusinessRuleCheck(DictionaryChangeArgs args)
		{
			BusinessRuleReload();
			
		}

		#endregion


        #region IDeserialization
        /// <summary>
        /// Runs when the entire object graph has been deserialized. 
        /// Establishes the session again and set parents
        /// </summary>
        /// <param name="sender">Object that triggered the event.</param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            //First off, the object has just been received from the server. Setting this enables retries over SOAP faults.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static object cache, and only when a session
            // exists after the reset above.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }

            // Parents are set after the session because the whole object graph is deserialized by
            // this point.
            SetParentsAfterDeserialization();
        }
        #endregion
	}
}
