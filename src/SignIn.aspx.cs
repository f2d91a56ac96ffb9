using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;

/// <summary>
/// Stand-in for the sign-in service, which is not part of this code: takes a user id that sy_usr knows, with no
/// password, fills the session the pages read and shows the menu.
/// </summary>
public class SignIn : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblMessage;
    protected TextBox txtUserId;
    protected Panel pnlSignIn;
    protected PlaceHolder phMenu;

    protected void Page_PreInit(object sender, EventArgs e)
    {
        Theme = Session["Theme"].ToString();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        ShowMenu();
    }

    protected void btnSignIn_Click(object sender, EventArgs e)
    {
        SqlCommand cmd = new SqlCommand("select af_row_id, user_id from sy_usr where user_id = @user");
        cmd.Parameters.AddWithValue("@user", txtUserId.Text.Trim());
        DataTable dtUser = new HDDatabase().GetDataTable(cmd);
        if (dtUser == null || dtUser.Rows.Count == 0)
        {
            lblMessage.Text = "<div class=\"mbErrorMessage\">Unknown user id : " + HttpUtility.HtmlEncode(txtUserId.Text) + "</div>";
            return;
        }
        Session["userid"] = dtUser.Rows[0]["user_id"].ToString();
        Session["user_afrowid"] = dtUser.Rows[0]["af_row_id"].ToString();
        Session["Theme"] = ConfigurationManager.AppSettings["Theme"];
        ShowMenu();
    }

    private void ShowMenu()
    {
        if (Session["userid"] != null)
        {
            lblMessage.Text = "<div class=\"mbMessage\">Signed in as " + HttpUtility.HtmlEncode(Session["userid"].ToString()) + "</div>";
            phMenu.Visible = true;
        }
    }
}
