/*
 * Writes form input, held as DataTables, into the database tables named by page metadata, and
 * loads one stored record back into a form. ProcessOperation matches each input table to a "Page"
 * row by name and takes the target table and key column from "Page" and "PageKeys". It then runs
 * one parameterised insert or update per row, built by GetInsertCommand or GetUpdateCommand.
 * EditOperation goes the other way: it pushes one record's columns into the controls listed in
 * "PageCtrl". Failures are reported only through the boolean result, with the text kept in
 * ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Transactions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Writes the tables of a page set's input to their pages' database tables, and loads a record into a form.
/// </summary>
public class Master
{
    /// <summary>
    /// Holds the message of the last failure. It is only ever set, never cleared, so it can carry
    /// text from an earlier call.
    /// </summary>
    private string strErrorMessage = "";

    public string ErrorMessage
    {
        get { return strErrorMessage; }
    }

    /// <summary>Inserts or updates every row of each input table in its page's table, all in one transaction (the caller's,
    /// when it has one).</summary>
    public bool ProcessOperation(DataSet pageInfo, DataSet input, string operation)
    {
        HDDatabase objDb = new HDDatabase();
        try
        {
            // When an ambient TransactionScope is active, trans stays null and the outer scope
            // decides commit or rollback. Otherwise any exception leaves the local transaction
            // disposed without Commit, which rolls back every row already written.
            using (DbConnection conn = objDb.OpenConnection())
            using (DbTransaction trans = Transaction.Current == null ? conn.BeginTransaction() : null)
            {
                foreach (DataTable dtInput in input.Tables)
                {
                    // Apostrophes are doubled to fit the Select literal syntax. Input tables with
                    // no matching page row are skipped silently.
                    DataRow[] drPage = pageInfo.Tables["Page"].Select("page_name = '" + dtInput.TableName.Replace("'", "''") + "'");
                    if (drPage.Length == 0)
                    {
                        continue;
                    }
                    string strTable = drPage[0]["page_table"].ToString();
                    // Only the first key row is used. A page with no PageKeys row throws here,
                    // even for inserts, and the whole call then returns false.
                    string strKey = pageInfo.Tables["PageKeys"].Select("page_name = '" + dtInput.TableName.Replace("'", "''") + "'")[0]["key_column"].ToString();
                    foreach (DataRow drRow in dtInput.Rows)
                    {
                        // Any operation other than exactly "UPDATE" is treated as an insert.
                        SqlCommand cmd = operation == "UPDATE" ? GetUpdateCommand(strTable, strKey, drRow) : GetInsertCommand(strTable, drRow);
                        using (DbCommand dbCmd = objDb.CreateCommand(conn, cmd))
                        {
                            dbCmd.Transaction = trans;
                            // Zero affected rows aborts the whole set of writes. For an update,
                            // this means no row carried that key value.
                            if (dbCmd.ExecuteNonQuery() == 0)
                            {
                                throw new DataException("The record to update does not exist.");
                            }
                        }
                    }
                }
                if (trans != null)
                {
                    trans.Commit();
                }
            }
            return true;
        }
        catch (Exception excp)
        {
            strErrorMessage = excp.Message;
            LogWriter.WriteLog("Error : Master.ProcessOperation : " + excp.Message);
            return false;
        }
    }

    /// <summary>Loads the record PK of the page set's first page into the form's controls.</summary>
    public bool EditOperation(DataSet pageInfo, HtmlForm form, string PK)
    {
        // Only the first page and its first key row are read, so a multi-page set loads just its
        // first page.
        DataRow drPage = pageInfo.Tables["Page"].Rows[0];
        string strKey = pageInfo.Tables["PageKeys"].Rows[0]["key_column"].ToString();
        // The key value travels as a parameter, while the table and key column names are spliced
        // in from page metadata.
        SqlCommand cmd = new SqlCommand("select * from " + drPage["page_table"] + " where " + strKey + " = @pk");
        cmd.Parameters.AddWithValue("@pk", PK);
        DataTable dtData = new HDDatabase().GetDataTable(cmd);
        if (dtData == null || dtData.Rows.Count == 0)
        {
            strErrorMessage = "The record does not exist.";
            return false;
        }

        DynamicDisplayI objDisp = new DynamicDisplayI();
        foreach (DataRow drCtrl in pageInfo.Tables["PageCtrl"].Select("page_id = '" + drPage["page_id"].ToString().Replace("'", "''") + "'"))
        {
            string strColumn = drCtrl["control_column"].ToString();
            Control ctrl = objDisp.FindControl(form.Controls, drCtrl["control_name"].ToString());
            if (ctrl == null || !dtData.Columns.Contains(strColumn))
            {
                continue;
            }
            string strValue = dtData.Rows[0][strColumn].ToString();
            // Order matters here. A list control only takes a value that is already among its
            // items; otherwise no later branch matches and the list keeps its current selection.
            if (ctrl is ListControl && ((ListControl)ctrl).Items.FindByValue(strValue) != null) ((ListControl)ctrl).SelectedValue = strValue;
            else if (ctrl is TextBox) ((TextBox)ctrl).Text = strValue;
            else if (ctrl is HiddenField) ((HiddenField)ctrl).Value = strValue;
            else if (ctrl is HtmlInputControl) ((HtmlInputControl)ctrl).Value = strValue;
            else if (ctrl is HtmlTextArea) ((HtmlTextArea)ctrl).Value = strValue;
        }
        return true;
    }

    private static SqlCommand GetInsertCommand(string table, DataRow drRow)
    {
        List<string> lstColumns = new List<string>();
        List<string> lstValues = new List<string>();
        SqlCommand cmd = new SqlCommand();
        foreach (DataColumn dc in drRow.Table.Columns)
        {
            if (drRow[dc] == DBNull.Value)
            {
                continue;
            }
            lstColumns.Add(dc.ColumnName);
            lstValues.Add("@p" + lstValues.Count);
            cmd.Parameters.AddWithValue(lstValues[lstValues.Count - 1], drRow[dc]);
        }
        cmd.CommandText = "insert into " + table + " (" + string.Join(", ", lstColumns.ToArray()) + ") values (" + string.Join(", ", lstValues.ToArray()) + ")";
        return cmd;
    }

    private static SqlCommand GetUpdateCommand(string table, string key, DataRow drRow)
    {
        List<string> lstSet = new List<string>();
        SqlCommand cmd = new SqlCommand();
        foreach (DataColumn dc in drRow.Table.Columns)
        {
            if (dc.ColumnName != key)
            {
                lstSet.Add(dc.ColumnName + " = @p" + lstSet.Count);
                cmd.Parameters.AddWithValue("@p" + (lstSet.Count - 1), drRow[dc]);
            }
        }
        cmd.Parameters.AddWithValue("@key", drRow[key]);
        cmd.CommandText = "update " + table + " set " + string.Join(", ", lstSet.ToArray()) + " where " + key + " = @key";
        return cmd;
    }
}
