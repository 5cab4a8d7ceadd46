/*
 * Registers the Twinfield module's ledger types, its read-only claim, the virtual synchronizer
 * entity and a period-triggered synchronize process. Validate reports an error when no class
 * implements IDebitor, because the import needs debitors. It reports a warning and stops early
 * when twinfield.config is missing. Otherwise it warns about each empty credential field, and
 * reports an error if the file cannot be parsed.
 */
using System.Reflection;
using CALRIBEX.ASF.Model;
using CALRIBEX.ASF.Model.Element;
using CALRIBEX.ASF.Model.Validator;
using CALRIBEX.ASF.Workflow;
using CALRIBEX.ASF.Model.Accounting;
using CALRIBEX.ASF.Model.Twinfield.Security;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount;
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;
using CALRIBEX.ASF.Config;

namespace CALRIBEX.ASF.Module
{
    public class Twinfield : Module
    {
        protected override void Initialize()
        {
            this.RegisterType<LedgerAccount>();
            this.RegisterType<DebitLedgerBookingLine>();
            this.RegisterClaim<ReadOnlyBookingLineFromTwinfieldClaim>();
            this.RegisterVirtualEntity(typeof(TwinfieldSynchronizer));
            this.RegisterProcess<TwinfieldSynchronizeProcess>(ProcessTriggerType.Period, 0);
        }

        
        /// <summary>
        /// Returning after the missing-file warning skips the credential checks, since there is
        /// nothing to load.
        /// </summary>
        public override void Validate(ModelValidationResult result)
        {
            if (!ModelStore.IsImplemented<IDebitor>())
            {
                result.AddModuleIssue(ModelValidationType.Error, this.GetType(), "No class implements IDebitor. Make sure you implement the IDebitor interface at least once.");
            }

            if (!Config.Configuration.Exists<Model.Twinfield.Config.Twinfield>())
            {
                result.AddModuleIssue(ModelValidationType.Warning, this.GetType(), "Configuration file Config\\twinfield.config does not exist.");
                return;
            }

            try
            {
                // LoadFromFile throws InvalidConfigurationFileException for an unreadable file;
                // this becomes an Error issue instead of a thrown exception.
                var config = Config.Configuration.LoadFromFile<Model.Twinfield.Config.Twinfield>(true);

                if (string.IsNullOrEmpty(config.Organisation))
                {
                    result.AddModuleIssue(ModelValidationType.Warning, this.GetType(), "Organisation in twinfield.config is empty.");
                }
                if (string.IsNullOrEmpty(config.Username))
                {
                    result.AddModuleIssue(ModelValidationType.Warning, this.GetType(), "Username in twinfield.config is empty.");
                }
                if (string.IsNullOrEmpty(config.Password))
                {
                    result.AddModuleIssue(ModelValidationType.Warning, this.GetType(), "Password in twinfield.config is empty.");
                }
            }
            catch (InvalidConfigurationFileException e)
            {
                result.AddModuleIssue(ModelValidationType.Error, this.GetType(), string.Format("Twinfield.config file is corrupt, reason: {0}", e.Message));
            }
        }
    }
}
