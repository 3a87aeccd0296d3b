/*
 * Answers external-control calls over WCF about a single packaging unit. Each call becomes a
 * driver event, the service waits for a reply, and the reply is mapped back into contract objects.
 * The two list-based operations share ParsePackagingUnitControlStatus, while the extended
 * operation repeats the same queue, wait and map steps with a richer event payload. Every request
 * goes through SharedServices.Requests: QueueRequest returns a wait handle, the caller blocks for
 * up to ExtensionSettings.ReplyTimeout milliseconds, and then either reports the timeout or
 * fetches the reply by the event's MessageId. The service runs as one shared instance with
 * concurrent calls allowed, so several callers may be waiting on separate requests at the same
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

using Microsoft.Extensions.DependencyInjection;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.PackagingUnit.Common;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using PackagingUnitContract = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnit;

namespace Torvonix.Connect.IoT.Driver.Oib.PackagingUnit
{
	/// <summary>
	/// Service that implements PackagingUnit
	/// </summary>
	[ServiceBehaviorAttribute(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class PackagingUnitService : ISiplaceSetupCenterExternalControl
	{
		#region Private Variables

		private IServiceProvider m_Provider;
		private IDriverLogger m_Log;
		/// <summary>
		/// Read only for ReplyTimeout, the number of milliseconds each operation waits for its
		/// reply before treating the request as timed out.
		/// </summary>
		private ExtensionSettings m_ExtensionSettings;
		/// <summary>
		/// Source of the logger, debug dumper and request queue that every operation uses. Because
		/// the service is a single instance with ConcurrencyMode.Multiple, all concurrent callers
		/// share these objects.
		/// </summary>
		private SharedServices m_SharedServices;
		private ILineHandlers<PackagingUnitHandler> m_LineData;

		#endregion
		
		#region Constructor
		/// <summary>
		/// Resolves each dependency with GetRequiredService, so construction throws at once if any
		/// of the four registrations is missing, rather than failing later inside a call.
		/// </summary>
		public PackagingUnitService(IServiceProvider provider)
		{
			m_Provider = provider;
			m_Log = provider.GetRequiredService<IDriverLogger>();
			m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
			m_SharedServices = provider.GetRequiredService<SharedServices>();
			m_LineData = provider.GetRequiredService<ILineHandlers<PackagingUnitHandler>>();
		}
		#endregion

		#region ISiplaceSetupCenter
		/// <summary>
		/// Logs and dumps the incoming locations, then hands them to
		/// ParsePackagingUnitControlStatus, which does all the work and produces the result list.
		/// </summary>
		List<ExternalControlResult> ISiplaceSetupCenterExternalControl.GetNewPackagingUnitData(List<PackagingUnitLocation> packagingUnitLocations)
		{
			// On an explicit interface implementation, GetCurrentMethod reports a dotted name that
			// includes the interface. Splitting on dots and taking the last piece leaves just
			// GetNewPackagingUnitData for the log line and the dump label.
			m_SharedServices.Log.Debug($"<< PackagingUnitService: {MethodBase.GetCurrentMethod().Name.Split('.').Last()}() request received");

			m_SharedServices.DebugDumper.Dump(packagingUnitLocations, "PackagingUnitService", MethodBase.GetCurrentMethod().Name.Split('.').Last());

			return ParsePackagingUnitControlStatus(packagingUnitLocations);
		}

		/// <summary>
		/// Takes exactly the same path as GetNewPackagingUnitData, so both operations raise an
		/// event with the same name and payload and return results built the same way.
		/// </summary>
		List<ExternalControlResult> ISiplaceSetupCenterExternalControl.GetPackagingUnitControlStatus(List<PackagingUnitLocation> packagingUnitLocations)
		{
			m_SharedServices.Log.Debug($"<< PackagingUnitService: {MethodBase.GetCurrentMethod().Name.Split('.').Last()}() request received");

			m_SharedServices.DebugDumper.Dump(packagingUnitLocations, "PackagingUnitService", MethodBase.GetCurrentMethod().Name.Split('.').Last());

			return ParsePackagingUnitControlStatus(packagingUnitLocations);
		}

		/// <summary>
		/// Accepts exactly one location; any other count throws. For one location it raises an
		/// event with the unit's component barcode and the full location list, then blocks until a
		/// reply arrives or the timeout passes. It returns a one-element list built from the reply,
		/// or an empty list when the wait times out or no reply is found.
		/// </summary>
		private List<ExternalControlResult> ParsePackagingUnitControlStatus(List<PackagingUnitLocation> packagingUnitLocations)
		{
			// A count of 0 and a count of 2 both go to the throwing branch. From here on, only the
			// first location is read.
			if (packagingUnitLocations.Count == 1)
			{
				var partId = packagingUnitLocations.First().PackagingUnit.ComponentBarcode;
				// The event carries the barcode under its own key and the whole location list, so
				// the receiving side gets every field of the unit and its location, not just the
				// barcode.
				var driverEvent = new EventOccurrence("PackagingUnit.Event.NewPackagingUnitDataRequest", new Dictionary<string, object>() { { "PackagingUnit.Property.ComponentBarCode", partId }, { "PackagingUnit.Property.PackagingUnitLocations", packagingUnitLocations } });

				m_SharedServices.Log.Debug($"Getting New Packaging Unit Data on '{partId}'. Will wait '{m_ExtensionSettings.ReplyTimeout}' ms for a reply.");

				// The request must be queued before the wait below, because the wait blocks on the
				// handle that QueueRequest returns for this event.
				var eventWaitHandle = m_SharedServices.Requests.QueueRequest(driverEvent);
				// WaitOne returns false when the interval passes without a signal. With a
				// ReplyTimeout of 5000, the calling thread blocks for up to five seconds before
				// taking the timeout branch.
				if (!eventWaitHandle.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.ReplyTimeout)))
				{
					// Reports the timeout to the request queue under the same MessageId used to
					// queue the event. Execution then falls through to the empty list at the end
					// of the method.
					m_SharedServices.Requests.RequestTimeout(driverEvent.MessageId);
					// Here GetCurrentMethod is this private method, so the log names
					// ParsePackagingUnitControlStatus rather than the interface operation that
					// called it.
					m_SharedServices.Log.Error($"{MethodBase.GetCurrentMethod().Name.Split('.').Last()} Request with id '{driverEvent.MessageId}' timedout after '{m_ExtensionSettings.ReplyTimeout}' ms! Ignoring Component Bar Code: '{partId}'");
				}
				else
				{
					// The reply is looked up by the MessageId of the event queued above. A null
					// reply skips the mapping and also ends in the empty list.
					var reply = m_SharedServices.Requests.GetReply(driverEvent.MessageId);
					if (reply != null)
					{
						reply.SetReply(true);

						ExternalControlResultMessage message = new ExternalControlResultMessage
						{
							Message = reply.Parameters.Get("ExternalControlResultMessage", "")
						};

						// ResultState is read with GetValue and a default of 0, and the message
						// text is read with an empty string as the default. Every packaging unit
						// field passes its reply key together with the incoming unit's value of
						// the same field as the second argument to Get. For example, Quantity is
						// requested under the key "Quantity", with the caller's own Quantity
						// supplied as the fallback.
						ExternalControlResult result = new ExternalControlResult
						{
							Messages = new List<ExternalControlResultMessage> { message },
							ResultState = reply.Parameters.GetValue("ResultState", 0),
							PackagingUnit = new PackagingUnitContract
							{
								ComponentName = reply.Parameters.Get("ComponentName", packagingUnitLocations.First().PackagingUnit.ComponentName),
								Quantity = reply.Parameters.Get("Quantity", packagingUnitLocations.First().PackagingUnit.Quantity),
								OriginalQuantity = reply.Parameters.Get("OriginalQuantity", packagingUnitLocations.First().PackagingUnit.OriginalQuantity),
								BatchId = reply.Parameters.Get("BatchId", packagingUnitLocations.First().PackagingUnit.BatchId),
								ExpiryDate = reply.Parameters.Get("ExpiryDate", packagingUnitLocations.First().PackagingUnit.ExpiryDate),
								MsdOpenDate = reply.Parameters.Get("MsdOpenDate", packagingUnitLocations.First().PackagingUnit.MsdOpenDate),
								MsdLevel = reply.Parameters.Get("MsdLevel", packagingUnitLocations.First().PackagingUnit.MsdLevel),
								ConsumptionDate = reply.Parameters.Get("ConsumptionDate", packagingUnitLocations.First().PackagingUnit.ConsumptionDate),
								UID = reply.Parameters.Get("UID", packagingUnitLocations.First().PackagingUnit.UID),
								ComponentBarcode = reply.Parameters.Get("ComponentBarcode", packagingUnitLocations.First().PackagingUnit.ComponentBarcode),
								Manufacturer = reply.Parameters.Get("Manufacturer", packagingUnitLocations.First().PackagingUnit.Manufacturer),
								ManufacturerDate = reply.Parameters.Get("ManufacturerDate", packagingUnitLocations.First().PackagingUnit.ManufacturerDate),
								Supplier = reply.Parameters.Get("Supplier", packagingUnitLocations.First().PackagingUnit.Supplier),
								Comment = reply.Parameters.Get("Comment", packagingUnitLocations.First().PackagingUnit.Comment),
								Extra1 = reply.Parameters.Get("Extra1", packagingUnitLocations.First().PackagingUnit.Extra1),
								Extra2 = reply.Parameters.Get("Extra2", packagingUnitLocations.First().PackagingUnit.Extra2),
								Extra3 = reply.Parameters.Get("Extra3", packagingUnitLocations.First().PackagingUnit.Extra3),
								SplicedPackagingUnit = reply.Parameters.Get("SplicedPackagingUnit", packagingUnitLocations.First().PackagingUnit.SplicedPackagingUnit),
								LockInfos = reply.Parameters.Get("LockInfos", packagingUnitLocations.First().PackagingUnit.LockInfos),
								LastProductionDate = reply.Parameters.Get("LastProductionDate", packagingUnitLocations.First().PackagingUnit.LastProductionDate),
								BatchPackagingUnit = reply.Parameters.Get("BatchPackagingUnit", packagingUnitLocations.First().PackagingUnit.BatchPackagingUnit),
								GreyZone = reply.Parameters.Get("GreyZone", packagingUnitLocations.First().PackagingUnit.GreyZone),
								AdditionalPartInformation = reply.Parameters.Get("AdditionalPartInformation", packagingUnitLocations.First().PackagingUnit.AdditionalPartInformation),
								ManufacturePartNumber = reply.Parameters.Get("ManufacturePartNumber", packagingUnitLocations.First().PackagingUnit.ManufacturePartNumber),
								OrderingCode = reply.Parameters.Get("OrderingCode", packagingUnitLocations.First().PackagingUnit.OrderingCode),
								ManufactureLocation = reply.Parameters.Get("ManufactureLocation", packagingUnitLocations.First().PackagingUnit.ManufactureLocation),
								RevisionLevel = reply.Parameters.Get("RevisionLevel", packagingUnitLocations.First().PackagingUnit.RevisionLevel),
								PurchaseOrderNumber = reply.Parameters.Get("PurchaseOrderNumber", packagingUnitLocations.First().PackagingUnit.PurchaseOrderNumber),
								ShippingNoteNumber = reply.Parameters.Get("ShippingNoteNumber", packagingUnitLocations.First().PackagingUnit.ShippingNoteNumber),
								Batch2 = reply.Parameters.Get("Batch2", packagingUnitLocations.First().PackagingUnit.Batch2),
								SupplierData = reply.Parameters.Get("SupplierData", packagingUnitLocations.First().PackagingUnit.SupplierData),
								Serial = reply.Parameters.Get("Serial", packagingUnitLocations.First().PackagingUnit.Serial),
								RoHS = reply.Parameters.Get("RoHS", packagingUnitLocations.First().PackagingUnit.RoHS),
								BrightnessClass = reply.Parameters.Get("BrightnessClass", packagingUnitLocations.First().PackagingUnit.BrightnessClass),
								Extra4 = reply.Parameters.Get("Extra4", packagingUnitLocations.First().PackagingUnit.Extra4),
								Extra5 = reply.Parameters.Get("Extra5", packagingUnitLocations.First().PackagingUnit.Extra5),
								DateCode = reply.Parameters.Get("DateCode", packagingUnitLocations.First().PackagingUnit.DateCode),
								ComponentBarcodeFragment = reply.Parameters.Get("ComponentBarcodeFragment", packagingUnitLocations.First().PackagingUnit.ComponentBarcodeFragment),
								CreateDate = reply.Parameters.Get("CreateDate", packagingUnitLocations.First().PackagingUnit.CreateDate),
								ReorderCount = reply.Parameters.Get("ReorderCount", packagingUnitLocations.First().PackagingUnit.ReorderCount)
							}
						};

						// The result is logged and dumped just before it is returned, so the trace
						// shows the exact object sent back to the client.
						m_SharedServices.Log.Info($"<< PackagingUnitService: Sending Reply: '{result}' ");
						m_SharedServices.DebugDumper.Dump(result, "PackagingUnitService", "GetNewPackagingUnitData_ExternalControlResult");
						// The operation's contract returns a list, but this path always yields
						// exactly one result.
						return new List<ExternalControlResult>() { result };
					}
				}
			}
			else
			{
				var msg = $"Received {MethodBase.GetCurrentMethod().Name.Split('.').Last()}() request with empty or more than one packagingUnitLocations request.";
				m_SharedServices.Log.Error(msg);
				// Throwing turns into a fault for the client. Because the service behavior sets
				// IncludeExceptionDetailInFaults, this message text travels with the fault.
				throw new Exception(msg);
			}

			// Reached only after a timeout or a null reply. The client then gets an empty list
			// rather than an exception.
			return new List<ExternalControlResult>();
		}

		/// <summary>
		/// Follows the same single-location, queue, wait and map flow as
		/// ParsePackagingUnitControlStatus. The event also carries the request's Reason, the unit's
		/// quantity, the feeder id, the machine name and the line path. The single result is
		/// wrapped in a GetPackagingUnitControlStatusExtendedResponse instead of a bare list.
		/// </summary>
		GetPackagingUnitControlStatusExtendedResponse ISiplaceSetupCenterExternalControl.GetPackagingUnitControlStatusExtended(GetPackagingUnitControlStatusExtendedRequest request)
		{
			m_SharedServices.Log.Debug($"<< PackagingUnitService: {MethodBase.GetCurrentMethod().Name.Split('.').Last()}() request received");

			m_SharedServices.DebugDumper.Dump(request, "PackagingUnitService", MethodBase.GetCurrentMethod().Name.Split('.').Last());

			// The count check works like the list-based operations: zero or several locations
			// throw, and only the first location is used afterward.
			if (request.PackagingUnitLocations.Count == 1)
			{
				var partId = request.PackagingUnitLocations.First().PackagingUnit.ComponentBarcode;
				// Any link in ComponentLocation.Machine may be null. If one is, or the name itself
				// is null, the machine name becomes an empty string; for example, a location
				// without a ComponentLocation yields "" rather than null. Line path below is
				// derived the same way.
				var machineName = request.PackagingUnitLocations.First().ComponentLocation?.Machine?.MachineName != null ? request.PackagingUnitLocations.First().ComponentLocation?.Machine?.MachineName : "";
				var linePath = request.PackagingUnitLocations.First().ComponentLocation?.Machine?.LinePath != null ? request.PackagingUnitLocations.First().ComponentLocation?.Machine?.LinePath : "";
				var machineId = request.PackagingUnitLocations.First().ComponentLocation?.Machine?.MachineId != null ? request.PackagingUnitLocations.First().ComponentLocation?.Machine?.MachineId : "";
				
				// Quantity and FeederId use null-conditional access, so they go into the payload
				// as null when their parent object is missing. Machine name and line path can only
				// be a string or "" here.
				var driverEvent = new EventOccurrence("PackagingUnit.Event.PackagingUnitControlStatusExtendedRequest", new Dictionary<string, object>() { { "PackagingUnit.Property.Reason", request.Reason },
					{ "PackagingUnit.Property.ComponentBarCode", partId }, { "PackagingUnit.Property.Quantity",  request.PackagingUnitLocations.First().PackagingUnit?.Quantity },{ "PackagingUnit.Property.FeederId",  request.PackagingUnitLocations.First().ComponentLocation?.FeederId }, { "PackagingUnit.Property.MachineName", machineName }, { "PackagingUnit.Property.LinePath", linePath },
					{ "PackagingUnit.Property.PackagingUnitLocations", request.PackagingUnitLocations } });
	
				m_SharedServices.Log.Debug($"Getting Packaging Unit Control Status Extended on '{partId}'. Will wait '{m_ExtensionSettings.ReplyTimeout}' ms for a reply.");
				
				// The handle is taken from QueueRequest before the wait, as in the list-based
				// path, and the wait blocks on it for ReplyTimeout milliseconds.
				var eventWaitHandle = m_SharedServices.Requests.QueueRequest(driverEvent);
				if (!eventWaitHandle.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.ReplyTimeout)))
				{
					// Reports the timeout under this event's MessageId. The method then falls
					// through to the empty response at its end.
					m_SharedServices.Requests.RequestTimeout(driverEvent.MessageId);
					m_SharedServices.Log.Error($"{MethodBase.GetCurrentMethod().Name.Split('.').Last()} Request with id '{driverEvent.MessageId}' timedout after '{m_ExtensionSettings.ReplyTimeout}' ms! Ignoring Component Bar Code: '{partId}'");
				}
				else
				{
					// A reply is fetched only after the handle was signaled. If the lookup still
					// yields null, the client gets the empty response.
					var reply = m_SharedServices.Requests.GetReply(driverEvent.MessageId);
					if (reply != null)
					{
						reply.SetReply(true);
						// The result is built the same way as in ParsePackagingUnitControlStatus.
						// The request's first location supplies the fallback argument for each
						// unit field, ResultState defaults to 0, and the message text defaults to
						// an empty string.
						ExternalControlResult result = new ExternalControlResult
						{
							ResultState = reply.Parameters.GetValue("ResultState", 0),
							Messages = new List<ExternalControlResultMessage>() { new ExternalControlResultMessage
							{
							Message = reply.Parameters.Get("ExternalControlResultMessage", "")
							}},
							PackagingUnit = new PackagingUnitContract
							{
								ComponentName = reply.Parameters.Get("ComponentName", request.PackagingUnitLocations.First().PackagingUnit.ComponentName),
								Quantity = reply.Parameters.Get("Quantity", request.PackagingUnitLocations.First().PackagingUnit.Quantity),
								OriginalQuantity = reply.Parameters.Get("OriginalQuantity", request.PackagingUnitLocations.First().PackagingUnit.OriginalQuantity),
								BatchId = reply.Parameters.Get("BatchId", request.PackagingUnitLocations.First().PackagingUnit.BatchId),
								ExpiryDate = reply.Parameters.Get("ExpiryDate", request.PackagingUnitLocations.First().PackagingUnit.ExpiryDate),
								MsdOpenDate = reply.Parameters.Get("MsdOpenDate", request.PackagingUnitLocations.First().PackagingUnit.MsdOpenDate),
								MsdLevel = reply.Parameters.Get("MsdLevel", request.PackagingUnitLocations.First().PackagingUnit.MsdLevel),
								ConsumptionDate = reply.Parameters.Get("ConsumptionDate", request.PackagingUnitLocations.First().PackagingUnit.ConsumptionDate),
								UID = reply.Parameters.Get("UID", request.PackagingUnitLocations.First().PackagingUnit.UID),
								ComponentBarcode = reply.Parameters.Get("ComponentBarcode", request.PackagingUnitLocations.First().PackagingUnit.ComponentBarcode),
								Manufacturer = reply.Parameters.Get("Manufacturer", request.PackagingUnitLocations.First().PackagingUnit.Manufacturer),
								ManufacturerDate = reply.Parameters.Get("ManufacturerDate", request.PackagingUnitLocations.First().PackagingUnit.ManufacturerDate),
								Supplier = reply.Parameters.Get("Supplier", request.PackagingUnitLocations.First().PackagingUnit.Supplier),
								Comment = reply.Parameters.Get("Comment", request.PackagingUnitLocations.First().PackagingUnit.Comment),
								Extra1 = reply.Parameters.Get("Extra1", request.PackagingUnitLocations.First().PackagingUnit.Extra1),
								Extra2 = reply.Parameters.Get("Extra2", request.PackagingUnitLocations.First().PackagingUnit.Extra2),
								Extra3 = reply.Parameters.Get("Extra3", request.PackagingUnitLocations.First().PackagingUnit.Extra3),
								SplicedPackagingUnit = reply.Parameters.Get("SplicedPackagingUnit", request.PackagingUnitLocations.First().PackagingUnit.SplicedPackagingUnit),
								LockInfos = reply.Parameters.Get("LockInfos", request.PackagingUnitLocations.First().PackagingUnit.LockInfos),
								LastProductionDate = reply.Parameters.Get("LastProductionDate", request.PackagingUnitLocations.First().PackagingUnit.LastProductionDate),
								BatchPackagingUnit = reply.Parameters.Get("BatchPackagingUnit", request.PackagingUnitLocations.First().PackagingUnit.BatchPackagingUnit),
								GreyZone = reply.Parameters.Get("GreyZone", request.PackagingUnitLocations.First().PackagingUnit.GreyZone),
								AdditionalPartInformation = reply.Parameters.Get("AdditionalPartInformation", request.PackagingUnitLocations.First().PackagingUnit.AdditionalPartInformation),
								ManufacturePartNumber = reply.Parameters.Get("ManufacturePartNumber", request.PackagingUnitLocations.First().PackagingUnit.ManufacturePartNumber),
								OrderingCode = reply.Parameters.Get("OrderingCode", request.PackagingUnitLocations.First().PackagingUnit.OrderingCode),
								ManufactureLocation = reply.Parameters.Get("ManufactureLocation", request.PackagingUnitLocations.First().PackagingUnit.ManufactureLocation),
								RevisionLevel = reply.Parameters.Get("RevisionLevel", request.PackagingUnitLocations.First().PackagingUnit.RevisionLevel),
								PurchaseOrderNumber = reply.Parameters.Get("PurchaseOrderNumber", request.PackagingUnitLocations.First().PackagingUnit.PurchaseOrderNumber),
								ShippingNoteNumber = reply.Parameters.Get("ShippingNoteNumber", request.PackagingUnitLocations.First().PackagingUnit.ShippingNoteNumber),
								Batch2 = reply.Parameters.Get("Batch2", request.PackagingUnitLocations.First().PackagingUnit.Batch2),
								SupplierData = reply.Parameters.Get("SupplierData", request.PackagingUnitLocations.First().PackagingUnit.SupplierData),
								Serial = reply.Parameters.Get("Serial", request.PackagingUnitLocations.First().PackagingUnit.Serial),
								RoHS = reply.Parameters.Get("RoHS", request.PackagingUnitLocations.First().PackagingUnit.RoHS),
								BrightnessClass = reply.Parameters.Get("BrightnessClass", request.PackagingUnitLocations.First().PackagingUnit.BrightnessClass),
								Extra4 = reply.Parameters.Get("Extra4", request.PackagingUnitLocations.First().PackagingUnit.Extra4),
								Extra5 = reply.Parameters.Get("Extra5", request.PackagingUnitLocations.First().PackagingUnit.Extra5),
								DateCode = reply.Parameters.Get("DateCode", request.PackagingUnitLocations.First().PackagingUnit.DateCode),
								ComponentBarcodeFragment = reply.Parameters.Get("ComponentBarcodeFragment", request.PackagingUnitLocations.First().PackagingUnit.ComponentBarcodeFragment),
								CreateDate = reply.Parameters.Get("CreateDate", request.PackagingUnitLocations.First().PackagingUnit.CreateDate),
								ReorderCount = reply.Parameters.Get("ReorderCount", request.PackagingUnitLocations.First().PackagingUnit.ReorderCount)
							}
						};
						m_SharedServices.Log.Info($"<< PackagingUnitService: Sending Reply: '{result}' ");
						// The dump label differs from the list-based path, so the two kinds of
						// reply can be told apart in the dumped output.
						m_SharedServices.DebugDumper.Dump(result, "PackagingUnitService", "GetPackagingUnitControlStatusExtended_ExternalControlResult");
						// On success the response holds exactly one result in
						// ExternalControlResults.
						return new GetPackagingUnitControlStatusExtendedResponse() { ExternalControlResults = new List<ExternalControlResult>() { result } };
					}
				}
			}
			else
			{
				var msg = $"Received {MethodBase.GetCurrentMethod().Name.Split('.').Last()}() request with empty or more than one packagingUnitLocations request.";
				m_SharedServices.Log.Error(msg);
				// As in the list-based path, the exception reaches the client as a fault with this
				// message included.
				throw new Exception(msg);
			}

			// After a timeout or a null reply the client gets a response object with no result
			// list assigned, not a fault.
			return new GetPackagingUnitControlStatusExtendedResponse();
		}

		/// <summary>
		/// Does no work beyond a debug log and returns a constant true, so a successful call only
		/// shows that the service is reachable and answering.
		/// </summary>
		bool ISiplaceSetupCenterExternalControl.Ping()
		{
			m_SharedServices.Log.Debug($"<< PackagingUnitService: Ping() received");
			return true;
		}
		#endregion
	}
}
