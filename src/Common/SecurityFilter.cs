using System;
using System.Text.RegularExpressions;
using System.Web;

/// <summary>
/// Restricts a query to the rows the signed-in user may see: the user's own, or every row for the administrator.
/// </summary>
public class SecurityFilter
{
    public string applysecurity(string sql)
    {
        string strUser = Convert.ToString(HttpContext.Current.Session["user_afrowid"]);
        if (strUser == security.AdminRowId)
        {
            return sql;
        }
        string strCondition = "owner_id = '" + strUser.Replace("'", "''") + "'";
        Match mOrder = Regex.Match(sql, @"\sorder\s+by\s", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
        string strHead = mOrder.Success ? sql.Substring(0, mOrder.Index) : sql;
        string strTail = mOrder.Success ? sql.Substring(mOrder.Index) : "";
        strCondition = Regex.IsMatch(strHead, @"\swhere\s", RegexOptions.IgnoreCase) ? " and " + strCondition : " where " + strCondition;
        return strHead + strCondition + strTail;
    }
}
