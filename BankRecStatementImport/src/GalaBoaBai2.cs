/*
 * Handles the last step before a Gala BAI record is saved, for bank codes 399 and 165. The
 * override first runs the parent's processing, then blanks MerchantID, Location and
 * CreditCardType, so for other codes any merchant ID or card type the parent set is dropped. For
 * the two codes it derives a merchant ID and card type from description keywords, moves a nonzero
 * check number into the description, and sets CheckNumber to "0".
 */
#define MASKED

#define Custom
#define GalaBoaBai2
#define BankGalaBaiFile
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
    internal class GalaBoaBai2 : GalaBoaBai
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            MerchantID = "";
            Location = "";
            CreditCardType = "";

            if (BankCode == "399" || BankCode == "165")   
            {   //other banks have same code
                // Extraction reads the description before the document number is appended, so the
                // added text cannot act as a marker or as the space that ends an ID.
                ExtractMerchantID();
                //CheckNumber is actual check number; MerchantID is flagg for DEPOSIT
                if (CheckNumber.Length > 0 && CheckNumber != "0")
                {
                    if (TransactionDescription.Length > 0)
                        TransactionDescription += " ";
                    TransactionDescription += "BANK DOCUMENT NUMBER " + CheckNumber;
                }

                // Bank reporting file uses reference number in c:114 whenever this value is populated.
                // Gala ignores the field and goes to 2nd sub-record 16 for transaction number.
                // For B of A, always use c:114.
                CheckNumber = "0";
            }
        }



        // copied from Gala/BOA2
        protected override void ExtractMerchantID()
        {
            string sMerchantID = "";
            // Keyword checks are case-sensitive and tried in order, and the first keyword found
            // decides the branch. If that branch's ID comes back empty, the fields keep the blank
            // values the caller set.
            int n = TransactionDescription.IndexOf("BANKCARD SYS");
            if (n != -1)
            {   //system 1
                n = TransactionDescription.IndexOf("DEP ID:");
                if (n != -1)
                {
                    sMerchantID = ExtractMerchantID("DEP ID:");
                    if (sMerchantID.Length > 0 && Char.IsDigit(sMerchantID[0]))
                    {   //set merchanid only if correct format
                        MerchantID = sMerchantID;
                        CreditCardType = "4";
                        return;
                    }
                }
            }
            else
            {   //system 2
                n = TransactionDescription.IndexOf("BA Merchant Sv.");
                if (n != -1)
                {
                    sMerchantID = ExtractMerchantID("DES:CRED CARD  ID:");
                    if (sMerchantID.Length > 0)
                    {
                        //set merchanid only if correct format
                        MerchantID = sMerchantID;
                        CreditCardType = "4";
                        return;
                    }
                }
                else
                {
                    n = TransactionDescription.IndexOf("AMERICAN EXPRESS");
                    if (n != -1)
                    {
                        sMerchantID = ExtractMerchantID("DES:SETTLEMENT ID:");
                        if (sMerchantID.Length > 0)
                        {
                            MerchantID = sMerchantID;
                            CreditCardType = "A";
                            return;
                        }
                    }
                    else
                    {
                        n = TransactionDescription.IndexOf("DISCOVER NETWORK");
                        if (n != -1)
                        {
                            sMerchantID = ExtractMerchantID("DES:SETTLEMENT ID:");
                            if (sMerchantID.Length > 0)
                            {
                                MerchantID = sMerchantID;
                                CreditCardType = "6";
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the trimmed text after the first occurrence of the marker, up to the next space.
        /// For example, "DEP ID:12345 X" with marker "DEP ID:" gives "12345". A missing marker, or
        /// an ID at the very end with no space after it, gives "".
        /// </summary>
        private string ExtractMerchantID(string strSearchString)
        {
            string ret = "";
            int n = TransactionDescription.IndexOf(strSearchString);
            if (n != -1)
            {
                n += strSearchString.Length;
                // m is relative to n, so Substring(n, m) takes exactly the m characters before
                // that space. A space directly after the marker gives m = 0 and an empty ID.
                int m = TransactionDescription.Substring(n).IndexOf(" ");
                if (m != -1)
                    ret = TransactionDescription.Substring(n, m).Trim();
            }

            return ret;
        }

    }
}
