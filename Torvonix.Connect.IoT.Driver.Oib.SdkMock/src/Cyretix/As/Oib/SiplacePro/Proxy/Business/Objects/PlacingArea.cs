/*
 * A placing area as a list of gantries and an integer sub ID; StationType lists these, and Gantrys
 * is null until assigned.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed class PlacingArea
    {
        public List<Gantry> Gantrys { get; set; }
        public int SubID { get; set; }
       
    }
}
