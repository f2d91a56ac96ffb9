using System;
using System.Data.SqlClient;

/// <summary>
/// Reads what an edit page shows of a record's users.
/// </summary>
public class LoadEditPage
{
    public string GetUserIDFromAfrowid(string af_row_id)
    {
        SqlCommand cmd = new SqlCommand("select user_id from sy_usr where af_row_id = @id");
        cmd.Parameters.AddWithValue("@id", af_row_id);
        return new HDDatabase().GetColumnValue(cmd);
    }
}
