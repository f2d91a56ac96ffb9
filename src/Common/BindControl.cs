using System;
using System.Data;
using System.Web.UI.WebControls;

/// <summary>
/// Fills list controls from queries.
/// </summary>
public class BindControl
{
    /// <summary>Fills the list from the query (value from the first column, text from the second when there is one) and hands the table back.</summary>
    public void Bind(string sql, DropDownList dropDown, ref DataTable table)
    {
        table = new HDDatabase().GetDataTable(sql);
        if (table == null)
        {
            return;
        }
        dropDown.DataSource = table;
        dropDown.DataValueField = table.Columns[0].ColumnName;
        dropDown.DataTextField = table.Columns[table.Columns.Count > 1 ? 1 : 0].ColumnName;
        dropDown.DataBind();
    }
}
