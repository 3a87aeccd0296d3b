/*
 * Returns the viewer registrations changed by an update, built either from a ready list or from
 * one registration, and renders them for logging.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
    public class ViewerUpdateResponse
    {
        /// <summary>
        ///     Default Constructor (for Serialisation/Deserialisation)
        /// </summary>
        public ViewerUpdateResponse()
        {
        }

        /// <summary>
        /// Keeps the caller's list reference as given, so a null argument leaves
        /// UpdatedViewerRegistrations null, the same as the default constructor.
        /// </summary>
        public ViewerUpdateResponse(List<ViewerRegistration> viewers)
        { 
            UpdatedViewerRegistrations = viewers; 
        }

        /// <summary>
        /// Wraps the single registration in a new one-element list; a null viewer still yields a
        /// list of count 1.
        /// </summary>
        public ViewerUpdateResponse(ViewerRegistration viewer)
        {
            UpdatedViewerRegistrations = new List<ViewerRegistration>();
            UpdatedViewerRegistrations.Add(viewer);
        }

        /// <summary>
        /// This is a message contract, so this field is marked as a message body member.
        /// </summary>
        [MessageBodyMember(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriMessage)]
        public List<ViewerRegistration> UpdatedViewerRegistrations;


		#region ToString
		public override String ToString()
		{
			var sb = new StringBuilder();
			// Exceptions during formatting are swallowed, returning an empty or partial string.
			try
			{
				sb.AppendFormatSafe("UpdatedViewerRegistrations: '{0}'", UpdatedViewerRegistrations.Log());
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion
    }
}
