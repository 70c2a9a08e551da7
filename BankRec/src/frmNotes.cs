/*
 * Loads one journal entry's note into a text box when the form opens and writes the edited text
 * back on Save. The caller sets NoteIndex, which picks the stored note to read, and JrnEntry,
 * which titles the window and goes with the text to the update call. Both must be set before Show,
 * since Load reads them. A database error on either step is shown as a warning and leaves the form
 * open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Shows and saves the record note of a journal entry. Set NoteIndex and JrnEntry before
    /// showing the form; a note index of 0 means the entry has no note yet.
    /// </summary>
    public partial class frmNotes : Form
    {
        private CommonData common = new CommonData();
        private decimal m_NoteIndex = 0;
        private int m_JrnEntry = 0;

        public frmNotes()
        {
            InitializeComponent();
        }

        public decimal NoteIndex
        {
            get { return m_NoteIndex; }
            set { m_NoteIndex = value; }
        }

        public int JrnEntry
        {
            get { return m_JrnEntry; }
            set
            {
                m_JrnEntry = value;
                this.Text = "Note for Journal Entry " + m_JrnEntry.ToString();
            }
        }

        private void frmNotes_Load(object sender, EventArgs e)
        {
            try
            {
                commonDataSet1.BANK_REC_LOOKUP_FIND_SP.Clear();
                // The lookup fills the cleared table; with no matching row the box stays empty, as
                // for a new note.
                common.BANK_REC_LOOKUP_FIND_SP("NOTEINDX", m_NoteIndex.ToString(), commonDataSet1);
                if (commonDataSet1.BANK_REC_LOOKUP_FIND_SP.Rows.Count > 0)
                {
                    txtNote.Text = commonDataSet1.BANK_REC_LOOKUP_FIND_SP.Rows[0]["TXTFIELD"].ToString();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Error reading the note:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                common.BANK_REC_NOTEINDEX_UPDATE_SP(txtNote.Text, m_NoteIndex, m_JrnEntry.ToString(), m_JrnEntry);
                // Reached only when the update did not throw, so a failed save keeps the text on
                // screen for another try.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Error saving the note:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
