/*
 * Checks the help viewer page: the order of its tree, opening a topic by clicking a tree node, and
 * opening one by h_id in the address.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace WebApp.Tests
{
    public class HelpViewerTests
    {
        private const string Title = "ctl00_ContentPlaceHolder3_lblTitle";

        [Fact]
        public void TreeNestsCategoriesWithTopicsInSequence()
        {
            Browser browser = Browser.SignedIn("admin");
            browser.Get("DisplayHelp.aspx");
            // Tags become bars, so each node text stands between two of them. The search starts at
            // the tree, so page text before it can't match.
            string tree = Regex.Replace(browser.Html.Substring(browser.Html.IndexOf("id=\"ctl00_ContentPlaceHolder2_tvwHelp\"")), "<[^>]*>", "|");
            int started = tree.IndexOf("Getting Started"), welcome = tree.IndexOf("Welcome"), menu = tree.IndexOf("The Menu");
            // The bars around Dashboards keep it from matching inside a longer text.
            int signingIn = tree.IndexOf("Signing In"), userId = tree.IndexOf("Your User Id"), dashboards = tree.IndexOf("|Dashboards|");
            Assert.True(started < welcome && welcome < menu && menu < signingIn && signingIn < userId && userId < dashboards);
            Assert.True(tree.IndexOf("|Widgets|") < tree.IndexOf("Ordering Widgets"));
        }

        [Fact]
        public void ChosenTopicShowsItsTitleAndText()
        {
            Browser browser = Browser.SignedIn("admin");
            browser.Get("DisplayHelp.aspx");
            // Each tree link calls __doPostBack with the tree's name and an argument starting
            // sel|. Posting that argument as __EVENTARGUMENT acts as a click on The Menu.
            string node = Regex.Match(browser.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;(sel\\|[0-9_]*)&#39;\\)\"[^>]*>The Menu<").Groups[2].Value;
            browser.Post(("__EVENTTARGET", "ctl00$ContentPlaceHolder2$tvwHelp"), ("__EVENTARGUMENT", node));
            Assert.Equal("The Menu", browser.Text(Title));
            Assert.Equal("Each menu entry opens a page.", browser.Text("ctl00_ContentPlaceHolder3_lblDesc"));
        }

        [Fact]
        public void HelpIdOpensThatTopic()
        {
            Browser browser = Browser.SignedIn("admin");
            browser.Get("DisplayHelp.aspx?h_id=wd_order");
            Assert.Equal("Ordering Widgets", browser.Text(Title));
        }
    }
}
