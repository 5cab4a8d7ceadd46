/*
 * Imports Twinfield booking lines as debit entries on local ledger accounts. SynchronizeInput
 * fetches the browse rows, matches each row's relation to a debitor and its first column to a
 * ledger account code, and filters rows by the configured booking-number range. It also skips rows
 * entered at or before the account's LastInputDate. Sign-adjusted amounts are written to the
 * account, and a single Flush at the end commits the changes. PurgeInput removes what earlier
 * imports created, using the "Twinfield" source tag.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Data;
using System.Xml;
using System.Globalization;
using CALRIBEX.ASF.Model.Twinfield.Service;
using CALRIBEX.ASF.Model.Accounting;
using CALRIBEX.ASF.Model.PurchaseInvoice;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount;
using CALRIBEX.ASF.Model.Twinfield.Config;
using CALRIBEX.ASF.Config;

namespace CALRIBEX.ASF.Model.Twinfield
{
    public class Synchronizer
    {
        public static void Synchronize()
        {
            // The using block ensures Dispose runs even when the import throws.
            using (TwinfieldClient client = new TwinfieldClient())
            {
                SynchronizeInput(client);
            }
        }

        public static void PurgeInput()
        {
            // Deletes only debit lines tagged with source "Twinfield", then commits once with
            // Flush.
            foreach (DebitLedgerBookingLine dbl in
                EntityStore.Query<DebitLedgerBookingLine>().Where(i => i.Source == "Twinfield"))
            {
                EntityHelper.Delete(dbl);
            }
            EntityStore.Flush();
        }

        private static void SynchronizeInput(TwinfieldClient client)
        {
            var config = Configuration.Load<Model.Twinfield.Config.Twinfield>();
            // The order of these columns fixes the ChildNodes indices 0 to 7 read below; changing
            // one requires changing the other.
            XmlNode bookings = client.GetBookingLines(null, BookingLineColumn.LEDGER_ACCOUNT, BookingLineColumn.DAYBOOK, BookingLineColumn.RELATION, BookingLineColumn.AMOUNT, BookingLineColumn.BOOKING_DATE, BookingLineColumn.INPUT_DATE, BookingLineColumn.DESCRIPTION, BookingLineColumn.BOOKING_NUMBER);

            // ToDictionary throws if two ledger accounts share a code.
            Dictionary<string, Accounting.LedgerAccount.LedgerAccount> accounts = EntityStore.Query<Accounting.LedgerAccount.LedgerAccount>().ToDictionary(i => i.Code);
            // Absolute XPath: selects tr elements directly under the document root, one per
            // booking line.
            XmlNodeList bookingList = bookings.SelectNodes("/tr");

            // Cache company for subsequent bookings of the same company
            Dictionary<string, IDebitor> debitors = new Dictionary<string, IDebitor>();

            foreach (XmlNode booking in bookingList)
            {
                string dim1 = booking.ChildNodes[0].InnerText;
                string code = booking.ChildNodes[1].InnerText;
                string relation = booking.ChildNodes[2].InnerText;
                IDebitor debitor = null;
                // Null lookups are cached too, so an unknown relation is queried only once per
                // run.
                if (!debitors.ContainsKey(relation))
                {
                    debitor = EntityStore.Query<IDebitor>().Where(i => i.DebitorNumber == relation).FirstOrDefault();
                    debitors.Add(relation, debitor);
                }
                else
                {
                    debitor = debitors[relation];
                }

                // Rows whose relation matches no debitor are skipped.
                if (debitor != null)
                {
                    decimal amount = Decimal.Parse(booking.ChildNodes[3].InnerText, CultureInfo.InvariantCulture);
                    // Dates must match these exact formats, for example "20240131" and
                    // "20240131143000". A mismatch throws a FormatException that is not caught
                    // here, which stops the whole import.
                    DateTime date = DateTime.ParseExact(booking.ChildNodes[4].InnerText, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
                    DateTime inpDate = DateTime.ParseExact(booking.ChildNodes[5].InnerText, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
                    string description = booking.ChildNodes[6].InnerText;
                    string bookingNumber = booking.ChildNodes[7].InnerText;

                    try
                    {
                        // The range checks apply only when the config section exists and the bound
                        // is above 0. With MinBookingNumber 1000, booking "999" is skipped. A
                        // non-numeric number throws, the catch swallows it, and the row is kept
                        // without a range check.
                        int iBookingNumber = Int32.Parse(bookingNumber, CultureInfo.InvariantCulture);

                        if (config.BookingNumbers != null && config.BookingNumbers.MinBookingNumber > 0 && iBookingNumber < config.BookingNumbers.MinBookingNumber)
                            continue;

                        if (config.BookingNumbers != null && config.BookingNumbers.MaxBookingNumber > 0 && iBookingNumber > config.BookingNumbers.MaxBookingNumber)
                            continue;
                    }
                    catch
                    {
                        // Booking number could not be parsed to integer
                        // It could still be a valid number though
                    }

                    // Rows with an empty relation are never written, even though the debitor
                    // lookup already ran for them.
                    if (!string.IsNullOrEmpty(relation))
                    {
                        if (accounts.ContainsKey(dim1))
                        {
                            Accounting.LedgerAccount.LedgerAccount account = accounts[dim1];
                            // Only rows entered strictly after the account's LastInputDate are
                            // written; earlier rows count as already imported.
                            if (!(inpDate <= account.LastInputDate))
                            {
                                // The sign is always flipped: 250.00 is stored as -250.00, and
                                // -80.00 becomes 80.00 through Math.Abs. A zero amount takes the
                                // else branch and stays 0.
                                if (amount > 0)
                                {
                                    // Credit is positive, but we store credits as a negative amount, so
                                    // reverse the amount for storage.
                                    amount *= -1;
                                    account.WriteDebit("Twinfield", bookingNumber, debitor, inpDate, date, description, amount);
                                }
                                else
                                {
                                    amount = Math.Abs(amount);
                                    account.WriteDebit("Twinfield", bookingNumber, debitor, inpDate, date, description, amount);
                                }
                                // The account is saved after each written row, but nothing is
                                // committed until the Flush after the loop.
                                EntityHelper.Save(account);
                            }
                        }
                    }
                }
            }
            EntityStore.Flush();
        }
    }
}
