/*
 * Defines the request and response message contracts of a display service, used to find viewers,
 * register and unregister them, dispatch messages to viewers, ping, and query, update or revoke
 * messages. In each class, only the public members marked as message body members are written to
 * the wire, all in the shared message namespace. Unmarked members such as Guid, GuidViewer,
 * LineOID and StationOID are computed on the receiving side and are never serialized. Identifiers
 * travel as strings and are parsed into Guid values, which fall back to Guid.Empty. Every ToString
 * override builds log text inside a try block and returns whatever was appended before any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;
using System.ComponentModel;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// Viewer query filter. Any mix of members may be set, and ToString treats an empty string, an
    /// OID of 0, an index of -1 and a null station type as not set.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetViewersRequest
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string ComputerName;
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string IPAddress;
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string EndpointAddress;
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string DispatcherEndpointAddress;
        /// <summary>
        /// Carried as a string on the wire; read it through the Guid property to get a parsed
        /// value.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string ViewerGUID;

        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string SIPLACEProStationPath;
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string SIPLACEProLinePath;

        /// <summary>
        /// The obsolete int OIDs are still body members, so they are still serialized. LineOID and
        /// StationOID fall back to them only when the matching _Long member is null.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        [Obsolete("Please use the new SIPLACEProStationOID_Long property instead.")]
        public int SIPLACEProStationOID;
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        [Obsolete("Please use the new SIPLACEProLineOID_Long property instead.")]
        public int SIPLACEProLineOID;

        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string SIPLACEProDatabaseId;

        /// <summary>
        /// Nullable, so null means no station type was given; ToString then leaves it out.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public int? StationType { get; set; }


        /// <summary>
        /// -1 marks "not set". DefaultValue is only component-model metadata, and it is the field
        /// initializer that actually puts -1 into each new instance.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        [DefaultValue(-1)]
        public int SIPLACEProStationIndexInLine = -1;


        /// <summary>
        /// Both _Long members carry the explicit Order 26, which fixes where they sit in the body
        /// relative to members that declare no order.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage, Order = 26)]
        public long? SIPLACEProStationOID_Long { get; set; }
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage, Order = 26)]
        public long? SIPLACEProLineOID_Long { get; set; }


        /// <summary>
        /// Parses ViewerGUID on each read. Null, empty or badly formatted text all yield
        /// Guid.Empty, because the Guid constructor's exception is caught, so callers cannot tell a
        /// missing id from a malformed one.
        /// </summary>
        public Guid Guid
        {
            get
            {
                if (!string.IsNullOrEmpty(ViewerGUID))
                {
                    try
                    {
                        return new Guid(ViewerGUID);
                    }
                    catch { }
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Resolves the line OID: the long member wins whenever it has a value, otherwise the
        /// obsolete int is widened. Example: _Long = 5000000000 and int = 7 gives 5000000000; _Long
        /// null and int = 7 gives 7.
        /// </summary>
        public long LineOID
        {
            get
            {
                if (SIPLACEProLineOID_Long.HasValue)
                    return SIPLACEProLineOID_Long.Value;
                return SIPLACEProLineOID;
            }
        }

        /// <summary>
        /// Same resolution as LineOID, applied to the station pair: a non-null
        /// SIPLACEProStationOID_Long wins, otherwise SIPLACEProStationOID is returned as a long.
        /// </summary>
        public long StationOID
        {
            get
            {
                if (SIPLACEProStationOID_Long.HasValue)
                    return SIPLACEProStationOID_Long.Value;
                return SIPLACEProStationOID;

            }
        }

        /// <summary>
        /// Builds a log line that lists only the members treated as set, in a fixed order. If
        /// nothing is set, it writes a single no-filter notice.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                bool isIdApplied = !string.IsNullOrEmpty(ViewerGUID);
                bool isComputerNameApplied = !string.IsNullOrEmpty(ComputerName);
                bool isDispatcherEndpointAddressApplied = !string.IsNullOrEmpty(DispatcherEndpointAddress);
                bool isEndpointAddressApplied = !string.IsNullOrEmpty(EndpointAddress);
                bool isIPAddressApplied = !string.IsNullOrEmpty(IPAddress);
                bool isSiplaceProDatabaseIdApplied = !string.IsNullOrEmpty(SIPLACEProDatabaseId);
                bool isSiplaceProLinePathApplied = !string.IsNullOrEmpty(SIPLACEProLinePath);
                bool isSiplaceProStationPathApplied = !string.IsNullOrEmpty(SIPLACEProStationPath);
                // Tests the resolved LineOID, not the raw fields. Example: _Long = 0 and int = 12
                // resolves to 0, so neither line OID field is logged even though the int holds 12.
                bool isSiplaceProLineOIDApplied = LineOID != 0;
                bool isSiplaceProStationOIDApplied = StationOID != 0;
                // Matches the -1 sentinel from the field initializer; an index of 0 counts as set.
                bool isSiplaceProStationIndexInLineApplied = SIPLACEProStationIndexInLine != -1;
                bool isStationTypeApplied = StationType != null;




                // True only when every flag above is false. It is computed before any appending so
                // the notice can be added last.
                bool isNoneApplied = !(
                        isIdApplied
                        || isComputerNameApplied
                        || isDispatcherEndpointAddressApplied
                        || isEndpointAddressApplied
                        || isIPAddressApplied
                        || isSiplaceProDatabaseIdApplied
                        || isSiplaceProLinePathApplied
                        || isSiplaceProLinePathApplied
                        || isSiplaceProStationPathApplied
                        || isSiplaceProLineOIDApplied
                        || isSiplaceProStationOIDApplied
                        || isSiplaceProStationIndexInLineApplied
                        || isStationTypeApplied
                );


                if (isIdApplied)
                {
                    sb.AppendFormatSafe("ViewerGUID: '{0}'", this.ViewerGUID);
                }
                if (isComputerNameApplied)
                {
                    sb.AppendFormatSafe("ComputerName: '{0}'", this.ComputerName);
                }
                if (isDispatcherEndpointAddressApplied)
                {
                    sb.AppendFormatSafe("DispatcherEndpointAddress: '{0}'", this.DispatcherEndpointAddress);
                }
                if (isEndpointAddressApplied)
                {
                    sb.AppendFormatSafe("EndpointAddress: '{0}'", this.EndpointAddress);
                }
                if (isIPAddressApplied)
                {
                    sb.AppendFormatSafe("IPAddress: '{0}'", this.IPAddress);
                }
                if (isSiplaceProDatabaseIdApplied)
                {
                    sb.AppendFormatSafe("SIPLACEProDatabaseId: '{0}'", this.SIPLACEProDatabaseId);
                }
                if (isSiplaceProLinePathApplied)
                {
                    sb.AppendFormatSafe("SIPLACEProLinePath: '{0}'", this.SIPLACEProLinePath);
                }
                if (isSiplaceProStationPathApplied)
                {
                    sb.AppendFormatSafe("SIPLACEProStationPath: '{0}'", this.SIPLACEProStationPath);
                }
                // Once the resolved value is non-zero, both raw fields are logged. Example: int 0
                // and _Long 42 log "SIPLACEProLineOID: '0'" followed by "SIPLACEProLineOID_Long:
                // '42'".
                if (isSiplaceProLineOIDApplied)
                {
                    sb.AppendFormatSafe("SIPLACEProLineOID: '{0}'", this.SIPLACEProLineOID);
                    sb.AppendFormatSafe("SIPLACEProLineOID_Long: '{0}'", this.SIPLACEProLineOID_Long);
                }
                if (isSiplaceProStationOIDApplied)
                {
                    sb.AppendFormatSafe("SIPLACEProStationOID: '{0}'", this.SIPLACEProStationOID);
                    sb.AppendFormatSafe("SIPLACEProStationOID_Long: '{0}'", this.SIPLACEProStationOID_Long);
                }
                if (isSiplaceProStationIndexInLineApplied)
                {
                    sb.AppendFormatSafe("SIPLACEProStationIndexInLine: '{0}'", this.SIPLACEProStationIndexInLine);
                }
                if (isStationTypeApplied)
                {
                    // Reading .Value cannot throw here, because the flag guarantees StationType is
                    // not null.
                    sb.AppendFormatSafe("StationType: '{0}'", this.StationType.Value);
                }
                // Reached only when no filter member was set, so the returned text is never empty
                // for a request that is otherwise blank.
                if (isNoneApplied)
                {
                    sb.AppendFormatSafe("No Filter applied!");
                }
            }
            catch { }
            // If anything inside the try throws, the text appended up to that point is returned,
            // which may be an empty string.
            return sb.ToString();
        }

    }

    /// <summary>
    /// Result of a viewer query: the matching viewer registrations.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetViewersResponse
    {
        /// <summary>
        /// Starts as an empty list, so a response built with the parameterless constructor
        /// serializes no viewers rather than null.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<ViewerRegistration> Viewers = new List<ViewerRegistration>();


        public GetViewersResponse() { }

        /// <summary>
        /// Stores the caller's list reference as is, so later changes to that list show in the
        /// response, and passing null leaves Viewers null.
        /// </summary>
        public GetViewersResponse(List<ViewerRegistration> viewers)
        {
            this.Viewers = viewers;
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Formats the list through the Log extension; any exception it raises is swallowed
                // and an empty string is returned.
                sb.AppendFormatSafe("Viewers: '{0}',", Viewers.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Asks the dispatcher to deliver Message on behalf of the sending client registration to the
    /// listed viewers.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class SendDispatcherMessageRequest
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ClientRegistration ClientRegistration;
        /// <summary>
        /// Initialized empty, so callers can add viewers without creating the list first.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<ViewerRegistration> Viewers = new List<ViewerRegistration>();
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Message Message;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // After the first segment, each segment begins with a space so the three parts
                // read apart in the log.
                sb.AppendFormatSafe("ClientRegistration: '{0}',", ClientRegistration);
                sb.AppendFormatSafe(" Viewers: '{0}',", Viewers.Log());
                sb.AppendFormatSafe(" Message: '{0}',", Message);
            }
            catch
            { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Returns the dispatched message together with per-delivery details.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class SendDispatcherMessageResponse
    {
        public SendDispatcherMessageResponse()
        { }

        /// <summary>
        /// Sets only Message; DeliveryDetails keeps its empty initial list until the caller fills
        /// it.
        /// </summary>
        public SendDispatcherMessageResponse(Message message)
        {
            Message = message;
        }
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Message Message;
        /// <summary>
        /// Starts empty, so a response that never had details added serializes an empty list.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<MessageDeliveryDetails> DeliveryDetails = new List<MessageDeliveryDetails>();

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Logs the message first, then the delivery details through the Log extension.
                sb.AppendFormatSafe("Message: '{0}',", Message);
                sb.AppendFormatSafe("DeliveryDetails: '{0}',", DeliveryDetails.Log());
            }
            catch
            { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Carries the controlled stations whose data is used to update viewer registrations.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class UpdateViewerRegistrationsFromControlledStationsRequest
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<ViewerRegistration> ControlledStations = new List<ViewerRegistration>();

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Uses the line-ending variant of the append helper, unlike most other ToString
                // overrides here.
                sb.AppendFormatSafeLine("ControlledStations: {0}", ControlledStations.Log());
            }
            catch
            { }
            return sb.ToString();
        }
    }

    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class UpdateViewerRegistrationsFromControlledStationsResponse
    {
        /// <summary>
        /// Holds the registrations after the update; it starts as an empty list.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<ViewerRegistration> UpdatedViewerRegistrations = new List<ViewerRegistration>();

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("UpdatedViewerRegistrations: {0}", UpdatedViewerRegistrations.Log());
            }
            catch
            { }
            return sb.ToString();
        }

    }

    /// <summary>
    /// Reports whether the viewer with the given id was removed.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ViewerUnregistrationResponse
    {
        public ViewerUnregistrationResponse()
        { }

        /// <summary>
        /// Stores the Guid in its default text form, for example 36 characters with hyphens, so the
        /// wire carries a string.
        /// </summary>
        public ViewerUnregistrationResponse(Guid id, bool deleted)
        {
            ViewerGUID = id.ToString();
            Deleted = deleted;
        }

        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string ViewerGUID;
        /// <summary>
        /// Deleted is a property rather than a field; as a body member it is serialized just the
        /// same.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public bool Deleted { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ViewerGUID: {0}, ", ViewerGUID);
                sb.AppendFormatSafe("Deleted: {0}, ", Deleted);
            }
            catch
            { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Names the viewer to remove by its id string.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ViewerUnregistrationRequest
    {
        public ViewerUnregistrationRequest()
        { }

        /// <summary>
        /// Stores the string without checking it; an invalid value only shows up as Guid.Empty when
        /// Guid is read.
        /// </summary>
        public ViewerUnregistrationRequest(string viewerGUID)
        {
            ViewerGUID = viewerGUID;
        }

        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string ViewerGUID;

        /// <summary>
        /// Parsed on each read. Null, empty or unparseable text gives Guid.Empty.
        /// </summary>
        public Guid Guid
        {
            get
            {
                if (!string.IsNullOrEmpty(ViewerGUID))
                {
                    try
                    {
                        return new Guid(ViewerGUID);
                    }
                    catch { }
                }
                return Guid.Empty;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ViewerGUID: '{0}'", this.ViewerGUID);
            }
            catch
            { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Returns the registration that results from a viewer registration request.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ViewerRegistrationResponse
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ViewerRegistration ViewerRegistration;

        public ViewerRegistrationResponse()
        { }

        /// <summary>
        /// Keeps the passed reference; null leaves ViewerRegistration null.
        /// </summary>
        public ViewerRegistrationResponse(ViewerRegistration viewer)
        {
            ViewerRegistration = viewer;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Formats the registration object itself, which relies on the ToString of
                // ViewerRegistration.
                sb.AppendFormatSafe("ViewerRegistration: '{0}'", ViewerRegistration);
            }
            catch
            { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Wraps the registration to submit.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ViewerRegistrationRequest
    {
        /// <summary>
        /// Pre-created so a caller can set its members directly on a new request.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ViewerRegistration Viewer = new ViewerRegistration();

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ViewerRegistration: {0}, ", Viewer);
            }
            catch
            { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Asks for message states, narrowed by message id and viewer id, on behalf of a client
    /// registration.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetMessageStatesRequest
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ClientRegistration ClientRegistration;
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string MessageGuid;
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string ViewerGuid;
        /// <summary>
        /// Parses MessageGuid; null, empty or malformed text yields Guid.Empty.
        /// </summary>
        public Guid Guid
        {
            get
            {
                if (!string.IsNullOrEmpty(MessageGuid))
                {
                    try
                    {
                        return new Guid(MessageGuid);
                    }
                    catch { }
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Same parsing for ViewerGuid, exposed under a separate name because Guid already refers
        /// to the message id.
        /// </summary>
        public Guid GuidViewer
        {
            get
            {
                if (!string.IsNullOrEmpty(ViewerGuid))
                {
                    try
                    {
                        return new Guid(ViewerGuid);
                    }
                    catch { }
                }
                return Guid.Empty;
            }
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // The three segments are appended with no leading spaces, unlike the segments in
                // SendDispatcherMessageRequest.
                sb.AppendFormatSafe("ClientRegistration: '{0}'", ClientRegistration);
                sb.AppendFormatSafe("MessageGuid: '{0}'", MessageGuid);
                sb.AppendFormatSafe("ViewerGuid: '{0}'", ViewerGuid);
            }
            catch { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Holds the states returned for the query.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetMessageStatesResponse
    {
        /// <summary>
        /// Initialized empty, so no match serializes an empty list rather than null.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<MessageState> MessageStates = new List<MessageState>();

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("MessageStates: '{0}',", MessageStates.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Liveness check that identifies the caller by name and, optionally, by id and address.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class PingRequest
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string Name;

        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string GUID;

        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string Address;


        /// <summary>
        /// Leaves Name, GUID and Address null.
        /// </summary>
        public PingRequest() { }

        /// <summary>
        /// Sets only Name; GUID stays null, so Guid returns Guid.Empty.
        /// </summary>
        public PingRequest(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Converts the Guid to its default text form for the wire, for example 36 characters with
        /// hyphens.
        /// </summary>
        public PingRequest(string name, Guid guid, string address)
        {
            Name = name;
            GUID = guid.ToString();
            Address = address;
        }

        /// <summary>
        /// Takes the id as raw text without validation; a bad value only shows as Guid.Empty when
        /// Guid is read.
        /// </summary>
        public PingRequest(string name, string guid)
        {
            Name = name;
            GUID = guid;
        }


        /// <summary>
        /// Null, empty or unparseable GUID text gives Guid.Empty.
        /// </summary>
        public Guid Guid
        {
            get
            {
                if (!string.IsNullOrEmpty(GUID))
                {
                    try
                    {
                        return new Guid(GUID);
                    }
                    catch { }
                }
                return Guid.Empty;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Segments after the first begin with a space, and the GUID segment has no
                // trailing comma.
                sb.AppendFormatSafe("Name: '{0}',", Name);
                sb.AppendFormatSafe(" Address: '{0}',", Address);
                sb.AppendFormatSafe(" GUID: '{0}'", GUID);
            }
            catch
            { }
            return sb.ToString();
        }

    }

    /// <summary>
    /// Reply to a ping, carrying a process id and a flag.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class PingResponse
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public int ProcessId;

        /// <summary>
        /// Defaults to false when the responder never sets it.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public bool ClientNoMoreRegistered;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ProcessId: '{0}'", ProcessId);
                sb.AppendFormatSafe("ClientNoMoreRegistered: '{0}'", ClientNoMoreRegistered);
            }
            catch
            { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Reports whether the message with the given id was revoked.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class RevokeMessageResponse
    {
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string MessageGuid;

        /// <summary>
        /// Revoked is a property that is serialized as a body member.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public bool Revoked { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("MessageGuid: {0}, ", MessageGuid);
                sb.AppendFormatSafe("Revoked: {0}, ", Revoked);
            }
            catch
            { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Names the message to revoke.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class RevokeMessageRequest
    {
        /// <summary>
        /// Spelled MessageGUID here, unlike MessageGuid in the other messages; the wire element
        /// name follows the member name.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string MessageGUID;

        /// <summary>
        /// Parses MessageGUID; null, empty or malformed text yields Guid.Empty.
        /// </summary>
        public Guid Guid
        {
            get
            {
                if (!string.IsNullOrEmpty(MessageGUID))
                {
                    try
                    {
                        return new Guid(MessageGUID);
                    }
                    catch { }
                }
                return Guid.Empty;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("MessageGUID: '{0}'", this.MessageGUID);
            }
            catch
            { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Sends changed message fields wrapped in a Message, plus a flag that controls whether
    /// ExtendedDescriptionDefault is applied.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class UpdateMessageRequest
    {
        public UpdateMessageRequest() { }

        /// <summary>
        /// Field initializers run before a constructor body, so Message already exists when these
        /// assignments run. This overload always sends ExtendedDescriptionDefault as false, and
        /// DoNotUpdateExtendedDescriptionDefault stays false.
        /// </summary>
        public UpdateMessageRequest(string messageGUID, string updatedMessageText, string updatedExtendedDescription, int updatedPriority, SeverityLevel updatedSeverityLevel)
        {
            Message.MessageGUID = messageGUID;
            Message.MessageText = updatedMessageText;
            Message.ExtendedDescription = updatedExtendedDescription;
            Message.Priority = updatedPriority;
            Message.SeverityLevel = updatedSeverityLevel;

            Message.ExtendedDescriptionDefault = false; // for backward compatibility
        }

        /// <summary>
        /// Sends the given ExtendedDescriptionDefault, and DoNotUpdateExtendedDescriptionDefault
        /// stays false. Passing a plain bool selects this overload over the bool? one, because it
        /// is the exact match.
        /// </summary>
        public UpdateMessageRequest(string messageGUID, string updatedMessageText, string updatedExtendedDescription, bool updatedExtendedDescriptionDefault, int updatedPriority, SeverityLevel updatedSeverityLevel)
        {
            Message.MessageGUID = messageGUID;
            Message.MessageText = updatedMessageText;
            Message.ExtendedDescription = updatedExtendedDescription;
            Message.ExtendedDescriptionDefault = updatedExtendedDescriptionDefault;
            Message.Priority = updatedPriority;
            Message.SeverityLevel = updatedSeverityLevel;
        }

        /// <summary>
        /// A null flag, which selects this overload, sets DoNotUpdateExtendedDescriptionDefault to
        /// true and leaves Message.ExtendedDescriptionDefault at whatever the new Message holds.
        /// </summary>
        public UpdateMessageRequest(string messageGUID, string updatedMessageText, string updatedExtendedDescription, bool? updatedExtendedDescriptionDefault, int updatedPriority, SeverityLevel updatedSeverityLevel)
        {
            Message.MessageGUID = messageGUID;
            Message.MessageText = updatedMessageText;
            Message.ExtendedDescription = updatedExtendedDescription;
            Message.Priority = updatedPriority;
            Message.SeverityLevel = updatedSeverityLevel;

            // Example: passing true gives a do-not-update flag of false and sends
            // ExtendedDescriptionDefault = true; passing null gives a do-not-update flag of true
            // and skips the assignment.
            DoNotUpdateExtendedDescriptionDefault = !updatedExtendedDescriptionDefault.HasValue;
            if (!DoNotUpdateExtendedDescriptionDefault)
            {
                // GetValueOrDefault cannot fall back here, because HasValue is already known to be
                // true.
                Message.ExtendedDescriptionDefault = updatedExtendedDescriptionDefault.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Created by the initializer so that every constructor, including the parameterless one,
        /// can write into it.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public Message Message = new Message();

        /// <summary>
        /// Serialized alongside Message; false unless the bool? constructor received null or a
        /// caller sets it.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public bool DoNotUpdateExtendedDescriptionDefault;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Logs the flag before the message so it is visible even if formatting Message
                // throws.
                sb.AppendFormatSafe("DoNotUpdateExtendedDescriptionDefault: '{0}', ", DoNotUpdateExtendedDescriptionDefault);

                sb.AppendFormatSafe("Message: '{0}'", Message);
            }
            catch
            { }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Returns the updated message id with per-delivery details.
    /// </summary>
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class UpdateMessageResponse
    {
        /// <summary>
        /// Starts empty, so an update with no deliveries serializes an empty list.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<MessageDeliveryDetails> DeliveryDetails = new List<MessageDeliveryDetails>();

        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string MessageGuid;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("MessageGuid: {0}, ", MessageGuid);
                // Like the other list members, this is formatted through the Log extension, and
                // any exception leaves only the segments already appended.
                sb.AppendFormatSafe("DeliveryDetails: {0}, ", DeliveryDetails.Log());
            }
            catch
            { }
            return sb.ToString();
        }
    }
}
