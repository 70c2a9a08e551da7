/*
 * Reworks a parsed statement line just before it is saved. It picks the card type, merchant ID,
 * location and description text from BankCode and from marker text inside TransactionDescription.
 * PreSaveLastMinuteProcessing runs the inherited step first, then overwrites fields for codes 108,
 * 165 and 301, reading document numbers from the inherited strArrayPrevious array around
 * nCheckNumberIndex. ExtractMerchantID is a second route: it tries the American Express layout
 * and, when that finds nothing, the PRIVALIN layout. Both helpers write CreditCardType, MerchantID
 * and Location directly as shared state instead of returning them.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    class BridaRioCustomFormat6 : BAIFFB
    {
        public BridaRioCustomFormat6()
        {
        }

        /// <summary>
        /// Base processing runs first so that the fields it fills can be replaced here; any
        /// BankCode other than 108, 165 and 301 keeps the base results unchanged.
        /// </summary>
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            string strRemainder;
            int nEnd;
            int nIndex;

            switch (BankCode)
            {
                // Code 108 takes Location from the slot after nCheckNumberIndex, where "0" means
                // no location, and adds the slot at nCheckNumberIndex to the description as a bank
                // document number.
                case "108":
                    MerchantID = "";
                    CheckNumber = "0";
                    CreditCardType = "C";
                    Location = strArrayPrevious[nCheckNumberIndex + 1];
                    if (Location == "0")
                    {
                        Location = "";
                    }
                    // The separating space is added only when text already exists, so an empty
                    // description starts directly with "BANK DOCUMENT # ".
                    if (TransactionDescription.Length > 0)
                    {
                        TransactionDescription += " ";
                    }
                    TransactionDescription = TransactionDescription + "BANK DOCUMENT # " + strArrayPrevious[nCheckNumberIndex];
                    break;

                // Code 165 clears the merchant ID and check number, then parses by processor.
                // TransFirst text gives type "4" and American Express text gives type "A". Any
                // other description leaves CreditCardType as the base step set it.
                case "165":
                    MerchantID = "";
                    CheckNumber = "0";
                    if (TransactionDescription.Contains("TRANSFIRST"))
                    {
                        CreditCardType = "4";
                        // First pass takes the merchant ID as the text between "PMT INFO:" and
                        // "PRIVALIN".
                        nIndex = TransactionDescription.IndexOf("PMT INFO:");
                        if (nIndex != -1)
                        {
                            nIndex += "PMT INFO:".Length;
                            // When "PRIVALIN" is missing, nEnd is -1, Substring throws
                            // ArgumentOutOfRangeException, and the merchant ID falls back to
                            // empty.
                            try
                            {
                                strRemainder = TransactionDescription.Substring(nIndex);
                                nEnd = strRemainder.IndexOf("PRIVALIN");
                                // Substring length is nEnd, measured from nIndex in strRemainder,
                                // so it equals the distance from the tag to "PRIVALIN". Example:
                                // "PMT INFO:12345PRIVALIN" gives nEnd 5 and merchant "12345".
                                MerchantID = TransactionDescription.Substring(nIndex, nEnd);
                            }
                            catch (FormatException)
                            {
                                MerchantID = "";
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                MerchantID = "";
                            }
                        }

                        // Second pass finds the four characters after "PRIVALIN " or "PRIVALIN #"
                        // and uses them as the location.
                        nIndex = TransactionDescription.IndexOf("PMT INFO:");
                        if (nIndex != -1)
                        {
                            nIndex += "PMT INFO:".Length;
                            try
                            {
                                strRemainder = TransactionDescription.Substring(nIndex);
                                // Uses the "PRIVALIN " form when it is found after the first
                                // character past the tag; otherwise it measures to the end of
                                // "PRIVALIN #".
                                if (strRemainder.IndexOf("PRIVALIN ") > 0)
                                {
                                    nEnd = strRemainder.IndexOf("PRIVALIN ") + "PRIVALIN ".Length;
                                }
                                else
                                {
                                    nEnd = strRemainder.IndexOf("PRIVALIN #") + "PRIVALIN #".Length;
                                }
                                // Location is the four characters just past the matched form, so
                                // "PRIVALIN #0042" gives "0042".
                                Location = strRemainder.Substring(nEnd, 4);
                            }
                            catch (FormatException)
                            {
                                Location = "";
                            }
                        }
                    }
                    else if (TransactionDescription.Contains("AMERICAN EXPRESS"))
                    {
                        CreditCardType = "A";
                        // The merchant ID runs from after "INDN:AMERICAN STO" to the next space or
                        // the end of the text. decimal.Parse drops leading zeros, so "00789 CO"
                        // gives "789", and non-numeric text gives an empty ID.
                        nIndex = TransactionDescription.IndexOf("INDN:AMERICAN STO");
                        if (nIndex != -1)
                        {
                            nIndex += "INDN:AMERICAN STO".Length;
                            try
                            {
                                strRemainder = TransactionDescription.Substring(nIndex);
                                nEnd = strRemainder.IndexOf(" ");
                                if (nEnd < 0)
                                {
                                    nEnd = strRemainder.Length;
                                }
                                MerchantID = decimal.Parse(TransactionDescription.Substring(nIndex, nEnd)).ToString();
                            }
                            catch (FormatException)
                            {
                                MerchantID = "";
                            }
                        }

                        // Location is the settlement ID up to the next space, passed through
                        // int.Parse. "0042" becomes "42", and text that is not a whole number or
                        // exceeds int range leaves Location empty.
                        nIndex = TransactionDescription.IndexOf("DES:SETTLEMENT ID:");
                        if (nIndex != -1)
                        {
                            nIndex += "DES:SETTLEMENT ID:".Length;
                            try
                            {
                                strRemainder = TransactionDescription.Substring(nIndex);
                                nEnd = strRemainder.IndexOf(" ");
                                if (nEnd < 0)
                                {
                                    nEnd = strRemainder.Length;
                                }
                                Location = int.Parse(TransactionDescription.Substring(nIndex, nEnd)).ToString();
                            }
                            catch (OverflowException)
                            {
                                Location = "";
                            }
                            catch (FormatException)
                            {
                                Location = "";
                            }
                        }
                    }
                    break;

                // Code 301 reads the document number from the slot after nCheckNumberIndex.
                // long.Parse strips leading zeros, so "000457" becomes "457", which then serves as
                // Location, MerchantID and the description's document number.
                case "301":
                    CreditCardType = "C";
                    CheckNumber = "0";
                    string strDocument = "";
                    try
                    {
                        // Location is cleared before the array read. If the slot lies past the
                        // array's end, the IndexOutOfRangeException handler leaves Location empty
                        // and MerchantID and the description untouched.
                        Location = "";
                        strDocument = strArrayPrevious[nCheckNumberIndex + 1];
                        try
                        {
                            // Any parse failure, whether non-numeric or too large, leaves Location
                            // empty, and that empty value still flows into MerchantID and the
                            // description.
                            Location = long.Parse(strDocument).ToString();
                        }
                        catch (SystemException)
                        {
                        }
                        MerchantID = Location;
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

        /// <summary>
        /// Tries American Express first and falls back to Visa/MC only when the Amex check
        /// returns a negative index, as Amex descriptions also carry the location marker.
        /// </summary>
        protected override void ExtractMerchantID()
        {
            int nIndex = -1;

            // CheckAmericanExpress returns -1 only when "AMERICAN EXPRESS" is absent, and that is
            // the case in which the PRIVALIN layout is tried.
            nIndex = CheckAmericanExpress();
            if (nIndex < 0)
            {
                nIndex = CheckVisaMC();
            }
        }

        /// <summary>
        /// Reads the PRIVALIN layout: a 15-character merchant ID word before the marker and a
        /// location after it.
        /// </summary>
        private int CheckVisaMC()
        {
            int nIndex = 0;
            // Card type is set to "4" before matching, so it stays "4" even when no Visa/MC text
            // is found.
            CreditCardType = "4";
            int nSaved;
            string strPrefix = "";

            nIndex = TransactionDescription.IndexOf("PRIVALIN");
            if (nIndex >= 0)
            {
                strPrefix = "PRIVALIN #";
            }
            // The merchant ID is taken as the 15 characters starting at the word that begins at
            // least 16 characters before "PRIVALIN", so shorter offsets are skipped.
            if (nIndex >= 16)
            {
                nSaved = nIndex;
                nIndex -= 16;
                // Steps back from 16 characters before the marker to the nearest space; the word
                // that follows that space is the merchant ID.
                while (TransactionDescription.Substring(nIndex, 1) != " ")
                {
                    nIndex--;
                }
                nIndex++;
                // Example: in "DEP 123456789012345 PRIVALIN #0042" the marker is at 20, the scan
                // starts at 4, stops at the space at 3 and moves back to 4, giving MerchantID
                // "123456789012345" and Location "0042".
                MerchantID = TransactionDescription.Substring(nIndex, 15);
                nIndex = nSaved;
                nIndex += strPrefix.Length;
                // The location is the four characters after "PRIVALIN #", trimmed.
                Location = TransactionDescription.Substring(nIndex, 4).Trim();
            }
            // Returns the "PRIVALIN" index, or -1 when it is absent.
            return nIndex;
        }

        /// <summary>
        /// Returns the index of "AMERICAN EXPRESS", or -1 when it is absent; ExtractMerchantID uses
        /// this to decide whether to fall back.
        /// </summary>
        private int CheckAmericanExpress()
        {
            int nIndex = TransactionDescription.IndexOf("AMERICAN EXPRESS");
            if (nIndex >= 0)
            {
                CreditCardType = "A";
                // When Amex text is present, the merchant ID is the last 12 characters of the
                // description.
                MerchantID = TransactionDescription.Substring(TransactionDescription.Length - 12, 12);
                int nStart = TransactionDescription.IndexOf("PRIVALIN");
                if (nStart >= 0)
                {
                    // The location is the word that ends just before the space preceding
                    // "PRIVALIN".
                    int nEnd = nStart - 1;
                    nStart -= 2;
                    while (TransactionDescription.Substring(nStart, 1) != " ")
                    {
                        nStart--;
                    }
                    nStart++;
                    // Words of up to four characters are used as written. Longer words go through
                    // decimal.Parse and are kept only if they shrink to four characters or fewer:
                    // "000123" becomes "123", while "12345" or non-numeric text leaves Location
                    // unchanged.
                    if (nEnd - nStart <= 4)
                    {
                        Location = TransactionDescription.Substring(nStart, nEnd - nStart).Trim();
                    }
                    else
                    {
                        try
                        {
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
