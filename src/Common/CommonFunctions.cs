using System;
using System.Data;
using System.Web;

/// <summary>
/// HTML-encodes the text of a data set before it is stored, and decodes it after it is read.
/// </summary>
public class CommonFunctions
{
    public static void encodeData(DataSet dataset)
    {
        Convert(dataset, true);
    }

    public static void decodeData(DataSet dataset)
    {
        Convert(dataset, false);
    }

    private static void Convert(DataSet dataset, bool encode)
    {
        foreach (DataTable dtData in dataset.Tables)
        {
            foreach (DataRow drRow in dtData.Rows)
            {
                foreach (DataColumn dc in dtData.Columns)
                {
                    if (dc.DataType == typeof(string) && drRow[dc] != DBNull.Value)
                    {
                        drRow[dc] = encode ? HttpUtility.HtmlEncode(drRow[dc].ToString()) : HttpUtility.HtmlDecode(drRow[dc].ToString());
                    }
                }
            }
        }
    }
}
