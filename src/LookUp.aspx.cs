using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;

/// <summary>
/// The lookup window that openlookupwindow opens: the entries of a lookup from sy_lookup (its query gives each entry's
/// value, then its text); choosing one fills the fields of the form that opened the window.
/// </summary>
public class LookUp : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblMessage;
    protected Table tblLookup;

    protected void Page_PreInit(object sender, EventArgs e)
    {
        Theme = Session["Theme"].ToString();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["userid"] == null || Session["userid"].ToString() == "")
        {
            Response.Redirect(new security().SessionExpiryURL);
        }
        SqlCommand cmd = new SqlCommand("select lookup_sql from sy_lookup where lookup_id = @lookup");
        cmd.Parameters.AddWithValue("@lookup", Request.QueryString["lookup"] ?? "");
        string sql = new HDDatabase().GetColumnValue(cmd);
        DataTable dtEntries = sql == "" ? null : new HDDatabase().GetDataTable(sql);
        if (dtEntries == null)
        {
            lblMessage.Text = "Unknown lookup : " + HttpUtility.HtmlEncode(Request.QueryString["lookup"]);
            return;
        }
        foreach (DataRow drEntry in dtEntries.Rows)
        {
            TableCell cell = new TableCell();
            cell.Text = "<a href=\"#\" onclick=\"return chooseLookupValue('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(drEntry[0].ToString())) + "', '"
                + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(drEntry[1].ToString())) + "');\">" + HttpUtility.HtmlEncode(drEntry[1].ToString()) + "</a>";
            TableRow row = new TableRow();
            row.Cells.Add(cell);
            tblLookup.Rows.Add(row);
        }
    }
}
