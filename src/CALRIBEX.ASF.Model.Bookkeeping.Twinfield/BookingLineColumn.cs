/*
 * Holds string constants that name booking-line columns. Names under fin.trs.head describe the
 * transaction header, and names under fin.trs.line describe a single line.
 */
namespace CALRIBEX.ASF.Model.Twinfield
{
    public static class BookingLineColumn
    {
        public const string YEAR_PERIOD = "fin.trs.head.yearperiod";
        public const string DAYBOOK = "fin.trs.head.code";
        public const string NAME = "fin.trs.head.shortname";
        public const string BOOKING_NUMBER = "fin.trs.head.number";
        public const string BOOKING_DATE = "fin.trs.head.date";
        public const string INPUT_DATE = "fin.trs.head.inpdate";
        public const string MODIFIED_DATE = "fin.trs.head.modified";
        /// <summary>
        /// The three line dimensions map in order: dim1 is the ledger account, dim2 the relation
        /// and dim3 the project.
        /// </summary>
        public const string LEDGER_ACCOUNT = "fin.trs.line.dim1";
        public const string RELATION = "fin.trs.line.dim2";
        public const string PROJECT = "fin.trs.line.dim3";
        /// <summary>
        /// Currency comes from the header, so every line of one transaction shares it.
        /// </summary>
        public const string CURRENCY = "fin.trs.head.curcode";
        /// <summary>
        /// Amount reads the signed line value.
        /// </summary>
        public const string AMOUNT = "fin.trs.line.valuesigned";
        public const string INVOICE_NUMBER = "fin.trs.line.invnumber";
        public const string USER = "fin.trs.head.user";
        public const string DESCRIPTION = "fin.trs.line.description";
    }
}
