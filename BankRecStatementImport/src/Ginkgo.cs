/*
 * Adjusts a BAI record just before it is saved. After the base processing it clears Location and
 * fills MerchantID from keywords in the description. For bank codes below 400, or equal to 451 or
 * 555, it then moves a nonzero check number into the description and sets it to "0". A bank code
 * that is not an integer skips that step.
 */
#define MASKED


#define Ginkgo
#define BankGinkgoBaiFile
#define BankRecon
//BUG#85209 - PVCS 
#define PVCS

#region using

using System;
using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;

#endregion

namespace BankRecStatementImport
{
    internal class Ginkgo : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            Location = "";
            // This must run before the check number is zeroed, because the DEPOSIT RECON and
            // COMMERCIAL DEP branch copies CheckNumber as the merchant ID.
            ExtractMerchantID();
            try
            {
                // The condition holds for codes under 400, for 555 and for 451: "301" and "451"
                // qualify, and "475" does not.
                if (!(int.Parse(BankCode) >= 400 && BankCode != "555") || BankCode == "451")
                {
                    //CheckNumber is actual check number; MerchantID is flagg for DEPOSIT
                    if (CheckNumber.Length > 0 && CheckNumber != "0")
                    {
                        if (TransactionDescription.Length > 0)
                            TransactionDescription += " ";
                        TransactionDescription += "BANK DOCUMENT NUMBER " + CheckNumber;

                        // Bank reporting file uses reference number in c:114 whenever this value is populated.
                        // Gala ignores the field and goes to 2nd sub-record 16 for transaction number.
                        CheckNumber = "0";
                    }
                }
            }
            catch (FormatException) { } //ignore the check if incorrect BankCode
        }

        #region containing copy
        protected override void ExtractMerchantID()
        {
            string sMerchantID = "";
            // Each block runs only while n is still -1, so the first keyword found wins, in the
            // order written. MerchantID is assigned once at the end and is empty if nothing
            // matches.
            int n = TransactionDescription.IndexOf("CO. ID.");
            if (n != -1)
            {   //keep only the 1st part - the second holds the tran. type 
                // Skips the marker and one space, then keeps the first word: "CO. ID. 1234567
                // SALE" gives "1234567".
                n += "CO. ID. ".Length;
                string[] s1 = TransactionDescription.Substring(n).Split(" ".ToCharArray());
                sMerchantID = s1[0];
            }
            
            if (n == -1)
            {
                n = TransactionDescription.IndexOf("TSYS MERCHANT");
                if (n != -1)
                {
                    // Skips any spaces after the marker and keeps the rest of the description:
                    // "TSYS MERCHANT   998877" gives "998877".
                    n += "TSYS MERCHANT".Length;
                    while (n < TransactionDescription.Length && TransactionDescription[n] == ' ') n++;
                    sMerchantID = TransactionDescription.Substring(n);
                }
            }

            if (n == -1)
            {
                n = TransactionDescription.IndexOf("REMITTANCE RENTPAYMENT");
                if (n != -1)
                {
                    n += "REMITTANCE RENTPAYMENT".Length;
                    while (n < TransactionDescription.Length && TransactionDescription[n] == ' ')
                        n++;
                    sMerchantID = TransactionDescription.Substring(n).ToUpper();
                }
            }
            
            if (n == -1)
            {
                if (TransactionDescription.Contains("DEPOSIT RECON") || 
                    TransactionDescription.Contains("COMMERCIAL DEP"))

                {
                    sMerchantID = CheckNumber;
                    n = 0;
                }
            }
            if (n == -1)
            {
                n = TransactionDescription.IndexOf("ACH CREDIT");
                if (n != -1)
                {
                    // must be COMMERCIAL DEP searching for settlement ... BBRx/ts
                    n = TransactionDescription.IndexOf("Settlement"); 
                    if (n != -1)
                    {
                        int m = TransactionDescription.IndexOf("BBR "); 
                        if (m != -1)
                        {
                            // Takes the text from the start of "Settlement" through the first
                            // character of "BBR ", so "Settlement 12 BBR" gives "Settlement 12 B".
                            sMerchantID = TransactionDescription.Substring(n, (m - n) + 1);
                        }
                    }
                }
            }
            MerchantID = sMerchantID;
        }
        #endregion
    }
}
