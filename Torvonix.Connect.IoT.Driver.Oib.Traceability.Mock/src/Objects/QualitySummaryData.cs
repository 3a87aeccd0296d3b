/*
 * Copies a quality summary's Type label with its Average, Maximum and Minimum values from the
 * contract object, and ToJson returns the four under the same names for serialization.
 */
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    public class QualitySummaryData
    {
        public double Average { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public string Type { get; set; }

        public object ToJson()
        {
            return new
            {
                Average,
                Maximum,
                Minimum,
                Type
            };
        }

        public QualitySummaryData(QualitySummary qualitySummary)
        {
            Average = qualitySummary.Average;
            Maximum = qualitySummary.Maximum;
            Minimum = qualitySummary.Minimum;
            Type = qualitySummary.Type;
        }
    }
}
