/*
 * A claim on debit ledger booking lines that, when it applies, denies update and delete. It
 * applies only to a stored single line whose Source is Twinfield, which makes such lines
 * read-only.
 */
using CALRIBEX.ASF;
using CALRIBEX.ASF.Model.Accounting.BookingLine;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;
using CALRIBEX.ASF.Security;
using CALRIBEX.ASF.Security.Claim;

namespace CALRIBEX.ASF.Model.Twinfield.Security
{
    public class ReadOnlyBookingLineFromTwinfieldClaim : Claim<DebitLedgerBookingLine>
    {
        public override bool Validate(IContentPointer pointer)
        {
            // Unsaved or collection pointers have no single stored line to load, so the claim does
            // not apply to them.
            if (!pointer.IsStored || pointer.IsCollectionPointer)
                return false;

            DebitLedgerBookingLine bookingLine = EntityStore.Load<DebitLedgerBookingLine>(pointer.Identifier);

            return bookingLine.Source == "Twinfield";
        }

        protected override void Set(
            IContentPointer pointer,
            EnvironmentPermissionConfigurator<DebitLedgerBookingLine> profile)
        {
            profile.Deny(AuthorizationLevel.UPDATE | AuthorizationLevel.DELETE);
        }
    }
}
