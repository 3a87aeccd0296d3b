using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions
{
    /// <summary>
    /// Provides extensions to Uri
    /// </summary>
    public static class UriExtensions
    {
        /// <summary>
        /// Get ServiceEndpoint from connecting via a a given Mex
        /// </summary>
        /// <param name="mexUri">Uri of the metadata exchange endpoint</param>
        /// <returns>The service endpoint found, or null if none is found</returns>
        public static ServiceEndpoint GetServiceEndpoint(this Uri mexUri)
        {
            if (mexUri == null)
            {
                return null;
            }

            // The binding is dynamic because the two binding types share no base type exposing
            // both size limits that the client constructor accepts.
            dynamic binding;
            // The scheme test is exact, so https and other schemes throw.
            if (mexUri.Scheme == "net.tcp")
            {
                // Security is off and message limits are at their maximum, so large metadata sets
                // can be fetched.
                binding = new NetTcpBinding(SecurityMode.None)
                {
                    MaxReceivedMessageSize = Int32.MaxValue,
                    MaxBufferSize = Int32.MaxValue
                };
            }
            else if (mexUri.Scheme == "http")
            {
                binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
                {
                    MaxReceivedMessageSize = Int32.MaxValue,
                    MaxBufferSize = Int32.MaxValue
                };
            }
            else
            {
                throw new NotImplementedException("Schema unknown " + mexUri.Scheme);
            }

            MetadataExchangeClient mexClient = new MetadataExchangeClient(binding);
            // Referenced imports and schemas are fetched too, so the WSDL importer sees the
            // complete contract.
            mexClient.ResolveMetadataReferences = true;
            var metadataSet = mexClient.GetMetadata(new EndpointAddress(mexUri));

            var wsdlImporter = new WsdlImporter(metadataSet);

            var endpoints = wsdlImporter.ImportAllEndpoints();

            // An endpoint on the same port as the metadata address is preferred. Otherwise the
            // first endpoint with the same scheme is used.
            var serviceEndpoint = endpoints.FirstOrDefault(x => x.Address.Uri.Port == mexUri.Port) ??
                                      endpoints.FirstOrDefault(
                                          x => String.Equals(x.Address.Uri.Scheme, mexUri.Scheme));

            if (serviceEndpoint == null)
            {
                return null;
            }

            var uri = serviceEndpoint.Address.Uri;
            // A loopback address reported by the service is useless to a remote caller, so its
            // host is swapped for the metadata host and its port and path are kept.
            if (!uri.IsLoopback)
            {
                return serviceEndpoint;
            }

            var uriBuilder = new UriBuilder(uri);
            uriBuilder.Host = mexUri.Host;

            return new ServiceEndpoint(serviceEndpoint.Contract, serviceEndpoint.Binding,
                                       new EndpointAddress(uriBuilder.Uri));
        }

        /// <summary>
        ///     Gets the first URI in the sequence whose scheme matches one
        ///     in the list provided.
        /// </summary>
        /// <param name="uris">A sequence of URIs.</param>
        /// <param name="acceptableSchemes">A sequence of acceptable URI schemes.</param>
        /// <returns>
        ///     The first URI such that a case insensitive comparison of
        ///     <see cref="Uri.Scheme" /> satisfies equality for any value
        ///     in the list of <paramref name="acceptableSchemes" />.
        /// </returns>
        /// <remarks>
        ///     If the URI sequence is empty, this method will always return
        ///     <see langword="null">null</see>.  If the scheme list is empty, this
        ///     method will return the first URI in the sequence.
        /// </remarks>
        public static Uri FirstOrDefault(this IEnumerable<Uri> uris, params string[] acceptableSchemes) {
            // A null scheme list throws, but a null uris sequence returns null.
            if (acceptableSchemes == null)
                throw new ArgumentNullException("acceptableSchemes");

            if (uris == null)
                return null;

            // An empty scheme list returns the first URI. With an empty sequence it falls through
            // and returns null.
            if (acceptableSchemes == null || (acceptableSchemes.Length == 0 && uris.Count() > 0))
                return uris.First();

            // The sequence is materialized once, so the nested loop does not enumerate it
            // repeatedly.
            var urisArray = uris as Uri[] ?? uris.ToArray();
            // Scheme order decides the winner: the first scheme with any match is used, not the
            // first URI.
            foreach (string scheme in acceptableSchemes)
            {
                foreach (var uri in urisArray)
                {
                    if (String.Equals(uri.Scheme, scheme, StringComparison.OrdinalIgnoreCase))
                        return uri;
                }
            }

            return null;
        }

    }
}
