/*
 * Shows a dialog where the user picks one radio-button option for refreshing a parent form's grid,
 * with an optional difference amount and a flag for eliminating small differences. Load checks the
 * button that matches the parent's SortOption, reads a maximum limit from the database, and fills
 * the fields from the parent. While the Difference option is checked, validation compares the
 * entered amount with that limit and uses the error provider to disable OK. OK writes the option,
 * caption, amount and flag back through ISortOptions. MyParentForm and CheckBookID must be set
 * before the form loads.
 */
#region

using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Dexterity.Applications;

#endregion

namespace BankRec
{
    public class SortOptions : Form
    {
        private Button btnOk;
        private Button btnCancel;
        private RadioButton rb7;
        private RadioButton rb4;
        private RadioButton rb8;
        private RadioButton rb6;
        private TextBox txtPlusMinus5;
        private CheckBox chkPlusMinus5;
        private GroupBox grpOptions;
        private Label lblLessThan;
        private ErrorProvider epInt;
        private RadioButton rd5;
        private RadioButton rd2;
        private RadioButton rd1;
        private RadioButton rd0;
        private RadioButton rb3;
        private GroupBox groupBox1;
        private TextBox txtSmallAdjustmentLimit;
        private Label label1;
        private IContainer components;
        private Button btnHelp;

        /// <summary>
        /// Used only in Load, to read the small-adjustment limit.
        /// </summary>
        private readonly DatabaseInterface data = new DatabaseInterface();

        private string m_CheckBookID = "";

        /// <summary>
        /// Set in Load and read by every validation of the amount box, so validation before Load
        /// would compare against 0.
        /// </summary>
        private int m_SmallAdjustmentsLimit = 0;
        private ISortOptions m_parentForm;

        public SortOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only rb3 gets a CheckedChanged handler. Because the radio buttons share grpOptions,
        /// checking any other button unchecks rb3 and still fires it. The amount box and checkbox
        /// start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            grpOptions = new GroupBox();
            lblLessThan = new Label();
            chkPlusMinus5 = new CheckBox();
            txtPlusMinus5 = new TextBox();
            rb6 = new RadioButton();
            rb8 = new RadioButton();
            rd5 = new RadioButton();
            rb4 = new RadioButton();
            rb3 = new RadioButton();
            rd2 = new RadioButton();
            rb7 = new RadioButton();
            rd1 = new RadioButton();
            rd0 = new RadioButton();
            btnOk = new Button();
            btnCancel = new Button();
            epInt = new ErrorProvider(components);
            groupBox1 = new GroupBox();
            label1 = new Label();
            txtSmallAdjustmentLimit = new TextBox();
            btnHelp = new Button();
            grpOptions.SuspendLayout();
            ((ISupportInitialize) epInt).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // grpOptions
            // 
            grpOptions.Controls.Add(lblLessThan);
            grpOptions.Controls.Add(chkPlusMinus5);
            grpOptions.Controls.Add(txtPlusMinus5);
            grpOptions.Controls.Add(rb6);
            grpOptions.Controls.Add(rb8);
            grpOptions.Controls.Add(rd5);
            grpOptions.Controls.Add(rb4);
            grpOptions.Controls.Add(rb3);
            grpOptions.Controls.Add(rd2);
            grpOptions.Controls.Add(rb7);
            grpOptions.Controls.Add(rd1);
            grpOptions.Controls.Add(rd0);
            grpOptions.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            grpOptions.Location = new Point(2, 0);
            grpOptions.Name = "grpOptions";
            grpOptions.Size = new Size(312, 184);
            grpOptions.TabIndex = 0;
            grpOptions.TabStop = false;
            grpOptions.Text = "Select one of the following options:";
            // 
            // lblLessThan
            // 
            lblLessThan.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLessThan.Location = new Point(240, 91);
            lblLessThan.Name = "lblLessThan";
            lblLessThan.Size = new Size(32, 16);
            lblLessThan.TabIndex = 11;
            lblLessThan.Text = "5";
            // 
            // chkPlusMinus5
            // 
            chkPlusMinus5.Enabled = false;
            chkPlusMinus5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkPlusMinus5.Location = new Point(160, 91);
            chkPlusMinus5.Name = "chkPlusMinus5";
            chkPlusMinus5.Size = new Size(80, 13);
            chkPlusMinus5.TabIndex = 10;
            chkPlusMinus5.Text = "Eliminate < ";
            // 
            // txtPlusMinus5
            // 
            txtPlusMinus5.Enabled = false;
            txtPlusMinus5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPlusMinus5.Location = new Point(112, 88);
            txtPlusMinus5.Name = "txtPlusMinus5";
            txtPlusMinus5.Size = new Size(24, 20);
            txtPlusMinus5.TabIndex = 9;
            txtPlusMinus5.Text = "5";
            txtPlusMinus5.Validated += txtPlusMinus5_Validated;
            txtPlusMinus5.Validating += txtPlusMinus5_Validating;
            // 
            // rb6
            // 
            rb6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rb6.Location = new Point(160, 152);
            rb6.Name = "rb6";
            rb6.Size = new Size(104, 24);
            rb6.TabIndex = 8;
            rb6.Text = "Zero Trx";
            // 
            // rb8
            // 
            rb8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rb8.Location = new Point(160, 114);
            rb8.Name = "rb8";
            rb8.Size = new Size(136, 32);
            rb8.TabIndex = 7;
            rb8.Text = "GL Date <> Trx Date";
            // 
            // rd5
            // 
            rd5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rd5.Location = new Point(16, 154);
            rd5.Name = "rd5";
            rd5.Size = new Size(112, 24);
            rd5.TabIndex = 6;
            rd5.Text = "In CM not Booked";
            // 
            // rb4
            // 
            rb4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rb4.Location = new Point(16, 120);
            rb4.Name = "rb4";
            rb4.Size = new Size(112, 24);
            rb4.TabIndex = 5;
            rb4.Text = "Banked not in CM";
            // 
            // rb3
            // 
            rb3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rb3.Location = new Point(16, 88);
            rb3.Name = "rb3";
            rb3.Size = new Size(96, 24);
            rb3.TabIndex = 4;
            rb3.Text = "Difference  <";
            rb3.CheckedChanged += rb3_CheckedChanged;
            // 
            // rd2
            // 
            rd2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rd2.Location = new Point(160, 24);
            rd2.Name = "rd2";
            rd2.Size = new Size(104, 24);
            rd2.TabIndex = 3;
            rd2.Text = "Equal";
            // 
            // rb7
            // 
            rb7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rb7.Location = new Point(160, 56);
            rb7.Name = "rb7";
            rb7.Size = new Size(138, 24);
            rb7.TabIndex = 2;
            rb7.Text = "Not Equal in both sides";
            // 
            // rd1
            // 
            rd1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rd1.Location = new Point(16, 56);
            rd1.Name = "rd1";
            rd1.Size = new Size(104, 16);
            rd1.TabIndex = 1;
            rd1.Text = "Not Equal";
            // 
            // rd0
            // 
            rd0.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rd0.Location = new Point(16, 23);
            rd0.Name = "rd0";
            rd0.Size = new Size(104, 16);
            rd0.TabIndex = 0;
            rd0.Text = "All";
            // 
            // btnOk
            // 
            btnOk.Location = new Point(71, 238);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "&OK";
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(175, 238);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "&Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // epInt
            // 
            epInt.ContainerControl = this;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txtSmallAdjustmentLimit);
            groupBox1.Location = new Point(3, 187);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(309, 45);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            // 
            // label1
            // 
            label1.Location = new Point(8, 16);
            label1.Name = "label1";
            label1.Size = new Size(152, 16);
            label1.TabIndex = 1;
            label1.Text = "Small Adjustments Max Limit";
            // 
            // txtSmallAdjustmentLimit
            // 
            txtSmallAdjustmentLimit.BackColor = SystemColors.Menu;
            txtSmallAdjustmentLimit.Location = new Point(168, 14);
            txtSmallAdjustmentLimit.Name = "txtSmallAdjustmentLimit";
            txtSmallAdjustmentLimit.ReadOnly = true;
            txtSmallAdjustmentLimit.Size = new Size(100, 20);
            txtSmallAdjustmentLimit.TabIndex = 0;
            // 
            // btnHelp
            // 
            btnHelp.Font = new Font("Arial Black", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnHelp.ForeColor = Color.RoyalBlue;
            btnHelp.Location = new Point(3, 237);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(26, 24);
            btnHelp.TabIndex = 28;
            btnHelp.Text = "?";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += btnHelp_Click;
            // 
            // SortOptions
            // 
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(314, 264);
            Controls.Add(btnHelp);
            Controls.Add(groupBox1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(grpOptions);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SortOptions";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Refresh Grid Options";
            HelpRequested += SortOptions_HelpRequested;
            Load += SortOptions_Load;
            grpOptions.ResumeLayout(false);
            grpOptions.PerformLayout();
            ((ISupportInitialize) epInt).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Disposing the components container also disposes epInt, which was created in it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public ISortOptions MyParentForm
        {
            get { return m_parentForm; }
            set { m_parentForm = value; }
        }

        public string CheckBookID
        {
            get { return m_CheckBookID; }
            set { m_CheckBookID = value; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the parent, so its option, amount and flag stay as they were.
            Close();
        }

        /// <summary>
        /// Leaving the Difference option discards any pending entry. It clears the error,
        /// re-enables OK and restores the parent's amount, so a bad value there cannot block
        /// another choice.
        /// </summary>
        private void rb3_CheckedChanged(object sender, EventArgs e)
        {
            if (rb3.Checked)
            {
                txtPlusMinus5.Enabled = true;
                chkPlusMinus5.Enabled = true;
            }
            else
            {
                txtPlusMinus5.Enabled = false;
                chkPlusMinus5.Enabled = false;
                // OK may have been disabled by an earlier failed validation of the amount, so it
                // is turned back on here.
                btnOk.Enabled = true;
                epInt.SetError(txtPlusMinus5, "");
                // The parent's amount is read here, so m_parentForm must already be set when this
                // button changes.
                txtPlusMinus5.Text = m_parentForm.DiffAmnt.ToString();
                lblLessThan.Text = m_parentForm.DiffAmnt.ToString();
            }
        }

        private void txtPlusMinus5_Validating(object sender, CancelEventArgs e)
        {
            bool result = false;
            // The "Not an integer" text replaces the message from ValidateSmallAdjAmount only when
            // parsing failed. An over-limit amount keeps the limit message.
            result = ValidateSmallAdjAmount(txtPlusMinus5.Text, m_SmallAdjustmentsLimit);
            if (!result)
            {
                // e.Cancel is left false, so focus can still leave the box and the Validated
                // handler still runs.
                epInt.SetError(txtPlusMinus5, "Not an integer value.");
                btnOk.Enabled = false;
            }
        }

        /// <summary>
        /// Validate that the user has entered a valid small adjustment and has not exceeded its max limit
        /// </summary>
        /// <param name="EnteredAmount"> amount user has entered to be used to find small adjustments differences</param>
        /// <returns> true if the entered amount is a valid integer.</returns>
        private bool ValidateSmallAdjAmount(string EnteredAmount, int SmallAdjMaxAmount)
        {
            // Set only by the catch blocks, when the text cannot be parsed.
            bool returnError = false;
            bool returnValue = true;
            int ii = 0;
            try
            {
                ii = Int32.Parse(EnteredAmount);
            }
            catch (ArgumentNullException)
            {
                returnError = true;
            }
            catch (ArgumentException)
            {
                returnError = true;
            }
            catch (OverflowException)
            {
                returnError = true;
            }
            catch (FormatException)
            {
                returnError = true;
            }
            finally
            {
                // A failed parse treats the amount as 0, so the limit check below still runs and
                // normally clears the error and enables OK. The caller then sets the parse
                // message.
                if (returnError)
                {
                    ii = 0;
                    returnValue = false;
                }
            }

            // Example with a limit of 100: "150" parses to 150, so the limit message is shown, OK
            // is disabled and true is returned. "abc" becomes 0, the error is cleared and false is
            // returned.
            if (ii > SmallAdjMaxAmount)
            {
                // The limit is shown in the current culture's currency format.
                epInt.SetError(txtPlusMinus5, "Difference amount cannot be more than max limit amount of " + m_SmallAdjustmentsLimit.ToString("C"));
                btnOk.Enabled = false;
                returnValue = true;
            }
            else
            {
                epInt.SetError(txtPlusMinus5, "");
                btnOk.Enabled = true;
            }

            return returnValue;
        }

        private void txtPlusMinus5_Validated(object sender, EventArgs e)
        {
            // Runs only after validation lets focus leave the box, so the label shows the last
            // text that passed through validation.
            lblLessThan.Text = txtPlusMinus5.Text;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Other options skip amount checks entirely, and the amount is passed back as it
            // stands.
            if (rb3.Checked)
            {//Validate that the small adjustment user has entered is valid
                bool result = ValidateSmallAdjAmount(txtPlusMinus5.Text, m_SmallAdjustmentsLimit);

                // Acceptance depends on the error text left on the box. A parse failure sets that
                // text here; the over-limit case sets it in ValidateSmallAdjAmount.
                if (!result)
                {
                    epInt.SetError(txtPlusMinus5, "Not an integer value.");
                    btnOk.Enabled = false;
                }
                if (epInt.GetError(txtPlusMinus5) != "")
                {
                    return;
                }
            }

            // Copies the option number and caption before the amount and flag are sent.
            GetSetSortOptions("get");

            try
            {
                // An amount that does not parse is passed back as 0.
                MyParentForm.DiffAmnt = Convert.ToInt32(txtPlusMinus5.Text);
            }
            catch (ArgumentException)
            {
                MyParentForm.DiffAmnt = 0;
            }
            catch (FormatException)
            {
                MyParentForm.DiffAmnt = 0;
            }
            catch (OverflowException)
            {
                MyParentForm.DiffAmnt = 0;
            }
            // Sent even when the checkbox is disabled, in which case it keeps the value loaded
            // from the parent.
            MyParentForm.ElimLessThan5 = chkPlusMinus5.Checked;
            // Setting DialogResult tells a modal caller that the parent's values were updated.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Pass "get" to copy the checked radio button to the parent, or any other value to check
        /// the button matching the parent's SortOption. The option number is the control name after
        /// its first two characters, so "rb3" is 3 and "rd0" is 0. Renaming a button changes the
        /// number it stands for.
        /// </summary>
        private void GetSetSortOptions(string type)
        {
            // grpOptions also holds the label, checkbox and text box, so each control is filtered
            // by type.
            for (int i = 0; i < grpOptions.Controls.Count; i++)
            {
                if (grpOptions.Controls[i].GetType().Name == "RadioButton")
                {
                    var rdButton = (RadioButton) grpOptions.Controls[i];

                    if (type == "get")
                    {
                        if (rdButton.Checked)
                        {
                            // For example, "rd5" gives 5 and "rb8" gives 8.
                            MyParentForm.SortOption = Convert.ToInt32(rdButton.Name.Substring(2));
                            if (rb3.Checked)
                            {
                                // Only the Difference option adds the amount to its caption, for
                                // example "Difference  <" + "5".
                                MyParentForm.SearchOptionCaption = rdButton.Text + lblLessThan.Text;
                            }
                            else
                            {
                                MyParentForm.SearchOptionCaption = rdButton.Text;
                            }
                            // Only the first checked button is used. If none is checked, the
                            // parent's SortOption and caption are not changed.
                            break;
                        }
                    }
                    else
                    {
                        // If no button name matches the parent's SortOption, nothing is checked.
                        // Checking or unchecking rb3 here also runs rb3_CheckedChanged.
                        if (Convert.ToInt32(rdButton.Name.Substring(2)) == MyParentForm.SortOption)
                        {
                            rdButton.Checked = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the saved radio button before the limit is read. MyParentForm must be assigned
        /// before the form loads, since this and rb3_CheckedChanged read it.
        /// </summary>
        private void SortOptions_Load(object sender, EventArgs e)
        {
            // Becomes true only when the limit read throws one of the two caught exception types.
            bool result = false;
            GetSetSortOptions("set");
	        try
	        {
                // The setting key is built from the trimmed checkbook ID. For example, " FIRST "
                // gives "SFIRSTMAXAMOUNT".
                m_SmallAdjustmentsLimit = Convert.ToInt32(data.ReadDMaxLimitAmount("S" + m_CheckBookID.Trim() + "MAXAMOUNT"));
	        }
	        catch (InvalidCastException)
	        {
                // Only this type and SqlException reset the limit; any other exception from the
                // read escapes Load.
                result = true;
	        }
	        catch (SqlException)
	        {
                result = true;
	        }
	        finally
	        {
		        // If the read fails, the limit becomes 0, so any positive difference entered is
		        // over the limit and blocks OK.
		        if(result)
                { m_SmallAdjustmentsLimit = 0;}
	        }			
            
            txtSmallAdjustmentLimit.Text = m_SmallAdjustmentsLimit.ToString("C");
            // Runs after GetSetSortOptions, so these values replace any set by rb3_CheckedChanged
            // during that call.
            txtPlusMinus5.Text = MyParentForm.DiffAmnt.ToString();
            chkPlusMinus5.Checked = MyParentForm.ElimLessThan5;
            lblLessThan.Text = MyParentForm.DiffAmnt.ToString();
            // Brings the dialog to the front once its fields are filled.
            Activate();
        }

        private void ShowHelp()
        {
            // The F1 key and the "?" button both open the same help topic through this method.
            clsCommon.ShowHelp(this, "21");
        }
        private void SortOptions_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
    }
}
