/*
 * Renders a help page. A tree is built from the help category and help topic tables, and the
 * chosen topic's title and description are shown. Page_PreInit applies the theme and title stored
 * in session. Page_Load sends users without a session user id to the expiry URL, then builds the
 * tree on the first request and shows the topic named by the h_id query value. Later selections
 * are looked up in the static dtHelp table that loadHelp filled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class app_frame_Default2 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    HDDatabase HDD;
    /// <summary>
    /// Static fields are shared by every request in the application, and each first-load request
    /// replaces both tables.
    /// </summary>
    private static DataTable dtHelpCat;
    private static DataTable dtHelp;
    protected System.Web.UI.WebControls.TreeView tvwHelp;
    protected System.Web.UI.WebControls.Label lblTitle;
    protected System.Web.UI.WebControls.Label lblDesc;
    protected void Page_PreInit(object sender, EventArgs e)
    {
        // The Theme must be set in PreInit, because ASP.NET rejects theme changes after this
        // stage.
        if (Session["Theme"] != null && Session["Theme"].ToString() != "")
        {
            Theme = Session["Theme"].ToString();
        }
        if (Session["pageTitle"] != null && Session["pageTitle"].ToString() != "")
        {
            Title = Session["pageTitle"].ToString() + " Help";
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        security objSecurity = new security();
        if (Session["userid"] == null)
        {
            // The true argument ends the response, so the ToString call below never runs on a null
            // session value.
            Response.Redirect(objSecurity.SessionExpiryURL, true);
        }
        if ((Session["userid"].ToString()) == "")
        {
            Response.Redirect(objSecurity.SessionExpiryURL, true);
        }

        HDD = new HDDatabase();
        if (!IsPostBack)
        {
            loadHelp();

            if (Request.QueryString["h_id"] != null && Request.QueryString["h_id"] != "")
            {
                displayHelp(Request.QueryString["h_id"].ToString());
            }
        }
    }

    private void changeVisible()
    {
        Menu myMenu = (Menu)Master.FindControl("");
    }
    private void addChildNode(TreeNode tnParent, string sHelpCat)
    {
        try
        {
            // The category name serves as both text and value, and loadHelp finds parent nodes by
            // matching this value.
            TreeNode tnChild = new TreeNode(sHelpCat, sHelpCat);
            // Doubling quotes escapes them for the filter expression, so "User's" becomes
            // 'User''s'. Topics are sorted by help_seq.
            DataRow[] drpages = dtHelp.Select("help_category ='" + sHelpCat.Replace("'", "''") + "'", "help_seq");
            foreach (DataRow dr in drpages)
            {
                tnChild.ChildNodes.Add(new TreeNode(dr["help_title"].ToString(), dr["help_id"].ToString()));
            }
            // A category with no topics is never added, so any subcategory under it finds no
            // parent and is dropped.
            if (tnChild.ChildNodes.Count > 0)
                tnParent.ChildNodes.Add(tnChild);
        }
        catch (Exception exc)
        {
            LogWriter.WriteLog(exc.Message);
        }
    }

    private void loadHelp()
    {
        try
        {
            String strSql = "Select * from sy_help_category";
            dtHelpCat = HDD.GetDataTable(strSql);

            strSql = "Select * from sy_help";
            dtHelp = HDD.GetDataTable(strSql);

            TreeNode tnParent = new TreeNode("Help");
            tvwHelp.Nodes.Add(tnParent);
            string sHelpCat = "";
            // Top-level categories go first so that the second pass can find parents among the
            // root's direct children. Deeper nesting is only matched at that level.
            foreach (DataRow dr in dtHelpCat.Select("hc_of_category is null", "help_cat_seq"))
            {
                sHelpCat = dr["hc_name"].ToString();
                addChildNode(tnParent, sHelpCat);
            }


            string sParHelpCat = "";
            foreach (DataRow dr in dtHelpCat.Select("hc_of_category is not null", "help_cat_seq"))
            {
                sHelpCat = dr["hc_name"].ToString();
                sParHelpCat = dr["hc_of_category"].ToString();
                if (sParHelpCat != "")
                {
                    foreach (TreeNode tn in tnParent.ChildNodes)
                    {
                        if (tn.Value == sParHelpCat)
                        {
                            addChildNode(tn, sHelpCat);
                            break;
                        }
                    }
                }
            }
        }
        catch (Exception exc)
        {
            LogWriter.WriteLog(exc.Message);
        }       
    }

    protected void tvwHelp_SelectedNodeChanged(object sender, EventArgs e)
    {
        TreeView tvw = (TreeView)sender;
        // Category nodes carry a name rather than a help_id, so selecting one matches no row and
        // leaves the labels unchanged.
        displayHelp(tvw.SelectedValue);
    }

    private void displayHelp(string Help_id)
    {
        if (dtHelp.Columns.Contains("help_id"))
        {
            DataRow[] dr = dtHelp.Select("help_id='" + Help_id.Replace("'", "''") + "'");
            // Only the first matching row is shown.
            if (dr.Length > 0)
            {
                lblTitle.Text = dr[0]["help_title"].ToString();
                lblDesc.Text = dr[0]["help_desc"].ToString();
            }
        }
    }
}
