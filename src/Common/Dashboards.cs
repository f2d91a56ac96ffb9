/*
 * Builds a dashboard's grid of widget frames. One parameterized query fetches the names of all
 * listed widgets, then a nested loop places them row by row into equal-width cells, and the
 * finished table replaces whatever the target cell held. Each widget is a two-row table from
 * CreateWidget: a header with the encoded name above an empty body cell.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Lays out the widgets of a dashboard.
/// </summary>
public class Dashboards
{
    /// <summary>Replaces the cell's content with a rows x columns table of the widgets in list order, each under a header with its name.</summary>
    public void GenerateDashboards(ref HtmlTableCell cell, ArrayList widgetIds, int rows, int columns, HtmlForm form)
    {
        SqlCommand cmd = new SqlCommand();
        // Starting the list with an empty literal keeps the IN clause valid for an empty list:
        // zero ids give in (''), and three give in ('', @w0, @w1, @w2).
        string strIds = "''";
        for (int i = 0; i < widgetIds.Count; i++)
        {
            strIds += ", @w" + i;
            cmd.Parameters.AddWithValue("@w" + i, widgetIds[i].ToString());
        }
        cmd.CommandText = "select af_row_id, name from sy_widgets where af_row_id in (" + strIds + ")";
        DataTable dtWidgets = new HDDatabase().GetDataTable(cmd);

        HtmlTable tblDashboard = new HtmlTable();
        tblDashboard.Width = "100%";
        tblDashboard.Border = 0;
        for (int row = 0; row < rows; row++)
        {
            HtmlTableRow rowDashboard = new HtmlTableRow();
            for (int col = 0; col < columns; col++)
            {
                HtmlTableCell cellWidget = new HtmlTableCell();
                cellWidget.VAlign = "top";
                // Integer division: three columns give 33% each and seven give 14%, so the widths
                // can add up to less than 100.
                cellWidget.Width = (100 / columns) + "%";
                // Slots fill left to right, then downward: with 3 columns, row 1 column 2 is
                // widget 5; slots past the end of the list stay empty cells.
                int index = row * columns + col;
                if (index < widgetIds.Count)
                {
                    // A failed query (null table) or an id with no matching row gives a header
                    // with an empty name instead of an error.
                    DataRow[] drWidget = dtWidgets == null ? new DataRow[0] : dtWidgets.Select("af_row_id = '" + widgetIds[index].ToString().Replace("'", "''") + "'");
                    cellWidget.Controls.Add(CreateWidget(drWidget.Length > 0 ? drWidget[0]["name"].ToString() : ""));
                }
                rowDashboard.Cells.Add(cellWidget);
            }
            tblDashboard.Rows.Add(rowDashboard);
        }
        cell.Controls.Clear();
        cell.Controls.Add(tblDashboard);
    }

    private static HtmlTable CreateWidget(string name)
    {
        HtmlTable tblWidget = new HtmlTable();
        tblWidget.Width = "100%";
        tblWidget.Border = 0;
        HtmlTableRow rowHeader = new HtmlTableRow();
        HtmlTableCell cellHeader = new HtmlTableCell();
        cellHeader.Attributes.Add("class", "Grid_Header");
        Label lblHeader = new Label();
        lblHeader.Text = HttpUtility.HtmlEncode(name);
        cellHeader.Controls.Add(lblHeader);
        rowHeader.Cells.Add(cellHeader);
        tblWidget.Rows.Add(rowHeader);
        HtmlTableRow rowBody = new HtmlTableRow();
        HtmlTableCell cellBody = new HtmlTableCell();
        cellBody.Attributes.Add("class", "Widget_Body");
        rowBody.Cells.Add(cellBody);
        tblWidget.Rows.Add(rowBody);
        return tblWidget;
    }
}
