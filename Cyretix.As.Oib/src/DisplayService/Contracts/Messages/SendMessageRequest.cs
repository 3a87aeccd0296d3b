/*
 * Defines the request that asks the display service to deliver a message to viewers, addressed
 * either by a list of viewer registrations or by a path plus database id. Each convenience
 * constructor fills in defaults and chains toward the full constructor, which writes the text,
 * acknowledgement, priority, severity and answer settings into the Message object and the
 * addressing fields onto the request itself. ToString builds a one-line summary of every body
 * member for logging.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
	/// <summary>
	/// Every body member below is serialized under the message namespace, and the field
	/// initializers give Viewers an empty list and Message a fresh instance before any constructor
	/// body runs.
	/// </summary>
	[ MessageContract( WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
	public class SendMessageRequest
	{
		/// <summary>
		///     Default Constructor (required for serialisation/deserialisation )
		/// </summary>
		public SendMessageRequest()
		{
		}

		/// <summary>
		/// Addresses explicit viewer registrations with no path or database id; the trailing
		/// defaults are default answer index 0, extended description off, line control copy off and
		/// station type 0.
		/// </summary>
		public SendMessageRequest( ViewerIdentification viewerIdentification, List< ViewerRegistration > viewerRegistrations, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List< Answer > answers )
			: this( viewerIdentification, viewerRegistrations, null, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, null, 0, false, false,
					0 )
		{
		}

		/// <summary>
		/// Addresses by path and database id instead; passing null registrations leaves Viewers as
		/// its initial empty list.
		/// </summary>
		public SendMessageRequest( ViewerIdentification viewerIdentification, string path, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List< Answer > answers, string siplaceProDbId )
			: this( viewerIdentification, null, path, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, 0, false, false, 0 )
		{
		}

		/// <summary>
		/// Same addressing as the first overload, but the caller picks the default answer index and
		/// whether the extended description is the default; path and database id stay null.
		/// </summary>
		public SendMessageRequest( ViewerIdentification viewerIdentification, List< ViewerRegistration > viewerRegistrations, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List< Answer > answers, int defaultAnswerIndex, bool extendedDescriptionDefault )
			: this( viewerIdentification, viewerRegistrations, null, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, null, defaultAnswerIndex, extendedDescriptionDefault, false, 0 )
		{
		}

		/// <summary>
		/// Goes through the obsolete fourteen-argument overload below with null registrations,
		/// which then appends station type 0.
		/// </summary>
		[Obsolete]
		public SendMessageRequest( ViewerIdentification viewerIdentification, string path, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List< Answer > answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault )
			: this( viewerIdentification, null, path, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault, false )
		{
		}

		/// <summary>
		/// Only adds station type 0 before reaching the full constructor.
		/// </summary>
		[Obsolete]
		public SendMessageRequest( ViewerIdentification viewerIdentification, List< ViewerRegistration > viewerRegistrations, string path, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List< Answer > answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault, bool sendToLineControlViewerAsWell )
			: this( viewerIdentification, viewerRegistrations, path, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault, sendToLineControlViewerAsWell, 0 )
		{
			
		}

		public SendMessageRequest( ViewerIdentification viewerIdentification, List< ViewerRegistration > viewerRegistrations, string path, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List< Answer > answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault, bool sendToLineControlViewerAsWell , int stationType)
		{
			ViewerIdentification = viewerIdentification;
			// Path and DatabaseId are stored as given; the first and third overloads pass null for
			// both.
			Path = path;
			DatabaseId = siplaceProDbId;

			SendToLineControlViewerAsWell = sendToLineControlViewerAsWell;

			// Message already exists here because its field initializer runs before this body, so
			// the settings are written straight into that instance.
			Message.MessageText = messageText;
			Message.ExtendedDescription = extendedDescription;
			Message.AcknowledgementType = acknowledgementType;
			Message.CallbackRequested = callbackRequest;
			Message.Priority = priority;
			Message.SeverityLevel = severityLevel;
			// Answers receives the caller's argument as is, which may be null.
			Message.Answers = answers;
			// The index is stored without comparing it to the number of answers, so index 2 with a
			// one-answer list is kept unchanged.
			Message.DefaultAnswerIndex = defaultAnswerIndex;
			Message.ExtendedDescriptionDefault = extendedDescriptionDefault;

			// A null argument keeps the empty list from the initializer; otherwise the caller's
			// list replaces it.
			if ( viewerRegistrations != null )
				Viewers = viewerRegistrations;

			// Every chained overload passes 0, so the nullable StationType is null only on an
			// instance made with the default constructor and not set afterwards.
			StationType = stationType;
		}

		/// <summary>
		/// No constructor sets ClientRegistration; it stays null unless the caller assigns it.
		/// </summary>
		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public ClientRegistration ClientRegistration;

		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public ViewerIdentification ViewerIdentification;

		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public List< ViewerRegistration > Viewers = new List<ViewerRegistration>();

		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public Message Message = new Message();

		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public string Path;

		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public string DatabaseId;

		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public bool SendToLineControlViewerAsWell;

		[ MessageBodyMember( Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage ) ]
		public int? StationType { get; set; }

		public override string ToString()
		{
			var sb = new StringBuilder();
			// Any exception while formatting is swallowed, so the result holds only the parts
			// appended before the failure.
			try
			{
				sb.AppendFormatSafe( "ClientRegistration: '{0}',", ClientRegistration );
				sb.AppendFormatSafe( " ViewerIdentification: '{0}',", ViewerIdentification );
				// The list is rendered through the Log helper rather than List.ToString.
				sb.AppendFormatSafe( " Viewers: '{0}',", Viewers.Log() );
				sb.AppendFormatSafe( " Message: '{0}',", Message );
				sb.AppendFormatSafe( " Path: '{0}',", Path );
				sb.AppendFormatSafe( " DatabaseId: '{0}',", DatabaseId );
				sb.AppendFormatSafe( " SendToLineControlViewerAsWell: '{0}',", SendToLineControlViewerAsWell );
				sb.AppendFormatSafe( " StationType: '{0}',", StationType );
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
