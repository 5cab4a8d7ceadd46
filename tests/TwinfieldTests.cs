using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml;
using CALRIBEX.ASF;
using CALRIBEX.ASF.Model;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;
using CALRIBEX.ASF.Model.Twinfield.Service;
using CALRIBEX.ASF.Module;
using Module = CALRIBEX.ASF.Module.Module;
using CALRIBEX.ASF.Workflow;
using Xunit;
using TwinfieldConfig = CALRIBEX.ASF.Model.Twinfield.Config.Twinfield;

namespace TwinfieldModule.Tests
{
    // Runs the Twinfield stand-in with its sample data for the tests, and trusts its certificate on loopback addresses only.
    public sealed class TwinfieldServiceFixture : IDisposable
    {
        private readonly Process _service;

        public TwinfieldServiceFixture()
        {
            // The service's path comes from an AssemblyMetadata attribute keyed "TwinfieldService"
            // on the test assembly; Single throws if that key is missing or appears twice.
            string service = typeof(TwinfieldServiceFixture).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(i => i.Key == "TwinfieldService").Value;
            // Binding to port 0 lets the operating system pick a free port; the listener stops at
            // once so the service can bind that port itself.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The data file is looked up three folders above the folder holding the service, and
            // the port is passed as the second argument.
            _service = Process.Start(new ProcessStartInfo("dotnet", $"\"{service}\" \"{Path.GetDirectoryName(service)}/../../../administration.json\" {port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The service prints one line only after it has started listening, so reading it
            // blocks until requests can be served.
            _service.StandardOutput.ReadLine();
            this.LoginUrl = $"https://127.0.0.1:{port}/webservices/session.asmx";
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == System.Net.Security.SslPolicyErrors.None || sender is HttpWebRequest request && request.RequestUri.IsLoopback;
        }

        public string LoginUrl { get; }

        /// <summary>
        /// Ends the service once all tests of the class are done.
        /// </summary>
        public void Dispose() => _service.Kill();
    }

    public class TwinfieldTests : HostTest, IClassFixture<TwinfieldServiceFixture>
    {
        private readonly TwinfieldConfig _config;

        /// <summary>
        /// The same fixture serves every test; saving here rewrites the shared configuration file
        /// before each test, undoing changes such as the password a test empties.
        /// </summary>
        public TwinfieldTests(TwinfieldServiceFixture service)
        {
            _config = new TwinfieldConfig { Organisation = "DEMO", Username = "demo", Password = "secret", LoginUrl = service.LoginUrl };
            _config.Save();
        }

        [Fact]
        public void LoginChecksTheAccount()
        {
            // The parameterless client logs on with the saved configuration; the test goes on only
            // if that raises no exception.
            using (new TwinfieldClient())
            {
            }
            TwinfieldAuthenticationException refused = Assert.Throws<TwinfieldAuthenticationException>(() => new TwinfieldClient("DEMO", "demo", "wrong"));
            Assert.Equal("Logging on to Twinfield failed: check the organisation, username and password.", refused.Message);

            _config.Password = "";
            _config.Save();
            // With an empty password saved, the client rejects the configuration with an
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => new TwinfieldClient());
        }

        [Fact]
        public void SearchFindsDimensionsAndTypes()
        {
            using (TwinfieldClient client = new TwinfieldClient("DEMO", "demo", "secret"))
            {
                CALRIBEX.ASF.Model.Twinfield.Service.Finder.FinderData dimensions = client.GetDimensions(1, "80?0");
                Assert.Equal(2, dimensions.TotalRows);
                Assert.Equal(new[] { "8000", "8010" }, dimensions.Items.Select(i => i[0]));
                Assert.Equal(new[] { "Code", "Name" }, dimensions.Columns);
                // "*" matches every dimension type, in the order the data file lists them; "v*"
                // matches "Verkoopboek" despite the case, and column 1 holds the name.
                Assert.Equal(new[] { "BAS", "PNL", "DEB" }, client.GetDimensionTypes("*").Items.Select(i => i[0]));
                Assert.Equal(new[] { "Verkoopboek" }, client.GetTransactionTypes("v*").Items.Select(i => i[1]));
            }
        }

        [Fact]
        public void BrowseAnswersDefinitionAndData()
        {
            using (TwinfieldClient client = new TwinfieldClient("DEMO", "demo", "secret"))
            {
                // The definition lists every field used by the browse's lines; the data has one tr
                // per line, with one td per requested column in the order requested.
                XmlNode definition = client.GetDefinition("020");
                Assert.Contains("fin.trs.line.dim2", definition.SelectNodes("//field").Cast<XmlNode>().Select(i => i.InnerText));

                XmlNode data = client.GetData("020", new[] { "fin.trs.head.number", "fin.trs.line.dim2" });
                Assert.Equal("202601 D1001", string.Join(" ", data.SelectNodes("/tr")[0].ChildNodes.Cast<XmlNode>().Select(i => i.InnerText)));
            }
        }

        [Fact]
        public void PeriodicProcessSynchronizesKnownDebtorsOnKnownAccounts()
        {
            _config.BookingNumbers.MinBookingNumber = 200000;
            _config.BookingNumbers.MaxBookingNumber = 299999;
            _config.Save();
            // Only debtors D1001 and D1002 and accounts 1300 and 8000 exist, so only sample lines
            // whose debtor and account are both known can be booked.
            ModelStore.Types.Add(typeof(Debtor));
            EntityHelper.Save(new Debtor { DebitorNumber = "D1001" });
            EntityHelper.Save(new Debtor { DebitorNumber = "D1002" });
            LedgerAccount debtors = Account("1300");
            LedgerAccount revenue = Account("8000");
            // The module registers exactly one process; a fresh instance of it is created and
            // applied twice.
            Type process = Module.Load(typeof(Twinfield)).Processes.Keys.Single();

            ((IPackage)Activator.CreateInstance(process)).Apply();
            ((IPackage)Activator.CreateInstance(process)).Apply();

            // Both runs together leave exactly these lines, and the store holds three in total, so
            // the second run added nothing.
            Assert.Equal(new[] { "202601 D1001 -121.00", "202602 D1002 50.00" },
                debtors.Bookings.Cast<DebitLedgerBookingLine>().Select(i => $"{i.BookingNumber} {i.Debitor.DebitorNumber} {i.Amount}"));
            Assert.Equal(new[] { "202603 D1001 -300.00" },
                revenue.Bookings.Cast<DebitLedgerBookingLine>().Select(i => $"{i.BookingNumber} {i.Debitor.DebitorNumber} {i.Amount}"));
            Assert.Equal(3, EntityStore.Query<LedgerBookingLine>().Count());
        }
    }
}
