/*
 * Holds three-letter lookup type codes as string constants, one per kind of item, so callers share
 * a single spelling of each code.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace CALRIBEX.ASF.Model.Twinfield.Service
{
    public static class FinderType
    {
        public const string ARTICLES = "ART";
        public const string ASSET_METHODS = "ASM";
        public const string BUDGETS = "BDS";
        public const string CREDIT_MANAGEMENT_ACTION_CODES = "CDA";
        public const string COLLECT_PAYMENT_TYPES = "COL";
        public const string COUNTRIES = "CTR";
        public const string CURRENCIES = "CUR";
        /// <summary>
        /// DIM, DMT and GRP are three separate codes for dimensions, dimension types and dimension
        /// groups. Picking the wrong one still yields a well-formed code.
        /// </summary>
        public const string DIMENSIONS = "DIM";
        public const string DIMENSION_TYPES = "DMT";
        public const string VAT_TYPES = "DVT";
        public const string FILTER_MAPPINGS = "FLT";
        public const string PAYMENT_FILES = "FMT";
        public const string DIMENSION_GROUPS = "GRP";
        public const string HIEARCHIES = "HIE";
        public const string HIEARCHY_NODES = "HND";
        public const string INVOICE_TYPES = "INV";
        /// <summary>
        /// IVT selects unpaid invoices, while INV on the line above selects invoice types. The two
        /// codes differ by one letter.
        /// </summary>
        public const string NOT_PAID_INVOICES = "IVT";
        public const string MATCHING_TYPES = "MAT";
        public const string OFFICES = "OFF";
        public const string OFFICE_GROUPS = "OFG";
        public const string AVAILABLE_OFFICES_FOR_INTERCOMPANY_TRANSACTIONS = "OIC";
        /// <summary>
        /// PAY, PTY and COL are distinct, and only PTY covers both pay and collection payment
        /// types.
        /// </summary>
        public const string PAYMENT_TYPES = "PAY";
        public const string PAY_AND_COLLECTION_PAYMENT_TYPES = "PTY";
        public const string REPORTS = "REP";
        public const string WORD_TEMPLATES = "REW";
        public const string DUNNING_SCENARIOS = "RMD";
        public const string USER_ROLES = "ROL";
        public const string SALARY_EMPLOYEES = "SMP";
    }
}
