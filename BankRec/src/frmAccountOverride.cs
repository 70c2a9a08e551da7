/*
 * Edits one account-override rule: a checkbook, a bank code and a key string from a bank
 * description are tied to a debit/credit GL account, a transaction type and payee, description and
 * reference text. The constructor only stores the values passed in; on Load the transaction-type
 * list is built for the bank, then LoadForm fills the boxes and reads the stored account indexes.
 * Text-change handlers keep DebitIndex, CreditIndex and the save buttons current as the user
 * types. SaveAccountOverride reads those fields and reports success through lastSaveSucceeded,
 * which Save and Add Another needs before it reloads the form for a new entry.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace BankRec
{
    public partial class frmAccountOverride : System.Windows.Forms.Form
    {
        /// <summary>
        /// The checkbook ID and bank code must be non-null, because SetEnabledAndFocus reads their
        /// Length.
        /// </summary>
        string strCheckbookID;
        string strBankCode;
        string strDescriptionExcerpt, strDesc, strPaidTo, strDebitRef, strCreditRef;
        /// <summary>
        /// DebitIndex and CreditIndex come from the text-change handlers; SaveAccountOverride
        /// accepts only values above zero. CMTrxTypeIndex uses the 3–6 codes shared by
        /// GetTransactionType and SetTransactionType.
        /// </summary>
        int ID_KEY, CreditIndex, DebitIndex, CMTrxTypeIndex;

        BankCodeData bcData = new BankCodeData();
        DatabaseInterface chkData = new DatabaseInterface();
        Infragistics.Win.UltraWinGrid.UltraCombo ultradropdown1 = new Infragistics.Win.UltraWinGrid.UltraCombo();


        Boolean inMouseDrag = false;
        /// <summary>
        /// Set by BindUltraDropDown for strBankCode; it decides which transaction types are
        /// offered.
        /// </summary>
        bool isPositive = false;
        /// <summary>
        /// Cleared at the start of each save and set only when the database update returns 0, so
        /// Save and Add Another can tell whether to reset.
        /// </summary>
        bool lastSaveSucceeded = false;

        public frmAccountOverride(string checkbookID, string bankCode, string descriptionExcerpt, int ID_KEY, 
            string paidTo, string desc, string debitRef, string creditRef, int cmtrxtyp)
        {
            this.strCheckbookID = checkbookID;
            this.strBankCode = bankCode;
            this.strDescriptionExcerpt = descriptionExcerpt;
            this.strDesc = desc;
            this.strPaidTo = paidTo;
            strDebitRef = debitRef;
            strCreditRef = creditRef;
            this.CMTrxTypeIndex = cmtrxtyp;

            this.ID_KEY = ID_KEY;
            // InitializeComponent runs after the fields are stored, but nothing reads them until
            // the Load handler runs.
            InitializeComponent();
        }

        private void frmAccountOverride_Load(object sender, System.EventArgs e)
        {
            // The list has to be bound before LoadForm, because SetTransactionType selects an item
            // by its text.
            this.BindUltraDropDown();
            LoadForm();
            
        }

        private void BindUltraDropDown() {

            // For a positive bank only "Increase Adjustment" is offered; otherwise Check,
            // Withdrawal and Decrease Adjustment are offered. ID and display text are the same
            // string, so SelectedValue is the label that GetTransactionType switches on.
            isPositive = DatabaseInterface.BANK_REC_GET_BANK_CODES_CHECK_IF_POSITIVE(strBankCode);

            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("DisplayText", typeof(string));

            if (isPositive)
            {
                table.Rows.Add(new object[] { "Increase Adjustment", "Increase Adjustment" });
            }
            else {
                table.Rows.Add(new object[] { "Check", "Check" });

                table.Rows.Add(new object[] { "Withdrawal", "Withdrawal" });
                table.Rows.Add(new object[] { "Decrease Adjustment", "Decrease Adjustment" });
            }
            table.AcceptChanges();

            cmdTransactionType.DataSource = table;
            cmdTransactionType.ValueMember = "ID";
            cmdTransactionType.DisplayMember = "DisplayText";
        }

        private void LoadForm()
        {
            txtCheckbookID.Text = this.strCheckbookID;
            txtBankCode.Text = this.strBankCode;
            SetEnabledAndFocus();
            
            // Each of these assignments fires a TextChanged handler that may enable the save
            // buttons; they are disabled again at the end of this method.
            this.txtDescriptionExcerpt.Text = this.strDescriptionExcerpt;
            this.txtDesc.Text = this.strDesc;
            this.txtPaidTo.Text = this.strPaidTo;
            this.txtDebitRef.Text = this.strDebitRef;

            this.txtCreditRef.Text = this.strCreditRef;

            this.Cursor = Cursors.WaitCursor;
            bankCodeDataSet1.Clear();
            bcData.PopulateAccounts(bankCodeDataSet1);
            this.Cursor = Cursors.Default;

            // A result of -1 means no stored account, and that box is left as it is.
            int creditIndex = DatabaseInterface.BANK_REC_GET_CREDIT_ACCOUNT_INDEX(ID_KEY, strCheckbookID, strBankCode, strDescriptionExcerpt);
            int debitIndex = DatabaseInterface.BANK_REC_GET_DEBIT_ACCOUNT_INDEX(ID_KEY, strCheckbookID, strBankCode, strDescriptionExcerpt);
            if (creditIndex != -1)
            {
                // Setting txtCredit here runs txtCredit_TextChanged, which sets CreditIndex. The
                // debit assignment below runs after it, and a valid debit copies its own number
                // into txtCredit.
                txtCredit.Text = chkData.GetAccountNumber(creditIndex, "");
                lblC.Text = chkData.GetAccountName(creditIndex);
            }
            if (debitIndex != -1)
            {
                txtDebit.Text = chkData.GetAccountNumber(debitIndex, "");
                lblD.Text = chkData.GetAccountName(debitIndex);
            }
            if (ID_KEY == -1)
            {
                btnView.Visible = false;
            }
            // A value outside 3–6 changes nothing, so the combo keeps whatever item the data
            // binding selected.
            SetTransactionType(CMTrxTypeIndex);
            // The form opens with both save buttons disabled, even after the handlers fired during
            // loading enabled them.
            btnSave.Enabled = false;
            btnSaveAndAdd.Enabled = false;
        }

        private void SetEnabledAndFocus()
        {
            //checkbook ID
            if (strCheckbookID.Length == 0)
            {
                txtCheckbookID.Enabled = true;
                txtCheckbookID.ReadOnly = false;
                txtCheckbookID.TabStop = true;
                txtCheckbookID.Focus();
            }
            else
            {
                txtCheckbookID.Enabled = false;
                txtCheckbookID.ReadOnly = true;
                txtCheckbookID.TabStop = false;
            }

            //bank code
            if (strBankCode.Length == 0)
            {
                txtBankCode.Enabled = true;
                txtBankCode.ReadOnly = false;
                txtBankCode.TabStop = true;
                // The bank code box gets focus only when the checkbook box is locked, so the
                // checkbook box keeps priority when both are empty.
                if (txtCheckbookID.Enabled == false)
                {
                    txtBankCode.Focus();
                }
            }
            else
            {
                txtBankCode.Enabled = false;
                txtBankCode.ReadOnly = true;
                txtBankCode.TabStop = false;
            }

            //Key String Focus
            if (txtCheckbookID.Enabled == false && txtBankCode.Enabled == false)
            {
                txtDescriptionExcerpt.Focus();
            }
        }

        private void txtDescriptionExcerpt_TextChanged(object sender, System.EventArgs e)
        {
            ProcessDescriptionExcerpt();
        }

        private void txtDescriptionExcerpt_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ProcessDescriptionExcerpt();
            this.inMouseDrag = false;
        }

        /// <summary>
        /// Copies the whole excerpt text, not the selected part, into strDescriptionExcerpt and the
        /// read-only echo box. Both save buttons are enabled exactly when the text is not empty.
        /// </summary>
        private void ProcessDescriptionExcerpt()
        {
            Boolean enableSave;

            enableSave = false;

            this.strDescriptionExcerpt = txtDescriptionExcerpt.Text;
            this.txtDescriptionExcerptEcho.Text = this.strDescriptionExcerpt;

            if (txtDescriptionExcerpt.Text.Length > 0)
            {
                enableSave = true;
            }
            btnSave.Enabled = enableSave;
            btnSaveAndAdd.Enabled = enableSave;
        }

        private void txtDescriptionExcerpt_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ProcessDescriptionExcerpt();
        }

        /// <summary>
        /// MouseDown starts a drag and MouseUp ends it, so MouseMove refreshes the echo only while
        /// a button is held down.
        /// </summary>
        private void txtDescriptionExcerpt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.inMouseDrag = true;
        }

        private void txtDescriptionExcerpt_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.inMouseDrag)
            {
                ProcessDescriptionExcerpt();
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveAccountOverride();
        }

        /// <summary>
        /// Reads DebitIndex and CreditIndex, which the handlers set, rather than parsing the boxes
        /// again; an index of 0 or less counts as missing. A nonzero return from the update shows
        /// no message and leaves lastSaveSucceeded false.
        /// </summary>
        private void SaveAccountOverride() 
        {
            int creditIndex = -1;
            int debitIndex = -1;
            lastSaveSucceeded = false;
            if (CreditIndex > 0) creditIndex = CreditIndex;
            if (DebitIndex > 0) debitIndex = DebitIndex;
            if (creditIndex == -1 || debitIndex == -1)
            {
                MessageBox.Show("Please enter a valid Debit and Credit account and try again.", "Error!");
                return;
            }

            int transType = GetTransactionType();

            // The key string passed is strDescriptionExcerpt, which ProcessDescriptionExcerpt
            // keeps in step with the box.
            if (DatabaseInterface.BANK_REC_UPDATE_ACCOUNT_OVERRIDES(ID_KEY, txtCheckbookID.Text, this.txtBankCode.Text,
                this.strDescriptionExcerpt, creditIndex, debitIndex, this.txtDesc.Text, this.txtPaidTo.Text, txtDebitRef.Text, this.txtCreditRef.Text, transType, false) == 0)
            {

                lastSaveSucceeded = true;
                DialogResult result = MessageBox.Show("Accounts updated successfully", ConfigValues.AppSignature,
                    MessageBoxButtons.OK, MessageBoxIcon.None);

            }
        }

        /// <summary>
        /// Maps the selected label to its code, for example "Withdrawal" to 4. A null or unmatched
        /// SelectedValue gives the default 3.
        /// </summary>
        private int GetTransactionType() {
            int transType = 3;
            switch (cmdTransactionType.SelectedValue as string)
            {
                case "Check":
                    transType = 3;
                    break;
                case "Withdrawal":
                    transType = 4;
                    break;
                case "Increase Adjustment":
                    transType = 5;
                    break;
                case "Decrease Adjustment":
                    transType = 6;
                    break;
            }
            return transType;
        }

        /// <summary>
        /// The inverse of GetTransactionType: 5 selects "Increase Adjustment".
        /// </summary>
        private void SetTransactionType(int x) {
            switch (x)
            {
                case 3:
                    cmdTransactionType.Text = "Check";
                    break;
                case 4:
                    cmdTransactionType.Text = "Withdrawal";
                    break;
                case 5:
                    cmdTransactionType.Text = "Increase Adjustment";
                    break;
                case 6:
                    cmdTransactionType.Text = "Decrease Adjustment";
                    break;
            }
        }

        private void btnSaveAndAdd_Click(object sender, System.EventArgs e)
        {
            SaveAccountOverride();
            if (!lastSaveSucceeded)
            {
                return;
            }

            // Keeps what is now in the checkbook and bank code boxes, clears the key string and
            // reloads, so the next entry starts from the same checkbook and bank.
            this.strBankCode = txtBankCode.Text;
            this.strCheckbookID = txtCheckbookID.Text;
            this.strDescriptionExcerpt = "";
            LoadForm();
        }

        /// <summary>
        /// The save buttons are disabled first and enabled again only when the number resolves to
        /// an account index above zero. Clearing the box only blanks the label; DebitIndex keeps
        /// its previous value.
        /// </summary>
        private void txtDebit_TextChanged(object sender, System.EventArgs e)
        {
            btnSave.Enabled = false;
            btnSaveAndAdd.Enabled = false;

            if (txtDebit.Text.Trim() != "")
            {
                DebitIndex = chkData.GetAccountIndex(this.txtDebit.Text.Trim());
                if (DebitIndex > 0)
                {
                    lblD.Text = chkData.GetAccountName(DebitIndex);
                    btnSave.Enabled = true;
                    btnSaveAndAdd.Enabled = true;

                    // The credit box, hidden by default, mirrors the debit number. This assignment
                    // runs txtCredit_TextChanged, so CreditIndex follows DebitIndex.
                    txtCredit.Text = txtDebit.Text;
                }
                else
                {
                    lblD.Text = "Please type in a valid account number";
                }

            }
            else
            {
                lblD.Text = "";
            }
        }
        /// <summary>
        /// Works the same way as the debit handler, without copying to another box. An unknown
        /// number stores its index of 0 or less, so a later save is refused.
        /// </summary>
        private void txtCredit_TextChanged(object sender, System.EventArgs e)
        {
            btnSave.Enabled = false;
            btnSaveAndAdd.Enabled = false;

            if (txtCredit.Text.Trim() != "")
            {
                CreditIndex = chkData.GetAccountIndex(this.txtCredit.Text.Trim());
                if (CreditIndex > 0)
                {
                    lblC.Text = chkData.GetAccountName(CreditIndex);
                    btnSave.Enabled = true;
                    btnSaveAndAdd.Enabled = true;
                }
                else
                {
                    lblC.Text = "Please type in a valid credit account number";
                }

            }
            else
            {
                lblC.Text = "";
            }

        }

        /// <summary>
        /// This handler and the other reference and description handlers only enable the save
        /// buttons; none of them disables them.
        /// </summary>
        private void txtPaidTo_TextChanged(object sender, System.EventArgs e)
        {
            if (txtPaidTo.Text.Trim() != "")
            {
                btnSave.Enabled = true;
                btnSaveAndAdd.Enabled = true;
            }
        }

        private void txtDesc_TextChanged(object sender, System.EventArgs e)
        {
            if (txtDesc.Text.Trim() != "")
            {
                btnSave.Enabled = true;
                btnSaveAndAdd.Enabled = true;
            }
        }

        private void btnView_Click(object sender, System.EventArgs e)
        {
            // Hides this form while the overrides list is shown modally, then closes it when that
            // list returns.
            this.Hide();
            frmAccountOverrides frm = new frmAccountOverrides();
            frm.ShowDialog();
            this.Close();
        }

        private void txtDebitRef_TextChanged(object sender, EventArgs e)
        {
            if (txtDebitRef.Text.Trim() != "")
            {
                btnSave.Enabled = true;
                btnSaveAndAdd.Enabled = true;
            }
        }

        private void txtCreditRef_TextChanged(object sender, EventArgs e)
        {
            if (txtCreditRef.Text.Trim() != "")
            {
                btnSave.Enabled = true;
                btnSaveAndAdd.Enabled = true;
            }
        }

        private void cmdTransactionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
            btnSaveAndAdd.Enabled = true;
        }

        private void btnGLAccountLookup_Click(object sender, EventArgs e)
        {
            frmGLAccountLookup frm = new frmGLAccountLookup();
            frm.ShowDialog();
            // The current debit text is passed in, and the result is written back to txtDebit.
            // That runs txtDebit_TextChanged, which checks the number, sets the label and copies
            // it to the credit box.
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK) {
                txtDebit.Text = frm.GetGLAccountSelectedItem(txtDebit.Text);
            }
        }

    }
}
