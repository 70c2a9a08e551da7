/*
 * Adjusts a held BAI transaction just before it is saved, choosing by BankCode after the base step
 * has run. Type 108 and 301 records get card type "C" and check number "0". They also take a
 * location from the field after the check-number index in strArrayPrevious and have "BANK DOCUMENT
 * #" appended to the description. Type 165 records are searched for description markers to fill
 * MerchantID, Location and CreditCardType. Any other code, or a null code, keeps what the base
 * step set.
 */
namespace BankRecStatementImport
{
    using System;
    using System.Data.SqlClient;

    internal class BridaRioCustomFormat3 : BAIFFB
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            int position;
            int spaceIndex;
            // The base step runs first, so every field set below overrides it.
            base.PreSaveLastMinuteProcessing(cn, trx);
            string remainder = "";
            string bankCode = this.BankCode;
            if (bankCode == null)
            {
                return;
            }
            // Code 108 is handled in the final else branch.
            if (!(bankCode == "108"))
            {
                if (bankCode == "165")
                {
                    // Both fields are cleared first, so a 165 record without a recognised marker
                    // is saved with an empty MerchantID and check number "0".
                    this.MerchantID = "";
                    this.CheckNumber = "0";
                    // Merchant ID is the number after "PMT INFO:" and location is the number after
                    // "AMERICAN STORAGE #". Each ends at the next space, or at the end of the
                    // text.
                    if (this.TransactionDescription.Contains("TRANSFIRST"))
                    {
                        this.CreditCardType = "4";
                        // For example, "PMT INFO:000123 REF" gives remainder "000123 REF",
                        // spaceIndex 6 and MerchantID "123". If the number runs to the end of the
                        // text, the whole remainder is used. A space right after the marker gives
                        // an empty string, a FormatException and an empty MerchantID.
                        if ((position = this.TransactionDescription.IndexOf("PMT INFO:")) != -1)
                        {
                            position += "PMT INFO:".Length;
                            try
                            {
                                remainder = this.TransactionDescription.Substring(position);
                                spaceIndex = remainder.IndexOf(" ") < 0 ? remainder.Length : remainder.IndexOf(" ");
                                this.MerchantID = decimal.Parse(this.TransactionDescription.Substring(position, spaceIndex)).ToString();
                            }
                            catch (FormatException)
                            {
                                this.MerchantID = "";
                            }
                        }
                        if ((position = this.TransactionDescription.IndexOf("AMERICAN STORAGE #")) != -1)
                        {
                            position += "AMERICAN STORAGE #".Length;
                            try
                            {
                                remainder = this.TransactionDescription.Substring(position);
                                spaceIndex = remainder.IndexOf(" ") < 0 ? remainder.Length : remainder.IndexOf(" ");
                                // int.Parse drops leading zeros, so "#0042" yields Location "42";
                                // overflow or non-digits leave Location empty.
                                this.Location = int.Parse(this.TransactionDescription.Substring(position, spaceIndex)).ToString();
                            }
                            catch (OverflowException)
                            {
                                this.Location = "";
                            }
                            catch (FormatException)
                            {
                                this.Location = "";
                            }
                        }
                    }
                    else if (this.TransactionDescription.Contains("AMERICAN EXPRESS"))
                    {
                        this.CreditCardType = "A";
                        // MerchantID is the number right after this marker, up to the next space.
                        if ((position = this.TransactionDescription.IndexOf("INDN:AMERICAN STO")) != -1)
                        {
                            position += "INDN:AMERICAN STO".Length;
                            try
                            {
                                remainder = this.TransactionDescription.Substring(position);
                                spaceIndex = remainder.IndexOf(" ");
                                this.MerchantID = decimal.Parse(this.TransactionDescription.Substring(position, spaceIndex)).ToString();
                            }
                            catch (FormatException)
                            {
                                this.MerchantID = "";
                            }
                        }
                        // Location is the number after this marker, ending at the next space or at
                        // the end of the text.
                        if ((position = this.TransactionDescription.IndexOf("DES:SETTLEMENT ID:")) != -1)
                        {
                            position += "DES:SETTLEMENT ID:".Length;
                            try
                            {
                                remainder = this.TransactionDescription.Substring(position);
                                spaceIndex = remainder.IndexOf(" ") < 0 ? remainder.Length : remainder.IndexOf(" ");
                                this.Location = int.Parse(this.TransactionDescription.Substring(position, spaceIndex)).ToString();
                            }
                            catch (OverflowException)
                            {
                                this.Location = "";
                            }
                            catch (FormatException)
                            {
                                this.Location = "";
                            }
                        }
                    }
                }
                else if (bankCode == "301")
                {
                    this.CreditCardType = "C";
                    this.CheckNumber = "0";
                    string documentNumber = "";
                    try
                    {
                        // If the index is past the end of strArrayPrevious, the rest is skipped:
                        // Location stays empty, and MerchantID and the description keep their
                        // earlier values.
                        this.Location = "";
                        // A document number such as "000567" becomes Location "567". If parsing
                        // fails, Location stays empty and MerchantID becomes "Cash-".
                        documentNumber = this.strArrayPrevious[this.nCheckNumberIndex + 1];
                        try
                        {
                            this.Location = long.Parse(documentNumber).ToString();
                        }
                        catch (SystemException)
                        {
                        }
                        this.MerchantID = "Cash-" + this.Location;
                        if (this.TransactionDescription.Length > 0)
                        {
                            this.TransactionDescription = this.TransactionDescription + " ";
                        }
                        this.TransactionDescription = this.TransactionDescription + "BANK DOCUMENT # " + this.Location;
                    }
                    catch (IndexOutOfRangeException)
                    {
                    }
                }
            }
            else
            {
                this.MerchantID = "";
                this.CheckNumber = "0";
                this.CreditCardType = "C";
                // The field is used as written, not parsed, and only an exact "0" is blanked.
                this.Location = this.strArrayPrevious[this.nCheckNumberIndex + 1];
                if (this.Location == "0")
                {
                    this.Location = "";
                }
                if (this.TransactionDescription.Length > 0)
                {
                    this.TransactionDescription = this.TransactionDescription + " ";
                }
                // Unlike the 301 branch, the number appended here is the field at the check-number
                // index itself, not the location field.
                this.TransactionDescription = this.TransactionDescription + "BANK DOCUMENT # " + this.strArrayPrevious[this.nCheckNumberIndex];
            }
        }
    }
}
