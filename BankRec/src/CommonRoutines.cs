/*
 * Saves and restores the column layout of the first band of an UltraGrid: each column's visible
 * position, width, fixed state and sort indicators. RememberColumnHeaders fills the caller's
 * header array from the grid and stores the layout as comma-separated strings through
 * DatabaseInterface. RestoreScreenState reapplies the layout from that in-memory array when one is
 * supplied. Otherwise it calls RestoreScreenStateFromDatabase, which parses the stored strings
 * back. Both paths set the caller's restoringSortOrder flag to true only while sort indicators are
 * being assigned.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
	class CommonRoutines
	{
       /// <summary>
       /// Fills columnHeaders from band 0, so the array must hold at least columnCount entries. It
       /// then stores one comma-joined string per attribute. For three columns this could be
       /// positions "2,0,1", widths "80,120,60" and fixed "0,1,0". Sort state is stored as
       /// index/indicator pairs joined by commas, such as "3,Ascending,0,Descending". If
       /// sortedColumns is null or empty, the sort string stays empty.
       /// </summary>
       public static void RememberColumnHeaders(Infragistics.Win.UltraWinGrid.ColumnHeader[] columnHeaders, 
                                        SortedColumnsCollection sortedColumns, string screenName,  
                                        UltraGrid grid, Int32 columnCount)
        {
            string visiblePositions = string.Empty;
            string columnSizes = string.Empty;
            string fixedColumns = string.Empty;
            string colSortIndicators = string.Empty;
			DatabaseInterface myDatabase;

            for (int i = 0; i < columnCount; i++)
            {
                columnHeaders[i] = grid.DisplayLayout.Bands[0].Columns[i].Header;
                // A separator is added before every entry except the first, so there is no leading
                // or trailing comma. The restore code relies on this when it splits by position.
                if (visiblePositions.Length > 0)
                {
                    visiblePositions += ",";
                    columnSizes += ",";
                    fixedColumns += ",";
                }                
                visiblePositions += columnHeaders[i].VisiblePosition.ToString();
                columnSizes += columnHeaders[i].Column.Width.ToString();
                fixedColumns += (columnHeaders[i].Fixed) ? "1" : "0";
            }

            if (sortedColumns != null)
            {
                for (int i = 0; i < sortedColumns.Count; i++)
                {
                    // Only the comma between pairs depends on this check; the comma inside each
                    // pair is always written. This keeps the stored list strictly alternating
                    // between index and indicator.
                    if (colSortIndicators.Length > 0)
                    {
                        colSortIndicators += ",";
                    }
                    colSortIndicators += sortedColumns[i].Index.ToString();
                    colSortIndicators += ",";
                    colSortIndicators += sortedColumns[i].SortIndicator.ToString().Trim();
                }
            }

			myDatabase = new DatabaseInterface();
			myDatabase.RememberScreenState(screenName, visiblePositions, columnSizes, fixedColumns, colSortIndicators);
        }


        /// <summary>
        /// Restores column headers from previous sessions and re-establishes sorting
        /// </summary>
        public static void RestoreScreenState(string screenName, Infragistics.Win.UltraWinGrid.ColumnHeader[] columnHeaders, 
            SortedColumnsCollection sortedColumns, UltraGrid grid,
            ref bool restoringSortOrder)
        {
            // Reads columnHeaders by grid column index, so the array must be at least as long as
            // band 0's column count.
            if (columnHeaders != null)
            {
                for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    UltraGridColumn column = grid.DisplayLayout.Bands[0].Columns[i];
                    column.Header.VisiblePosition = columnHeaders[i].VisiblePosition;
                    column.Width = columnHeaders[i].Column.Width;
                    column.Header.Fixed = columnHeaders[i].Fixed;
                }
                if (sortedColumns != null)
                {
                    // The ref flag is true only while sort indicators are assigned. Code that
                    // reads the same variable during those assignments can tell the changes come
                    // from a restore.
                    restoringSortOrder = true;
                    for (int i = 0; i < sortedColumns.Count; i++)
                    {
                        grid.DisplayLayout.Bands[0].Columns[sortedColumns[i].Index].SortIndicator =
                            sortedColumns[i].SortIndicator;
                    }
                    restoringSortOrder = false;
                }
            }
            else
            {
                RestoreScreenStateFromDatabase(screenName, grid, ref restoringSortOrder);
            }
        }

        /// <summary>
        /// Reads one stored row for screenName and splits each column into arrays indexed like the
        /// grid's band-0 columns. If the query does not return exactly one row, the grid is left
        /// unchanged.
        /// </summary>
        public static void RestoreScreenStateFromDatabase(string screenName, UltraGrid grid, ref bool restoringSortOrder)
        {
            DataSet screenStateDS = new DataSet();
            string visiblePositions;
            string columnSizes;
            string fixieds;
            string colSortIndicators;
            string[] visiblePositionsArray;
            string[] columnSizesArray;
            string[] fixedsArray;
            string[] sortIndicators;
            DatabaseInterface myDatabase;

            myDatabase = new DatabaseInterface();
            try
            {
                myDatabase.RetrieveScreenState(screenName, screenStateDS);
                if (screenStateDS.Tables[0].Rows.Count == 1)
                {
                    visiblePositions = screenStateDS.Tables[0].Rows[0]["VISIBLE_POSITIONS"].ToString().Trim();
                    columnSizes = screenStateDS.Tables[0].Rows[0]["COLUMN_SIZES"].ToString().Trim();
                    fixieds = screenStateDS.Tables[0].Rows[0]["COLUMN_IS_FIXED"].ToString().Trim();
                    colSortIndicators = screenStateDS.Tables[0].Rows[0]["COLUMN_SORT_ORDERS"].ToString().Trim();

                    visiblePositionsArray = visiblePositions.Split(",".ToCharArray());
                    columnSizesArray = columnSizes.Split(",".ToCharArray());
                    fixedsArray = fixieds.Split(",".ToCharArray());
                    sortIndicators = colSortIndicators.Split(",".ToCharArray());


                    // Values are matched to columns by position. A stored list shorter than the
                    // column count, or text that cannot be parsed, throws. The catch below
                    // swallows it, so any columns already updated keep their new values.
                    for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        UltraGridColumn column = grid.DisplayLayout.Bands[0].Columns[i];
                        column.Header.VisiblePosition = Int32.Parse(visiblePositionsArray[i]);
                        column.Width = Int32.Parse(columnSizesArray[i]);
                        column.Header.Fixed = fixedsArray[i] == "1";
                    }
                    // An empty stored sort string splits into one empty element, so at least two
                    // elements are needed before any pair is read. The loop then steps by two:
                    // element i is the column index and element i+1 is the indicator name written
                    // by RememberColumnHeaders.
                    if (sortIndicators.Length > 1)
                    {
                        restoringSortOrder = true;
                        for (int i = 0; i < sortIndicators.Length; i+=2)
                        {
                            int index = Int32.Parse(sortIndicators[i]);
                            SortIndicator indicator;
                            switch (sortIndicators[i + 1])
                            {
                                case "Ascending":
                                    indicator = SortIndicator.Ascending;
                                    break;
                                case "Descending":
                                    indicator = SortIndicator.Descending;
                                    break;
                                case "Disabled":
                                    indicator = SortIndicator.Disabled;
                                    break;
                                // Any name other than the three listed falls back to None.
                                default:
                                    indicator = SortIndicator.None;
                                    break;
                            }
                            grid.DisplayLayout.Bands[0].Columns[index].SortIndicator = indicator;
                        }
                        restoringSortOrder = false;
                    }
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }
	}
}
