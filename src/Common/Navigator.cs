using System;
using System.Web;

/// <summary>
/// Where the forms send the browser after saving.
/// </summary>
public class Navigator
{
    /// <summary>The list page of the url's page set and menu.</summary>
    public static string getURL(string url)
    {
        Uri uri = new Uri(url);
        System.Collections.Specialized.NameValueCollection query = HttpUtility.ParseQueryString(uri.Query);
        return "DisplayGrid.aspx?pgs_id=" + HttpUtility.UrlEncode(query["pgs_id"]) + "&mn=" + HttpUtility.UrlEncode(query["mn"]);
    }
}
