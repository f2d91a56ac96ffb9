using System;
using System.Data.SqlClient;
using System.Web;

/// <summary>
/// The icons of page sets.
/// </summary>
public class PageIcons
{
    /// <summary>An img of the page set's icon; size 2 is the small one.</summary>
    public string geticontextfrompageset(string pgs_id, int size)
    {
        SqlCommand cmd = new SqlCommand("select pgs_icon from sy_pgs where pgs_id = @pgs");
        cmd.Parameters.AddWithValue("@pgs", pgs_id);
        string strIcon = new HDDatabase().GetColumnValue(cmd);
        if (strIcon == "")
        {
            strIcon = "default.png";
        }
        return "<img src=\"Images/MBIcons/" + (size == 2 ? "small" : "large") + "/" + HttpUtility.HtmlAttributeEncode(strIcon) + "\" alt=\"\"></img>";
    }
}
