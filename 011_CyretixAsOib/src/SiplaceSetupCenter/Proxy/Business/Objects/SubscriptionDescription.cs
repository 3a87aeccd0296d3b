using System.Collections.Generic;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
	/// <summary>
	/// Describes one subscription request. Unset values stay distinguishable from explicit ones:
	/// the nullable TCP flags start as null, both port numbers start at -1 and FilterDataType
	/// starts at None. NonPermanentSubscription defaults to false, so a default instance asks for a
	/// permanent subscription.
	/// </summary>
	public class SubscriptionDescription
	{
		/// <summary>
		///   Computer name/IP Adress of the core to subscribe to.
		///   If this parameter is null or empty, the computer name provided in the App.Config will be used.
		///   If this parameter is null or empty and the App.Config does not provide a
		///   computer name, 'localhost' is used.
		/// </summary>
		public string CoreComputerName { get; set; }

		/// <summary>
		///   Flag indicating the use (true) or the no use (false) of a Corresponding 
		///   TCP Port number to open the Core connection.
		/// </summary>
		public bool? UseCoreTcpPort { get; set; }

		/// <summary>
		///   Name of a callback.
		///   If not initialized in the constructor, PublicService.ToggleSubscription(args) will automatically
		///   set the current network name as specified.
		/// </summary>
		public string CallbackName { get; set; }

		/// <summary>
		///   Flag indicating the use (true) or the no use (false) of a Corresponding 
		///   TCP Port number to open the Callback connection.
		/// </summary>
		public bool? UseCallbackTcpPort { get; set; }

		/// <summary>
		///   Explicitly set to "0" to use TCP port unspecified.
		///   Note: Temporary subscriptions cannot be recreated because the corresponding endpoint information cannot be restored.
		///   The fallback technique PublicService.TryReopenChannelIfNeeded() therefore requires the TCP Port to be set when chansing filters in a Callback!
		/// </summary>
		public int CorePortNumber { get; set; } = -1;

		/// <summary>
		///   Explicitly set to "0" to use TCP port unspecified.
		///   Note: Temporary subscriptions cannot be recreated because the corresponding endpoint information cannot be restored.
		///   The fallback technique PublicService.TryReopenChannelIfNeeded() therefore requires the TCP Port to be set when chansing filters in a Callback!
		/// </summary>
		public int CallbackPortNumber { get; set; } = -1;

		/// <summary>
		///   Flag to indicate if the subscription is a non-permanent (temporary) subscription.
		/// </summary>
		/// <remarks>
		///   Do not use a temporary subscription for a longer period of time - it will break in the respective Core
		///   as soon as the OI Base Core is shut down or when it is restarted.
		///   The subscription can only be restored if a Callback event is called.
		///   Via PublicService.ToggleSubscription or PublicService.RefreshSubscription.
		/// </remarks>
		public bool NonPermanentSubscription { get; set; } = false;

		/// <summary>
		///   Identifier string of the subscription.
		/// </summary>
		public string SubscriptionIdString { get; set; }

		/// <summary>
		///   var filterArray = new List&lt; Cyretix.As.Oib.Common.WCF.ServiceUtils . Filter >();
		///   new Filter(FilterDataType.IdOne) {FilterSimpleValues = {1, 1407}},
		///   new Filter(FilterDataType.IdTwo) {FilterSimpleValues = {true, "HalloWelt"}},
		///   new Filter(FilterDataType.IdThree) {FilterSimpleValues = {new SpecialDataTypeObject{New StringValue = "xyz"} } },
		///   new Filter(FilterDataType.BomDocuments) {FilterSimpleValues = {"56", "12244"}},
		///   new Filter(FilterDataType.BomDocuments) {FilterSimpleValues = {Color.Aqua, Color.Gold}},
		///   new Filter(FilterDataType.PadstackDocuments) {FilterSimpleValues = {new Point(444,555), new Point(0,0), new Point(-333, -333) }},
		///   GroupId id = new GroupId(group1);
		///   id.IdString
		///  "1;1407;True;HalloWelt;56;12244;;;;;Color [Aqua];Color [Gold];Point {X=444,Y=555};Point {X=0,Y=0};Point {X=-333,Y=-333}"
		/// </summary>
		public List<string> FilterStrings
		{
			// There is no initializer, so FilterStrings is null until assigned. Code that adds
			// filters must first set a list, and readers must handle null as well as an empty
			// list.
			get;
			set;
		}

		/// <summary>
		///   Default is the invariant, combining everything... &lt; Filter, Filter &gt;
		/// </summary>
		public bool FilterIsCaseInvariant { get; set; }

		/// <summary>
		///   Default is the invariant, combining everything, &lt; Filter, Filter &gt;
		/// </summary>
		public FilterDataType FilterDataType { get; set; } = FilterDataType.None;
	}
}
