using System;
using System.Web;
using System.Web.UI.HtmlControls;

/// <summary>
/// Controls shared by the data-entry pages.
/// </summary>
public class PageCommonFunctions
{
    /// <summary>Adds to the cell the lookup image that opens lookup lookupId and fills the hidden and the text field.</summary>
    public void AddSearchLink(ref HtmlTableCell cell, string column, string hiddenId, string textId, string lookupId)
    {
        HttpRequest request = HttpContext.Current.Request;
        HtmlImage imgSearch = new HtmlImage();
        imgSearch.ID = "img_" + column;
        imgSearch.Src = "~/Images/search.gif";
        imgSearch.Alt = "Lookup";
        imgSearch.Attributes.Add("class", "searchpopup");
        imgSearch.Attributes.Add("onclick", "javascript:openlookupwindow('" + HttpUtility.JavaScriptStringEncode(hiddenId) + "','" + HttpUtility.JavaScriptStringEncode(textId)
            + "','" + HttpUtility.JavaScriptStringEncode(lookupId) + "','" + HttpUtility.JavaScriptStringEncode(request.QueryString["PK"] ?? "")
            + "','" + HttpUtility.JavaScriptStringEncode(request.QueryString["pgs_id"] ?? "") + "');");
        cell.Controls.Add(imgSearch);
    }
}
