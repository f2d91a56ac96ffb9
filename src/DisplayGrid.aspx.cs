/*
 * Renders a page set's list. After the sign-in and menu checks, it reads the page set's name and
 * form from sy_pgs and its page metadata through PageInfoLoad. It then lists the first page's
 * table through SecurityFilter, so only rows the user may see appear. The columns are that page's
 * controls in sequence, leaving out af_row_id and owner_id, and each row gets Edit, Copy and View
 * links to the form, keyed by its af_row_id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;

/// <summary>
/// The list page of a page set: the rows of its first page's table that the user may see, with links to the page
/// set's form to add, edit, copy and view them.
/// </summary>
public class DisplayGrid : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblMessage;
    protected Label lblHeader;
    protected Panel pnlGrid;
    protected HyperLink lnkAdd;
    protected Table tblGrid;

    protected void Page_PreInit(object sender, EventArgs e)
    {
        // A theme can only be set in PreInit; the session value comes from Session_Start in
        // Global.
        Theme = Session["Theme"].ToString();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        security objSecurity = new security();
        if (Session["userid"] == null || Session["userid"].ToString() == "")
        {
            // Response.Redirect ends the request here by default, so the code below doesn't run
            // without a signed-in user.
            Response.Redirect(objSecurity.SessionExpiryURL);
        }
        string strPageSetId = Request.QueryString["pgs_id"] ?? "";
        string strMenu = Request.QueryString["mn"] ?? "";
        if (!objSecurity.checkObjectMenuAccess(strMenu))
        {
            lblMessage.Text = "<div class=\"mbErrorMessage\"><img src=\"Images/info.gif\" alt=\"\"></img>&nbsp;You do not have sufficient access permission.</div>";
            pnlGrid.Visible = false;
            return;
        }

        SqlCommand cmd = new SqlCommand("select pgs_name, pgs_form from sy_pgs where pgs_id = @pgs");
        cmd.Parameters.AddWithValue("@pgs", strPageSetId);
        DataTable dtPageSet = new HDDatabase().GetDataTable(cmd);
        DataSet dsePageInfo = new PageInfoLoad().GetPageSetPageCtrlInfo(strPageSetId);
        // An unknown page set, or one with no pages, stops here, before Rows[0] is read below.
        if (dtPageSet == null || dtPageSet.Rows.Count == 0 || dsePageInfo.Tables["Page"].Rows.Count == 0)
        {
            lblMessage.Text = "<div class=\"mbErrorMessage\">Unknown page set : " + HttpUtility.HtmlEncode(strPageSetId) + "</div>";
            pnlGrid.Visible = false;
            return;
        }
        // default=0 marks a link from the list, while the dashboard redirect in security sets
        // default=1.
        string strForm = dtPageSet.Rows[0]["pgs_form"] + "?pgs_id=" + HttpUtility.UrlEncode(strPageSetId) + "&mn=" + HttpUtility.UrlEncode(strMenu) + "&default=0";
        lblHeader.Text = new PageIcons().geticontextfrompageset(strPageSetId, 2) + "&nbsp;" + HttpUtility.HtmlEncode(dtPageSet.Rows[0]["pgs_name"].ToString());
        lnkAdd.NavigateUrl = strForm;

        DataRow drPage = dsePageInfo.Tables["Page"].Rows[0];
        // Only the first page's controls are used; because they are ordered by control_seq, the
        // first listed column also orders the query.
        DataRow[] drColumns = dsePageInfo.Tables["PageCtrl"].Select("page_id = '" + drPage["page_id"] + "' and control_column <> 'af_row_id' and control_column <> 'owner_id'", "control_seq");
        // With the filter, 'select * from t order by name' becomes 'select * from t where owner_id
        // = '…' order by name' for anyone other than the administrator.
        string sql = new SecurityFilter().applysecurity("select * from " + drPage["page_table"] + " order by " + drColumns[0]["control_column"]);
        DataTable dtRows = new HDDatabase().GetDataTable(sql);

        TableRow trHeader = new TableRow();
        trHeader.CssClass = "Grid_Header";
        foreach (DataRow drColumn in drColumns)
        {
            trHeader.Cells.Add(NewCell(HttpUtility.HtmlEncode(drColumn["control_caption"].ToString())));
        }
        trHeader.Cells.Add(NewCell(""));
        tblGrid.Rows.Add(trHeader);
        foreach (DataRow drRow in dtRows.Rows)
        {
            TableRow trRow = new TableRow();
            // Some forms store their text HTML-encoded (CommonFunctions.encodeData): it is shown decoded.
            foreach (DataRow drColumn in drColumns)
            {
                // Decoding before encoding means stored 'a &amp; b' is encoded only once, so the
                // screen shows 'a & b'.
                trRow.Cells.Add(NewCell(HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(drRow[drColumn["control_column"].ToString()].ToString()))));
            }
            string strRecord = strForm + "&PK=" + HttpUtility.UrlEncode(drRow["af_row_id"].ToString());
            // Each href is attribute-encoded, so the & between query parameters becomes &amp; in
            // the markup; the Copy and View links add CPY=0 and VMODE=1 to the Edit URL.
            trRow.Cells.Add(NewCell("<a href=\"" + HttpUtility.HtmlAttributeEncode(strRecord) + "\">Edit</a> <a href=\"" + HttpUtility.HtmlAttributeEncode(strRecord + "&CPY=0")
                + "\">Copy</a> <a href=\"" + HttpUtility.HtmlAttributeEncode(strRecord + "&VMODE=1") + "\">View</a>"));
            tblGrid.Rows.Add(trRow);
        }
    }

    private static TableCell NewCell(string html)
    {
        TableCell cell = new TableCell();
        // Text is written as raw HTML, so callers pass text that is already encoded, or markup
        // they intend.
        cell.Text = html;
        return cell;
    }
}
