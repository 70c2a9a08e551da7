/*
 * Adjusts a parsed statement record according to the bank transaction code, after the base class
 * has filled it in. Code 108 turns the check-number field into a bank document note and takes the
 * location from the next field. Code 301 does the same with a numeric document and a "Cash-"
 * merchant ID. Code 169 reads card details from the description: the American Express rules run
 * first, and the Visa/MC rules run only when no "AMERICAN EXPRESS" text is found. Other codes keep
 * the base values.
 */
using System;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    /// <summary>
    /// Like BridaRioCustomFormat6, but checks Amex before Visa/MC, adds code 169, and prefixes the
    /// merchant ID with "Cash-" for cash.
    /// </summary>
    class BridaRioCustomFormat5 : BAIFFB
    {
        public BridaRioCustomFormat5()
        {
        }

        /// <summary>
        /// The base call runs first, so the per-code assignments below replace its values for these
        /// codes.
        /// </summary>
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            switch (BankCode)
            {
                case "108":
                    MerchantID = "";
                    CheckNumber = "0";
                    CreditCardType = "C";
                    // The field after the check-number field is the location, and "0" is treated
                    // as no location.
                    Location = strArrayPrevious[nCheckNumberIndex + 1];
                    if (Location == "0")
                    {
                        Location = "";
                    }
                    if (TransactionDescription.Length > 0)
                    {
                        TransactionDescription += " ";
                    }
                    // Example: description "DEP" with document 5512 becomes "DEP BANK DOCUMENT #
                    // 5512", while an empty description gets no leading space.
                    TransactionDescription = TransactionDescription + "BANK DOCUMENT # " + strArrayPrevious[nCheckNumberIndex];
                    break;

                case "169":
                    MerchantID = "";
                    CheckNumber = "0";
                    // MerchantID is cleared first, so it stays empty when neither card pattern
                    // matches. The card type ends as "A" when Amex text is present, otherwise "4".
                    ExtractMerchantID();
                    break;

                case "301":
                    CreditCardType = "C";
                    CheckNumber = "0";
                    string strDocument = "";
                    try
                    {
                        Location = "";
                        // If the record has no field after the check number, the
                        // IndexOutOfRangeException handler skips the rest and leaves Location
                        // empty.
                        strDocument = strArrayPrevious[nCheckNumberIndex + 1];
                        try
                        {
                            // Parsing through long drops leading zeros, so "00042" gives "42". Any
                            // parse failure leaves Location empty.
                            Location = long.Parse(strDocument).ToString();
                        }
                        catch (Exception)
                        {
                        }
                        // With "00042" the merchant ID is "Cash-42" and the description gains
                        // "BANK DOCUMENT # 42". A non-numeric document gives just "Cash-".
                        MerchantID = "Cash-" + Location;
                        if (TransactionDescription.Length > 0)
                        {
                            TransactionDescription += " ";
                        }
                        TransactionDescription = TransactionDescription + "BANK DOCUMENT # " + Location;
                    }
                    catch (IndexOutOfRangeException)
                    {
                    }
                    break;

                default:
                    break;
            }
        }

        protected override void ExtractMerchantID()
        {
            int nIndex = -1;

            // The Amex check returns its "AMERICAN EXPRESS" index, so Visa/MC runs only when that
            // text is absent.
            nIndex = CheckAmericanExpress();
            if (nIndex < 0)
            {
                nIndex = CheckVisaMC();
            }
        }

        private int CheckVisaMC()
        {
            int nIndex = 0;
            // The type is set before matching, so it is "4" even when "PRIVALIN" is missing or too
            // near the start.
            CreditCardType = "4";
            int nSaved;
            string strPrefix = "";

            nIndex = TransactionDescription.IndexOf("PRIVALIN");
            if (nIndex >= 0)
            {
                strPrefix = "PRIVALIN #";
            }
            // "PRIVALIN" must be at index 16 or later. The walk starts 16 characters back and
            // moves left to the previous space, and the 15 characters after that space are the
            // merchant ID; for example, "PRIVALIN" at 30 starts the walk at 14.
            if (nIndex >= 16)
            {
                nSaved = nIndex;
                nIndex -= 16;
                while (TransactionDescription.Substring(nIndex, 1) != " ")
                {
                    nIndex--;
                }
                nIndex++;
                MerchantID = TransactionDescription.Substring(nIndex, 15);
                nIndex = nSaved;
                // The location starts after the 10-character "PRIVALIN #" prefix, so at index 40
                // in the example above.
                nIndex += strPrefix.Length;
                // Reads the location only when four characters remain before the trimmed end,
                // which avoids running past a short description.
                if (nIndex <= TransactionDescription.Trim().Length - 4)
                {
                    Location = TransactionDescription.Substring(nIndex, 4).Trim();
                }
            }
            // Returns -1 when "PRIVALIN" is absent, its raw index when that is below 16, and
            // otherwise the location start.
            return nIndex;
        }

        private int CheckAmericanExpress()
        {
            int nIndex = TransactionDescription.IndexOf("AMERICAN EXPRESS");
            if (nIndex >= 0)
            {
                CreditCardType = "A";
                MerchantID = TransactionDescription.Substring(TransactionDescription.Length - 12, 12);
                // Matching " PRIVALIN " with its spaces requires the word to stand alone.
                int nStart = TransactionDescription.IndexOf(" PRIVALIN ");
                if (nStart >= 0)
                {
                    int nEnd = nStart;
                    // nEnd is the space before "PRIVALIN". The walk starts two characters left of
                    // it and moves back to the previous space, so "... 0123 PRIVALIN ..." yields
                    // the word "0123", length 4, used directly as the location.
                    nStart -= 2;
                    while (TransactionDescription.Substring(nStart, 1) != " ")
                    {
                        nStart--;
                    }
                    nStart++;
                    if (nEnd - nStart <= 4)
                    {
                        Location = TransactionDescription.Substring(nStart, nEnd - nStart).Trim();
                    }
                    else
                    {
                        try
                        {
                            // A word longer than four characters is kept only if its number form
                            // has at most four characters, e.g. "000123" gives "123". A
                            // non-numeric word leaves Location unchanged.
                            string strLocation = decimal.Parse(TransactionDescription.Substring(nStart, nEnd - nStart)).ToString();
                            if (strLocation.Length <= 4)
                            {
                                Location = strLocation;
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                }
            }
            return nIndex;
        }
    }
}
