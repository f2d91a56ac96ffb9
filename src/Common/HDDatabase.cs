/*
 * Runs all data access through the provider factory named in the HDConnection connection string.
 * Callers build SqlCommand objects, or plain SQL that is wrapped into one, and CreateCommand
 * copies their text and parameters onto a command of the configured provider on a newly opened
 * connection. Queries go through GetDataTable(SqlCommand), which logs any failure and returns
 * null; the other query methods build on it. ExecuteCmdObj runs statements and lets exceptions
 * reach the caller.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

/// <summary>
/// Runs the pages' SQL through the provider and connection string named "HDConnection" in web.config.
/// </summary>
public class HDDatabase
{
    public DataSet GetDataset(string sql)
    {
        DataSet dsData = new DataSet();
        DataTable dtData = GetDataTable(sql);
        if (dtData == null)
        {
            // A failed query yields null instead of an empty data set, so callers must check for
            // it.
            return null;
        }
        dsData.Tables.Add(dtData);
        return dsData;
    }

    public DataTable GetDataTable(string sql)
    {
        return GetDataTable(sql, "Table");
    }

    public DataTable GetDataTable(string sql, string tableName)
    {
        DataTable dtData = GetDataTable(new SqlCommand(sql));
        if (dtData != null)
        {
            dtData.TableName = tableName;
        }
        return dtData;
    }

    /// <summary>Runs a query whose values are parameters of the command; null on failure, after logging.</summary>
    public DataTable GetDataTable(SqlCommand cmd)
    {
        try
        {
            // The connection and the command are both disposed when the block ends, including when
            // Fill throws.
            using (DbConnection conn = OpenConnection())
            using (DbCommand dbCmd = CreateCommand(conn, cmd))
            {
                DbDataAdapter adapter = Factory.CreateDataAdapter();
                adapter.SelectCommand = dbCmd;
                DataTable dtData = new DataTable("Table");
                adapter.Fill(dtData);
                return dtData;
            }
        }
        catch (Exception excp)
        {
            // The exception stops here: callers see only null, while the message and the SQL text
            // go to the log.
            LogWriter.WriteLog("Error : HDDatabase.GetDataTable : " + excp.Message + " : " + cmd.CommandText);
            return null;
        }
    }

    public string GetColumnValue(string sql)
    {
        return GetColumnValue(new SqlCommand(sql));
    }

    public string GetColumnValue(string table, string column, string where)
    {
        return GetColumnValue("select " + column + " from " + table + " where " + where);
    }

    /// <summary>The first value of the query's result as text; "" when there is none.</summary>
    public string GetColumnValue(SqlCommand cmd)
    {
        DataTable dtData = GetDataTable(cmd);
        if (dtData == null || dtData.Rows.Count == 0)
        {
            return "";
        }
        // Only row 0, column 0 is read; a DBNull there also becomes "", because DBNull.ToString
        // returns an empty string.
        return dtData.Rows[0][0].ToString();
    }

    public int ExecuteCmdObj(SqlCommand cmd)
    {
        using (DbConnection conn = OpenConnection())
        using (DbCommand dbCmd = CreateCommand(conn, cmd))
        {
            // Unlike the query methods, this one neither catches nor logs a failure; the exception
            // reaches the caller.
            return dbCmd.ExecuteNonQuery();
        }
    }

    private static DbProviderFactory Factory
    {
        // The factory is looked up on every access, so each connection and adapter uses the
        // provider that the configuration names at that moment.
        get { return DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["HDConnection"].ProviderName); }
    }

    public DbConnection OpenConnection()
    {
        DbConnection conn = Factory.CreateConnection();
        conn.ConnectionString = ConfigurationManager.ConnectionStrings["HDConnection"].ConnectionString;
        conn.Open();
        return conn;
    }

    /// <summary>The configured provider's command for the text and parameters of a SqlCommand.</summary>
    public DbCommand CreateCommand(DbConnection conn, SqlCommand cmd)
    {
        DbCommand dbCmd = conn.CreateCommand();
        dbCmd.CommandText = cmd.CommandText;
        foreach (SqlParameter param in cmd.Parameters)
        {
            DbParameter dbParam = dbCmd.CreateParameter();
            dbParam.ParameterName = param.ParameterName;
            // A null parameter value is sent as DBNull, the form that providers expect for SQL
            // NULL.
            dbParam.Value = param.Value ?? DBNull.Value;
            dbCmd.Parameters.Add(dbParam);
        }
        return dbCmd;
    }
}
