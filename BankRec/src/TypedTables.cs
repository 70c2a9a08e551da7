using System;
using System.Data;

namespace BankRec
{
    /// <summary>
    /// Builds the tables of the add-in's typed data sets. The tables and columns carry the names
    /// that the adapters' table mappings fill and the grids, combos and code read.
    /// </summary>
    internal static class TypedTables
    {
        /// <summary>
        /// Returns a new table with the given columns, in order. Each column is given by its name;
        /// a Type right after a name is that column's type, otherwise the column holds strings.
        /// </summary>
        internal static DataTable Create(string tableName, params object[] columns)
        {
            DataTable table = new DataTable(tableName);
            DataColumn column = null;
            foreach (object item in columns)
            {
                if (item is Type)
                {
                    column.DataType = (Type)item;
                }
                else
                {
                    column = table.Columns.Add((string)item, typeof(string));
                }
            }
            return table;
        }
    }
}
