/*
 * Specialises the no-bank BAI import for code 175. Each override puts " 175 " into strBankCodes
 * before calling its base method. On save, a 175 row takes its merchant ID from the field after
 * the check-number index, and its location from that ID.
 */
namespace BankRecStatementImport
{
    internal class DorraTo : BaiNobankBase
    {
        protected override string GetCheckNumber()
        {
            strBankCodes = " 175 ";
            return base.GetCheckNumber();
        }

        protected override void AdjustLocationAndCheckNumbers(string fundsCode)
        {
            strBankCodes = " 175 ";
            base.AdjustLocationAndCheckNumbers(fundsCode);
        }

        protected override void PreSaveLastMinuteProcessing(System.Data.SqlClient.SqlConnection cn, System.Data.SqlClient.SqlTransaction trx)
        {
            strBankCodes = " 175 ";        
            base.PreSaveLastMinuteProcessing(cn, trx);
            if (BankCode == "175")
            {
                try
                {
                    // If strArrayPrevious has no element at that position, the exception is
                    // swallowed and MerchantID, Location and card type keep their earlier values.
                    MerchantID = this.strArrayPrevious[this.nCheckNumberIndex + 1];
                    // An all-zero merchant ID counts as none, and card type and location are left
                    // unchanged.
                    if (MerchantID == "00000000000")
                    {
                        MerchantID = "";
                    }
                    else
                    {
                        CreditCardType = "C";
                        // The location is the last five characters of the merchant ID; an ID
                        // shorter than five characters is used whole.
                        Location = MerchantID.Substring(System.Math.Max(0, MerchantID.Length - 5));
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                }
            } //175 checking
        } // PreSaveLastMinuteProcessing
    }
}
