// The host's part, as the CALRIBEX ASF host plays it: loads the Twinfield module through the ASF stand-in, fills the
// host's store with the ledger accounts and debtors of a data file and carries out the user's actions in the order given.
// Usage: mono Example.exe <data file> [sync-process | sync-button | delete[=yyyy-MM-dd] | purge]...
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using CALRIBEX.ASF;
using CALRIBEX.ASF.Model;
using CALRIBEX.ASF.Model.Accounting;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;
using CALRIBEX.ASF.Model.Attribute;
using CALRIBEX.ASF.Model.Validator;
using CALRIBEX.ASF.Module;
using CALRIBEX.ASF.Security;
using CALRIBEX.ASF.Workflow;
using Module = CALRIBEX.ASF.Module.Module;

namespace Example
{
    // The application's own debtor class: the host application implements IDebitor.
    public class Debtor : IDebitor
    {
        /// <summary>
        /// Set from the second field of a "debtor" line in the data file, and printed for each
        /// debit booking line that links to this debtor.
        /// </summary>
        public string DebitorNumber { get; set; }
    }

    public static class Program
    {
        /// <summary>
        /// The first argument must be the data file, so calling with no arguments throws. Each
        /// later argument is one action, and actions run in the order given.
        /// </summary>
        public static void Main(string[] args)
        {
            // The Twinfield stand-in's certificate is self-signed: trusted on loopback addresses only.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || sender is HttpWebRequest request && request.RequestUri.IsLoopback;

            Module module = Module.Load(typeof(Twinfield));
            Console.WriteLine("Types: " + string.Join(", ", module.Types.Select(i => i.Name)));
            Console.WriteLine("Claims: " + string.Join(", ", module.Claims.Select(i => i.GetType().Name)));
            foreach (Type entity in module.VirtualEntities)
                Console.WriteLine($"Virtual entity: {entity.Name}, buttons: " + string.Join(", ", entity.GetMethods().Where(i => i.IsDefined(typeof(VirtualGlobalModelMethodAttribute))).Select(i => i.Name)));
            foreach (var process in module.Processes)
                Console.WriteLine($"Process: {process.Key.Name} ({process.Value})");

            // The host's debtor type is registered before module.Validate runs, so the validation
            // sees it among the store's types.
            ModelStore.Types.Add(typeof(Debtor));
            ModelValidationResult validation = new ModelValidationResult();
            module.Validate(validation);
            validation.Issues.ForEach(i => Console.WriteLine("Validation: " + i));

            // Each line is split on single spaces: the first field is the keyword and the second
            // is the value. A line such as "account 1300" saves a ledger account with code "1300".
            // Blank lines and unknown keywords are skipped, but a known keyword with no value
            // throws.
            foreach (string[] fields in File.ReadAllLines(args[0]).Select(i => i.Split(' ')))
            {
                if (fields[0] == "account")
                    EntityHelper.Save(new LedgerAccount { Code = fields[1] });
                else if (fields[0] == "debtor")
                    EntityHelper.Save(new Debtor { DebitorNumber = fields[1] });
            }
            // Single throws unless the module has exactly one claim, and the same holds for each
            // later Print call.
            Print(module.Claims.Single());

            // Finds the one virtual entity that declares a public method with this name. Single
            // throws if none or several do, and Invoke with a null target needs the method to be
            // static.
            MethodInfo button(string name) => module.VirtualEntities.Select(i => i.GetMethod(name)).Single(i => i != null);
            foreach (string action in args.Skip(1))
            {
                Console.WriteLine("== " + action);
                // "delete=yyyy-MM-dd" splits into the action and a date that is parsed with the
                // invariant culture. A plain "delete" passes null instead.
                string[] parts = action.Split('=');
                try
                {
                    // Creates the module's only process type with its parameterless constructor
                    // and runs it as a package.
                    if (parts[0] == "sync-process")
                        ((IPackage)Activator.CreateInstance(module.Processes.Keys.Single())).Apply();
                    else if (parts[0] == "sync-button")
                        button("SynchTwinfield").Invoke(null, null);
                    else if (parts[0] == "delete")
                        button("DeleteTwinfieldData").Invoke(null, new object[] { parts.Length > 1 ? DateTime.Parse(parts[1], CultureInfo.InvariantCulture) : (DateTime?)null });
                    else if (parts[0] == "purge")
                        CALRIBEX.ASF.Model.Twinfield.Synchronizer.PurgeInput();
                    else
                        Console.WriteLine("Unknown action: " + action);
                }
                catch (Exception e)
                {
                    // Reflection's Invoke wraps errors in TargetInvocationException, so the inner
                    // exception is shown instead. The loop then moves on to the next action.
                    Exception error = (e as TargetInvocationException)?.InnerException ?? e;
                    Console.WriteLine($"Error: {error.GetType().Name}: {error.Message}");
                }
                // The state is printed after every action, failed ones included, so the effect of
                // each step can be compared.
                Print(module.Claims.Single());
            }
        }

        private static void Print(IClaim claim)
        {
            foreach (LedgerAccount account in EntityStore.Query<LedgerAccount>())
            {
                Console.WriteLine($"Ledger account {account.Code}, last input {account.LastInputDate:yyyy-MM-dd HH:mm:ss}");
                // Only debit booking lines are listed. A line with no debtor prints an empty
                // debtor number.
                foreach (DebitLedgerBookingLine line in account.Bookings.OfType<DebitLedgerBookingLine>())
                {
                    // A denied level of 0 is printed as "nothing"; any other value is printed by
                    // its enum name.
                    AuthorizationLevel denied = claim.GetDenied(new ContentPointer(line));
                    Console.WriteLine($"  {line.BookingDate:yyyy-MM-dd} {line.BookingNumber} {line.Debitor?.DebitorNumber} {line.Amount,8} {line.Source} \"{line.Description}\" denied: {(denied == 0 ? "nothing" : denied.ToString())}");
                }
            }
        }
    }
}
