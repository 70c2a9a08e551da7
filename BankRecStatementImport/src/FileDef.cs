/*
 * Carries descriptive settings for one statement file format as public string fields. Every field
 * starts as an empty string rather than null, and construction and Dispose do no work.
 */
using System;

namespace BankRecStatementImport
{
    public class FileDef : IDisposable
    {
        public string FILE_SHORTNAME = "";
        public string FILE_DESC = "";
        public string FILE_EXTENSION = "";
        public string BANK_NAME = "";
        public string FILE_HAS_CODE = "";
        public string FIRST_LINE_IS_HEADER = "";
        public string SITENAME = "";
        public string ISFILEMAPPED = "";
        public string IsActive = "";

        public FileDef()
        { }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
