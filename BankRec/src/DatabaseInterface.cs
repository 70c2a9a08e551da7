/*
 * Holds, as a designer-style Component, two SQL Server connections and a large set of
 * SqlDataAdapter and SqlCommand fields for bank reconciliation work. It also holds a US-English
 * culture and a DataEncryption instance. Both constructors end in InitializeComponent, so whatever
 * that method assigns is in place before any other member of an instance runs. When built with a
 * container, the component registers itself there so the container's disposal reaches it. Dispose
 * releases the private components container before passing control to the base Component.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Globalization;

namespace BankRec
{
	/// <summary>
	/// Summary description for DatabaseInterface.
	/// </summary>
	public partial class DatabaseInterface : System.ComponentModel.Component
	{
		/// <summary>
		/// Every field in this block uses a SqlClient type, even where the name begins with oleDb,
		/// so rely on the declared type rather than the prefix when working out which provider a
		/// field uses.
		/// </summary>
		private System.Data.SqlClient.SqlConnection oleDbBankRecConnection;
		private System.Data.SqlClient.SqlDataAdapter oleDbDataAdapterPopulateCheckBook;
		private System.Data.SqlClient.SqlDataAdapter oleDbDataAdapterPopulateCheckorDeposit;
		private System.Data.SqlClient.SqlDataAdapter oleDbDataAdapterPopulateMarkUnMark;
		private System.Data.SqlClient.SqlDataAdapter oleDbDataAdapterBrowseChecksDeposits;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterPopulatePosNeg;
		private System.Data.SqlClient.SqlCommand sqlCommandCheckIfNewBankCodes;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION;
		private System.Data.SqlClient.SqlDataAdapter oleDbDataAdapterApplicationParametersSelect;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand6;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_MARK_TO_RECONCILE_SP;
		private System.Data.SqlClient.SqlCommand sqlCommandGetAccountIndex;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP;
		private System.Data.SqlClient.SqlCommand sqlCommandGetAccountName;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_CM_ADJUSTMENTS_SP;
		private System.Data.SqlClient.SqlCommand sqlCommandGetAccountNumber;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_CM20200_BROWSE_SP;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand7;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_CHECK_IF_NEW_BANKCODES_SP;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand9;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand10;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_DESC_CODE_MAPPING;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_IMPORT_CLEANUP;
		private System.Data.SqlClient.SqlDataAdapter sqlSiteNameDataAdapter;
		private System.Data.SqlClient.SqlCommand sqlCommand1;
		/// <summary>
		/// This is a second SqlConnection alongside oleDbBankRecConnection. Each command or adapter
		/// talks to whichever connection it is given, so check which one a command is bound to
		/// before reusing it elsewhere.
		/// </summary>
		private System.Data.SqlClient.SqlConnection sqlDynamicsConnection;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_DESC_CODE_MAPPING_UPDATE;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand11;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand3;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand13;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand14;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand12;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand3;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand4;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand3;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand15;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand8;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP;
		private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT;
		private System.Data.SqlClient.SqlCommand sqlCommandAddStatementProcessedRecord;
		private System.Data.SqlClient.SqlCommand sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED;
		private System.Data.SqlClient.SqlCommand sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterELSALIO_GET_BTPBANKRECECONNECTPROCESSED;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand16;
		/// <summary>
		/// Once these four commands are assigned to this adapter, SqlDataAdapter.Update can write
		/// added, changed and deleted rows of a filled table back as inserts, updates and deletes.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST;
		private System.Data.SqlClient.SqlCommand sqlInsertExclusionCommand3;
		private System.Data.SqlClient.SqlCommand sqlDeleteExclusionCommand3;
		private System.Data.SqlClient.SqlCommand sqlUpdateExclusionCommand3;
		private System.Data.SqlClient.SqlCommand sqlSelectExclusionCommand3;

		#region private variables

        /// <summary>
        /// A fixed en-US culture makes any date or number formatted or parsed with it independent
        /// of the machine's regional settings. For example, a date formatted with the short date
        /// pattern comes out as month/day/year, such as 3/7/2024 for the seventh of March.
        /// </summary>
        CultureInfo culture = new CultureInfo("en-US");
        /// <summary>
        /// One DataEncryption instance is created with each DatabaseInterface and shared by all
        /// members of that instance.
        /// </summary>
        private DataEncryption encryption = new DataEncryption();
        #endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// A null container is accepted and skipped, which leaves disposal to the caller as with
		/// the parameterless constructor.
		/// </summary>
		public DatabaseInterface(System.ComponentModel.IContainer container)
		{
			if (container != null)
			{
				// Registering here lets the container dispose this component along with its other
				// members.
				container.Add(this);
			}
			// Initialization runs after registration, and both constructors end with this call, so
			// the fields are set up the same way whichever constructor is used.
			InitializeComponent();
		}

		/// <summary>
		/// Use this form without a container; the caller then owns disposal.
		/// </summary>
		public DatabaseInterface()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is released only when disposing is true, meaning Dispose
			// was called explicitly. On a finalizer run, disposing is false, and other managed
			// objects must not be touched then.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs in both cases. When disposing, Component detaches itself from its
			// site's container and raises the Disposed event.
			base.Dispose(disposing);
		}
    }
}
