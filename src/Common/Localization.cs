using System;
using System.Globalization;

/// <summary>
/// Shows UTC times in the user's time zone.
/// </summary>
public class Localization
{
    /// <summary>The UTC time moved by the offset in hours, as text: the date alone, or with the time; with the zone when asked.</summary>
    public string getDateTime4TimeZone(string utcText, string utcOffset, bool dateOnly, bool showZone)
    {
        DateTime dtValue;
        if (!DateTime.TryParse(utcText, out dtValue))
        {
            return utcText;
        }
        double dOffset;
        double.TryParse(utcOffset, NumberStyles.Float, CultureInfo.InvariantCulture, out dOffset);
        dtValue = dtValue.AddHours(dOffset);
        string strText = dateOnly ? dtValue.ToString("yyyy-MM-dd") : dtValue.ToString("yyyy-MM-dd HH:mm");
        if (showZone)
        {
            strText += " (UTC" + (dOffset < 0 ? "-" : "+") + TimeSpan.FromHours(Math.Abs(dOffset)).ToString(@"hh\:mm") + ")";
        }
        return strText;
    }
}
