/*
 * Checks that the message inspector, built with a contract version, adds that version to an
 * outgoing SOAP request as a header, which is read back here as an integer array.
 */
using System;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Common
{
    [TestClass]
    public class WellKnownApplicationMessageInspectorTests
    {
        /// <summary>
        /// A request carries the contracts version as Major, Minor, Build, Revision.
        /// </summary>
        [TestMethod]
        public void BeforeSendRequest_SendsContractsVersion()
        {
            var inspector = new WellKnownApplicationMessageInspector(new Version(6, 0, 12, 3));
            var request = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:request");

            // The request is passed by ref, so the inspector may replace the message, and the
            // header is read from the variable after the call.
            inspector.BeforeSendRequest(ref request, null);

            // CollectionAssert compares element by element in order, so a reordered version would
            // fail.
            CollectionAssert.AreEqual(new[] { 6, 0, 12, 3 }, request.Headers.GetHeader<int[]>("ContractsVersion", "http://www.siplace.com/OIB/2009/02/Common/ContractsVersionHeader"));
        }
    }
}
