/*
 * Gives PNC descriptions containing "FUNDS TRANSFER FROM ACCT" priority: type "C", account token
 * as merchant ID, check number zeroed.
 */
namespace BankRecStatementImport
{
	internal class BAI_BRIDARIO_PNC : BAI_BRIDARIO
	{
		private int CheckTransferFromAccount( )
		{
			int intLoc = CheckForSubstring( "FUNDS TRANSFER FROM ACCT", "C" );
			if ( intLoc >= 0 )
			{
				CheckNumber = "0";
			}
			return intLoc;
		}


		protected override void ExtractMerchantID( )
		{
			int intLoc = CheckTransferFromAccount();
			if ( intLoc < 0 )
			{
				// Otherwise the inherited parsing rules apply.
				base.ExtractMerchantID();
			}
		}
	}
}
