/*
 * Cleans up BAI statement lines for this bank just before they are saved. It clears the merchant
 * and card fields, zeroes a check number that only repeats text inside the description for deposit
 * bank codes, then reparses the description for merchant ID, card type and location.
 * ExtractMerchantID tries the sub-account, TRANSFIRST and American Express patterns in that order
 * and stops at the first that returns a non-negative position. The deposit bank-code list comes
 * from the database on first use and is cached per instance for later lines.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Collections.Generic;


namespace BankRecStatementImport
{
    public class BAI_BRIDARIO : BAIImportBase
    {
        /// <summary>
        /// Empty means not loaded yet or the last load threw, so the next lookup queries the
        /// database again.
        /// </summary>
        List<string> lstBankCodes = new List<string>();

        // To be customized for each bank ***************************************
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            MerchantID     = "";
            CreditCardType = "";

            if ((IsBankCodeForDeposit(cn, trx, BankCode) == true)
             && (CheckNumber != "0"))
            {
                // Stays "0" when CheckNumber is not numeric, which skips the padded searches
                // below.
                string strCheckNumber = "0";

                // Parsing drops leading zeros, e.g. "000123" becomes "123", giving the unpadded
                // form searched for below.
                try { strCheckNumber = decimal.Parse(CheckNumber).ToString(); }
                catch(FormatException) { }

                // Search for the check number as given, then padded and unpadded
                int intSearchPlace = TransactionDescription.IndexOf(CheckNumber);
                if (intSearchPlace < 0)
                {
                    if (strCheckNumber != "0")
                    {
                        intSearchPlace = TransactionDescription.IndexOf("0" + strCheckNumber + " ");
                        if (intSearchPlace < 0)
                            intSearchPlace = TransactionDescription.IndexOf(" " + strCheckNumber + " ");
                    }
                }
                // A check number found in the description is treated as part of the text rather
                // than a real check.
                if (intSearchPlace >= 0)
                    CheckNumber = "0";
            }

			ExtractMerchantID();

            // These bank codes override any card type set by the description parsing.
            if ((BankCode == "301") || (BankCode == "566") || (BankCode == "695"))
                CreditCardType = "C";
        }

        private int CheckAmericanExpress()
        {
            int intVisaMC = TransactionDescription.IndexOf("AMERICAN EXPRESS");

			if (intVisaMC >= 0)
			{
				CreditCardType 	= "A";
				MerchantID 		= TransactionDescription.Substring(TransactionDescription.Length - 10, 10);

				int intLoc = TransactionDescription.IndexOf("PRIVALIN");
				if(intLoc >= 0)
				{
					// The token before PRIVALIN ends at the character just before it; walk back to
					// the previous space to find its start.
					int intEnd	= intLoc - 1;
					int intBegin = intLoc - 2;
					while (TransactionDescription.Substring(intBegin, 1) != " ")
						intBegin--;

					//locate
					intBegin++; //remove leading space
					if(intEnd - intBegin <= 4)
						Location = TransactionDescription.Substring(intBegin, intEnd - intBegin).Trim();
					else
					{
						// Longer tokens count only if numeric with at most four digits once
						// leading zeros drop, e.g. "000042" gives "42".
						try
						{
							string strTest = decimal.Parse(TransactionDescription.Substring(intBegin, intEnd - intBegin)).ToString();
							if(strTest.Length <= 4)
								Location 	= strTest;
						}
						catch(FormatException)
						{
						}

					}
				}
			}

			return intVisaMC;
        }

		private int CheckSubAccount()
		{
			int intLoc = CheckForSubstring("SUB ACCT", "O");
			return intLoc;
		}

        private int CheckVisaMC()
        {
            int intVisaMC = TransactionDescription.IndexOf("TRANSFIRST");

            if (intVisaMC >= 0)
            {
				CreditCardType = "4";
				int intNumBegin, intNumTranStart;
				string strTranLoc = "";
				intVisaMC = TransactionDescription.IndexOf("PRIVALIN");
				if(intVisaMC >= 0)
					strTranLoc = "PRIVALIN";

				// The merchant ID is the 15 characters after the last space at least 16 characters
				// before PRIVALIN.
				if (intVisaMC >= 16)
				{
					intNumTranStart = intVisaMC;
					intVisaMC -= 16;
					while (TransactionDescription.Substring(intVisaMC, 1) != " ")
						intVisaMC--;

                    intNumBegin = intVisaMC + 1;

                    MerchantID = TransactionDescription.Substring(intNumBegin, 15);

					// take the 4 characters following strTranLoc
					intVisaMC = intNumTranStart;
					intVisaMC += strTranLoc.Length;
					Location = TransactionDescription.Substring(intVisaMC, 4).Trim();

				}
            }

            // Returns -1 when TRANSFIRST or PRIVALIN is missing, so American Express is still
            // tried afterwards.
            return intVisaMC;
        }

		protected int CheckForSubstring(string strSearchString, string strCreditCardType)
		{
			int intLoc = TransactionDescription.IndexOf(strSearchString);
			if (intLoc >= 0)
			{
				// Skips the search text plus one space; "SUB ACCT 12345 XYZ" yields MerchantID
				// "12345".
				intLoc += (strSearchString + " ").Length;
				try
				{
					MerchantID = TransactionDescription.Substring(intLoc);
					string [] arrSplit = MerchantID.Split(Convert.ToChar(" "));
					for(int i = 0; i < arrSplit.Length; i++)
					{
						if(arrSplit[i].Trim().Length > 0)
						{
							MerchantID = arrSplit[i];
							break;
						}
					}
					MerchantID = MerchantID.Replace(" ", "");
					CreditCardType = strCreditCardType;
				}
				catch(ArgumentOutOfRangeException)
				{
				}
			}
			// The offset just past the separator, or -1 when absent; if that offset runs past the
			// end, Substring throws and MerchantID and card type keep their values.
			return intLoc;
		}

		protected override void ExtractMerchantID()
		{
			int intLoc = CheckSubAccount();
			if(intLoc < 0)
				intLoc = CheckVisaMC();
			if(intLoc < 0)
				intLoc = CheckAmericanExpress();
		}

        private bool IsBankCodeForDeposit(SqlConnection cn, SqlTransaction trx, string strBankCode)
        {
            bool blnForDeposit = false;

            if (lstBankCodes.Count == 0)
            {
                try
                {
                    DataSet dsBanks = BankImportSysaNor.BANK_REC_GET_BANK_CODES_FOR_DEPOSITS(cn, trx);

                    for (int i = 0; i < dsBanks.Tables[0].Rows.Count; i++)
                    {
                        lstBankCodes.Add(dsBanks.Tables[0].Rows[i][0].ToString());
                    }

                    // These fixed codes are appended only when the query and row loop finish
                    // without throwing.
                    lstBankCodes.Add("397");
                    lstBankCodes.Add("469");
                    lstBankCodes.Add("566");
                }
                catch (SqlException) { }
                catch (FormatException) { }
            }

            blnForDeposit = lstBankCodes.Contains(strBankCode);

            return blnForDeposit;
        }

        protected override void AdjustLocationAndCheckNumbers(string fundsCode)
        {
            // The field just before the check number becomes the location; if it equals the check
            // number, that check number is zeroed.
            Location = strArray[nCheckNumberIndex - 1];

            if (Location == CheckNumber)
                CheckNumber = "0";
        }
    }
}
