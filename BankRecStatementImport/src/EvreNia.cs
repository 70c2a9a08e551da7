/*
 * Post-processes each parsed BAI row for one bank just before it is saved. After the base step it
 * clears location, merchant ID and card type. It then takes a two-character location from
 * strArrayPrevious and folds the check number into the description for most codes. For code 165 it
 * pulls a merchant ID and card type out of the description to build a deposit number. The helpers
 * all read and rewrite TransactionDescription, so their order in PreSaveLastMinuteProcessing
 * decides the final text.
 */
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    internal class EvreNia : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing (cn, trx);

            Location = "";
            MerchantID = "";
            CreditCardType = "";

            // Code 475 keeps an empty location. Every other code uses the last two characters of
            // the field at nCheckNumberIndex, so "004512" gives "12".
            if (BankCode != "475")
            {
                Location = this.strArrayPrevious[this.nCheckNumberIndex];
                Location = Location.Substring (Location.Length - 2);
            }

            // True for codes below 400, for 455, 555, 666, 698 and 937, and for 938; false for
            // other codes of 400 and up. So "165" enters and "475" does not. BankCode must parse
            // as an integer.
            if (!(int.Parse (BankCode) >= 400 && BankCode != "455" && BankCode != "666" && BankCode != "555" && BankCode != "698" && BankCode != "937") || BankCode == "938")
            {
                // The prefix is added while CheckNumber still holds the document number. For the
                // listed codes the number is then copied into MerchantID, and CheckNumber is set
                // to "0" in every case.
                AppendDocumentNumberToDescription ();
                if (BankCode == "301" ||
                    BankCode == "399" ||
                    BankCode == "455" ||
                    BankCode == "666" ||
                    BankCode == "698" ||
                    BankCode == "937" ||
                    BankCode == "938")
                {
                    MerchantID = CheckNumber;
                }
                CheckNumber = "0";
            }

            switch (BankCode)
            {
                case "165":
                    ExtractMerchantID ();
                    // The card type comes from ExtractMerchantID: "A" builds an AM deposit number
                    // and "4" builds VM. An empty type, from no marker or no ID, builds OT.
                    switch (CreditCardType)
                    {
                        case "A":
                            BuildDepositNumber ("AM");
                            break;

                        case "4":
                            BuildDepositNumber ("VM");
                            break;

                        default:
                            BuildDepositNumber ("OT");
                            break;
                    }
                    break;

                case "301":
                case "399":
                case "455":
                case "666":
                case "698":
                case "937":
                case "938":
                    // These codes overwrite whatever card type was set with C.
                    CreditCardType = "C";
                    BuildDepositNumber ("CA");
                    break;
            }
        }

        private void AppendDocumentNumberToDescription ()
        {
            // An empty description stays empty. Otherwise a space is appended and the prefix
            // added, so "ABC" with check 123 becomes "BANK DOCUMENT NUMBER 123 ABC " with a
            // trailing space.
            if (TransactionDescription.Length > 0)
            {
                TransactionDescription += " ";
                TransactionDescription = "BANK DOCUMENT NUMBER " + CheckNumber + " " + TransactionDescription;
            }
        }
        
        private void BuildDepositNumber (string strType)
        {
            // Builds location-type-yyyyMMdd from CheckClearedDate, with month and day zero-padded.
            // For example location "12" and type "AM" give "12-AM-" followed by the eight-digit
            // date.
            string strResult = this.Location + "-" + strType + "-";
            strResult += CheckClearedDate.Year.ToString () + CheckClearedDate.Month.ToString ("00") + CheckClearedDate.Day.ToString ("00");

            if (TransactionDescription.Length > 0)
            {
                TransactionDescription += " ";
            }
            TransactionDescription += "DEPOSIT NUMBER " + strResult;
        }

        protected override void ExtractMerchantID ()
        {
            string id = "";

            // Markers are tried in the order shown, and the first one present decides: its label
            // is searched even if it yields nothing, and later markers are not examined. A found
            // ID sets card type A for American Express and 4 for the other two.
            int n = TransactionDescription.IndexOf ("AMERICAN EXPRESS");
            if (n != -1)
            {
                id = ExtractMerchantID ("DES:SETTLEMENT ID:");
                if (id.Length > 0)
                {
                    MerchantID = id;
                    CreditCardType = "A";
                }
                return;
            }

            n = TransactionDescription.IndexOf ("GLOBAL PAY");
            if (n != -1)
            {
                id = ExtractMerchantID ("DES:GLOBAL DEP ID:");
                if (id.Length > 0)
                {
                    MerchantID = id;
                    CreditCardType = "4";
                }
                return;
            }

            n = TransactionDescription.IndexOf ("BANKCARD SYS");
            if (n != -1)
            {
                id = ExtractMerchantID ("DES:COMB. DEP. ID:");
                if (id.Length > 0)
                {
                    MerchantID = id;
                    CreditCardType = "4";
                }
                else
                {
                    // BANKCARD SYS descriptions fall back to the net settlement label when the
                    // combined deposit label gives no ID.
                    id = ExtractMerchantID ("DES:NET SETLMT ID:");
                    if (id.Length > 0)
                    {
                        MerchantID = id;
                        CreditCardType = "4";
                    }
                }
            }
        }

        private string ExtractMerchantID (string strSearchString)
        {
            string id = "";

            int n = TransactionDescription.IndexOf (strSearchString);
            if (n != -1)
            {
                n += strSearchString.Length;

                // The ID runs from just after the label to the next space, so "DES:SETTLEMENT
                // ID:12345 INDN" gives "12345". If no space follows the label, or a space comes
                // right after it, the result is empty.
                int n2 = TransactionDescription.Substring (n).IndexOf (" ");
                if (n2 != -1)
                {
                    id = TransactionDescription.Substring (n, n2).Trim ();
                }
            }

            return id;
        }
    }
}
