using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Helpers of the dynamic pages: finding and disabling controls, and reading the signed-in user's settings.
/// </summary>
public class DynamicDisplayI
{
    /// <summary>Disables every input under the control.</summary>
    public void disableControls(Control control)
    {
        foreach (Control ctrl in control.Controls)
        {
            if (ctrl is WebControl)
            {
                ((WebControl)ctrl).Enabled = false;
            }
            else if (ctrl is HtmlInputControl || ctrl is HtmlTextArea || ctrl is HtmlSelect || ctrl is HtmlButton)
            {
                ((HtmlControl)ctrl).Disabled = true;
            }
            disableControls(ctrl);
        }
    }

    /// <summary>
    /// The signed-in user's setting: settingColumn of the settingTable row whose settingKey is the user's userColumn.
    /// </summary>
    public string getUserSetting(string userTable, string userColumn, string settingTable, string settingColumn, string settingKey)
    {
        SqlCommand cmd = new SqlCommand("select s." + settingColumn + " from " + settingTable + " s join " + userTable + " u on u." + userColumn
            + " = s." + settingKey + " where u.af_row_id = @user");
        cmd.Parameters.AddWithValue("@user", Convert.ToString(HttpContext.Current.Session["user_afrowid"]));
        return new HDDatabase().GetColumnValue(cmd);
    }

    /// <summary>Searches the whole tree under the controls for the id.</summary>
    public Control FindControl(ControlCollection controls, string id)
    {
        foreach (Control ctrl in controls)
        {
            if (ctrl.ID == id)
            {
                return ctrl;
            }
            Control ctrlFound = FindControl(ctrl.Controls, id);
            if (ctrlFound != null)
            {
                return ctrlFound;
            }
        }
        return null;
    }
}
