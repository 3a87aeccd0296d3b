/*
 * Carries the string GUID of a client to remove from the registry and offers a parsed Guid view of
 * it. Only ClientGUID is a body member, so the Guid property is computed locally and is not sent.
 */
using System;
using System.Text;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ClientUnregistrationRequest
    {
        /// <summary>
        /// The contents of this structure are serialized and sent to the viewer registry.
        /// Keep it as it is.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public string ClientGUID;

        public ClientUnregistrationRequest() { }

        public ClientUnregistrationRequest(string clientGUID)
        {
            this.ClientGUID = clientGUID; 
        }

        /// <summary>
        /// Parses ClientGUID on each read: null or "" gives Guid.Empty, and a malformed value such
        /// as "abc" makes the constructor throw, which the catch also turns into Guid.Empty, so
        /// callers cannot tell a missing GUID from a bad one.
        /// </summary>
        public Guid Guid
        {
            get
            {
                try
                {
                    if (!String.IsNullOrEmpty(ClientGUID))
                    {
                        return new Guid(ClientGUID);
                    }
                    else
                    {
                        return Guid.Empty;
                    }
                }
                catch
                {
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Provide a custom ToString to ease troubleshooting.
        /// </summary>
        public override string ToString()
        {
            StringBuilder objResultString = new StringBuilder();
            try
            {
                objResultString.AppendFormatSafe("ClientGUID: '{0}'", this.ClientGUID);


                // Normal exit; the trailing return is reached only when formatting throws.
                return objResultString.ToString();
            }
            catch (Exception)
            {
            }

            return objResultString.ToString();
        }
    }
}
