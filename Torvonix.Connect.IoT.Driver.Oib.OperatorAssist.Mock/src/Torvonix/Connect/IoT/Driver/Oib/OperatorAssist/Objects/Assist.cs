/*
 * Plain data holder for one operator assist, filled either from single command parameters or from
 * an Assists list.
 */
using Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Enums;
using System;
using System.Collections.Generic;
using www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Objects
{
    public class Assist
    {
        /// <summary>
        /// When built from single parameters, this comes from the Id parameter or is freshly
        /// generated.
        /// </summary>
        public Guid Id { get; set; }
        public string LineFullPath { get; set; }
        public string StationFullPath { get; set; }
        public AssistLocation AssistLocation { get; set; }
        public AccessType AccessType { get; set; }
        public string ScenarioId { get; set; }
        public string Description { get; set; }
        public Dictionary<string, string> DescriptionTranslations { get; set; }
        public int Priority { get; set; }
        public int TimeToLive { get; set; }
    }
}
