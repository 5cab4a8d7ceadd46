/*
 * Exposes Twinfield actions as global methods on LedgerAccount. One action runs the import. The
 * other deletes ledger booking lines, optionally only those after a given date.
 */
using System;
using System.Linq;
using CALRIBEX.ASF.Model;
using CALRIBEX.ASF.Model.Attribute;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;
using CALRIBEX.ASF.Model.Twinfield.Resources;

namespace CALRIBEX.ASF.Module
{
    [VirtualEntity]
    public static class TwinfieldSynchronizer
    {
        [Artwork(IconLibrary.TWINFIELD_SYNC)]
        [VirtualGlobalModelMethod(typeof(LedgerAccount))]
        public static void SynchTwinfield()
        {
            Model.Twinfield.Synchronizer.Synchronize();
        }

        [Artwork(IconLibrary.TWINFIELD_DELETE)]
        [VirtualGlobalModelMethod(typeof(LedgerAccount),
            Title = "Twinfield import gegevens verwijderen",
            IntroMessage = "Geef via het onderstaande formulier een datum op vanaf welke datum de gegevens verwijderd worden. Alle informatie NA deze datum zal gewist worden. Na een synchronisatie met Twinfield zal deze informatie weer verrijkt worden. Indien er geen datum ingevoerd is zal alle Twinfield synchronisatie data verwijderd worden.",
            ExecuteLabel = "Verwijderen",
            InvokedMessage = "Gegevens verwijderd")]
        public static void DeleteTwinfieldData(DateTime? startDate)
        {
            IQueryable<LedgerBookingLine> deleteQuery;
            // The comparison is strict, so lines booked exactly on startDate are kept. A null date
            // selects every LedgerBookingLine.
            if (startDate != null)
                deleteQuery = EntityStore.Query<LedgerBookingLine>().Where(i => i.BookingDate > startDate);
            else
                deleteQuery = EntityStore.Query<LedgerBookingLine>();

            foreach (LedgerBookingLine line in deleteQuery)
            {
                // The line is first removed from its account's Bookings and the account is saved,
                // so the account no longer refers to the line when it is deleted.
                line.LedgerAccount.Bookings.Remove(line);
                EntityHelper.Save(line.LedgerAccount);
                EntityHelper.Delete(line);
            }
        }
    }
    
}
