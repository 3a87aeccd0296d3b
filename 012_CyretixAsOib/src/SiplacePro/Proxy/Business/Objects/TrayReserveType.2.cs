/*
 * Loads a tray reserve type's data from the server by path, retrying through the session's
 * reliable-channel helpers after communication or socket failures. It also accepts already-fetched
 * base data if that data is the matching contract type.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Logic;
using Cyretix.As.Oib.SiplacePro.Contracts.Presentation;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Common.Places;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  #region TrayReserveType
  /// <summary>
  /// Represents a tray reserve type.
  /// </summary>
  public sealed partial class TrayReserveType : ServerObjectBase, 
	ITrayReserveType
  {
    #region private methods

    private void Load(string strPath)
    {
      // The header has no increment, so iRetry changes only where the helpers receive it by ref.
      for(int iRetry = 0; 
	  iRetry<SessionInstance.MaxNumberOfRetryAttempts; 
	  )
      {
		try {
			// While the service is down and not initializing, no load is attempted; the helper
			// checks liveness and the loop starts over.
			if (!SessionInstance.IsServiceAlive &&
			    !SessionInstance.IsInitializing)
			{
				// Check if service is alive

				ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);

				continue;
			}

			// LoadNi's result is handed to LoadData, and only a successful call marks the service
			// alive.
			LoadData(GetChannel().LoadNi(strPath));
			SessionInstance.IsServiceAlive = true;

			break;
		}

		catch(CommunicationException CommunicationExceptionObj)
		{
		    // Communication and socket errors go to the helper, which may advance iRetry before
		    // the loop tries again.
		    ReliableChannelHelper.HandleCommunicationError(
			ref iRetry, CommunicationExceptionObj, SessionInstance);
		}

		catch(System.Net.Sockets.SocketException SocketExceptionObj)
		{
		    ReliableChannelHelper.HandleCommunicationError(
			ref iRetry, SocketExceptionObj, SessionInstance);
		}

		catch(Exception e)
		{
		    // Any other exception is logged and rethrown, which ends the loop.
		    Logger.DoLog(
			"TrayReserveType.Load(string strPath): Got exception!",
			Logger.LogLevel.Error, e);

		    throw;
		}
	}
    }

    #endregion

    #region internal methods
    
    internal override void LoadDataFromBase(ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType dataLoad = data as 
	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType;
      // Data of any other type is ignored without error.
      if(dataLoad != null) 
	LoadData(dataLoad);
    }

    #endregion
  }
  #endregion

}
