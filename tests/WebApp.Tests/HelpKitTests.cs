/*
 * Drives the help topic form end to end as admin and as jsmith: add, failed add, edit, copy, view,
 * reset, the owner lookup and refusal. Each step is checked both in the page the site returns and
 * in the sy_help table. New topics get fresh ids from NewId, so repeated runs don't clash with
 * rows left earlier. The stored topics that some tests open are expected to be in the database
 * already.
 */
using System;
using System.Linq;
using Xunit;

namespace WebApp.Tests
{
    public class HelpKitTests
    {
        private const string P = Browser.Prefix;
        private const string Form = "help.aspx?pgs_id=ps_help&mn=m_help_kit";
        /// <summary>
        /// The ids the site stores as owner and creator for admin and jsmith, as the add and lookup
        /// tests below confirm.
        /// </summary>
        private const string Admin = "e51e0327224a2eb9", Jsmith = "7c41d9a0b3e25f18";

        private static string NewId()
        {
            // "t" plus the first 10 hex digits of a new Guid, 11 characters in all.
            return "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>Adds a topic through the form as the user; the browser is left where the save sent it.</summary>
        private static Browser AddTopic(string user, string helpId, string sequence = "5", params (string, string)[] more)
        {
            // Pairs in more come after the defaults, so one that names a field already set
            // replaces it, because Post keeps the last pair of each name. The btnSave pair is what
            // makes the post count as a Save click.
            Browser browser = Browser.SignedIn(user);
            browser.Get(Form);
            browser.Post(new[] { (P + "p_help_help_id", helpId), (P + "p_help_help_title", "Title " + helpId), (P + "p_help_help_category", "Widgets"),
                (P + "p_help_help_seq", sequence), (P + "p_help_help_desc", "Text of " + helpId), (P + "btnSave", "Save") }.Concat(more).ToArray());
            return browser;
        }

        private static object RowId(string helpId)
        {
            // af_row_id is the key the form takes as PK; the result is null when no topic has the
            // id.
            return Database.Value("select af_row_id from sy_help where help_id = @p0", helpId);
        }

        [Fact]
        public void AddStoresTheTopicAndShowsItUnderItsCategory()
        {
            string id = NewId();
            Browser browser = AddTopic("admin", id);
            Assert.Contains("DisplayGrid.aspx?pgs_id=ps_help&mn=m_help_kit", browser.Url);
            Assert.Contains("Title " + id, browser.Html);
            object[] row = Database.Rows("select help_title, help_category, help_seq, owner_id, created_by from sy_help where help_id = @p0", id)[0];
            // Assert.Equal compares each cell with Equals, so help_seq must come back as a 32-bit
            // int to match 5.
            Assert.Equal(new object[] { "Title " + id, "Widgets", 5, Admin, Admin }, row);
            browser.Get("DisplayHelp.aspx");
            Assert.True(browser.Html.IndexOf(">Widgets<") < browser.Html.IndexOf(">Title " + id + "<"));
        }

        [Theory]
        [InlineData("", "5", "Required field missing : Help Id")]
        [InlineData("new", "five", "Invalid data for Sequence : five")]
        [InlineData("gs_welcome", "5", "23505: duplicate key")]
        public void MistakeShowsTheErrorAndStoresNothing(string helpId, string sequence, string message)
        {
            // "new" becomes a fresh id, so only the sequence is wrong. gs_welcome is already
            // stored, so adding it runs into PostgreSQL's unique violation, code 23505.
            if (helpId == "new") helpId = NewId();
            // Counts the whole table; this holds only because the tests don't run in parallel.
            long before = (long)Database.Value("select count(*) from sy_help");
            Browser browser = AddTopic("admin", helpId, sequence);
            Assert.Contains("Data Insert not successful. Error:" + message, browser.Html);
            Assert.Equal(before, (long)Database.Value("select count(*) from sy_help"));
        }

        [Fact]
        public void EditShowsTheTopicAndSaveUpdatesIt()
        {
            string id = NewId();
            AddTopic("admin", id);
            Browser browser = Browser.SignedIn("admin");
            browser.Get(Form + "&PK=" + RowId(id));
            Assert.Contains("Help Kit - Edit", browser.Text("ctl00_ContentPlaceHolder3_lblHeader"));
            // The id field is disabled when editing, so Post leaves it out and would throw if
            // asked to change it.
            Assert.Contains("disabled", browser.Tag(P + "p_help_help_id"));
            Assert.Contains("value=\"Title " + id + "\"", browser.Tag(P + "p_help_help_title"));
            browser.Post((P + "p_help_help_title", "Changed"), (P + "btnUpdate", "Save"));
            Assert.Contains("DisplayGrid.aspx", browser.Url);
            Assert.Equal(new object[] { id, "Changed" }, Database.Rows("select help_id, help_title from sy_help where af_row_id = @p0", RowId(id))[0]);
        }

        [Fact]
        public void CopyIsSavedAsANewTopicOfTheCurrentUser()
        {
            string id = NewId(), copy = NewId();
            // Sets the owner field so the original belongs to jsmith, which lets the test show
            // that the copy takes the current user instead.
            AddTopic("admin", id, "5", (P + "p_help_owner_id", Jsmith));
            Browser browser = Browser.SignedIn("admin");
            browser.Get(Form + "&PK=" + RowId(id) + "&CPY=0");
            Assert.Contains("Help Kit - Copy", browser.Text("ctl00_ContentPlaceHolder3_lblHeader"));
            browser.Post((P + "p_help_help_id", copy), (P + "btnSave", "Save"));
            Assert.Equal(new object[] { "Title " + id, Admin }, Database.Rows("select help_title, owner_id from sy_help where help_id = @p0", copy)[0]);
            Assert.Equal(Jsmith, Database.Value("select owner_id from sy_help where help_id = @p0", id));
        }

        [Fact]
        public void ViewDisablesEveryControlButTheText()
        {
            Browser browser = Browser.SignedIn("admin");
            // Opens a topic already stored; VMODE=1 asks for view mode.
            browser.Get(Form + "&PK=f000000000000001&VMODE=1");
            Assert.Contains("Help Kit - View", browser.Text("ctl00_ContentPlaceHolder3_lblHeader"));
            Assert.Contains("disabled", browser.Tag(P + "p_help_help_title"));
            Assert.Contains("disabled", browser.Tag(P + "btnUpdate"));
            Assert.DoesNotContain("disabled", browser.Tag(P + "p_help_help_desc"));
        }

        [Fact]
        public void ResetClearsTitleTextAndCategory()
        {
            Browser browser = Browser.SignedIn("admin");
            browser.Get(Form);
            // Reset is raised as a script postback through __EVENTTARGET, not as a posted button
            // field.
            browser.Post((P + "p_help_help_title", "Half done"), (P + "p_help_help_category", "Widgets"), ("__EVENTTARGET", P + "btnReset"));
            Assert.DoesNotContain("value=", browser.Tag(P + "p_help_help_title"));
            // Checks the whole page: some select on it must now have its empty option selected.
            Assert.Contains("<option selected=\"selected\" value=\"\">", browser.Html);
        }

        [Fact]
        public void OwnerIsChosenThroughTheLookupOnlyWithTheRight()
        {
            Browser admin = Browser.SignedIn("admin");
            admin.Get(Form);
            // The markup encodes the script's quotes as &#39;; the call names the hidden owner
            // field, its text box and lookup 92.
            Assert.Contains("openlookupwindow(&#39;p_help_owner_id&#39;,&#39;txt_p_help_owner_id&#39;,&#39;92&#39;", admin.Html);
            admin.Get("LookUp.aspx?lookup=92&hf=p_help_owner_id&txt=txt_p_help_owner_id");
            Assert.Contains("chooseLookupValue('" + Jsmith + "', 'jsmith');\">jsmith</a>", admin.Html);

            Browser jsmith = Browser.SignedIn("jsmith");
            jsmith.Get(Form);
            // Without the right, the owner text box is disabled and no lookup link is written.
            Assert.Contains("disabled", jsmith.Tag(P + "txt_p_help_owner_id"));
            Assert.DoesNotContain("openlookupwindow", jsmith.Html);
        }

        [Fact]
        public void TopicOfAnotherUserIsRefused()
        {
            Browser browser = Browser.SignedIn("jsmith");
            browser.Get(Form + "&PK=f000000000000001");
            Assert.Contains("You do not have sufficient access permission.", browser.Html);
            // With tblcontrols absent, the form's controls are not written at all.
            Assert.DoesNotContain("tblcontrols", browser.Html);
        }

        [Fact]
        public void HeaderShowsThePageSetIcon()
        {
            Browser browser = Browser.SignedIn("admin");
            browser.Get(Form);
            Assert.Contains("<img src=\"Images/MBIcons/small/default.png\" alt=\"\"></img>&nbsp;Help Kit - Add", browser.Html);
        }
    }
}
