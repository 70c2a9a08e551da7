/*
 * Reads a bank statement file in a tagged OFX/QBO-style text format and turns it into one
 * ELSALIOStatementHeader plus a list of ELSALIOStatementDetail transactions. ParseBankStatement
 * opens the file twice: GetStatementHeader scans every tagged line for account, balance and
 * currency tags, while GetStatementDetail2 groups the lines between <STMTTRN> and </STMTTRN> into
 * detail objects. Each tag is found by substring match, and its text is pulled out by
 * GetTagValue2. That method reads the shared _keyword field, so every caller sets _keyword just
 * before calling it. Dates and amounts go through ELSALIOUtility, whose parse calls throw on
 * values they cannot read.
 */
using System.Collections.Generic;
using System.IO;

namespace BankRecStatementImport
{
    /// <summary>
    /// Statement-level data: bank and account identifiers, currency, balance amount and its as-of
    /// date, filled by ParseHeaderValue2.
    /// </summary>
    public class ELSALIOStatementHeader
    {
        public int DocumentNo { get; set; }
        public string BankID { get; set; }
        public string AccountID { get; set; }
        public string AccountType { get; set; }
        public System.DateTime TransactionDate { get; set; }
        public string Filename { get; set; }
        public decimal Amount { get; set; }
        public string CurrDef { get; set; }
        public System.DateTime DateAsOf { get; set; }

        public ELSALIOStatementHeader()
        {
            DocumentNo = 0;
            BankID = "";
            AccountID = "";
            AccountType = "";
            // Convert.ToDateTime uses the current culture, but "1/1/1900" gives 1 January 1900
            // whether the culture reads month or day first, so fields that no tag sets hold that
            // date.
            TransactionDate = System.Convert.ToDateTime("1/1/1900");
            Filename = "";
            Amount = 0;
            CurrDef = "";
            DateAsOf = System.Convert.ToDateTime("1/1/1900");
        }
    }

    /// <summary>
    /// One transaction. A new instance is created for each &lt;STMTTRN&gt; block, and it is added
    /// to the list when &lt;/STMTTRN&gt; is reached.
    /// </summary>
    public class ELSALIOStatementDetail
    {
        public int LineNo { get; set; }
        public int DocumentNo { get; set; }
        public System.DateTime TransactionDate { get; set; }
        public string TransactionType { get; set; }
        public string FITID { get; set; }
        public int PayeeID { get; set; }
        public string PayeeName { get; set; }
        public string Memo { get; set; }
        public decimal Amount { get; set; }
        public string InvoiceNo { get; set; }
        public string CheckNumber { get; set; }

        public ELSALIOStatementDetail()
        {
            LineNo = 0;
            DocumentNo = 0;
            TransactionDate = System.Convert.ToDateTime("1/1/1900");
            TransactionType = "";
            FITID = "";
            PayeeID = 0;
            PayeeName = "";
            Memo = "";
            Amount = 0;
            InvoiceNo = "";
            CheckNumber = "";
        }

    }

    public class ELSALIOStatementField
    {
        public string Type { get; set; }
        public string ELSALIOField { get; set; }

        public ELSALIOStatementField()
        {
            Type = "";
            ELSALIOField = "";
        }
    }

    public class ELSALIOUtility
    {
        /// <summary>
        /// ParseExact with the invariant culture accepts exactly eight digits in year-month-day
        /// order, so "20240315" gives 15 March 2024; any other length or layout throws a
        /// FormatException, which is why callers cut longer OFX dates down to eight characters
        /// first.
        /// </summary>
        public System.DateTime ConvertToDate(string strValue)
        {

            System.DateTime dtValue = System.DateTime.ParseExact(strValue, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            return dtValue;
        }

        /// <summary>
        /// Parses with the invariant culture, so the decimal separator is always '.', and a sign is
        /// allowed: "-45.67" gives -45.67. Text that is not a number throws instead of returning
        /// zero.
        /// </summary>
        public decimal ConvertToMoney(string strValue)
        {

            decimal currencyValue = decimal.Parse(strValue, System.Globalization.CultureInfo.InvariantCulture);


            return currencyValue;
        }
    }

    public class QBOParser
    {

        /// <summary>
        /// Shared by all parse methods for the date and amount conversions.
        /// </summary>
        ELSALIOUtility util = new ELSALIOUtility();
        /// <summary>
        /// Replaced with a new list on each GetStatementDetail or GetStatementDetail2 call, and
        /// that same list is returned to the caller.
        /// </summary>
        List<ELSALIOStatementDetail> listStatementDetail;

        /// <summary>
        /// Tag name that GetTagValue2 looks for; the Parse* methods set it just before each call,
        /// so the value always belongs to the tag being read.
        /// </summary>
        string _keyword = "";

        /// <summary>
        /// The file is read twice with separate readers: one pass collects the header tags and one
        /// collects the transactions. A missing file leaves both ref arguments unchanged.
        /// </summary>
        public void ParseBankStatement(string filename, ref List<ELSALIOStatementDetail> stmntDetails, ref ELSALIOStatementHeader stmntHeader)
        {
            // Parsing runs on a fresh QBOParser, so this instance's list and _keyword are not
            // touched by the call.
            QBOParser parser = new QBOParser();

            if (System.IO.File.Exists(filename))
            {
                System.IO.StreamReader file = new System.IO.StreamReader(filename);
                System.IO.StreamReader file2 = new System.IO.StreamReader(filename);

                // The header pass reads file to the end, which is why the detail pass needs its
                // own reader positioned at the start.
                stmntHeader = parser.GetStatementHeader(file);
                stmntDetails = parser.GetStatementDetail2(file2);

                file.Close();
                file2.Close();

                file = null;
                file2 = null;

                // Set after parsing because GetStatementHeader builds a new header object with an
                // empty Filename.
                stmntHeader.Filename = filename;
            }
        }


        /// <summary>
        /// Handles one transaction per set of lines; when several transactions share a line, it
        /// parses one object for that line, so GetStatementDetail2 is the variant that splits them.
        /// </summary>
        public List<ELSALIOStatementDetail> GetStatementDetail(StreamReader stream)
        {
            string stringline = null;
            listStatementDetail = new List<ELSALIOStatementDetail>();
            ELSALIOStatementDetail statementDetail = new ELSALIOStatementDetail();

            bool newStatement = false;

            // Peek returns -1 only at end of stream, so every line, including a last one without a
            // newline, is read.
            while (stream.Peek() >= 0)
            {
                stringline = stream.ReadLine();
                // The result of Trim is discarded, so the line is matched as read.
                stringline.Trim();

                // Lines with no '<' are skipped, so blank lines and plain text between tags change
                // no state.
                if (stringline.Contains("<"))
                {
                    if (newStatement)
                    {
                        statementDetail = new ELSALIOStatementDetail();
                        newStatement = false;
                    }


                    // Tag values are parsed into the current detail before the open and close
                    // checks, so a transaction whose tags share one line with <STMTTRN> still
                    // receives them.
                    ParseLineValue(stringline,statementDetail);

                    if (stringline.Contains("<STMTTRN>"))
                    {
                        // The new detail object is created on the next tag line, so the object
                        // just added to the list is not overwritten.
                        newStatement = true;
                    }
                    
                    if (stringline.Contains("</STMTTRN>"))
                    {
                        listStatementDetail.Add(statementDetail);
                       
                    }
                }

            }
            return listStatementDetail;
        }

        /// <summary>
        /// Same grouping as GetStatementDetail, plus a separate path for lines that hold both an
        /// opening and a closing transaction tag. A file written on a single line is therefore
        /// still split into transactions.
        /// </summary>
        public List<ELSALIOStatementDetail> GetStatementDetail2(StreamReader stream)
        {
            string stringline = null;
            listStatementDetail = new List<ELSALIOStatementDetail>();
            ELSALIOStatementDetail statementDetail = new ELSALIOStatementDetail();

            bool newStatement = false;

            while (stream.Peek() >= 0)
            {
                stringline = stream.ReadLine();
                stringline.Trim();

                // A line holding both the open and the close tag is cut one character past each
                // <STMTTRN> in turn and parsed again, so every embedded transaction is visited.
                bool SameLineMultiTrans = (stringline.Contains("</STMTTRN>") && stringline.Contains("<STMTTRN>"));

                if (SameLineMultiTrans)
                {
                    while (stringline.Contains("<STMTTRN>"))
                    {
                        // Trace for "<STMTTRN>…A…</STMTTRN><STMTTRN>…B…</STMTTRN>": the first cut
                        // keeps both blocks, and GetTagValue2 finds the first match of each tag,
                        // so A's values are read. The remaining <STMTTRN> sets newStatement, and A
                        // is added. The next cut leaves only B, which gets a new object and is
                        // added; no "<STMTTRN>" remains, since "</STMTTRN>" does not contain it,
                        // so the loop ends.
                        stringline = stringline.Substring(stringline.IndexOf("<STMTTRN>")+1);
                        if (stringline.Contains("<"))
                        {
                            if (newStatement)
                            {
                                statementDetail = new ELSALIOStatementDetail();
                                newStatement = false;
                            }


                            ParseLineValue(stringline, statementDetail);

                            if (stringline.Contains("<STMTTRN>"))
                            {
                                newStatement = true;
                            }

                            if (stringline.Contains("</STMTTRN>"))
                            {
                                listStatementDetail.Add(statementDetail);
                                // Ensures the following block on the same line starts with a new
                                // object instead of overwriting the one just added.
                                newStatement = true;
                            }
                        }
                    }
                }
                else
                {
                    if (stringline.Contains("<"))
                    {
                        // A <STMTTRN> line always starts a new object, so tags read after a closed
                        // transaction but before the next opening tag never reach the next
                        // transaction.
                        if (newStatement || stringline.Contains("<STMTTRN>"))
                        {
                            statementDetail = new ELSALIOStatementDetail();
                            newStatement = false;
                        }


                        ParseLineValue(stringline, statementDetail);

                        if (stringline.Contains("<STMTTRN>"))
                        {
                            newStatement = false;
                        }

                        // The object is added only on a closing tag, so a transaction without
                        // </STMTTRN> at the end of the file is not returned.
                        if (stringline.Contains("</STMTTRN>"))
                        {
                            listStatementDetail.Add(statementDetail);
                            newStatement = true;
                        }
                    }
                }
                
            }
            return listStatementDetail;
        }

        /// <summary>
        /// Every tagged line in the file is checked, so later header tags override earlier ones
        /// with the same name.
        /// </summary>
        public ELSALIOStatementHeader GetStatementHeader(StreamReader stream)
        {
            string stringline = null;
            ELSALIOStatementHeader statementHeader = new ELSALIOStatementHeader();

            while (stream.Peek() >= 0)
            {
                stringline = stream.ReadLine();
                stringline.Trim();
                
                if (stringline.Contains("<"))
                {
                    ParseHeaderValue2(stringline, statementHeader);
                }

            }
            return statementHeader;
        }

        /// <summary>
        /// Matching is by substring and each check runs on its own, so one line can set several
        /// fields; "NAME" also matches any tag whose name contains it.
        /// </summary>
        private void ParseLineValue(string stringLine, ELSALIOStatementDetail statementDetail)
        {
            // Each branch sets _keyword first; GetTagValue2 would otherwise search for the
            // previous tag's name and return the wrong text.
            if (stringLine.Contains("TRNTYPE"))
            {
                _keyword = "TRNTYPE";
                statementDetail.TransactionType = GetTagValue2(stringLine);
            }
            if (stringLine.Contains("CHECKNUM"))
            {
                _keyword = "CHECKNUM";
                statementDetail.CheckNumber = GetTagValue2(stringLine);
            }
            if (stringLine.Contains("DTPOSTED"))
            {
                _keyword = "DTPOSTED";
                string dt = GetTagValue2(stringLine);
                // Only the first eight characters, yyyyMMdd, are kept, so a value such as
                // "20240315120000" is read as 15 March 2024.
                if (dt.Length > 8)
                {
                    statementDetail.TransactionDate = util.ConvertToDate(dt.Remove(8));
                }
                else
                {
                    statementDetail.TransactionDate = util.ConvertToDate(dt);
                }

            }
            if (stringLine.Contains("TRNAMT"))
            {
                _keyword = "TRNAMT";
                // A TRNAMT value that is empty or not numeric throws from ConvertToMoney, which
                // stops the whole detail pass.
                statementDetail.Amount = util.ConvertToMoney(GetTagValue2(stringLine));
            }
            if (stringLine.Contains("FITID"))
            {
                _keyword = "FITID";
                statementDetail.FITID = GetTagValue2(stringLine);
            }
            if (stringLine.Contains("NAME"))
            {
                _keyword = "NAME";
                statementDetail.PayeeName = GetTagValue2(stringLine);
            }
            if (stringLine.Contains("MEMO"))
            {
                _keyword = "MEMO";
                statementDetail.Memo = GetTagValue2(stringLine);
            }
            

        }

        /// <summary>
        /// Takes everything after the first '&gt;' on the line, so
        /// "&lt;BANKID&gt;123&lt;/BANKID&gt;" gives "123&lt;/BANKID&gt;" and a line with several
        /// tags gives the text after the first one; ParseHeaderValue2 is the variant that trims at
        /// the next tag.
        /// </summary>
        private void ParseHeaderValue(string stringLine, ELSALIOStatementHeader statementHeader)
        {
            if (stringLine.Contains("CURDEF"))
            {
                statementHeader.CurrDef = GetTagValue(stringLine);
            }

            if (stringLine.Contains("BANKID"))
            {
                statementHeader.BankID = GetTagValue(stringLine);
            }

            if (stringLine.Contains("ACCTID"))
            {
                statementHeader.AccountID = GetTagValue(stringLine);
            }

            if (stringLine.Contains("ACCTTYPE"))
            {
                statementHeader.AccountType = GetTagValue(stringLine);
            }




            if (stringLine.Contains("DTASOF"))
            {
                string dt = GetTagValue(stringLine);
                if (dt.Length > 8)
                {
                    statementHeader.DateAsOf = util.ConvertToDate(dt.Remove(8));
                }
                else
                {
                    statementHeader.DateAsOf = util.ConvertToDate(dt);
                }
            }


            if (stringLine.Contains("BALAMT"))
            {
                statementHeader.Amount = util.ConvertToMoney(GetTagValue(stringLine));
            }

        }

        private void ParseHeaderValue2(string stringLine, ELSALIOStatementHeader statementHeader)
        {
            if (stringLine.Contains("CURDEF"))
            {
                _keyword = "CURDEF";
                statementHeader.CurrDef = GetTagValue2(stringLine);
            }

            if (stringLine.Contains("BANKID"))
            {
                _keyword = "BANKID";
                statementHeader.BankID = GetTagValue2(stringLine);
            }

            if (stringLine.Contains("ACCTID"))
            {
                _keyword = "ACCTID";
                statementHeader.AccountID = GetTagValue2(stringLine);
            }

            if (stringLine.Contains("ACCTTYPE"))
            {
                _keyword = "ACCTTYPE";
                statementHeader.AccountType = GetTagValue2(stringLine);
            }




            if (stringLine.Contains("DTASOF"))
            {
                _keyword = "DTASOF";
                string dt = GetTagValue2(stringLine);
                if (dt.Length > 8)
                {
                    statementHeader.DateAsOf = util.ConvertToDate(dt.Remove(8));
                }
                else
                {
                    statementHeader.DateAsOf = util.ConvertToDate(dt);
                }
            }


            // Every line containing BALAMT is read, so when several balances appear, the amount
            // from the last one in the file is kept.
            if (stringLine.Contains("BALAMT"))
            {
                _keyword = "BALAMT";
                statementHeader.Amount = util.ConvertToMoney(GetTagValue2(stringLine));
            }

        }


        private string GetTagValue(string stringline)
        {

            // With no '>' on the line, IndexOf returns -1, and the whole line is returned.
            return stringline.Substring(stringline.IndexOf(">") + 1);

        }

        /// <summary>
        /// The value runs from the '&gt;' after the keyword up to the next '&lt;'; with no closing
        /// tag the rest of the line is used, as SGML-style files leave value tags unclosed.
        /// </summary>
        private string GetTagValue2(string stringline)
        {
            // Trace for "<NAME>ACME</NAME>" with _keyword "NAME": IndexOf("NAME>") is 1, so str is
            // "AME>ACME</NAME>". The '<' at 8 cuts it to "AME>ACME", and the last step returns
            // "ACME". If the keyword followed by '>' is not on the line, IndexOf gives -1 and str
            // is the whole line.
            string str = stringline.Substring(stringline.IndexOf(_keyword + ">") + 1);
            string strValue = str;

            // A '<' at position 0 is not treated as a terminator, which keeps a value that starts
            // straight after the keyword.
            if(str.IndexOf("<")>0)
            {
                                
                strValue = str.Remove(str.IndexOf("<"));
                

            }
            

            // Drops the rest of the keyword up to its '>', since the Substring above skips only
            // one character past the match start; an empty tag such as "<MEMO></MEMO>" yields "".
            return strValue.Substring(strValue.IndexOf(">") + 1);

        }


    }
}
