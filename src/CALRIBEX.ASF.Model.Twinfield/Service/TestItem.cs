using System;

namespace CALRIBEX.ASF.Model.Twinfield.Service
{
    /// <summary>
    /// Plain property bag. BookingDate and Amount are value types, so unset they hold
    /// DateTime.MinValue and zero.
    /// </summary>
    public class TestItem
    {
        public string InvoiceNumber { get; set; }

        public string Dagboek { get; set; }

        public string Description { get; set; }

        public string Project { get; set; }

        public string Status { get; set; }

        public DateTime BookingDate { get; set; }

        public string GrootBoek { get; set; }

        public string Relation { get; set; }

        public decimal Amount { get; set; }
    }
}
