/*
 * Shared helper for BAI code 175 rows. A non-empty, non-zero check number is normalised, appended
 * to the description as STORE NUMBER and copied into MerchantID and Location. CheckNumber is then
 * always reset to "0" and card type set to C.
 */
namespace BankRecStatementImport
{
    internal class LannoVanCommon
    {
        static public void ProcessCheckNumberForBAI175 (ref string CheckNumber, ref string TransactionDescription, ref string MerchantID, ref string CreditCardType, ref string Location)
        {
            if (CheckNumber.Length > 0 && CheckNumber != "0")
            {
                CheckNumber = BAIImportBase.CanonicalCheckNumber (CheckNumber);
                if (TransactionDescription.Length > 0)
                {
                    TransactionDescription = TransactionDescription + " ";
                }
                TransactionDescription += "STORE NUMBER " + CheckNumber;
                MerchantID = CheckNumber;
                Location = MerchantID;
                // Location is cleared when the normalised number comes out as "0".
                if (Location == "0")
                {
                    Location = "";
                }
            }
            CheckNumber = "0";
            CreditCardType = "C";
        }
    }
}
