using System;
using System.Configuration;
using System.IO;
using System.Web.Hosting;

/// <summary>
/// Appends time-stamped lines to the log file named by the "LogFile" setting in web.config.
/// </summary>
public class LogWriter
{
    private static readonly object objLock = new object();

    public static void WriteLog(string text)
    {
        try
        {
            string strFile = ConfigurationManager.AppSettings["LogFile"];
            if (HostingEnvironment.IsHosted && !Path.IsPathRooted(strFile))
            {
                strFile = HostingEnvironment.MapPath("~/" + strFile);
            }
            lock (objLock)
            {
                File.AppendAllText(strFile, DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
            }
        }
        catch
        {
        }
    }
}
