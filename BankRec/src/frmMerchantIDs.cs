/*
 * Shows card types and merchant IDs in two grids, each bound to its own DataSet filled through
 * DatabaseInterface, and writes edits back row by row on Save. The combo of accepted card types
 * together with the duplicates checkbox chooses which merchant IDs are read, so card types must be
 * loaded before merchant IDs. Save first pushes pending grid edits into the DataSets. It then
 * sends modified card types and modified or deleted merchant IDs, and reloads both lists whether
 * or not a call failed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
    /// <summary>
    /// Maintains the internal (merchant) IDs found in the bank files and the credit card types
    /// they belong to. Changed and deleted rows of both grids are written on Save.
    /// </summary>
    public partial class frmMerchantIDs : Form
    {
        DatabaseInterface di = new DatabaseInterface();
        /// <summary>
        /// Filled from the same call as dsAcceptedCardTypes but with the flag false, and bound to
        /// the editable grid; dsAcceptedCardTypes only feeds the combo.
        /// </summary>
        DataSet dsCreditCardTypes = new DataSet();
        DataSet dsAcceptedCardTypes = new DataSet();
        DataSet dsMerchantIDs = new DataSet();

        public frmMerchantIDs()
        {
            InitializeComponent();
        }

        private void frmMerchantIDs_Load(object sender, EventArgs e)
        {
            // LoadMerchantIDs reads the combo value that LoadCreditCardTypes binds, so this order
            // matters.
            LoadCreditCardTypes();
            LoadMerchantIDs();
        }

        private void LoadCreditCardTypes()
        {
            di.GetCreditCardTypes(false, dsCreditCardTypes);
            ugCreditCardTypes.DataSource = dsCreditCardTypes;

            // Only accepted card types are offered for listing their merchant IDs.
            string selected = cboCreditCardType.SelectedValue as string;
            // The old selection, read before rebinding, is put back below so a reload after Save
            // keeps the user's card type; on first load it is null and the combo keeps its default
            // row.
            di.GetCreditCardTypes(true, dsAcceptedCardTypes);
            if (dsAcceptedCardTypes.Tables.Count > 0)
            {
                cboCreditCardType.DisplayMember = "CC_DESCRIPTION";
                cboCreditCardType.ValueMember = "CC_CODE";
                cboCreditCardType.DataSource = dsAcceptedCardTypes.Tables[0];
                if (selected != null)
                {
                    cboCreditCardType.SelectedValue = selected;
                }
            }
        }

        private void LoadMerchantIDs()
        {
            // With no selected card type an empty code is passed.
            string creditCardCode = cboCreditCardType.SelectedValue == null ? "" : cboCreditCardType.SelectedValue.ToString();
            di.GetMerchantIDs(creditCardCode, chkDuplicatesOnly.Checked, dsMerchantIDs);
            ugMerchantIDs.DataSource = dsMerchantIDs;
        }

        private void SaveData()
        {
            // Commits a cell still in edit mode to its DataRow; without it that edit would not be
            // Modified and the loops below would skip it.
            ugCreditCardTypes.UpdateData();
            ugMerchantIDs.UpdateData();
            try
            {
                if (dsCreditCardTypes.Tables.Count > 0)
                {
                    foreach (DataRow row in dsCreditCardTypes.Tables[0].Rows)
                    {
                        if (row.RowState == DataRowState.Modified)
                        {
                            // Equals against true makes both DBNull and false count as not
                            // accepted.
                            di.UpdateCreditCardType(row["CC_CODE"].ToString(), row["CC_DESCRIPTION"].ToString(), Equals(row["IS_ACCEPTED"], true));
                        }
                    }
                }
                if (dsMerchantIDs.Tables.Count > 0)
                {
                    foreach (DataRow row in dsMerchantIDs.Tables[0].Rows)
                    {
                        // A changed row is sent with the ID it was read with, so the procedure can
                        // find it; a deleted row is sent with the values it was read with.
                        if (row.RowState == DataRowState.Modified)
                        {
                            // Example: an ID edited from A1 to A2 is sent as key A1, new value A2,
                            // action "U".
                            di.UpdateMerchantID(row["MERCHANT_ID", DataRowVersion.Original].ToString(), row["MERCHANT_ID"].ToString(),
                                row["LOCATION"].ToString(), row["CC_CODE"].ToString(), "U",
                                row["MERCHANT_ID_FROM_BAI_FILE"].ToString(), row["SOURCE"].ToString());
                        }
                        else if (row.RowState == DataRowState.Deleted)
                        {
                            // A Deleted row throws when its current values are read, so only
                            // Original values are used, with the original ID as both key and
                            // value.
                            di.UpdateMerchantID(row["MERCHANT_ID", DataRowVersion.Original].ToString(), row["MERCHANT_ID", DataRowVersion.Original].ToString(),
                                row["LOCATION", DataRowVersion.Original].ToString(), row["CC_CODE", DataRowVersion.Original].ToString(), "D",
                                row["MERCHANT_ID_FROM_BAI_FILE", DataRowVersion.Original].ToString(), row["SOURCE", DataRowVersion.Original].ToString());
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // The first failed call ends both loops, so rows after it are not sent.
                MessageBox.Show(ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Both lists are read again, so they show what the database now holds.
            LoadCreditCardTypes();
            LoadMerchantIDs();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            LoadMerchantIDs();
        }

        private void btnExtract_Click(object sender, EventArgs e)
        {
            di.ExtractMerchantIDsFromImportData();
            // Reloaded so the extracted IDs show in the grid.
            LoadMerchantIDs();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only marks the rows Deleted in dsMerchantIDs; the database changes on Save.
            ugMerchantIDs.PerformAction(UltraGridAction.DeleteRows);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
