// Stand-in for the CALRIBEX ASF framework's entity store: an in-memory store that gives entities their identifiers.
using System.Collections.Generic;
using System.Linq;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;

namespace CALRIBEX.ASF
{
    public static class EntityStore
    {
        internal static readonly Dictionary<object, int> Identifiers = new Dictionary<object, int>();

        public static IQueryable<T> Query<T>() => Identifiers.Keys.OfType<T>().ToList().AsQueryable();

        public static T Load<T>(int identifier) => Identifiers.Where(i => i.Value == identifier).Select(i => i.Key).OfType<T>().Single();

        // Entities are stored when they are saved or deleted: nothing waits for a flush.
        public static void Flush()
        {
        }
    }

    public static class EntityHelper
    {
        private static int _lastIdentifier;

        public static void Save(object entity)
        {
            if (!EntityStore.Identifiers.ContainsKey(entity))
                EntityStore.Identifiers.Add(entity, ++_lastIdentifier);
            if (entity is LedgerAccount account)
                account.Bookings.ForEach(Save);
        }

        // A deleted booking line leaves its account's bookings, as its row leaves the account's relation.
        public static void Delete(object entity)
        {
            EntityStore.Identifiers.Remove(entity);
            (entity as LedgerBookingLine)?.LedgerAccount.Bookings.Remove((LedgerBookingLine)entity);
        }
    }
}
