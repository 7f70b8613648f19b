/*
 * Extends the ASP.NET GridView so that paging, sorting and row selection persist across requests
 * in Session. FillGridView stores the caller's DataTable under a key suffixed with ClientID, and
 * the sorting and paging handlers rebind from that stored table rather than from the caller. On
 * each init, the page and selected row saved by earlier requests are read back before the grid
 * loads. The current sort is kept under one session key without a ClientID suffix, so every grid
 * in the session shares it. The public helpers map page-relative positions to row indexes in the
 * sorted view of the whole stored table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZendaRex.Helper.Web.Controls
{
    [DefaultProperty("Text"), ToolboxData("<{0}:ZendaRexGridView runat=server></{0}:ZendaRexGridView>")]
    public class ZendaRexGridView : GridView
    {
        /// <summary>
        /// Wires the handlers and restores PageIndex and SelectedIndex from Session before Load, so
        /// the grid reappears on the page and row the user last chose.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            PageIndexChanging += WebCustomControl1_PageIndexChanging;
            Sorting += WebCustomControl1_Sorting;
            Load += ZendaRexGridView_Load;
            RowCommand += ZendaRexGridView_RowCommand;
            PageIndex = GetSelectedPageIndex();
            SelectedIndex = GetSelectedRowIndex();
        }

        private void ZendaRexGridView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Only commands other than Sort and Page count as a row selection, so paging or
            // sorting never overwrites the stored selection.
            if (e.CommandName != "Sort" && e.CommandName != "Page")
            {
                Page.Session["SelectedRowIndex" + ClientID] = e.CommandArgument;
            }
        }

        private void ZendaRexGridView_Load(object sender, EventArgs e)
        {
        }

        private void WebCustomControl1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Toggles direction when the same column is clicked again, otherwise starts ascending;
            // for example, a stored "Name ASC" followed by a click on Name gives "Name DESC",
            // while a click on Price gives "Price ASC".
            var sortExpression = e.SortExpression + " " +
                                 ConvertSortDirectionToSql(SortDirection.Ascending);
            var lastSortExpression = Page.Session["GridViewSortExpression"] as string;
            if (lastSortExpression != null)
            {
                var lastSortExpressionParts = lastSortExpression.Split(' ');
                if (lastSortExpressionParts[0] == e.SortExpression)
                {
                    if (lastSortExpressionParts[1] == "ASC")
                    {
                        sortExpression = e.SortExpression + " " + ConvertSortDirectionToSql(SortDirection.Descending);
                    }
                    else if (lastSortExpressionParts[1] == "DESC")
                    {
                        sortExpression = e.SortExpression + " " + ConvertSortDirectionToSql(SortDirection.Ascending);
                    }
                }
            }

            var sourceDataSource = Page.Session["GridViewDataSource" + ClientID] as DataTable;
            // The sort is only saved and applied when FillGridView has stored a table; without
            // one, nothing is stored or bound.
            if (sourceDataSource != null)
            {
                var dataView = new DataView(sourceDataSource);
                dataView.Sort = sortExpression;
                Page.Session["GridViewSortExpression"] = sortExpression;
                DataSource = dataView;
                DataBind();
            }
        }

        private void WebCustomControl1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Saved so that OnInit and the visible-row helpers on later requests use the new page.
            Page.Session["SelectedPageIndex" + ClientID] = e.NewPageIndex;
            PageIndex = e.NewPageIndex;
            var sourceDataSource = Page.Session["GridViewDataSource" + ClientID] as DataTable;
            // Rebinds the session table with the stored sort, so changing page keeps the row order.
            DataSource = GetSortedView(sourceDataSource);
            DataBind();
        }

        private DataView GetSortedView(DataTable table)
        {
            if (table == null) return null;
            var dataView = new DataView(table);
            var sortExpression = Page.Session["GridViewSortExpression"] as string;
            // The stored sort is shared by every grid, so it is applied only when its first word
            // names a column of this table.
            if (sortExpression != null && table.Columns.Contains(sortExpression.Split(' ')[0]))
            {
                dataView.Sort = sortExpression;
            }
            return dataView;
        }

        private string ConvertSortDirectionToSql(SortDirection sortDirection)
        {
            // Stays empty for any value other than Ascending or Descending.
            var newSortDirection = string.Empty;
            switch (sortDirection)
            {
                case SortDirection.Ascending:
                    newSortDirection = "ASC";
                    break;
                case SortDirection.Descending:
                    newSortDirection = "DESC";
                    break;
            }
            return newSortDirection;
        }

        /// <summary>
        /// Must be called before sorting or paging can rebind, since those handlers read the table
        /// back from Session.
        /// </summary>
        public void FillGridView(DataTable dataSource)
        {
            Page.Session["GridViewDataSource" + ClientID] = dataSource;
            DataSource = GetSortedView(dataSource);
            DataBind();
        }

        public List<string> GetVisibleRowValueListByColumnId(int colIndex)
        {
            // Positions are absolute indexes into the sorted view. For example, page 2 with
            // PageSize 10 over 25 rows gives start 20 and end Math.Min(30, 25) = 25, so rows 20 to
            // 24.
            var pageIndex = GetSelectedPageIndex();
            var startRowIndex = pageIndex * PageSize;
            var endRowIndex = startRowIndex + PageSize;
            var datasource = Page.Session["GridViewDataSource" + ClientID] as DataTable;
            if (datasource != null)
            {
                // Without a stored table the end is not clamped, and the full PageSize of indexes
                // is read.
                endRowIndex = Math.Min(endRowIndex, datasource.Rows.Count);
            }
            var rowIdList = new List<string>();
            for (var rowIndex = startRowIndex; rowIndex < endRowIndex; rowIndex++)
            {
                rowIdList.Add(GetColumnValueByRowIndex(colIndex, rowIndex));
            }
            return rowIdList;
        }

        public List<int> GetVisibleRowIdList()
        {
            // Like GetVisibleRowValueListByColumnId, this is clamped to the row count when a
            // source table is stored.
            var pageIndex = GetSelectedPageIndex();
            var startRowIndex = pageIndex*PageSize;
            var endRowIndex = startRowIndex + PageSize;
            var datasource = Page.Session["GridViewDataSource" + ClientID] as DataTable;
            if (datasource != null)
            {
                endRowIndex = Math.Min(endRowIndex, datasource.Rows.Count);
            }
            var rowIdList = new List<int>();
            for (var rowIndex = startRowIndex; rowIndex < endRowIndex; rowIndex++)
            {
                rowIdList.Add(rowIndex);
            }
            return rowIdList;
        }

        public string GetColumnValueByRowIndex(int colIndex, int rowIndex)
        {
            if (rowIndex < 0) return null;
            var datasource = Page.Session["GridViewDataSource" + ClientID] as DataTable;
            // Goes through the same sorted view as the grid, so the index matches the displayed
            // order and not the raw table order.
            var dataRow = GetSortedView(datasource)[rowIndex].Row;
            return dataRow[colIndex].ToString();
        }

        public int GetSelectedRowIndexFromPagedGridView(object rowIndex)
        {
            var pageIndex = GetSelectedPageIndex();
            // Turns a page-relative row into an absolute one; row 3 on page 2 with PageSize 10
            // gives 3 + 2*10 = 23.
            return Convert.ToInt32(rowIndex) + pageIndex*PageSize;
        }

        private int GetSelectedPageIndex()
        {
            var pageIndex = 0;
            if (Page.Session["SelectedPageIndex" + ClientID] != null)
            {
                pageIndex = Convert.ToInt32(Page.Session["SelectedPageIndex" + ClientID]);
            }
            return pageIndex;
        }

        private int GetSelectedRowIndex()
        {
            // -1 means no row is selected, which is what SelectedIndex takes when nothing is
            // stored.
            var rowIndex = -1;
            if (Page.Session["SelectedRowIndex" + ClientID] != null)
            {
                rowIndex = Convert.ToInt32(Page.Session["SelectedRowIndex" + ClientID]);
            }
            return rowIndex;
        }
    }
}
