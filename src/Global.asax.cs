using System;
using System.Configuration;
using System.Web;

/// <summary>
/// Gives every new session the site's theme, which the pages apply before they check the sign-in.
/// </summary>
public class Global : HttpApplication
{
    protected void Session_Start(object sender, EventArgs e)
    {
        Session["Theme"] = ConfigurationManager.AppSettings["Theme"];
    }
}
