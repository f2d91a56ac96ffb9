/*
 * Checks signing in by user id: a known id shows the greeting and the menu, an unknown one shows
 * the error, and pages opened without a session send the browser to SignIn.aspx.
 */
using Xunit;

namespace WebApp.Tests
{
    public class SignInTests
    {
        [Fact]
        public void KnownUserSignsInAndSeesTheMenu()
        {
            Browser browser = Browser.SignedIn("admin");
            Assert.Contains("Signed in as admin", browser.Html);
            Assert.Contains("href=\"DashboardDesigner.aspx?pgs_id=ps_dashboard&amp;mn=m_dashboard\"", browser.Html);
        }

        [Fact]
        public void UnknownUserIsRefused()
        {
            Browser browser = Browser.SignedIn("nobody");
            Assert.Contains("Unknown user id : nobody", browser.Html);
            Assert.DoesNotContain("class=\"menu\"", browser.Html);
        }

        [Theory]
        [InlineData("DashboardDesigner.aspx?pgs_id=ps_dashboard&mn=m_dashboard")]
        [InlineData("help.aspx?pgs_id=ps_help&mn=m_help_kit")]
        [InlineData("DisplayHelp.aspx")]
        [InlineData("DisplayGrid.aspx?pgs_id=ps_help&mn=m_help_kit")]
        public void PageWithoutSessionGoesToSignIn(string page)
        {
            // A new Browser has no session cookie, and its Url ends where the redirects led.
            Browser browser = new Browser();
            browser.Get(page);
            Assert.EndsWith("/SignIn.aspx", browser.Url);
        }
    }
}
