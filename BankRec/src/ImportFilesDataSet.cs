using System;
using System.Data;

namespace BankRec
{
    /// <summary>
    /// The import file definitions of the site: the file formats, their columns, the mapping of
    /// the add-in's columns to a format's columns and the file type list, as ImportFiles fills
    /// them.
    /// </summary>
    public class ImportFilesDataSet : DataSet
    {
        public ImportFilesDataSet()
        {
            DataSetName = "ImportFilesDataSet";

            Tables.Add(TypedTables.Create("BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME",
                "FielFormatShortName", "FielFormatDescription", "FileType", "WorkBookName", "FileExtension",
                "FileHasBAICode", "FIRST_LINE_IS_HEADER", "BANK_NAME", "SITENAME", "ISACTIVE", "FileName"));
            // EBankRecDefaultValue through UserComment are bound by the setup grid on top of the
            // mapped columns.
            Tables.Add(TypedTables.Create("BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT",
                "Product", "EasyEBankRecColumnName", "FileFormatShortName", "FileFormatColumnName",
                "EBankRecDefaultValue", "EasyEBankRecColumnCaption", "SystemComment", "UserComment"));
            Tables.Add(TypedTables.Create("BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATSGETFILETYPE",
                "ValueText", "DisplayText", "Sort", typeof(int)));
            Tables.Add(TypedTables.Create("BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT",
                "FileFormatShortName", "FileFormatColumnName"));
        }

        public DataTable BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME { get { return Tables["BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME"]; } }
        public DataTable BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT { get { return Tables["BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT"]; } }
        public DataTable BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATSGETFILETYPE { get { return Tables["BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATSGETFILETYPE"]; } }
        public DataTable BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT { get { return Tables["BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT"]; } }
    }
}
