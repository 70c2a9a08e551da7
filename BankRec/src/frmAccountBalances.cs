/*
 * Drills down through three grids: the account list, then one account's balances by bank code,
 * then one bank code's details. Each level clears the grids below it before filling its own. Every
 * query reads the picker's date with the time dropped, and the trimmed checkbook text as they
 * stand at that moment. Changing either without pressing Show makes later drill-downs use the new
 * values against the old account list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
    /// <summary>
    /// Shows the balances of a checkbook's accounts as of a date. Activating an account lists its
    /// balances by bank code, and activating a bank code lists the transactions behind it. An
    /// empty checkbook ID shows every checkbook.
    /// </summary>
    public partial class frmAccountBalances : Form
    {
        public frmAccountBalances(string checkbookId)
        {
            InitializeComponent();
            txtCheckbookID.Text = checkbookId;
        }

        private void frmAccountBalances_Load(object sender, EventArgs e)
        {
            ShowBalances();
        }

        private void ShowBalances()
        {
            ugBalancesByBankCode.DataSource = null;
            ugDetails.DataSource = null;
            ugBalancesByAccount.DataSource = DatabaseInterface.BANK_REC_BALANCES_BY_ACCOUNT(dtAsOf.Value.Date, txtCheckbookID.Text.Trim(), "");
        }

        private string ActiveAccountNumber()
        {
            UltraGridRow row = ugBalancesByAccount.ActiveRow;
            // With no active account the empty string is still passed on to the bank code query.
            return row == null ? "" : row.Cells["ACCOUNT_NUMBER"].Value.ToString().Trim();
        }

        private void ugBalancesByAccount_AfterRowActivate(object sender, EventArgs e)
        {
            ugDetails.DataSource = null;
            ugBalancesByBankCode.DataSource = DatabaseInterface.BANK_REC_BALANCES_BY_ACCOUNT_AND_BANK_CODE(dtAsOf.Value.Date, txtCheckbookID.Text.Trim(), ActiveAccountNumber());
        }

        private void ugBalancesByBankCode_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow row = ugBalancesByBankCode.ActiveRow;
            // With no active bank code row the details grid stays empty, since the account handler
            // cleared it.
            if (row == null)
            {
                return;
            }
            ugDetails.DataSource = DatabaseInterface.BANK_REC_ACCOUNT_BALANCE_DETAILS(dtAsOf.Value.Date, txtCheckbookID.Text.Trim(), ActiveAccountNumber(),
                row.Cells["BANK_CODE"].Value.ToString().Trim());
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            ShowBalances();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
