/*
 * Tailors the base BAI import: the check-number index is set to 4 before the base lookup, whose
 * result is dropped for "0", and every row gets card type C.
 */
namespace BankRecStatementImport
{
    internal class BridaRioChaseBai : BAIFFB
    {
        protected override string GetCheckNumber ()
        {
            nCheckNumberIndex = 4;
            base.GetCheckNumber ();
            return "0";
        }

        protected override void PreSaveLastMinuteProcessing (System.Data.SqlClient.SqlConnection cn, System.Data.SqlClient.SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing (cn, trx);

            CreditCardType = "C";

            // A trimmed location longer than four characters clears both Location and MerchantID.
            if (Location.Trim ().Length > 4)
            {
                Location = "";
                MerchantID = "";
            }
        }
    }
}
