/*
 * Drives the dashboard designer page end to end through a signed-in Browser and checks the
 * rendered HTML and the dashboard tables. Most tests build an add form through AddForm, post
 * button clicks as form fields, then read the preview through Preview and PreviewRows and the
 * stored rows through Saved and Database. Every dashboard name carries the Run suffix, so rows
 * written to the shared database by earlier runs never match the lookups by name.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebApp.Tests
{
    public class DashboardTests
    {
        /// <summary>
        /// Prefix prepended to server control names so that posted keys and looked-up ids match the
        /// rendered field names.
        /// </summary>
        private const string P = Browser.Prefix;
        /// <summary>
        /// Base URL of the designer; redirect tests compare browser.Url against its end.
        /// </summary>
        private const string Form = "DashboardDesigner.aspx?pgs_id=ps_dashboard&mn=m_dashboard";
        /// <summary>
        /// Stored user ids, compared with the owner_id and created_by columns.
        /// </summary>
        private const string Admin = "e51e0327224a2eb9", Jsmith = "7c41d9a0b3e25f18";
        /// <summary>
        /// Widget ids as they appear in the list box option values; they are posted as the chosen
        /// option and compared with sy_dashboard_detail.widget.
        /// </summary>
        private const string OpenOrders = "b000000000000001", SalesByRegion = "b000000000000002", MyTasks = "b000000000000004";
        /// <summary>
        /// Each list box name serves both as the posted key naming the chosen option and as the id
        /// passed to Options.
        /// </summary>
        private const string Available = P + "lstAvailableDashboards", Selected = P + "lstSelectedDashboards";
        /// <summary>
        /// Eight hex characters of a fresh Guid, fixed for the whole test class in one process and
        /// appended to every saved name.
        /// </summary>
        private static readonly string Run = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>The widget names of the preview, in order.</summary>
        private static string[] Preview(Browser browser)
        {
            // Cuts the HTML at the preview container so that widget headers elsewhere on the page
            // are ignored; if the container is absent, IndexOf gives -1 and Substring throws.
            string preview = browser.Html.Substring(browser.Html.IndexOf("id=\"ctl00_ContentPlaceHolder3_td_dashboard\""));
            // Each widget grid renders its name in a Grid_Header span, so the captures come out in
            // page order.
            return Regex.Matches(preview, "class=\"Grid_Header\"><span>([^<]*)</span>").Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>The preview's rows, each with the widget names of its cells.</summary>
        private static int PreviewRows(Browser browser)
        {
            string preview = browser.Html.Substring(browser.Html.IndexOf("id=\"ctl00_ContentPlaceHolder3_td_dashboard\""));
            // Counts row openings only up to the hfRowCount field, so that markup after the
            // preview is not counted; with five widgets, one column gives 5 rows and two columns
            // give 3.
            return Regex.Matches(preview.Substring(0, preview.IndexOf("hfRowCount")), "<tr><td valign=\"top\"").Count;
        }

        /// <summary>An add form as admin with Open Orders, then Sales by Region selected and the name and header filled.</summary>
        private static Browser AddForm(string name)
        {
            Browser browser = Browser.SignedIn("admin");
            browser.Get(Form);
            // The first selection also posts hfEventTriggered as "1", as the select-all test does.
            browser.Click("imgSelect", (Available, OpenOrders), (P + "hfEventTriggered", "1"));
            browser.Click("imgSelect", (Available, SalesByRegion));
            browser.Post((P + "txt_id", name), (P + "txt_title", "Header " + name), (P + "txt_desc", "About " + name));
            return browser;
        }

        /// <summary>
        /// Finds the row id of a dashboard by its name; the refusal tests read a null result as no
        /// stored row.
        /// </summary>
        private static string Saved(string name)
        {
            return (string)Database.Value("select af_row_id from sy_dashboard_master where name = @p0", name);
        }

        [Fact]
        public void AddListsTheLayoutsAndTheUsersWidgets()
        {
            Browser admin = Browser.SignedIn("admin");
            admin.Get(Form);
            Assert.Equal("Dashboard Designer - Add", Regex.Replace(admin.Text("ctl00_ContentPlaceHolder3_lblheader"), "&nbsp;.*", ""));
            Assert.Equal(new[] { "One column", "Two columns", "Three columns" }, admin.Options(P + "ddlLayoutStyle"));
            Assert.Equal(new[] { "My Calendar", "My Leads", "My Tasks", "Open Orders", "Sales by Region" }, admin.Options(Available));

            Browser jsmith = Browser.SignedIn("jsmith");
            // Without default=0 this user is redirected to their default dashboard (see
            // DefaultDashboardOpensFromTheMenu), so the flag keeps them on the add form.
            jsmith.Get(Form + "&default=0");
            // This user sees only the three "My" widgets, while admin also sees Open Orders and
            // Sales by Region.
            Assert.Equal(new[] { "My Calendar", "My Leads", "My Tasks" }, jsmith.Options(Available));
        }

        [Fact]
        public void SelectUpAndDownRefreshThePreviewInOrder()
        {
            Browser browser = AddForm("order " + Run);
            Assert.Equal(new[] { "Open Orders", "Sales by Region" }, Preview(browser));
            // Moving the second widget up swaps the two, and the preview follows the list order.
            browser.Click("imgUp", (Selected, SalesByRegion));
            Assert.Equal(new[] { "Sales by Region", "Open Orders" }, browser.Options(Selected));
            Assert.Equal(new[] { "Sales by Region", "Open Orders" }, Preview(browser));
            browser.Click("imgdown", (Selected, SalesByRegion));
            Assert.Equal(new[] { "Open Orders", "Sales by Region" }, Preview(browser));
        }

        [Fact]
        public void SelectAllRemoveAndLayoutRefreshThePreview()
        {
            Browser browser = Browser.SignedIn("admin");
            browser.Get(Form);
            browser.Click("imgSelectAll", (P + "hfEventTriggered", "1"));
            Assert.Empty(browser.Options(Available));
            Assert.Equal(5, Preview(browser).Length);
            Assert.Equal(5, PreviewRows(browser));
            // Posting __EVENTTARGET as the dropdown triggers its change postback; value "2" lays
            // the five widgets out in two columns, so 3 rows.
            browser.Post((P + "ddlLayoutStyle", "2"), ("__EVENTTARGET", P + "ddlLayoutStyle"));
            Assert.Equal(3, PreviewRows(browser));
            browser.Click("imgUnSelect", (Selected, MyTasks));
            Assert.Equal(new[] { "My Tasks" }, browser.Options(Available));
            Assert.DoesNotContain("My Tasks", Preview(browser));
            browser.Click("imgUnSelectAll");
            Assert.Empty(browser.Options(Selected));
            Assert.Equal(5, browser.Options(Available).Length);
        }

        [Fact]
        public void SaveStoresTheDashboardAndItsWidgetsInOrder()
        {
            Browser browser = AddForm("saved " + Run);
            // The two-column layout is what makes the stored row show rows 1 and columns 2 for two
            // widgets.
            browser.Post((P + "ddlLayoutStyle", "2"), ("__EVENTTARGET", P + "ddlLayoutStyle"));
            browser.Post((P + "btnSave", "Save"));
            Assert.Contains("DisplayGrid.aspx?pgs_id=ps_dashboard&mn=m_dashboard", browser.Url);
            Assert.Contains(">saved " + Run + "<", browser.Html);
            string id = Saved("saved " + Run);
            // The admin account is both owner and creator when the Owner field is left untouched.
            Assert.Equal(new object[] { "Header saved " + Run, "About saved " + Run, 1, 2, true, Admin, Admin },
                Database.Rows("select header, description, rows, columns, active, owner_id, created_by from sy_dashboard_master where af_row_id = @p0", id)[0]);
            // Ordering by sequence checks that the detail rows keep the selection order.
            Assert.Equal(new[] { OpenOrders, SalesByRegion },
                Database.Rows("select widget from sy_dashboard_detail where dashboard = @p0 order by sequence", id).Select(r => (string)r[0]).ToArray());
        }

        [Fact]
        public void SaveAndNextStoresItAndOpensAnEmptyAddForm()
        {
            Browser browser = AddForm("next " + Run);
            // Save and Next is posted as an event target rather than a button value.
            browser.Post(("__EVENTTARGET", P + "btnSaveNew"));
            Assert.NotNull(Saved("next " + Run));
            Assert.EndsWith(Form, browser.Url);
            // An empty add form renders txt_id with no value attribute.
            Assert.DoesNotContain("value=", browser.Tag(P + "txt_id"));
            Assert.Empty(browser.Options(Selected));
        }

        [Fact]
        public void NoWidgetIsRefused()
        {
            Browser browser = Browser.SignedIn("admin");
            browser.Get(Form);
            // A name and title without any selected widget must produce the validation message and
            // no row.
            browser.Post((P + "txt_id", "empty " + Run), (P + "txt_title", "Empty"), (P + "btnSave", "Save"));
            Assert.Contains("Please select atleast one widget in the selected list", browser.Html);
            Assert.Null(Saved("empty " + Run));
        }

        [Fact]
        public void UnknownOwnerIsRefusedAndKnownOwnerIsStored()
        {
            Browser browser = AddForm("owned " + Run);
            // An owner login that matches no user is refused before any insert; the second save
            // with a known login goes through and stores that user's id.
            browser.Post((P + "txt_Owner", "ghost"), (P + "btnSave", "Save"));
            Assert.Contains("Invalid data for Owner : ghost", browser.Html);
            Assert.Null(Saved("owned " + Run));
            browser.Post((P + "txt_Owner", "jsmith"), (P + "btnSave", "Save"));
            Assert.Equal(Jsmith, Database.Value("select owner_id from sy_dashboard_master where name = @p0", "owned " + Run));
        }

        [Fact]
        public void StorageErrorShowsTheMessageAndKeepsThePreview()
        {
            // 101 characters plus the eight-character suffix gives 109, long enough for the
            // database to reject the insert with 22001.
            string name = new string('n', 101) + Run;
            Browser browser = AddForm(name);
            browser.Post((P + "btnSave", "Save"));
            Assert.Contains("Data Insert not successful. 22001: value too long", browser.Html);
            // After the failed insert the preview still shows both selected widgets.
            Assert.Equal(new[] { "Open Orders", "Sales by Region" }, Preview(browser));
            Assert.Null(Saved(name));
        }

        [Fact]
        public void EditShowsTheDashboardAndSaveReplacesIt()
        {
            AddForm("edited " + Run).Post((P + "btnSave", "Save"));
            string id = Saved("edited " + Run);
            Browser browser = Browser.SignedIn("admin");
            // PK selects the stored dashboard, and default=0 keeps the designer from redirecting.
            browser.Get(Form + "&default=0&PK=" + id);
            Assert.StartsWith("Dashboard Designer - Edit", browser.Text("ctl00_ContentPlaceHolder3_lblheader"));
            Assert.Contains("value=\"Header edited " + Run + "\"", browser.Tag(P + "txt_title"));
            Assert.Equal(new[] { "Open Orders", "Sales by Region" }, browser.Options(Selected));
            Assert.Equal(new[] { "Open Orders", "Sales by Region" }, Preview(browser));
            Assert.Matches("'Images/collapse3.gif', true\\);", browser.Html);
            // Expects the audit line to show the creator and a timestamp formatted with the +05:30
            // offset.
            Assert.Matches("<b>Created By:</b>&nbsp;admin</td><td[^>]*><b>Last updated at:</b>&nbsp;\\d{4}-\\d\\d-\\d\\d \\d\\d:\\d\\d \\(UTC\\+05:30\\)", browser.Html);

            // A failed update must leave both the name and the two detail rows unchanged; count(*)
            // comes back as a long, hence 2L.
            browser.Post((P + "txt_id", new string('n', 101)), (P + "btnUpdate", "Save"));
            Assert.Contains("22001: value too long", browser.Html);
            Assert.Equal(new object[] { "edited " + Run, 2L }, Database.Rows("select name, (select count(*) from sy_dashboard_detail where dashboard = @p0) from sy_dashboard_master where af_row_id = @p0", id)[0]);

            // The click sends txt_id back as the stored name, so the following save does not send
            // the overlong value again, and it removes Open Orders so that only one detail row
            // remains.
            browser.Click("imgUnSelect", (Selected, OpenOrders), (P + "txt_id", "edited " + Run), (P + "txt_title", "New header"));
            browser.Post((P + "btnUpdate", "Save"));
            Assert.Contains("DisplayGrid.aspx", browser.Url);
            Assert.Equal("New header", Database.Value("select header from sy_dashboard_master where af_row_id = @p0", id));
            Assert.Equal(new[] { SalesByRegion },
                Database.Rows("select widget from sy_dashboard_detail where dashboard = @p0", id).Select(r => (string)r[0]).ToArray());
        }

        [Fact]
        public void CopyIsSavedAsANewDashboardOfTheCurrentUser()
        {
            AddForm("original " + Run).Post((P + "txt_Owner", "jsmith"), (P + "btnSave", "Save"));
            Browser browser = Browser.SignedIn("admin");
            // CPY together with PK opens the stored dashboard as a copy; the owner field is
            // prefilled with the current user rather than the original owner.
            browser.Get(Form + "&default=0&CPY=0&PK=" + Saved("original " + Run));
            Assert.StartsWith("Dashboard Designer - Copy", browser.Text("ctl00_ContentPlaceHolder3_lblheader"));
            Assert.Contains("value=\"admin\"", browser.Tag(P + "txt_Owner"));
            browser.Post((P + "txt_id", "copied " + Run), (P + "btnSave", "Save"));
            Assert.Equal(new object[] { "Header original " + Run, Admin }, Database.Rows("select header, owner_id from sy_dashboard_master where name = @p0", "copied " + Run)[0]);
            Assert.Equal(2L, Database.Value("select count(*) from sy_dashboard_detail where dashboard = @p0", Saved("copied " + Run)));
            // Saving the copy inserts a new row and leaves the original's owner unchanged.
            Assert.Equal(Jsmith, Database.Value("select owner_id from sy_dashboard_master where name = @p0", "original " + Run));
        }

        [Fact]
        public void ViewShowsTheDashboardWithoutTheForm()
        {
            Browser browser = Browser.SignedIn("jsmith");
            // VMODE=1 opens the seeded dashboard read-only, so the form fields are absent from the
            // page.
            browser.Get(Form + "&default=0&PK=d00000000000000a&VMODE=1");
            Assert.StartsWith("My Day", browser.Text("ctl00_ContentPlaceHolder3_lblDashboardHeader"));
            Assert.Contains("showHideTooltipDIVDashboard('page_tooltip_img_db')", browser.Html);
            Assert.Contains("id=\"page_tooltip_div\" class=\"PageToolTip\" style=\"display:none\">Tasks and calendar</div>", browser.Html);
            Assert.Equal(new[] { "My Tasks", "My Calendar" }, Preview(browser));
            Assert.Contains("href=\"DisplayGrid.aspx?pgs_id=ps_dashboard&amp;mn=m_dashboard&amp;DBD=1\">Go to Dashboard List Page", browser.Html);
            Assert.DoesNotContain("txt_title", browser.Html);
        }

        [Fact]
        public void ResetReloadsThePage()
        {
            Browser browser = Browser.SignedIn("admin");
            browser.Get(Form);
            browser.Post((P + "txt_id", "typed"), ("__EVENTTARGET", P + "btnReset"));
            Assert.EndsWith(Form, browser.Url);
            Assert.DoesNotContain("value=", browser.Tag(P + "txt_id"));
        }

        [Fact]
        public void MenuTheRoleLacksIsRefusedAndTheClickLogged()
        {
            Browser browser = Browser.SignedIn("jsmith");
            // Counts the logged clicks before and after the request, so that exactly one new click
            // row is expected.
            long before = (long)Database.Value("select count(*) from sy_menu_click where user_id = @p0 and menu_id = 'm_help_kit'", Jsmith);
            // The menu id m_help_kit is one this user's role lacks, so the page refuses it even
            // though the form name is the designer.
            browser.Get("DashboardDesigner.aspx?pgs_id=ps_dashboard&mn=m_help_kit&default=0");
            Assert.Contains("You do not have sufficient access permission.", browser.Html);
            Assert.DoesNotContain("txt_title", browser.Html);
            Assert.Equal(before + 1, (long)Database.Value("select count(*) from sy_menu_click where user_id = @p0 and menu_id = 'm_help_kit'", Jsmith));
        }

        [Fact]
        public void DashboardOfAnotherUserIsRefused()
        {
            // Admin saves the dashboard; the other user then asks for it by id and must be
            // refused.
            AddForm("private " + Run).Post((P + "btnSave", "Save"));
            Browser browser = Browser.SignedIn("jsmith");
            browser.Get(Form + "&default=0&PK=" + Saved("private " + Run));
            Assert.Contains("You do not have sufficient access permission.", browser.Html);
            Assert.DoesNotContain("txt_title", browser.Html);
        }

        [Fact]
        public void DefaultDashboardOpensFromTheMenu()
        {
            Browser browser = Browser.SignedIn("jsmith");
            browser.Get(Form);
            // Opening the bare designer URL as this user redirects to their default dashboard in
            // view mode.
            Assert.EndsWith("&PK=d00000000000000a&VMODE=1&default=1", browser.Url);
            Assert.Contains("Go to Dashboard List Page", browser.Html);
            Assert.Equal(new[] { "My Tasks", "My Calendar" }, Preview(browser));
        }
    }
}
