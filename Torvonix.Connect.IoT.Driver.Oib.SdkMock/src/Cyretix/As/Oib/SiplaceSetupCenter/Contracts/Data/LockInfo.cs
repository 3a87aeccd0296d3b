/*
 * One lock entry of a packaging unit: integer source and reason codes, the lock date and a
 * message.
 */
using System;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class LockInfo
	{
        public int Source { get; set; }

        public int Reason { get; set; }

        public DateTime Date { get; set; }

        public string Message { get; set; }

        public LockInfo()
		{
		}
	}
}
