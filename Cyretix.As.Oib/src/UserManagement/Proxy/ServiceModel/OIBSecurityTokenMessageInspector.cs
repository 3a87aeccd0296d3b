/*
 * Adds a header named OIBSecurityToken to every outgoing WCF client request. The header carries
 * the current credential's token encrypted with PWEncryptor, or a fixed marker string when there
 * is no current credential or it has no token. Replies pass through unchanged.
 */
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Cyretix.As.Oib.Common.Utilities;
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace Cyretix.As.Oib.UserManagement.Proxy.ServiceModel
{
   /// <summary/>
   internal class OIBSecurityTokenMessageInspector : IClientMessageInspector
   {
      /// <summary/>
      public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
      {
      }

      /// <summary/>
      public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
      {
         string sOIBSecurityToken;

         // A missing credential and a credential without a token both take the marker path, so the
         // header is present on every request.
         if (CredentialManager.CurrentCredential == null ||
            CredentialManager.CurrentCredential.Token == null)
         {
            // Special token that can be evaluated on the server side. The service call is
            // made without a token.
            sOIBSecurityToken = "Cyretix.OIB.UserManagement.NoToken";
         }
         else
         {
            sOIBSecurityToken = PWEncryptor.EncryptString(CredentialManager.CurrentCredential.Token);
         }

         // Create the message header.
         MessageHeader oSecurityTokenHeader = MessageHeader.CreateHeader("OIBSecurityToken",
            "http://www.vendor.example/OIB/2009/07/Common/Headers",
                  sOIBSecurityToken);

         request.Headers.Add(oSecurityTokenHeader);

         // No correlation state is needed, since AfterReceiveReply does nothing with it.
         return null;
      }
   }
}
