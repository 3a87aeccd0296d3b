/*
 * Kind of client application: user interface, web service, service, console or manual processing.
 */
using System;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum ClientApplicationType
    {
        UserInterface,
        WebService,
        Service,
        Console,
        ManualProcessing
    }
}
