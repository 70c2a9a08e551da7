namespace BankRecStatementImport
{
    /// <summary>
    /// Behaves exactly like BridaRioCustomFormat3.
    /// </summary>
    internal class BridaRioCustomFormat4 : BridaRioCustomFormat3
    {
    }
}
