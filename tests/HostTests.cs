using System;
using System.IO;
using System.Linq;
using CALRIBEX.ASF;
using CALRIBEX.ASF.Model;
using CALRIBEX.ASF.Model.Accounting;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;
using CALRIBEX.ASF.Model.Twinfield.Security;
using CALRIBEX.ASF.Model.Validator;
using CALRIBEX.ASF.Module;
using CALRIBEX.ASF.Security;
using CALRIBEX.ASF.Workflow;
using Xunit;
using Synchronizer = CALRIBEX.ASF.Model.Twinfield.Synchronizer;
using TwinfieldConfig = CALRIBEX.ASF.Model.Twinfield.Config.Twinfield;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TwinfieldModule.Tests
{
    /// <summary>
    /// A minimal IDebitor implementation that tests add to or remove from ModelStore.Types to
    /// switch the module's debitor check on and off, and that they store as known debtors.
    /// </summary>
    public class Debtor : IDebitor
    {
        public string DebitorNumber { get; set; }
    }

    // The host's store and configuration are shared: each test starts from an empty store.
    public abstract class HostTest
    {
        /// <summary>
        /// The file the tests expect the Twinfield settings to live in; deleting or overwriting it
        /// lets a test check how validation handles a missing or corrupt file.
        /// </summary>
        protected static readonly string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "twinfield.config");

        protected HostTest()
        {
            // Query copies the store's keys into a list first, so deleting while iterating does
            // not change the dictionary being enumerated; deleting a booking line also takes it
            // out of its account's Bookings.
            foreach (object entity in EntityStore.Query<object>())
                EntityHelper.Delete(entity);
        }

        /// <summary>
        /// Builds an account with one debit line per (source, date) pair, using that date as both
        /// input and booking date, booking number "1", no debitor and amount 1. Saving the account
        /// also saves each line, so every line gets an identifier and shows up in queries.
        /// </summary>
        protected static LedgerAccount Account(string code, params (string Source, DateTime BookingDate)[] lines)
        {
            LedgerAccount account = new LedgerAccount { Code = code };
            foreach (var line in lines)
                account.WriteDebit(line.Source, "1", null, line.BookingDate, line.BookingDate, "", 1m);
            EntityHelper.Save(account);
            return account;
        }
    }

    public class HostTests : HostTest
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test loads the module afresh; in the
        /// stub, each load also appends its types to the static ModelStore.Types again.
        /// </summary>
        private readonly Module _module = Module.Load(typeof(Twinfield));

        /// <summary>
        /// Returns the issues in the order the module adds them, each as "type: module name:
        /// message".
        /// </summary>
        private string[] Validate()
        {
            ModelValidationResult result = new ModelValidationResult();
            _module.Validate(result);
            return result.Issues.ToArray();
        }

        [Fact]
        public void LoadingRegistersTheModulesParts()
        {
            Assert.Equal(new[] { typeof(LedgerAccount), typeof(DebitLedgerBookingLine) }, _module.Types);
            Assert.IsType<ReadOnlyBookingLineFromTwinfieldClaim>(Assert.Single(_module.Claims));
            Assert.Equal(typeof(TwinfieldSynchronizer), Assert.Single(_module.VirtualEntities));
            Assert.Equal(ProcessTriggerType.Period, _module.Processes[typeof(TwinfieldSynchronizeProcess)]);
        }

        [Fact]
        public void ValidationReportsMissingDebitorAndConfiguration()
        {
            // With no configuration file and no registered IDebitor, both problems are reported,
            // and the missing implementation comes first as an error.
            File.Delete(ConfigPath);
            ModelStore.Types.Remove(typeof(Debtor));
            Assert.Equal(new[]
            {
                "Error: Twinfield: No class implements IDebitor. Make sure you implement the IDebitor interface at least once.",
                "Warning: Twinfield: Configuration file Config\\twinfield.config does not exist."
            }, Validate());

            ModelStore.Types.Add(typeof(Debtor));
            // Saving with only the organisation set removes the missing-file warning but leaves
            // username and password empty, and each gets its own warning.
            new TwinfieldConfig { Organisation = "DEMO" }.Save();
            Assert.Equal(new[]
            {
                "Warning: Twinfield: Username in twinfield.config is empty.",
                "Warning: Twinfield: Password in twinfield.config is empty."
            }, Validate());

            // Truncated XML makes deserialisation fail. Only this single error is reported, and
            // its tail is the parser's own reason, so only the start of the message is checked.
            File.WriteAllText(ConfigPath, "<twinfield><organisation>");
            Assert.StartsWith("Error: Twinfield: Twinfield.config file is corrupt, reason: ", Assert.Single(Validate()));
        }

        [Fact]
        public void SettingsAreSavedAndLoaded()
        {
            // The login URL points at port 1 on loopback because only saving and loading are
            // tested and no connection is made.
            TwinfieldConfig config = new TwinfieldConfig { Organisation = "DEMO", Username = "demo", Password = "secret", LoginUrl = "https://127.0.0.1:1/webservices/session.asmx" };
            config.BookingNumbers.MinBookingNumber = 10;
            config.BookingNumbers.MaxBookingNumber = 20;
            config.Save();

            TwinfieldConfig loaded = TwinfieldConfig.Load();
            Assert.Equal(new object[] { "DEMO", "demo", "secret", config.LoginUrl, 10, 20 },
                new object[] { loaded.Organisation, loaded.Username, loaded.Password, loaded.LoginUrl, loaded.BookingNumbers.MinBookingNumber, loaded.BookingNumbers.MaxBookingNumber });
        }

        [Fact]
        public void DeleteRemovesTheLinesAfterTheDateOrAll()
        {
            // Two Twinfield lines, dated 1 January and 1 March, and a manual line dated 1
            // February.
            LedgerAccount account = Account("1300", ("Twinfield", new DateTime(2026, 1, 1)), ("Twinfield", new DateTime(2026, 3, 1)), ("Manual", new DateTime(2026, 2, 1)));

            // With a cut-off of 31 January, the 1 March Twinfield line and the 1 February manual
            // line both go, leaving only the 1 January line: deletion by date removes lines of
            // either source.
            TwinfieldSynchronizer.DeleteTwinfieldData(new DateTime(2026, 1, 31));
            Assert.Equal(new DateTime(2026, 1, 1), Assert.Single(account.Bookings).BookingDate);
            Assert.Single(EntityStore.Query<LedgerBookingLine>());

            // Without a date, all remaining lines go; each must leave both the account's Bookings
            // and the store.
            TwinfieldSynchronizer.DeleteTwinfieldData(null);
            Assert.Empty(account.Bookings);
            Assert.Empty(EntityStore.Query<LedgerBookingLine>());
        }

        [Fact]
        public void PurgeDeletesOnlyTwinfieldLines()
        {
            LedgerAccount account = Account("1300", ("Twinfield", new DateTime(2026, 1, 1)), ("Manual", new DateTime(2026, 2, 1)));

            // Purging removes the Twinfield line and keeps the manual one, both in the store and
            // in the account.
            Synchronizer.PurgeInput();

            Assert.Equal("Manual", Assert.IsType<DebitLedgerBookingLine>(Assert.Single(EntityStore.Query<LedgerBookingLine>())).Source);
            Assert.Single(account.Bookings);
        }

        [Fact]
        public void ClaimDeniesChangesToStoredTwinfieldLinesOnly()
        {
            LedgerAccount account = Account("1300", ("Twinfield", DateTime.Today), ("Manual", DateTime.Today));
            IClaim claim = _module.Claims.Single();
            // Written after the account was saved, this third line has no identifier, so its
            // pointer is not stored.
            account.WriteDebit("Twinfield", "2", null, DateTime.Today, DateTime.Today, "", 1m);

            // Only the stored Twinfield line has both UPDATE and DELETE denied; the stored manual
            // line, the unsaved Twinfield line and a collection pointer without an entity are
            // denied nothing.
            Assert.Equal(AuthorizationLevel.UPDATE | AuthorizationLevel.DELETE, claim.GetDenied(new ContentPointer(account.Bookings[0])));
            Assert.Equal(default(AuthorizationLevel), claim.GetDenied(new ContentPointer(account.Bookings[1])));
            Assert.Equal(default(AuthorizationLevel), claim.GetDenied(new ContentPointer(account.Bookings[2])));
            Assert.Equal(default(AuthorizationLevel), claim.GetDenied(new ContentPointer()));
        }
    }
}
