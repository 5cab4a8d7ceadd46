// Stand-in for the CALRIBEX ASF framework's accounting model: ledger accounts, their booking lines and debtors.
using System;
using System.Collections.Generic;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;

namespace CALRIBEX.ASF.Model.Accounting
{
    public interface IDebitor
    {
        string DebitorNumber { get; }
    }
}

namespace CALRIBEX.ASF.Model.Accounting.LedgerAccount
{
    public class LedgerAccount
    {
        public string Code { get; set; }

        public DateTime LastInputDate { get; set; }

        public List<LedgerBookingLine> Bookings { get; } = new List<LedgerBookingLine>();

        public void WriteDebit(string source, string bookingNumber, IDebitor debitor, DateTime inputDate, DateTime bookingDate, string description, decimal amount)
        {
            this.Bookings.Add(new DebitLedgerBookingLine
            {
                LedgerAccount = this, Source = source, BookingNumber = bookingNumber, Debitor = debitor,
                InputDate = inputDate, BookingDate = bookingDate, Description = description, Amount = amount
            });
            if (inputDate > this.LastInputDate)
                this.LastInputDate = inputDate;
        }
    }
}

namespace CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine
{
    public class LedgerBookingLine
    {
        public LedgerAccount LedgerAccount { get; set; }

        public DateTime BookingDate { get; set; }
    }

    public class DebitLedgerBookingLine : LedgerBookingLine
    {
        public string Source { get; set; }

        public string BookingNumber { get; set; }

        public IDebitor Debitor { get; set; }

        public DateTime InputDate { get; set; }

        public string Description { get; set; }

        public decimal Amount { get; set; }
    }
}
