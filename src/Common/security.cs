/*
 * Answers access questions for the user whose row id is in the session. The menu, rights and
 * record checks each count matching rows with a parameterized query and compare the text result
 * with "0". Menu clicks are logged without interrupting the page, and the default dashboard can
 * turn a plain request into a redirect to that dashboard's view.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

/// <summary>
/// The signed-in user's access: menus and rights of the user's role, the record rule and the default dashboard.
/// </summary>
public class security
{
    /// <summary>The administrator, who may see every record.</summary>
    public const string AdminRowId = "e51e0327224a2eb9";

    public string SessionExpiryURL
    {
        get { return "~/SignIn.aspx"; }
    }

    private static string UserRowId
    {
        // Convert.ToString gives "" when the session holds no user, so the queries run with an
        // empty id instead of throwing.
        get { return Convert.ToString(HttpContext.Current.Session["user_afrowid"]); }
    }

    public void logMenuClick(string mn)
    {
        // Failures are only logged, so a click that can't be recorded never breaks the page.
        try
        {
            SqlCommand cmd = new SqlCommand("insert into sy_menu_click (user_id, menu_id, clicked_at) values (@user, @menu, @at)");
            cmd.Parameters.AddWithValue("@user", UserRowId);
            cmd.Parameters.AddWithValue("@menu", mn);
            cmd.Parameters.AddWithValue("@at", DateTime.UtcNow);
            new HDDatabase().ExecuteCmdObj(cmd);
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : logMenuClick : " + excp.Message);
        }
    }

    public bool checkObjectMenuAccess(string mn)
    {
        SqlCommand cmd = new SqlCommand("select count(*) from sy_role_menu m join sy_usr u on u.role_id = m.role_id where u.af_row_id = @user and m.menu_id = @menu");
        cmd.Parameters.AddWithValue("@user", UserRowId);
        cmd.Parameters.AddWithValue("@menu", mn);
        // count(*) returns one row, and any count other than "0" means the user's role has this
        // menu.
        return new HDDatabase().GetColumnValue(cmd) != "0";
    }

    public bool checkRecordAccess(string PK, string pgs_id)
    {
        string strTable = new PageInfoLoad().GetPageSetTable(pgs_id);
        if (strTable == "")
        {
            // An unknown page set denies access.
            return false;
        }
        // The table name comes from the page set's metadata. The record passes when its owner is
        // the user, or when the user is the administrator; SQL checks this through the @admin
        // parameter.
        SqlCommand cmd = new SqlCommand("select count(*) from " + strTable + " where af_row_id = @pk and (owner_id = @user or @user = @admin)");
        cmd.Parameters.AddWithValue("@pk", PK);
        cmd.Parameters.AddWithValue("@user", UserRowId);
        cmd.Parameters.AddWithValue("@admin", AdminRowId);
        return new HDDatabase().GetColumnValue(cmd) != "0";
    }

    public bool getRightsForMRUObjects(string pgs_id, string right)
    {
        SqlCommand cmd = new SqlCommand("select count(*) from sy_role_right r join sy_usr u on u.role_id = r.role_id where u.af_row_id = @user and r.pgs_id = @pgs and r.right_name = @right");
        cmd.Parameters.AddWithValue("@user", UserRowId);
        cmd.Parameters.AddWithValue("@pgs", pgs_id);
        cmd.Parameters.AddWithValue("@right", right);
        return new HDDatabase().GetColumnValue(cmd) != "0";
    }

    public string GetDefaultDashboard()
    {
        SqlCommand cmd = new SqlCommand("select default_dashboard from sy_usr where af_row_id = @user");
        cmd.Parameters.AddWithValue("@user", UserRowId);
        return new HDDatabase().GetColumnValue(cmd);
    }

    /// <summary>Sends a request that names no record to the view of the user's default dashboard, when there is one.</summary>
    public void GetDashboardNavigateURL(string mn, string pgs_id)
    {
        HttpRequest request = HttpContext.Current.Request;
        string strDashboard = GetDefaultDashboard();
        // Only requests without PK redirect, and the redirect URL carries PK, so it doesn't
        // redirect again.
        if (request.QueryString["PK"] == null && strDashboard != "")
        {
            HttpContext.Current.Response.Redirect(request.Url.AbsolutePath + "?pgs_id=" + HttpUtility.UrlEncode(pgs_id) + "&mn=" + HttpUtility.UrlEncode(mn)
                + "&PK=" + HttpUtility.UrlEncode(strDashboard) + "&VMODE=1&default=1");
        }
    }
}
