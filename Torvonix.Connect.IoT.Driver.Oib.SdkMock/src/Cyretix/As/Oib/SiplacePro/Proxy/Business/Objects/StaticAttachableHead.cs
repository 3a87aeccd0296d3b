/*
 * A static attachable head typed by AttachableHeadType; Location keeps a list of these.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class StaticAttachableHead : ObjectBase
    {
        public AttachableHeadType Type { get; set; }
    }
}
