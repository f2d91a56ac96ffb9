/*
 * Builds the DisplayHelp page as a content page of Help.master: a help tree view goes into
 * ContentPlaceHolder2, and a title label and a description label go into ContentPlaceHolder3. The
 * constructor fills shared static state once (the page's string resource and the wrapped list of
 * source files it depends on). FrameworkInitialize then points the instance at that resource,
 * builds the control tree and registers the dependencies, in that order. Each control builder
 * stores the new control in a page field (tvwHelp, lblTitle, lblDesc) so the inherited page logic
 * can reach it.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Hosting;
    using System.Web.Mobile;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.MobileControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.WebControls.Expressions;
    using AjaxControlToolkit;
    using Infragistics.WebUI.UltraWebChart;
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class displayhelp_aspx : global::app_frame_Default2, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first constructor so that the static resource and dependency list are filled
        /// once and then shared by every later instance.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource shared by all instances; FrameworkInitialize hands it to each page, and
        /// resource-based literals such as the one in __BuildControlContent3 read their markup from
        /// it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the five dependency paths; FrameworkInitialize registers it on every
        /// instance.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public displayhelp_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/DisplayHelp.aspx";
            // Only the first instance reads the resource and builds the dependency list; later
            // instances skip straight to the timeout line.
            if ((global::ASP.displayhelp_aspx.@__initialized == false)) {
                global::ASP.displayhelp_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[5];
                dependencies[0] = "~/DisplayHelp.aspx";
                dependencies[1] = "~/Help.master";
                dependencies[2] = "~/Help.master.cs";
                dependencies[3] = "~/menu.inc";
                dependencies[4] = "~/DisplayHelp.aspx.cs";
                // The page markup, the master page with its code file, the included menu file and
                // the page's code file are all recorded as dependencies of this page.
                global::ASP.displayhelp_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.displayhelp_aspx.@__initialized = true;
            }
            // Runs on every construction, not only the first; ScriptTimeout is measured in
            // seconds, so 30000000 allows about 347 days per request.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Applied to the tree's ParentNodeStyle, so nodes with children are not bold.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.TreeNodeStyle __ctrl) {
            __ctrl.Font.Bold = false;
        }
        
        /// <summary>
        /// Applied to HoverNodeStyle: a hovered node is underlined and drawn in the colour with red
        /// 255, green 255 and blue 192.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.Font.Underline = true;
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
        }
        
        /// <summary>
        /// Applied to SelectedNodeStyle: the selected node becomes bold, black and not underlined,
        /// with zero padding.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.WebControls.TreeNodeStyle __ctrl) {
            __ctrl.Font.Underline = false;
            __ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.VerticalPadding = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Font.Bold = true;
            __ctrl.ForeColor = System.Drawing.Color.Black;
        }
        
        /// <summary>
        /// Applied to NodeStyle, the base style for every node: 5 px horizontal padding, 2 px
        /// vertical padding and 2 px spacing between nodes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.WebControls.TreeNodeStyle __ctrl) {
            __ctrl.CssClass = "defaultFont defaultFontSize";
            __ctrl.ForeColor = System.Drawing.Color.Black;
            __ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.NodeSpacing = new System.Web.UI.WebControls.Unit(2, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.VerticalPadding = new System.Web.UI.WebControls.Unit(2, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Applied to RootNodeStyle, so top-level nodes are bold and use only the defaultFont
        /// class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(System.Web.UI.WebControls.TreeNodeStyle __ctrl) {
            __ctrl.Font.Bold = true;
            __ctrl.CssClass = "defaultFont";
            __ctrl.ForeColor = System.Drawing.Color.Black;
        }
        
        /// <summary>
        /// Creates the help tree, stores it in tvwHelp and sets its width to 250 px with connecting
        /// lines shown.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TreeView @__BuildControltvwHelp() {
            System.Web.UI.WebControls.TreeView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TreeView();
            this.tvwHelp = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The skin is applied right after TemplateControl is set and before the explicit
            // properties, so the values set below override any skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tvwHelp";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Font.Bold = false;
            @__ctrl.ShowLines = true;
            @__ctrl.CssClass = "defaultFont defaultFontSize";
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            this.@__BuildControl__control2(@__ctrl.ParentNodeStyle);
            this.@__BuildControl__control3(@__ctrl.HoverNodeStyle);
            this.@__BuildControl__control4(@__ctrl.SelectedNodeStyle);
            this.@__BuildControl__control5(@__ctrl.NodeStyle);
            this.@__BuildControl__control6(@__ctrl.RootNodeStyle);
            // A change of the selected node is routed to tvwHelp_SelectedNodeChanged, which is
            // reached through the inherited page class.
            @__ctrl.SelectedNodeChanged += new System.EventHandler(this.tvwHelp_SelectedNodeChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Template for ContentPlaceHolder2: it wraps the tree view in a single-cell table, adding
        /// markup, then the tree, then the closing markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.TreeView @__ctrl1;
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r\n            <td style=\"width:100px;\">\r\n                "));
            @__ctrl1 = this.@__BuildControltvwHelp();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n            \r\n        </tr>\r\n    </table>\r\n"));
        }
        
        /// <summary>
        /// Creates the title label in bold medium black text, 702 px wide, and stores it in
        /// lblTitle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblTitle";
            @__ctrl.Font.Bold = true;
            @__ctrl.CssClass = "defaultFont";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(702, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the description label in extra-small black text, 700 px wide, and stores it in
        /// lblDesc.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblDesc() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDesc = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDesc";
            @__ctrl.CssClass = "defaultFont";
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.XSmall;
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(700, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Template for ContentPlaceHolder3, which places the title and the description in rows of
        /// a nested table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.Label @__ctrl1;
            System.Web.UI.WebControls.Label @__ctrl2;
            // The opening table markup comes from the shared string resource, so it only works
            // after FrameworkInitialize has set the resource pointer.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(21197, 304, true));
            @__ctrl1 = this.@__BuildControllblTitle();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td style=\"width: 100px\">\r\n                            "));
            @__ctrl2 = this.@__BuildControllblDesc();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td style=\"width: 100px\">\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n"));
        }
        
        /// <summary>
        /// Sets the master page and title, then registers the two content templates by placeholder
        /// name; the templates run later, when the master page fills those placeholders.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(displayhelp_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__ctrl.MasterPageFile = "Help.master";
            @__ctrl.Title = "Untitled Page";
            // Culture is set here, before any content template is built.
            this.InitializeCulture();
            this.AddContentTemplate("ContentPlaceHolder2", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            this.AddContentTemplate("ContentPlaceHolder3", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent3)));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.displayhelp_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Registers the shared dependency list on this instance, so a change to any of the
            // five listed files marks the page as outdated.
            this.AddWrappedFileDependencies(global::ASP.displayhelp_aspx.@__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed value rather than computing one; the framework uses it to identify this
        /// page type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1075473036;
        }
        
        /// <summary>
        /// Adds nothing and passes the request straight to the base class for the normal page
        /// lifecycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
