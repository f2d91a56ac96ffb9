// Stand-in for AjaxControlToolkit (not served by any package registry reached here): the base of its extenders,
// with the members the pages use. Each extender writes its own plain browser script; nothing is loaded from the toolkit.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : ExtenderControl
    {
        public bool Enabled
        {
            get { return ViewState["Enabled"] == null || (bool)ViewState["Enabled"]; }
            set { ViewState["Enabled"] = value; }
        }

        /// <summary>The client id of a control named by id beside the extender; the id itself when there is no such control.</summary>
        protected string GetClientId(string id)
        {
            Control ctrl = NamingContainer.FindControl(id);
            return ctrl == null ? id : ctrl.ClientID;
        }

        protected string Quote(string text)
        {
            return "'" + HttpUtility.JavaScriptStringEncode(text ?? "") + "'";
        }

        /// <summary>The script that makes the extender work in the browser; written only while its target is shown.</summary>
        protected abstract string GetScript();

        protected override void Render(HtmlTextWriter writer)
        {
            Control target = NamingContainer.FindControl(TargetControlID);
            if (Enabled && Visible && target != null && target.Visible)
            {
                writer.Write("<script type=\"text/javascript\">\n" + GetScript() + "\n</script>");
            }
        }

        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors(Control targetControl)
        {
            return new ScriptDescriptor[0];
        }

        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            return new ScriptReference[0];
        }
    }
}
