/*
 * Turns the posted form of a page set into one new row per page. CreatePageDataTable fetches the
 * empty schema of each page table; CaptureData then finds each listed control anywhere in the
 * form, stores its value in the typed column and adds the audit columns. On a missing required
 * value, or a value the column type rejects, it sets errormessage and returns early, so callers
 * must check errormessage and not only the returned data set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Reads the values of a page set's controls from a form into tables named after its pages.
/// </summary>
public class ScreenReader
{
    /// <summary>
    /// Holds the first problem CaptureData finds, since capture stops at that point.
    /// </summary>
    public string errormessage = "";

    public DataSet CaptureData(string pgs_id, HtmlForm form, DataSet pageInfo, bool isInsert)
    {
        DataSet dseInput = new DataSet();
        CreatePageDataTable(dseInput, pageInfo.Tables["Page"], pageInfo.Tables["PageCtrl"]);
        string strUser = HttpContext.Current.Session["user_afrowid"].ToString();

        foreach (DataTable dtPage in dseInput.Tables)
        {
            DataRow drRow = dtPage.NewRow();
            List<string> lstColumns = new List<string>();
            // Controls are matched to a table by page name, the same name CreatePageDataTable gave
            // that table; quotes are doubled for the filter expression.
            foreach (DataRow drCtrl in pageInfo.Tables["PageCtrl"].Select("page_name = '" + dtPage.TableName.Replace("'", "''") + "'"))
            {
                string strColumn = drCtrl["control_column"].ToString();
                string strCaption = drCtrl["control_caption"].ToString();
                Control ctrl = new DynamicDisplayI().FindControl(form.Controls, drCtrl["control_name"].ToString());
                // Controls missing from the form, and columns missing from the table, are skipped
                // without an error.
                if (ctrl == null || !dtPage.Columns.Contains(strColumn))
                {
                    continue;
                }
                string strValue = GetControlValue(ctrl).Trim();
                if (strValue == "")
                {
                    if (Convert.ToBoolean(drCtrl["is_required"]))
                    {
                        errormessage = "Required field missing : " + strCaption;
                        return dseInput;
                    }
                    // An empty optional field becomes "" in text columns and NULL in any other
                    // column, since an int column, for example, can't hold an empty string.
                    drRow[strColumn] = dtPage.Columns[strColumn].DataType == typeof(string) ? (object)"" : DBNull.Value;
                }
                else
                {
                    try
                    {
                        // Assigning text to a typed column converts it; for example, 'abc' in an
                        // int column throws and is reported as invalid data.
                        drRow[strColumn] = strValue;
                    }
                    catch (Exception)
                    {
                        errormessage = "Invalid data for " + strCaption + " : " + strValue;
                        return dseInput;
                    }
                }
                lstColumns.Add(strColumn);
            }

            if (isInsert)
            {
                // Every page table must have these audit columns, or the assignment throws.
                drRow["af_row_id"] = getHashKey();
                drRow["created_by"] = strUser;
                drRow["created_at"] = DateTime.UtcNow;
                lstColumns.AddRange(new string[] { "af_row_id", "created_by", "created_at" });
            }
            drRow["modified_by"] = strUser;
            drRow["modified_at"] = DateTime.UtcNow;
            lstColumns.AddRange(new string[] { "modified_by", "modified_at" });

            dtPage.Rows.Add(drRow);
            // The loop runs backward so that RemoveAt doesn't shift columns not yet checked; each
            // column that wasn't filled above is dropped, leaving only the fields to write.
            for (int i = dtPage.Columns.Count - 1; i >= 0; i--)
            {
                if (!lstColumns.Contains(dtPage.Columns[i].ColumnName))
                {
                    dtPage.Columns.RemoveAt(i);
                }
            }
        }
        return dseInput;
    }

    public void CreatePageDataTable(DataSet dataset, DataTable pageTable, DataTable pageCtrlTable)
    {
        HDDatabase objDb = new HDDatabase();
        foreach (DataRow drPage in pageTable.Rows)
        {
            // 'where 1 = 0' returns no rows but the full column schema, and the table is named
            // after the page, not the database table.
            DataTable dtPage = objDb.GetDataTable("select * from " + drPage["page_table"] + " where 1 = 0", drPage["page_name"].ToString());
            if (dtPage != null && !dataset.Tables.Contains(dtPage.TableName))
            {
                dataset.Tables.Add(dtPage);
            }
        }
    }

    /// <summary>A new unique key of 16 hex digits, the form of every af_row_id.</summary>
    public string getHashKey()
    {
        byte[] bytes = Guid.NewGuid().ToByteArray();
        // Only the first 8 of the GUID's 16 bytes are used; 8 bytes give 16 hex digits,
        // lower-cased and without dashes.
        return BitConverter.ToString(bytes, 0, 8).Replace("-", "").ToLower();
    }

    private static string GetControlValue(Control ctrl)
    {
        // A ListControl also exposes Text, so it is tested first to read the selected value; any
        // other control type gives "", which counts as empty.
        if (ctrl is ListControl) return ((ListControl)ctrl).SelectedValue;
        if (ctrl is ITextControl) return ((ITextControl)ctrl).Text;
        if (ctrl is HiddenField) return ((HiddenField)ctrl).Value;
        if (ctrl is CheckBox) return ((CheckBox)ctrl).Checked.ToString();
        if (ctrl is HtmlInputControl) return ((HtmlInputControl)ctrl).Value;
        if (ctrl is HtmlTextArea) return ((HtmlTextArea)ctrl).Value;
        return "";
    }
}
