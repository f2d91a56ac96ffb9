/*
 * Checks the grid page as two signed-in users: which rows each one sees and can edit, where the
 * row links lead, and that a menu the user's role lacks is refused.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace WebApp.Tests
{
    public class DisplayGridTests
    {
        private const string Dashboards = "DisplayGrid.aspx?pgs_id=ps_dashboard&mn=m_dashboard";

        [Fact]
        public void AdministratorSeesEveryRowAndUserOnlyTheirs()
        {
            Browser admin = Browser.SignedIn("admin");
            admin.Get("DisplayGrid.aspx?pgs_id=ps_help&mn=m_help_kit");
            Assert.Contains(">Ordering Widgets<", admin.Html);
            Assert.Contains(">Welcome<", admin.Html);

            Browser jsmith = Browser.SignedIn("jsmith");
            jsmith.Get(Dashboards);
            Assert.Contains(">jsmith home<", jsmith.Html);
            // Counts the rows owned by jsmith's id. The Edit links must match that count, and the
            // table must hold rows of other owners too, or the check would show nothing.
            long own = (long)Database.Value("select count(*) from sy_dashboard_master where owner_id = '7c41d9a0b3e25f18'");
            Assert.Equal(own, Regex.Matches(jsmith.Html, ">Edit</a>").Count);
            Assert.True((long)Database.Value("select count(*) from sy_dashboard_master") > own);
        }

        [Fact]
        public void LinksOpenTheFormInTheirModes()
        {
            Browser browser = Browser.SignedIn("jsmith");
            browser.Get(Dashboards);
            // This is the link as written in the page, with &amp; for &, so it is decoded before
            // Get; the Copy link is this link plus CPY=0.
            string record = "DashboardDesigner.aspx?pgs_id=ps_dashboard&amp;mn=m_dashboard&amp;default=0&amp;PK=d00000000000000a";
            Assert.Contains("href=\"" + record + "&amp;CPY=0\">Copy</a>", browser.Html);
            browser.Get(WebUtility.HtmlDecode(Regex.Match(browser.Html, "href=\"([^\"]*)\">Add</a>").Groups[1].Value));
            Assert.StartsWith("Dashboard Designer - Add", browser.Text("ctl00_ContentPlaceHolder3_lblheader"));
            browser.Get(WebUtility.HtmlDecode(record));
            Assert.StartsWith("Dashboard Designer - Edit", browser.Text("ctl00_ContentPlaceHolder3_lblheader"));
            // With VMODE=1 the page must show the way back to the list.
            browser.Get(WebUtility.HtmlDecode(record) + "&VMODE=1");
            Assert.Contains("Go to Dashboard List Page", browser.Html);
        }

        [Fact]
        public void MenuTheRoleLacksIsRefused()
        {
            Browser browser = Browser.SignedIn("jsmith");
            browser.Get("DisplayGrid.aspx?pgs_id=ps_help&mn=m_help_kit");
            Assert.Contains("You do not have sufficient access permission.", browser.Html);
            Assert.DoesNotContain("Grid_Header", browser.Html);
        }
    }
}
