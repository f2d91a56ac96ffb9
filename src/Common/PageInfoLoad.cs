/*
 * Loads the layout metadata of one page set into a data set of three tables, Page, PageCtrl and
 * PageKeys. Each table is filtered by the same pgs_id parameter and ordered by page sequence, and
 * the controls are also ordered by control sequence. ScreenReader and DisplayGrid look these
 * tables up by name, so AddTable makes sure each one exists even when its query fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Reads a page set's pages, their controls and their keys from the metadata tables sy_pg and sy_pg_ctr.
/// </summary>
public class PageInfoLoad
{
    public DataSet GetPageSetPageCtrlInfo(string pgs_id)
    {
        HDDatabase objDb = new HDDatabase();
        DataSet dsePageInfo = new DataSet();

        SqlCommand cmd = new SqlCommand("select page_id, pgs_id, page_name, page_table, page_seq, page_desc from sy_pg where pgs_id = @pgs order by page_seq");
        cmd.Parameters.AddWithValue("@pgs", pgs_id);
        AddTable(dsePageInfo, objDb.GetDataTable(cmd), "Page");

        cmd = new SqlCommand("select c.page_id, p.page_name, c.control_seq, c.control_name, c.control_column, c.control_caption, c.is_required"
            + " from sy_pg_ctr c join sy_pg p on p.page_id = c.page_id where p.pgs_id = @pgs order by p.page_seq, c.control_seq");
        cmd.Parameters.AddWithValue("@pgs", pgs_id);
        AddTable(dsePageInfo, objDb.GetDataTable(cmd), "PageCtrl");

        cmd = new SqlCommand("select page_id, page_name, page_key as key_column from sy_pg where pgs_id = @pgs order by page_seq");
        cmd.Parameters.AddWithValue("@pgs", pgs_id);
        AddTable(dsePageInfo, objDb.GetDataTable(cmd), "PageKeys");

        return dsePageInfo;
    }

    /// <summary>The database table of the page set's first page; "" when the page set is unknown.</summary>
    public string GetPageSetTable(string pgs_id)
    {
        // The query can return several pages, but GetColumnValue keeps only the first row, so
        // ordering by page_seq picks the page with the lowest sequence.
        SqlCommand cmd = new SqlCommand("select page_table from sy_pg where pgs_id = @pgs order by page_seq");
        cmd.Parameters.AddWithValue("@pgs", pgs_id);
        return new HDDatabase().GetColumnValue(cmd);
    }

    private static void AddTable(DataSet dsePageInfo, DataTable dtData, string tableName)
    {
        // A failed query becomes an empty table with no columns, so lookups by name still find it.
        dtData = dtData ?? new DataTable();
        dtData.TableName = tableName;
        dsePageInfo.Tables.Add(dtData);
    }
}
