/*
 * Workflow package whose Apply runs the Twinfield synchronization; the module registers it as a
 * period-triggered process.
 */
using CALRIBEX.ASF.Model.Accounting.LedgerAccount.BookingLine;
using CALRIBEX.ASF.Model.StateSynchronizer;
using CALRIBEX.ASF.Workflow;

namespace CALRIBEX.ASF.Module
{
    public class TwinfieldSynchronizeProcess : IPackage, IStateSynchronizer
    {
        public void Apply()
        {
            TwinfieldSynchronizer.SynchTwinfield();
        }
    }
} 
