using System;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
  /// <summary>
  /// Special handling of location, which is derived from the location field on the import data line.
  /// This is specific to one bank's format, and should not occur with other banks.
  /// </summary>
  public class BAIFFB : BAIImportBase
  {
    /// <summary>
    /// The check number is normally field 4, and the index is shifted when a funds code adds extra
    /// fields. The location is taken from the field immediately after it.
    /// </summary>
    protected override string GetCheckNumber()
    {
      nCheckNumberIndex = 4;
      AdjustFieldIndexForFundsCode(ref nCheckNumberIndex);
      return strArrayPrevious[nCheckNumberIndex];
    }
    protected override void AdjustLocationAndCheckNumbers(string fundsCode)
    {
      Location = strArrayPrevious[nCheckNumberIndex + 1];
    }
    /// <summary>
    /// A location that parses to a nonzero integer becomes a cash merchant "n-Cash" with card type
    /// C. Leading zeros are dropped, so "007" becomes "7-Cash". Anything else clears both values
    /// and sets card type O.
    /// </summary>
    protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
    {
      string strLocation = "";
      try
      {
        int n = Int32.Parse(Location);
        if (n != 0)
        {
          strLocation = n.ToString();
        }
      }
      catch(FormatException)
      {
      }
      catch(OverflowException)
      {
      }
      Location = strLocation;
      if (strLocation.Length > 0 && strLocation != "0")
      {
        MerchantID = strLocation + "-Cash";
        CreditCardType = "C";
      }
      else
      {
        MerchantID = "";
        Location = "";
        CreditCardType = "O";
      }
    }
  }
}
