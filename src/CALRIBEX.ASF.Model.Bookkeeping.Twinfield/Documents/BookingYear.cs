/*
 * Enumerates three booking years, each name a P followed by the year.
 */
namespace CALRIBEX.ASF.Model.Twinfield.Documents
{
    public enum BookingYear
    {
        P2012,
        P2013,
        P2014
    }
}
