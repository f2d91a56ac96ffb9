/*
 * Drives the site over HTTP for the xUnit tests, as a signed-in browser would. One HttpClient
 * keeps the session cookie and follows redirects, and each response's final address and markup
 * stay in Url and Html. Post and the readers work on that Html, so a page must be loaded before
 * they are called. Database runs SQL against the site's PostgreSQL database to check what the
 * pages stored. The assembly attribute runs the tests one at a time, since they all share one site
 * and one database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WebApp.Tests
{
    /// <summary>A signed-in user's browser: follows redirects, keeps cookies and posts a page's form back as a browser does.</summary>
    public class Browser
    {
        /// <summary>
        /// Posted-name prefix of controls in the pages' content placeholder; for example, Prefix +
        /// "btnSave" is the name the Save button posts under.
        /// </summary>
        public const string Prefix = "ctl00$ContentPlaceHolder3$";
        public static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        public string Url { get; private set; }
        public string Html { get; private set; }

        /// <summary>
        /// Gets the sign-in page first so its hidden fields are in Html, then posts the id together
        /// with the button's name, as a click does. An unknown id still returns the browser, left
        /// on the sign-in page with its error.
        /// </summary>
        public static Browser SignedIn(string userId)
        {
            Browser browser = new Browser();
            browser.Get("SignIn.aspx");
            browser.Post(("txtUserId", userId), ("btnSignIn", "Sign In"));
            return browser;
        }

        public string Get(string path)
        {
            return Read(client.GetAsync(new Uri(new Uri(Url ?? Site), path)).Result);
        }

        /// <summary>Posts the page's form with its current values, changed by the given ones (null leaves a field out).</summary>
        public string Post(params (string Name, string Value)[] changes)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            // Keeps only what a browser sends: text and hidden inputs, and checked checkboxes,
            // with "on" when they carry no value. Submit buttons are left out unless a change
            // names them.
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                string type = Attribute(m.Value, "type") ?? "text";
                if (m.Value.Contains("disabled") && changes.Any(c => c.Name == Attribute(m.Value, "name")))
                    throw new InvalidOperationException("A browser cannot change the disabled field " + Attribute(m.Value, "name"));
                if (m.Value.Contains("disabled") || Attribute(m.Value, "name") == null) continue;
                if (type == "hidden" || type == "text" || (type == "checkbox" && m.Value.Contains("checked")))
                    fields.Add(new(Attribute(m.Value, "name"), Attribute(m.Value, "value") ?? (type == "checkbox" ? "on" : "")));
            }
            foreach (Match m in Regex.Matches(Html, "<select[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // A select is sent only when one of its options is written exactly as
                // selected="selected" followed by its value; otherwise the select is left out.
                Match option = Regex.Match(m.Groups[1].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (option.Success && !m.Value.Contains("disabled"))
                    fields.Add(new(Attribute(m.Value, "name"), WebUtility.HtmlDecode(option.Groups[1].Value)));
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                if (!m.Value.Contains("disabled")) fields.Add(new(Attribute(m.Value, "name"), WebUtility.HtmlDecode(m.Groups[1].Value).Trim()));
            // Each change drops every earlier field of its name, so when two pairs share a name
            // the later one wins.
            foreach ((string name, string value) in changes)
            {
                fields.RemoveAll(f => f.Key == name);
                if (value != null) fields.Add(new(name, value));
            }
            // The form's action is HTML-encoded in the markup and may be relative, so it is
            // decoded and then resolved against the page's address.
            Uri action = new Uri(new Uri(Url), WebUtility.HtmlDecode(Attribute(Regex.Match(Html, "<form[^>]*>").Value, "action")));
            return Read(client.PostAsync(action, new FormUrlEncodedContent(fields)).Result);
        }

        /// <summary>Posts back as a click on the image button.</summary>
        public string Click(string imageButton, params (string Name, string Value)[] changes)
        {
            // ASP.NET tells an image button click from the name.x and name.y fields; the
            // coordinates only need to name some point.
            return Post(changes.Concat(new[] { (Prefix + imageButton + ".x", "5"), (Prefix + imageButton + ".y", "5") }).ToArray());
        }

        /// <summary>The text inside the element with the client id, tags left out.</summary>
        public string Text(string id)
        {
            // The lazy match ends at the first closing span, td, a or div after the id. For
            // example, <span id="x">A <b>B</b></span> gives "A B". The result is null when no
            // element has the id.
            Match m = Regex.Match(Html, "id=\"" + Regex.Escape(id) + "\"[^>]*>(.*?)</(span|td|a|div)>", RegexOptions.Singleline);
            return m.Success ? WebUtility.HtmlDecode(Regex.Replace(m.Groups[1].Value, "<[^>]*>", "")).Trim() : null;
        }

        /// <summary>The texts of the options of the select.</summary>
        public string[] Options(string name)
        {
            Match m = Regex.Match(Html, "name=\"" + Regex.Escape(name) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            return Regex.Matches(m.Groups[1].Value, "<option[^>]*>([^<]*)</option>").Select(o => WebUtility.HtmlDecode(o.Groups[1].Value)).ToArray();
        }

        /// <summary>The input or select tag named so.</summary>
        public string Tag(string name)
        {
            // Gives an empty string when no tag has the name, so a Contains check on the result
            // fails and a DoesNotContain check passes.
            return Regex.Match(Html, "<[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>").Value;
        }

        private string Read(HttpResponseMessage response)
        {
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            return Html;
        }

        private static string Attribute(string tag, string name)
        {
            // Needs whitespace before the attribute and a double-quoted value, so "name" does not
            // match inside "data-name"; the value comes back HTML-decoded.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }

    /// <summary>Reads the site's database.</summary>
    public static class Database
    {
        public static readonly string Connection = "Host=127.0.0.1;Database=webapp;Username=webapp;Password=webapp";

        public static List<object[]> Rows(string sql, params object[] values)
        {
            using NpgsqlConnection conn = new NpgsqlConnection(Connection);
            conn.Open();
            using NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("p" + i, values[i]);
            using NpgsqlDataReader reader = cmd.ExecuteReader();
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            return rows;
        }

        public static object Value(string sql, params object[] values)
        {
            List<object[]> rows = Rows(sql, values);
            // Gives the first column of the first row, or null when there are no rows.
            // PostgreSQL's count(*) gives a bigint, hence the tests' casts to long.
            return rows.Count == 0 ? null : rows[0][0];
        }
    }
}
