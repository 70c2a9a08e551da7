/*
 * Keeps a fixed catalogue of bank statement file formats, writes it to the database when the
 * object is built with a connection, and sends each import request to the reader class for the
 * chosen format. The connection constructor fills the in-memory list and then upserts every entry
 * inside one transaction, so the list only has entries after that constructor has run.
 * ImportBankStatementFile looks a format key up in that list and then takes one of two routes. It
 * either calls a format-specific reader straight away, or it picks an ImportBase subclass and runs
 * the shared ImportBAIFile call after the switch. The mapped-import method and the manual-payment
 * method never read the list and hand off directly to their own helper classes.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
namespace BankRecStatementImport
{
    /// <summary>
    /// The only state an instance keeps is the definition list and one upsert helper. Every import
    /// call creates a new reader object, so nothing carries over from one import to the next
    /// through this class.
    /// </summary>
    public class BankRecStatementImport : IDisposable
    {
        /// <summary>
        /// Used only while the connection constructor upserts the definitions; none of the import
        /// methods below touch it.
        /// </summary>
        private BankImportSysaNor bank = new BankImportSysaNor();
        /// <summary>
        /// Filled by InitFileDefinitions in the order the entries are added. GetFileDefIndex
        /// returns the first entry whose short name matches, so if a short name were ever added
        /// twice, the earlier entry would win.
        /// </summary>
        private List<FileDef> file = new List<FileDef>();
        /// <summary>
        /// Leaves the definition list empty and makes no database call. On such an instance every
        /// ImportBankStatementFile call fails the lookup and returns -1, while the mapped-import
        /// and manual-payment methods still work because they do not read the list.
        /// </summary>
        public BankRecStatementImport()
        {
        }
        /// <summary>
        /// Releases nothing. The connection given to the constructor is never stored, so the caller
        /// keeps ownership of it and must close it.
        /// </summary>
        public void Dispose()
        {
        }
        /// <summary>
        /// Building with a connection both fills the list and writes it. cn must already be open,
        /// because BeginTransaction on a closed SqlConnection throws InvalidOperationException,
        /// which the upsert method rethrows. SiteName becomes the SITENAME of every definition that
        /// is not tied to a fixed site string.
        /// </summary>
        public BankRecStatementImport(SqlConnection cn, string SiteName)
        {
            BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE(cn, SiteName);
        }
        /// <summary>
        /// Appends 66 FileDef entries, one per supported format, and never clears the list first.
        /// It therefore relies on being called once per instance, which the connection constructor
        /// does. The flag fields all receive the strings Y or N. Generic formats copy
        /// CurrentSiteName into SITENAME, while customer-specific formats carry a fixed site string
        /// or an empty one.
        /// </summary>
        private void InitFileDefinitions(string CurrentSiteName)
        {
            FileDef oneDef = new FileDef();
            // An empty BANK_NAME means this format is not tied to any one bank; many of the
            // generic BAI entries below do the same.
            oneDef.BANK_NAME="";
// FILE_SHORTNAME is the lookup key. It must match, character for character and case included, both
// the FileID callers pass and a case label in ImportBankStatementFile's switch.
oneDef.FILE_SHORTNAME = "TALLAVIK";
            // Uses the description|pattern pair layout of a WinForms file-dialog Filter string.
            // This one has four pairs, with the catch-all pattern first and then text, BAI 2 and
            // BAI.
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai";
            oneDef.FILE_DESC = "TallaVik BAI";
            oneDef.FILE_HAS_CODE = "Y";
            // N for this entry and for most BAI-style entries; Y appears mainly on the CSV entries
            // and on a few BAI ones.
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            // A fixed site string instead of CurrentSiteName, so this row carries that site
            // whatever site the caller passed to the constructor.
            oneDef.SITENAME = "Accurate Welsavel Corporation";
            // Every definition in this list sets ISFILEMAPPED to N, and
            // ImportMappedBankStatementFile never reads this list at all.
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
oneDef.FILE_SHORTNAME = "AERO";
            // Two filter pairs: all files, then CSV. Most CSV-based entries below use the same two
            // pairs.
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "AERO FILE NO CODE";
            // FILE_HAS_CODE is N here, and this entry's reader is one of the few called without a
            // reimport argument or a progress bar.
            oneDef.FILE_HAS_CODE = "N";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            // SITENAME is empty rather than CurrentSiteName. Only a handful of fixed-format
            // entries in this list do the same.
            oneDef.SITENAME = "";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="American Express";
oneDef.FILE_SHORTNAME = "AMEX";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "AMEX";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            // Takes CurrentSiteName, so the same row is written for whichever site the instance
            // was built for.
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Visa - Wells Fargo";
oneDef.FILE_SHORTNAME = "Visa-WellsFargo";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "Visa - Wells Fargo";
            // The CSV entries differ in FILE_HAS_CODE: some are Y, like this one, and others are
            // N.
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="PrivaLin";
// This format has no reader of its own. The switch sends it to the BAI_BRIDARIO reader.
oneDef.FILE_SHORTNAME = "BAI_CREDIT_CARD";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "BAI Credit Card";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// The switch sends this key to the GatesBai reader; the key and the class name are linked only by
// that case label.
oneDef.FILE_SHORTNAME = "BAI-DATEON16";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "BAI-DATE-ON-16";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// Routed to the BAIFFB ImportBase reader. FILE_DESC on this entry becomes that reader's
// ImportFormat before the import starts.
oneDef.FILE_SHORTNAME = "BAIFFB";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "BAI-F5 FORMAT";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
oneDef.FILE_SHORTNAME = "BAI_NoDoc";
            // One of the few BAI-style entries with FIRST_LINE_IS_HEADER set to Y; the same holds
            // for the next entry.
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "BAI-No-Document-Number";
            oneDef.FILE_HAS_CODE = "N";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
oneDef.FILE_SHORTNAME = "BAIOnly475";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "BAI-475-Keep-Document-Number";
            // FILE_HAS_CODE is N, unlike most BAI entries, although the filter list is the same as
            // theirs.
            oneDef.FILE_HAS_CODE = "N";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Sun Trust (Monthly Only)";
oneDef.FILE_SHORTNAME = "BAI_SUN_MTH";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "BAI-MONTHLY-SUNTRUST";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Chase";
oneDef.FILE_SHORTNAME = "BAI-NOBANK-175";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "BAI-NOBANK-175";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// Routed to the BAIUSRDF1 ImportBase reader, so it takes the shared ImportBAIFile call after the
// switch.
oneDef.FILE_SHORTNAME = "BAIUSRDF1";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "BAI-USRDF1 FORMAT";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Citi Bank";
oneDef.FILE_SHORTNAME = "SYMETRO";
            // Uses the QIF filter pair, as the generic QIF entry does, but its switch case builds
            // a separate QIF reader class.
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|QIF Files (*.qif)|*.qif";
            oneDef.FILE_DESC = "SYMETRO - NO BAI CODE";
            oneDef.FILE_HAS_CODE = "N";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            // Another fixed site string; it differs from CurrentSiteName, so this row is tied to
            // that one site.
            oneDef.SITENAME = "SymeTro of America, Inc.";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="BANK OF AMERICA FILE";
oneDef.FILE_SHORTNAME = "CGMABOA";
            // Only the catch-all and text filter pairs are offered for this format.
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "ZENVENO - BANK OF AMERICA FILE";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            // The only definition in this list with IsActive set to N. ImportBankStatementFile
            // never checks IsActive, so a request with this key still reaches its reader.
            oneDef.IsActive = "N";
            // Empty SITENAME, like a few other fixed-format entries.
            oneDef.SITENAME = "";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Citizens";
oneDef.FILE_SHORTNAME = "BAI_CITIZENS";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "Citizens BAI Format";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Bank Of America";
oneDef.FILE_SHORTNAME = "TELSANIA";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "TELSANIA - WITH BAI CODE";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "TelsaNia";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Bank of America";
oneDef.FILE_SHORTNAME = "GALA_BOA_BAI";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "GALA BoA BAI";
            // This entry and the next share BANK_NAME, site and filters, differing in short name
            // and description. Each key selects its own ImportBase reader in the switch.
            oneDef.FILE_HAS_CODE = "N";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Lanritec, Inc.";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Bank of America";
oneDef.FILE_SHORTNAME = "GALA_BOA_BAI2";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "GALA BoA BAI-2";
            oneDef.FILE_HAS_CODE = "N";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Lanritec, Inc.";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Premier Commercial Bank";
oneDef.FILE_SHORTNAME = "GALA_PREMIERE";
            // A CSV entry whose switch case is the only one that sets mergeDescriptionFields to
            // true.
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "GALA Premiere CSV Import";
            oneDef.FILE_HAS_CODE = "N";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Lanritec, Inc.";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Wachovia";
oneDef.FILE_SHORTNAME = "BAI_GINKGO";
            // Five filter pairs, one more than the other BAI entries, adding a wcr pattern after
            // the catch-all.
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|WCR files (*.wcr)|*.wcr|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "Ginkgo BAI";
            oneDef.FILE_HAS_CODE = "N";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Cydania and Brown Residential";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="WACHOVIA FILE";
// The switch gives this key the same reader class and method as the earlier entry whose IsActive
// is N; the two differ only in the definition handed to that reader.
oneDef.FILE_SHORTNAME = "GPCWACH";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "GPC - WACHOVIA FILE";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
             // Fields here are set in a different order from the other blocks, but every field the
             // other blocks set is still assigned before the Add.
             oneDef.SITENAME = "";
             oneDef.ISFILEMAPPED = "N";
            oneDef.IsActive = "Y";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Chase";
oneDef.FILE_SHORTNAME = "WELNOFEN-NOBANK";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "WELNOFEN-NOBANK";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Welnofen, Inc.";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Chase";
oneDef.FILE_SHORTNAME = "WELNOFEN-NOBANK-BAI";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "WELNOFEN-NOBANK-BAI";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Welnofen, Inc.";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME = "Bank of America";
            oneDef.FILE_SHORTNAME = "INFRAGISTICS-BOA-BAI";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "Infragistics-BoA-BAI";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Infragistics, Inc.";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Bank Of America";
oneDef.FILE_SHORTNAME = "INTEGRATEDLOAN";
            // Only the catch-all filter pair; no format-specific pattern is offered. The same is
            // true of a few other single-customer entries.
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*";
            oneDef.FILE_DESC = "INTEGRATED LOAN SERVICES - WITH BAI CODE";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Integrated Loan Services";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Regions";
oneDef.FILE_SHORTNAME = "BAI_BRILAREX";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "IxleRio's Custom BAI Format";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "IxleRio's Corporation";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="BRIDEREN";
// This entry and the next share bank name and site but have different short names, so the switch
// builds a different reader class for each.
oneDef.FILE_SHORTNAME = "BRIDEREN";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "BRIDEREN Custom Import";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "National Association for Campus Activities";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME = "BRIDEREN";
            // Its reader class is separate from the previous key's even though both definitions
            // look the same apart from short name and description.
            oneDef.FILE_SHORTNAME = "NACAW";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "BRIDEREN Custom Import w Credits";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "National Association for Campus Activities";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Northern Trust";
// Routed to the SYVIREX reader, which is called directly and gets the caller's reimport value
// unchanged.
oneDef.FILE_SHORTNAME = "SYVIREX";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*";
            oneDef.FILE_DESC = "NORTHERN TRUST BANK";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "SYVIREX Corporation";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Chase";
oneDef.FILE_SHORTNAME = "BAI-VELVOLIN-CHASE";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "VelvoLin Custom Format #1";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Velvolin TelServices";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Associated";
// The switch picks an ImportBase reader for this key, so the additional account and transit lists
// reach it.
oneDef.FILE_SHORTNAME = "BAI-NOBANK-174";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "VelvoLin Custom Format #2";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Velvolin TelServices";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME = "Associated";
            oneDef.FILE_SHORTNAME = "VELVOLIN_CUSTOM_3";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "VelvoLin Custom Format #3";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Velvolin TelServices";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// Empty BANK_NAME together with a fixed site string; this combination also appears on several
// later entries.
oneDef.FILE_SHORTNAME = "BAI-PAM-BOA";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PAM BoA BAI FORMAT";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Professional Account Management";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Chase";
// This CSV entry and the next both reset reimport to false before calling their readers, so the
// caller's reimport value is ignored for these keys.
oneDef.FILE_SHORTNAME = "Chase-CSV";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "Chase-CSV";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Chase";
oneDef.FILE_SHORTNAME = "PED Stores-Chase";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "PED Stores-Chase";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PED";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// Routed to its own ImportBase subclass; as with every ImportBase branch, the reader's result
// comes from the shared call after the switch.
oneDef.FILE_SHORTNAME = "BAI-SBA-BOM";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "SBA BoM BAI FORMAT";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "SBA Telecommunications, Inc.";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// This entry and the next share filters and site but map to two different reader classes, EvreNia
// and EvreNiaV2.
oneDef.FILE_SHORTNAME = "EvreNia";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai";
            oneDef.FILE_DESC = "EvreNia BAI";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "EvreNia Industries" ;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
oneDef.FILE_SHORTNAME = "EvreNiaV2";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai";
            oneDef.FILE_DESC = "EvreNia BAI V2";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "EvreNia Industries" ;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// The generic standard-BAI entry. It takes CurrentSiteName and maps to the BAI ImportBase reader.
// In the list order it sits at index 38, which is what GetFileDefIndex returns for the key BAI.
oneDef.FILE_SHORTNAME = "BAI";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "STANDARD BAI FORMAT";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
             oneDef = new FileDef();
            oneDef.BANK_NAME="";
// The generic QIF entry. FILE_HAS_CODE is N, and its reader is called without reimport or a
// progress bar.
oneDef.FILE_SHORTNAME = "QIF";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|QIF Files (*.qif)|*.qif";
            oneDef.FILE_DESC = "STANDARD QIF FILE - NO BAI CODE";
            oneDef.FILE_HAS_CODE = "N";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// Routed to the StarBoard ImportBase reader.
oneDef.FILE_SHORTNAME = "STARBOARD";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai";
            oneDef.FILE_DESC = "Starboard BAI";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "The Starboard Group";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
oneDef.FILE_SHORTNAME = "BAI_SELDAVIA";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI 2 files (*.bai2)|*.bai2|BAI files (*.bai)|*.bai";
            oneDef.FILE_DESC = "Seldavia BAI Format";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "The Seldavia Companies";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Bank Of America";
// Empty SITENAME together with FIRST_LINE_IS_HEADER Y; its reader gets the caller's reimport value
// by value.
oneDef.FILE_SHORTNAME = "SELTALIO";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "SELTALIO - WITH BAI CODE";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Chase";
// This entry and the two after it share a site. The first maps to an ImportBase reader, and the
// other two map to separate CSV reader classes.
oneDef.FILE_SHORTNAME = "DorraTo";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2";
            oneDef.FILE_DESC = "DorraTo";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "DorraTo";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="DorraTo IT";
oneDef.FILE_SHORTNAME = "DorraToFiServ";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "DorraTo Fiserv";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "DorraTo";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME = "DorraTo IT";
            // Same filters and site as the previous entry, but a separate CSV reader class; both
            // reset reimport to false and make a single pass.
            oneDef.FILE_SHORTNAME = "DorraToFiServ2013";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            oneDef.FILE_DESC = "DorraTo Fiserv 2013";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "DorraTo";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Toronto Dominion Bank";
// Only the catch-all filter; its reader is called directly with the caller's reimport value.
oneDef.FILE_SHORTNAME = "CALVATO";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*";
            oneDef.FILE_DESC = "TORONTO DOMINION BANK";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "CalvaTo & Metal Company Inc.";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Citizens";
oneDef.FILE_SHORTNAME = "BAI_BRIDARIO_CITIZ";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Citizens BAI Format";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="PrivaLin";
// The case label for this key is stacked with the credit-card key's label earlier in the list, so
// both keys build the same reader class.
oneDef.FILE_SHORTNAME = "BAI_BRIDARIO";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Custom BAI Format #1";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Chase";
oneDef.FILE_SHORTNAME = "BAI_BRIDARIO_CHASE";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Custom BAI Format #2";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="BofA";
oneDef.FILE_SHORTNAME = "BAI_BRIDARIO_BOA";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Custom BAI Format #3 -- B of A";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME = "BofA";
            // Uses a different reader class from the similarly named entry just before it,
            // although bank name, filters and site match.
            oneDef.FILE_SHORTNAME = "BAI_PRIVALIN_BOA";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Custom BAI Format #6 - BOA";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Wells Fargo";
oneDef.FILE_SHORTNAME = "BAI_BRIDARIO_WELLS";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Custom BAI Format #4 -- Wells Fargo";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="PrivaLin";
// A fixed site string is shared by a run of entries here, each routed by its short name to its own
// ImportBase reader class.
oneDef.FILE_SHORTNAME = "BAI_LANNOVAN_JAN_2013";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Jan 2013 Custom Format";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Regions";
oneDef.FILE_SHORTNAME = "BAI_LANNOVAN_REG_2013";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Regions Bank 2013 Custom Format";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="PrivaLin";
oneDef.FILE_SHORTNAME = "BAI_BRIDARIO_STD";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Standard BAI Format";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Bank of America";
oneDef.FILE_SHORTNAME = "BAI_BRIDARIO_PNC";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin PNC BAI Format";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Wachovia";
oneDef.FILE_SHORTNAME = "BAI_BRIDARIO_WACH";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Wachovia BAI Format";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Wahoos";
oneDef.FILE_SHORTNAME = "BAI_WAHOOS";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "BAI_WAHOOS";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Wahoo's Fish Taco";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="Wells Fargo";
// The short name differs in style from its neighbours, but lookup is an exact string match, so
// callers must pass it exactly as written.
oneDef.FILE_SHORTNAME = "BridaRioCustom5";
              oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "PrivaLin Custom BAI Format #5";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "PrivaLin";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// This entry and the next are routed to the GWSPCC and GWSPSW readers; the key names and class
// names are linked only by the switch.
oneDef.FILE_SHORTNAME = "BELSAVEX-CC";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "BELSAVEX-CC";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
oneDef.FILE_SHORTNAME = "BELSAVEX-SW";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "BELSAVEX-SW";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = "Goodwill Industries of the Southern Piedmont";
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
oneDef.FILE_SHORTNAME = "StandardCSV";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|CSV Files (*.csv)|*.csv";
            // FILE_DESC gives the expected column order Date, Description, Amount; the StandardCSV
            // reader is the one picked for this key.
            oneDef.FILE_DESC = "Standard CSV (Date, Description, Amount)";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// QBO entry with header flag Y; its reader takes a ref reimport that is reset to false before the
// call.
oneDef.FILE_SHORTNAME = "QBO";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|QBO Files (*.qbo)|*.qbo";
            oneDef.FILE_DESC = "QBO file import";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "Y";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// Routed to the MELNOLIO ImportBase reader.
oneDef.FILE_SHORTNAME = "GBB-CC";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|BAI files (*.bai)|*.bai|BAI 2 files (*.bai2)|*.bai2|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "GBB-CC";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
            oneDef = new FileDef();
            oneDef.BANK_NAME="";
// Last entry added. It offers only the catch-all and text filters, and its case uses
// MT940ImportBase directly as the reader.
oneDef.FILE_SHORTNAME = "MT940";
            oneDef.FILE_EXTENSION = "All Files (*.*)|*.*|Text files (*.txt)|*.txt";
            oneDef.FILE_DESC = "MT940 IMPORT";
            oneDef.FILE_HAS_CODE = "Y";
            oneDef.FIRST_LINE_IS_HEADER = "N";
            oneDef.IsActive = "Y";
            oneDef.SITENAME = CurrentSiteName;
            oneDef.ISFILEMAPPED = "N";
            file.Add(oneDef);
        }
        /// <summary>
        /// Upserts each definition through the sysanor on one transaction. The commit
        /// happens only after every row succeeds, so a failing row leaves none of the rows written.
        /// Only InvalidOperationException and SqlException set err and trigger the rollback. In
        /// both cases the exception is rethrown to the caller.
        /// </summary>
        private void BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE(SqlConnection cn, string SiteName)
        {
            // err stays false when every upsert succeeds, so the finally block does nothing and
            // the committed transaction is left alone.
            bool err = false;
            // Declared outside the try so finally can reach it. It stays null when
            // BeginTransaction itself throws, for example on a closed connection.
            SqlTransaction tr = null;
            try
            {
                // Begun before the list is built so that every upsert below runs under this one
                // transaction.
                tr = cn.BeginTransaction();
                //Begin Bank Import File Definitions
                InitFileDefinitions(SiteName);
                // Makes one upsert per definition, 66 calls in list order. Each call gets tr
                // because SqlClient requires commands on a connection with a pending local
                // transaction to carry that transaction.
                for (int i = 0; i < file.Count; i++)
                {
                    // The arguments follow the helper's parameter order, not the order the fields
                    // were set in. Description comes before the filter string and bank name, and
                    // site and the mapped flag come last.
                    bank.BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE(cn, tr,
                                                        file[i].FILE_SHORTNAME,
                                                        file[i].FILE_DESC,
                                                        file[i].FILE_EXTENSION,
                                                        file[i].BANK_NAME,
                                                        file[i].FILE_HAS_CODE,
                                                        file[i].FIRST_LINE_IS_HEADER,
                                                        file[i].IsActive,
                                                        file[i].SITENAME,
                                                        file[i].ISFILEMAPPED
                                                        );
                }
                // Reached only after every upsert has returned; any exception thrown earlier skips
                // the commit.
                tr.Commit();

            }
            catch (InvalidOperationException)
            {
                // Records the failure for finally, then rethrows with a bare throw so the original
                // stack trace is kept.
                err = true;
                throw;
            }
            catch (SqlException)
            {
                // Handles a database error the same way, such as one raised by an upsert
                // statement.
                err = true;
                throw;
            }
            finally
            {
                // Runs after the catch block's throw has begun unwinding, so the caller still
                // receives the original exception unless Rollback itself throws.
                if (err)
                {
                    // Covers the case where BeginTransaction failed and there is no transaction to
                    // roll back.
                    if (tr != null)
                    {
                        tr.Rollback();
                    }
                }
            }
        }
        /// <summary>
        /// Does a linear scan comparing FILE_SHORTNAME with ==, which is ordinal and
        /// case-sensitive, and returns the first matching index or -1. For example, BAI gives 38
        /// while bai gives -1. A null FileID matches nothing, because every entry has a non-null
        /// short name.
        /// </summary>
        private int GetFileDefIndex(string FileID)
        {
            int FileIndex = -1;
            for (int j = 0; j < file.Count; j++)
            {
                if (file[j].FILE_SHORTNAME == FileID)
                {
                    FileIndex = j;
                    // Stops at the first hit, so an earlier entry shadows any later one with the
                    // same short name.
                    break;
                }
            }
            return FileIndex;
        }
        /// <summary>
        /// Acts only when FileID equals the one key it checks; any other key, including one that
        /// differs only in case, is a silent no-op. It never reads the definition list, so it also
        /// works on an instance made with the parameterless constructor.
        /// </summary>
        public void ProcessAMEXManualPayment(string FileID,
                               SqlConnection cn,

                               string CheckBookID)
        {
            if (FileID == "AMEX")
            {

                AmexImport importMethod = new AmexImport();
                importMethod.ProcessManualPayment(cn, CheckBookID);
            }
        }

        /// <summary>
        /// Returns the statement ID from the chosen reader, or -1 when FileID has no definition or
        /// no branch sets a result. reimport is a value parameter, so nothing assigned to it here
        /// reaches the caller. mergeDescriptionFields is ref and is the only value passed back
        /// besides the return value.
        /// </summary>
        public int ImportBankStatementFile(string FileID,
                                           SqlConnection cn,

                                           string CheckBookID,
                                           string RecordType,
                                           string ChekTrxCode,
                                           string FileName,
                                           string BankName,
                                           string AccountNumber,
                                           string AccountName,
                                           bool reimport,
                                           System.Windows.Forms.ToolStripProgressBar toolStripProgressBar,
                                           List<string> additionalAccountNumbers,
                                           List<string> additionalTransitNumbers,
                                           ref bool mergeDescriptionFields
                                           )
        {
            // Reset first so a caller reusing its variable never keeps a true left over from an
            // earlier import; only one case sets it back to true.
            mergeDescriptionFields = false;
            // Stays -1 unless a branch assigns it; -1 is the failure value the caller gets back.
            int statementID = -1;
            int FileIndex = 0;
            // An unknown key ends the call here, before any reader is built. Because the lookup is
            // case-sensitive, a FileID that differs only in case also returns -1.
            FileIndex = GetFileDefIndex(FileID);
            if (FileIndex < 0)
            {
                return statementID;
            }
            FileDef fileDef = new FileDef();
            // Hands the reader the catalogue entry itself, so the reader sees the same flags and
            // description that were upserted at construction.
            fileDef = file[FileIndex];
            // Set only by branches whose reader derives from ImportBase. Those branches leave the
            // actual import to the shared call after the switch.
            ImportBase importMethod = null;
            // Uses the same exact string comparison as the lookup, so a working key needs both a
            // FILE_SHORTNAME entry and a case label. A key with an entry but no label sets neither
            // importMethod nor statementID, and the method returns -1.
            switch (FileID)
            {
                                                              
                // A direct-call branch: the reader runs here and its result is final. importMethod
                // stays null, so the shared call after the switch is skipped.
                case "CGMABOA":
                    ZENVENOImport zenvenoImport = new ZENVENOImport();
                    statementID = zenvenoImport.ImportCGMABOAFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, reimport);
                    break;
                    
                // Shares the previous case's reader class and method. The two keys differ only in
                // the fileDef passed, so any per-format behaviour has to come from that
                // definition.
                case "GPCWACH":
                    ZENVENOImport gpcImport = new ZENVENOImport();
                    statementID = gpcImport.ImportCGMABOAFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, reimport);
                    break;
                    
                // Called without reimport, the progress bar or the additional number lists.
                case "AERO":
                    AEROImport aeroImport = new AEROImport();
                    statementID = aeroImport.ImportAEROFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName);
                    break;
                
                // Only picks the reader. ImportFormat is set and the import is run after the
                // switch.
                case "GALA_BOA_BAI":
                    importMethod = new GalaBoaBai();
                    break;

                case "GALA_BOA_BAI2":
                    importMethod = new GalaBoaBai2();
                    break;

                case "GALA_PREMIERE":
                    // Set before the import runs, so it stays true even if the reader returns -1
                    // or throws before returning.
                    mergeDescriptionFields = true;
                    GalaPremiere premieraGalaImport = new GalaPremiere();
                    statementID = premieraGalaImport.ImportFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, reimport, toolStripProgressBar);
                    break;

                case "Chase-CSV":
                    ChaseCsvImport chaseCsvImport = new ChaseCsvImport();
                    // Forced to false before being passed by ref, so the caller's reimport is
                    // ignored for this key. Whatever the reader writes back lands only in this
                    // local copy.
                    reimport = false;
                    statementID = chaseCsvImport.ImportCsvFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    break;
                
                case "PED Stores-Chase":
                    CsvImport csvImport = new CsvImport();
                    reimport = false;
                    statementID = csvImport.ImportCsvFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    break;
                
                case "AMEX":
                    AmexImport amexImport = new AmexImport();
                    // Starts false, then the whole import repeats while the reader sets reimport
                    // back to true through ref. The loop ends only when a pass leaves it false,
                    // and statementID holds that last pass's value. For example, true after pass 1
                    // and false after pass 2 means two runs, with pass 2's ID returned.
                    reimport = false;
                    do
                    {
                        statementID = amexImport.ImportAmexFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    }
                    while (reimport) ; 
                    break;                
                
                case "Visa-WellsFargo":
                    VisaWellsFargo visaImport = new VisaWellsFargo();
                    // Same repeat-until-false pattern as the previous case, with its own reader.
                    reimport = false;
                    do
                    {
                        statementID = visaImport.ImportVisaFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    } 
                    while (reimport) ; 
                    break;                
                
                case "SELTALIO":
                    SeltalioBOA seltalioImport = new SeltalioBOA();
                    // Receives the caller's reimport value unchanged, by value, with no progress
                    // bar.
                    statementID = seltalioImport.ImportSeltalioBOAFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, reimport);
                    break;
                
                
                case "TELSANIA":
                    TelsaNia telsaniaImport = new TelsaNia();
                    statementID = telsaniaImport.ImportTelsaNiaFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, reimport);
                    break;
                
                
                case "BAI":
                    // The generic BAI key. Like every ImportBase branch, it leaves statementID at
                    // -1 here and gets it from ImportBAIFile after the switch.
                    importMethod = new BAI();
                    break;

                
                case "TALLAVIK":
                    importMethod = new TallaVik();
                    break;
                
                
                case "BAI_GINKGO":
                    importMethod = new Ginkgo();
                    break;

                
                case "EvreNia":
                    importMethod = new EvreNia();
                    break;

                
                case "EvreNiaV2":
                    importMethod = new EvreNiaV2();
                    break;

                
                case "STARBOARD":
                    importMethod = new StarBoard();
                    break;

                
                case "BAI-PAM-BOA":
                    importMethod = new BAI_PAM_BOA();
                    break;

                
                case "BAI-SBA-BOM":
                    importMethod = new BAI_SBA_BOM();
                    break;

                
                case "BAI-DATEON16":
                    // The key and the class are linked only by this label; nothing in their names
                    // ties them together.
                    importMethod = new GatesBai();
                    break;
                
                
                case "BAIFFB":
                    importMethod = new BAIFFB();
                    break;
                
                
                case "BAI_WAHOOS":
                    importMethod = new BaiWahoos();
                    break;
                
                
                case "BAI_SELDAVIA":
                    importMethod = new SeldaviaBai();
                    break;
                
                
                case "BAIUSRDF1":
                    importMethod = new BAIUSRDF1();
                    break;
                
                
                case "QIF":
                    QIF qifImport = new QIF();
                    // Both QIF branches pass ChekTrxCode but no reimport or progress bar.
                    statementID = qifImport.ImportQIFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName);
                    break;
                
                
                case "SYMETRO":
                    // A separate QIF reader class from the generic QIF case; the two keys only
                    // share the call shape.
                    SymeTroQIF telecomQIFImport = new SymeTroQIF();
                    statementID = telecomQIFImport.ImportQIFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName);
                    break;                
                
                case "INTEGRATEDLOAN":
                    IntegratedLoan integratedImport = new IntegratedLoan();
                    // Passes the caller's reimport by value; the reader's result is final, and
                    // importMethod stays null.
                    statementID = integratedImport.ImportIntegratedLoan(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, reimport);
                    break;                
                
                case "CALVATO":
                    CalvaTo amIronImport = new CalvaTo();
                    // A direct-call branch like the previous one; the local variable name has no
                    // link to the key.
                    statementID = amIronImport.ImportCalvaTo(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, reimport);
                    break;
                
                
                case "SYVIREX":
                    SYVIREX syvirexImport = new SYVIREX();
                    statementID = syvirexImport.ImportSYVIREX(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, reimport);
                    break;

                
                case "BAI_CITIZENS":
                    // From here on many keys only choose an ImportBase subclass, and all of them
                    // share the call after the switch.
                    importMethod = new CitizensBai();
                    break;
                
                
                case "BAI_BRILAREX":
                    importMethod = new BAI_BRILAREX();
                    break;
                
                
                case "INFRAGISTICS-BOA-BAI":
                    importMethod = new InfragisticsBoaBai();
                    break;

                
                case "BAI_NoDoc":
                    importMethod = new BAINoDoc();
                    break;
                
                
                case "BAIOnly475":
                    importMethod = new BAIOnly475();
                    break;
                
                
                case "BAI_SUN_MTH":
                    importMethod = new BAI_SUN_MTH();
                    break;

                
                case "BAI_BRIDARIO_PNC":
                    importMethod = new BAI_BRIDARIO_PNC();
                    break;

                
                // Two labels stacked on one section, so both keys build the same reader. fileDef
                // comes from the lookup by FileID, so ImportFormat below is set from the FILE_DESC
                // of whichever key was requested.
                case "BAI_BRIDARIO":
                case "BAI_CREDIT_CARD":
                    importMethod = new BAI_BRIDARIO();
                    break;
                
                
                case "BAI_BRIDARIO_STD":
                    importMethod = new BridaRioStandardBai();
                    break;
                
                
                case "BAI_BRIDARIO_WACH":
                    importMethod = new BridaRioWachoviaBai();
                    break;
                
                
                case "BAI_BRIDARIO_CHASE":
                    importMethod = new BridaRioChaseBai();
                    break;
                
                
                case "BAI_BRIDARIO_BOA":
                    importMethod = new BridaRioCustomFormat3();
                    break;
                
                
                case "BAI_PRIVALIN_BOA":
                    importMethod = new BridaRioCustomFormat6();
                    break;
                
                
                case "BAI_BRIDARIO_WELLS":
                    importMethod = new BridaRioCustomFormat4();
                    break;
                
                
                case "BridaRioCustom5":
                    importMethod = new BridaRioCustomFormat5();
                    break;
                
                
                case "BAI_BRIDARIO_CITIZ":
                    importMethod = new BridaRioCitizensBai();
                    break;
                
                
                case "BAI_LANNOVAN_JAN_2013":
                    importMethod = new BridaRioJan2013CustomFormat();
                    break;
                
                
                case "BAI_LANNOVAN_REG_2013":
                    importMethod = new BridaRioReg2013CustomFormat();
                    break;
                
                
                case "BAI-NOBANK-175":
                    importMethod = new BAI_NOBANK_175();
                    break;
                
                
                case "DorraTo":
                    importMethod = new DorraTo();
                    break;
                
                
                case "DorraToFiServ":
                    // Same forced-false ref pattern as the other CSV readers, but called once with
                    // no repeat loop, so a reader asking for a reimport through the flag is not
                    // run again.
                    DorraToCsvImport dorraToCsvImport = new DorraToCsvImport();
                    reimport = false;
                    statementID = dorraToCsvImport.ImportCsvFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    break;

                
                case "DorraToFiServ2013":
                    DorraToCsvImport2013 dorraToCsvImport2013 = new DorraToCsvImport2013();
                    reimport = false;
                    statementID = dorraToCsvImport2013.ImportCsvFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    break;
                
                
                case "BRIDEREN":
                    // This key and the next have separate reader classes, although their
                    // definitions share bank name and site.
                    BriderenCsvImport briderenCsvImport = new BriderenCsvImport();
                    reimport = false;
                    statementID = briderenCsvImport.ImportCsvFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    break;
                
                
                case "NACAW":
                    BriderenCsvImportWCredits briderenWcrCsvImport = new BriderenCsvImportWCredits();
                    reimport = false;
                    statementID = briderenWcrCsvImport.ImportCsvFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    break;
                
                
                case "BAI-NOBANK-174":
                    importMethod = new BAI_NOBANK_174();
                    break;
                
                
                case "BAI-VELVOLIN-CHASE":
                    importMethod = new BAI_VELVOLIN_CHASE();
                    break;
                
                
              case "VELVOLIN_CUSTOM_3":
                    importMethod = new VELVOLIN_CUSTOM_3();
                    break;
                
                
             case "WELNOFEN-NOBANK":
                    importMethod = new WELNOFEN_NOBANK();
                    break;

                
             case "WELNOFEN-NOBANK-BAI":
                    importMethod = new WELNOFEN_NOBANK_BAI();
                    break;
                
                
              case "BELSAVEX-CC":
                    // This key and the next map to the GWSPCC and GWSPSW ImportBase readers.
                    importMethod = new GWSPCC();
                    break;
                
                
              case "BELSAVEX-SW":
                    importMethod = new GWSPSW();
                    break;
                
                
              case "StandardCSV":
                    StandardCSV standardCSV = new StandardCSV();
                    // Reset to false and passed by ref like the other CSV branches, then called
                    // once.
                    reimport = false;
                    statementID = standardCSV.ImportCsvFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    break;
                
                
               case "QBO":
                    QBOImport qboImport = new QBOImport();
                    // The QBO reader follows the same single-pass, forced-false reimport pattern.
                    reimport = false;
                    statementID = qboImport.ImportQBOFile(cn, fileDef, CheckBookID, RecordType, ChekTrxCode, FileName, BankName, AccountNumber, AccountName, ref reimport, toolStripProgressBar);
                    break;

               case "MT940":
                   // MT940ImportBase itself is the reader for this key, not a subclass of it.
                   importMethod = new MT940ImportBase();
                   break;
               case "GBB-CC":
                   // The key and the reader class name are unrelated; only this label links them.
                   importMethod = new MELNOLIO();
                   break;
            } //end switch

            // The shared tail for every ImportBase branch. This path does not receive ChekTrxCode,
            // and it is the only one that receives the additional account and transit number
            // lists.
            if (importMethod != null)
            {
                // Set before the import so the reader already has the format description while it
                // runs.
                importMethod.ImportFormat = fileDef.FILE_DESC;
                // reimport here is still the caller's value, because none of the ImportBase
                // branches reset it.
                statementID = importMethod.ImportBAIFile(cn, fileDef, CheckBookID, RecordType, FileName, BankName, AccountNumber, AccountName, reimport, toolStripProgressBar, additionalAccountNumbers, additionalTransitNumbers);
            }
            // Either the reader's result or -1, when the lookup failed or no branch assigned one.
            return statementID;
        }
        /// <summary>
        /// Imports using a format short name, format and workbook name supplied by the caller. It
        /// does not use the definition list, the key switch or mergeDescriptionFields. The header
        /// flag arrives as a string, and the result is whatever Import.ImportFile returns.
        /// </summary>
        public int ImportMappedBankStatementFile(
                                    String FileFormatShortName,
                                    String FileFormat,
                                    String WorkBookName,
                                    SqlConnection cn,
                                    String CheckBookID,
                                    String RecordType,
                                    String ChekTrxCode,
                                    String FileName,
                                    String BankName,
                                    String AccountNumber,
                                    String AccountName,
                                    String FileHasHeader,
                                    System.Windows.Forms.ToolStripProgressBar toolStripProgressBar)
        {
            // The -1 default is replaced by the call's result whenever the call returns; an
            // exception from it propagates to the caller.
            int StatementID = -1;
            // A new Import object is made for each call, so no state is kept between mapped
            // imports.
            Import import = new Import();


            StatementID = import.ImportFile(cn, FileFormatShortName,
                                                FileFormat,
                                                WorkBookName,
                                                CheckBookID,
                                                RecordType,
                                                ChekTrxCode,
                                                FileName,
                                                BankName,
                                                AccountNumber,
                                                AccountName,
                                                FileHasHeader,
                                                toolStripProgressBar);

            return StatementID;
        }
    }
}
