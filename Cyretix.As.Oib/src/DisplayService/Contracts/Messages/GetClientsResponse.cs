/*
 * Reply listing registered clients. The array ClientsArray is the serialized body member, and the
 * Clients property converts to and from List for callers. ToString logs the list form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class GetClientsResponse
    {
        public GetClientsResponse() { }

        /// <summary>
        /// Holds the data actually sent; Clients only wraps it.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public ClientRegistration[] ClientsArray;

        public GetClientsResponse(List<ClientRegistration> clients)
        {
            // Goes through the Clients setter, which copies the list into ClientsArray.
            this.Clients = clients;
        }

        /// <summary>
        /// Not a body member; it is rebuilt from ClientsArray on each read.
        /// </summary>
        public List<ClientRegistration> Clients
        {
            get 
            {
                if (ClientsArray != null)
                {
                    // Returns a new list each time, so response.Clients.Add(x) changes only that
                    // copy and ClientsArray stays unchanged; assign a list through the setter
                    // instead.
                    return new List<ClientRegistration>(this.ClientsArray);
                }
                else
                {
                    // A null array yields an empty list, so readers of Clients never see null.
                    return new List<ClientRegistration>();
                }
            }
            set
            {
                if (value != null)
                {
                    // ToArray copies the list, so later changes to the caller's list do not reach
                    // the response.
                    this.ClientsArray = value.ToArray();
                }
                else
                {
                    // Assigning null clears the array, and the getter then returns an empty list.
                    this.ClientsArray = null;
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

                // Uses the Clients getter, so a null array is logged as an empty list.
                objResultString.AppendFormatSafe("Clients: '{0}',", this.Clients.Log());

            }
            catch (Exception)
            {
            }

            return objResultString.ToString();
        }
    }
}
