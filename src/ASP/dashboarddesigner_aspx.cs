/*
 * Builds the full control tree of the dashboard layout designer page at ~/DashboardDesigner.aspx,
 * a page class that derives from Default2 and serves requests as an HTTP handler. The first
 * instance created reads the page's string resource and a list of file dependencies into static
 * fields. FrameworkInitialize then points the page at that resource, chooses app-frame.master and
 * registers one content template for ContentPlaceHolder3. That template lays out, in order: a
 * message label, a top button bar, a form for name, header, description, layout style, active flag
 * and owner, a collapsible two-list widget picker, a bottom button bar, a hidden dashboard header
 * block, a dashboard cell, and six hidden fields. Each named control comes from its own build
 * method, which stores it in the page field of the same name so the page's handler methods can
 * reach it.
 */
namespace ASP {
    /// <summary>
    /// The class takes its server-side behaviour from Default2 and implements IHttpHandler, so
    /// ASP.NET can run it directly for DashboardDesigner.aspx. ProcessRequest at the bottom hands
    /// each request to the base page lifecycle, which calls FrameworkInitialize and so builds the
    /// tree below.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class dashboarddesigner_aspx : global::Default2, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of the page. It is false until the first constructor has loaded
        /// the string resource and the dependency list; instances created after that skip the
        /// loading and reuse both static values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource as returned by ReadStringResource. FrameworkInitialize
        /// hands it to SetStringResourcePointer, and the CreateResourceBasedLiteralControl calls
        /// then cut blocks of markup out of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the five paths listed in the constructor. It is built once and then
        /// registered again by FrameworkInitialize on every request.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dashboarddesigner_aspx() {
            string[] dependencies;
            // The path is set on every instance, before the static check, so each page object
            // knows its own path even when the shared fields are already filled.
            this.AppRelativeVirtualPath = "~/DashboardDesigner.aspx";
            // Only the first instance constructed enters this block. The resource has to be read
            // here, in the constructor, because FrameworkInitialize runs later and the tree
            // builders take markup from that resource.
            if ((global::ASP.dashboarddesigner_aspx.@__initialized == false)) {
                global::ASP.dashboarddesigner_aspx.@__stringResource = this.ReadStringResource();
                // The array size must match the number of entries assigned below. The five paths
                // are the page markup, its master page, that master's code file, an include file
                // and this page's code file.
                dependencies = new string[5];
                dependencies[0] = "~/DashboardDesigner.aspx";
                dependencies[1] = "~/app-frame.master";
                dependencies[2] = "~/app-frame.master.cs";
                dependencies[3] = "~/menu.inc";
                dependencies[4] = "~/DashboardDesigner.aspx.cs";
                global::ASP.dashboarddesigner_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both static fields are assigned, so an instance that
                // finds it true within the same thread sees both values already present.
                global::ASP.dashboarddesigner_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds and is set again by every instance on
            // construction, raising the time a request to this page may run well above the usual
            // limit.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the message label that opens the content area, placed right after the first
        /// resource block. No Text is set here, so anything it shows must be assigned by server
        /// code during the request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblmessage() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblmessage = @__ctrl;
            // TemplateControl makes this page the template control the label belongs to, as the
            // panels and hidden fields further down also do. Most other labels in this page leave
            // it unset.
            @__ctrl.TemplateControl = this;
            // The style sheet theme skin is applied before ID and CssClass are assigned, so the
            // values set after this call win over any skin value. Every skinnable control here
            // follows the same order; if the call moved below the assignments, the skin would
            // overwrite them.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblmessage";
            @__ctrl.CssClass = "controlfont";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the title label of the top bar. It sits in the left third of that bar and shows a
        /// fixed caption.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblheader() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblheader = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblheader";
            @__ctrl.Text = "Dashboard Layout Designer";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the top Save button. It is the first of four buttons in the centre cell of the
        /// top bar.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSaveTop() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnSaveTop = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSaveTop";
            @__ctrl.Text = "Save";
            // The script names the bottom Save button by its rendered client ID. That ID is the
            // master page's ctl00, then the ContentPlaceHolder3 ID, then btnSave. The panels in
            // between are not naming containers, so they add nothing to it. Renaming btnSave or
            // the placeholder, or changing the master's nesting, changes the ID and the script no
            // longer finds the element. The trailing return false stops this button's own postback
            // after the script has run.
            @__ctrl.OnClientClick = "javascript:disableThis(\'ctl00_ContentPlaceHolder3_btnSave\',\'Saving...\'); return false;";
            // With UseSubmitBehavior false the button renders as a plain button. It posts back
            // through the page's postback script rather than as a form submit.
            @__ctrl.UseSubmitBehavior = false;
            // Click is wired to btnSaveTop_Click on the page, a separate handler from the one the
            // bottom btnSave uses.
            @__ctrl.Click += new global::System.EventHandler(this.btnSaveTop_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the top Save &amp; Next button, second in the top bar.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSaveNewTop() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnSaveNewTop = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSaveNewTop";
            @__ctrl.Text = "Save & Next";
            // This script names the bottom btnSaveNew's client ID but, unlike the top Save and
            // Update scripts, does not end with return false. The rendered onclick therefore goes
            // on to post back as btnSaveNewTop, which raises btnSaveNewTop_Click.
            @__ctrl.OnClientClick = "javascript:disableThis(\'ctl00_ContentPlaceHolder3_btnSaveNew\',\'Saving...\');";
            @__ctrl.UseSubmitBehavior = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnSaveNewTop_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the top Update button. It shows the caption Save, like btnSaveTop.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnUpdateTop() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnUpdateTop = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnUpdateTop";
            @__ctrl.Text = "Save";
            // Same pattern as the top Save button. The script targets the bottom btnUpdate's
            // client ID and returns false, so clicking this button does not post back from the
            // button itself.
            @__ctrl.OnClientClick = "javascript:disableThis(\'ctl00_ContentPlaceHolder3_btnUpdate\',\'Saving...\'); return false;";
            @__ctrl.UseSubmitBehavior = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnUpdateTop_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the top Reset button, last in the centre cell of the top bar.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnResetTop() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnResetTop = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnResetTop";
            @__ctrl.Text = "Reset";
            // With CausesValidation false, Reset posts back even while Name or Header is empty,
            // because the two required-field validators are skipped for this button.
            @__ctrl.CausesValidation = false;
            // UseSubmitBehavior is left at its default here, so this button renders as a submit
            // button. The bottom btnReset sets it to false and posts through script instead.
            @__ctrl.Click += new global::System.EventHandler(this.btnResetTop_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the top bar as a one-row table with three cells. The title label is in the
        /// left cell, the four buttons are in the centre cell and the right cell is empty. The
        /// widths 33%, 34% and 33% add up to the panel's full 100%.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlButtonsTop() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.pnlButtonsTop = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pnlButtonsTop";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            // Children are added in the order they render. The literal strings open and close the
            // table cells around each control, so a control added out of sequence lands in the
            // wrong cell or leaves the table markup unbalanced.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        <table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\">\r\n        <tr>\r\n        <td class=\"Dyn" +
                    "amic_PageHeaderRow\" style=\"width:33%\">"));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblheader();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n        <td class=\"Dynamic_PageHeaderRow\" style=\"width:34%\" align=\"center\">\r\n        "));
            global::System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnSaveTop();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.@__BuildControlbtnSaveNewTop();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControlbtnUpdateTop();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Button @__ctrl5;
            @__ctrl5 = this.@__BuildControlbtnResetTop();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </td>\r\n        <td class=\"Dynamic_PageHeaderRow\" style=\"width:33%\"></td>\r\n" +
                    "        </tr>\r\n        </table>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a server-side cell that spans both the label column and the input column of the
        /// form table (ColSpan 2). It holds only whitespace here, and any content has to come from
        /// server code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd_Page_ToopTip() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td_Page_ToopTip = @__ctrl;
            @__ctrl.ColSpan = 2;
            @__ctrl.VAlign = "top";
            @__ctrl.ID = "td_Page_ToopTip";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label1 to Label6 are the captions in the form's left column, in this order: Name,
        /// Header, Description, Layout Style, Active and Owner.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = "Name";
            @__ctrl.CssClass = "ControlLabelFont";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the name text box. RequiredFieldValidator1 refers to it by the ID txt_id in
        /// ControlToValidate, so renaming the box means changing the validator too.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxt_id() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txt_id = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txt_id";
            @__ctrl.CssClass = "ControlFont";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(175, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ToolTip = "Name of the Dashboard";
            return @__ctrl;
        }
        
        /// <summary>
        /// Validation fails when txt_id is empty or holds only whitespace. The validator trims the
        /// value and compares it with its InitialValue, which is not set here and so stays empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator1() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator1";
            @__ctrl.ControlToValidate = "txt_id";
            // Display None keeps the validator's own text out of the page. Its message appears
            // only through ValidatorCalloutExtender1, which targets it.
            @__ctrl.Display = global::System.Web.UI.WebControls.ValidatorDisplay.None;
            // This message is the text that ValidatorCalloutExtender1 shows in its pop-up.
            @__ctrl.ErrorMessage = "This is a required field.";
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches a pop-up callout to RequiredFieldValidator1, found by that ID. When validation
        /// fails, the callout shows with the warning icon and the maskInvalid CSS class is applied
        /// as the highlight class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender1() {
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender1";
            @__ctrl.HighlightCssClass = "maskInvalid";
            @__ctrl.TargetControlID = "RequiredFieldValidator1";
            // The icon path is relative, so it resolves against the URL of the page as rendered,
            // not against the application root.
            @__ctrl.WarningIconImageUrl = "Images/warning_small.gif";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLabel2() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label2";
            @__ctrl.Text = "Header";
            @__ctrl.CssClass = "ControlLabelFont";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the header text box. RequiredFieldValidator2 refers to it by the ID txt_title.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxt_title() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txt_title = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txt_title";
            @__ctrl.CssClass = "ControlFont";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(175, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ToolTip = "Text to be displayed in the header section of Dashboard";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second required-field check, with the same trimming and empty InitialValue as the Name
        /// check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator2() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator2";
            @__ctrl.ControlToValidate = "txt_title";
            // As with the Name field, Header's message is shown only through ValidatorCalloutExtender2.
            @__ctrl.Display = global::System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "This is a required field.";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second callout. It is bound to RequiredFieldValidator2 and uses the same highlight class
        /// and icon as the first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender2() {
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender2";
            @__ctrl.HighlightCssClass = "maskInvalid";
            @__ctrl.TargetControlID = "RequiredFieldValidator2";
            @__ctrl.WarningIconImageUrl = "Images/warning_small.gif";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLabel3() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label3";
            @__ctrl.Text = "Description";
            @__ctrl.CssClass = "ControlLabelFont";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the description box. It has no validator, so it may be left empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxt_desc() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txt_desc = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txt_desc";
            @__ctrl.CssClass = "ControlFont";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(175, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(75, global::System.Web.UI.WebControls.UnitType.Pixel);
            // MultiLine makes the box render as a textarea, with its visible size set by the 175
            // by 75 pixel Width and Height above.
            @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.ToolTip = "Description of the Dashboard";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLabel4() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label4";
            @__ctrl.Text = "Layout Style";
            @__ctrl.CssClass = "ControlLabelFont";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the layout style list. No items are added here, so the list starts empty and its
        /// choices must be filled by server code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlddlLayoutStyle() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.ddlLayoutStyle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlLayoutStyle";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(175, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CssClass = "controlfont";
            // AutoPostBack posts the form as soon as the selection changes, and the server then
            // raises ddlLayoutStyle_SelectedIndexChanged. A list control's CausesValidation is
            // false by default, so empty required fields do not block this postback.
            @__ctrl.AutoPostBack = true;
            @__ctrl.ToolTip = "Layout Style of Dashboard";
            @__ctrl.SelectedIndexChanged += new global::System.EventHandler(this.ddlLayoutStyle_SelectedIndexChanged);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLabel5() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label5";
            // This label is for the Active checkbox, ChkActive.
            @__ctrl.Text = "Active";
            @__ctrl.CssClass = "controllabelfont";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Active check box. No Checked value is set, so it starts cleared until server
        /// code sets it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlChkActive() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.ChkActive = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ChkActive";
            @__ctrl.CssClass = "controlfont";
            @__ctrl.ToolTip = "Active status of the Dashboard";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLabel6() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label6";
            @__ctrl.Text = "Owner";
            @__ctrl.CssClass = "controllabelfont";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the owner text box. The lookup image imgowner and the hidden field hfowner follow
        /// it in the same cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxt_Owner() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txt_Owner = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txt_Owner";
            @__ctrl.CssClass = "controlfont";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(175, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ToolTip = "Owner";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the owner lookup image as a plain image, not a button, so clicking it does not
        /// post back. Any lookup behaviour has to come from client script, keyed on the image's ID
        /// or its searchpopup class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControlimgowner() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.imgowner = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgowner";
            // The ~/ prefix is resolved to the application root at render time. The Images/ paths
            // used elsewhere in this page are relative instead.
            @__ctrl.ImageUrl = "~/Images/search.gif";
            @__ctrl.CssClass = "searchpopup";
            @__ctrl.ToolTip = "Click here for Owner Lookup";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden field beside the owner box. It starts with no value and has no skin
        /// applied, since a hidden field renders no visible markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhfowner() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            this.hfowner = @__ctrl;
            @__ctrl.ID = "hfowner";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the main form table. It has a row for the tip cell, then one row each for Name,
        /// Header, Description, Layout Style, Active and Owner, with labels in the first column and
        /// inputs in the second.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlHeader() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.pnlHeader = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pnlHeader";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width: 100%" +
                    "\">\r\n                    <tr>\r\n                        "));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControltd_Page_ToopTip();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    </tr>\r\n                    <tr>\r\n                        <td valign=\"top\">\r\n " +
                    "                           "));
            global::System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        <td valign=\"top\">\r\n                            "));
            global::System.Web.UI.WebControls.TextBox @__ctrl3;
            @__ctrl3 = this.@__BuildControltxt_id();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The star after the Name box is plain markup that marks the field as required. It
            // does not depend on the validator and does not change with validation.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                    <img alt=\"Required Field\" src=\"Images/star.g" +
                    "if\" />\r\n                                    "));
            // The validator and its callout are added after the input in the same cell. The
            // callout finds the validator by ID, not by position, so moving them within the cell
            // does not break the link.
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl4;
            @__ctrl4 = this.@__BuildControlRequiredFieldValidator1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl5;
            @__ctrl5 = this.@__BuildControlValidatorCalloutExtender1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            </td>\r\n                    </tr>\r\n                    " +
                    "<tr>\r\n                        <td valign=\"top\">\r\n                            "));
            global::System.Web.UI.WebControls.Label @__ctrl6;
            @__ctrl6 = this.@__BuildControlLabel2();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        <td valign=\"top\">\r\n                            "));
            // The Header box comes right after the Name row and is validated by RequiredFieldValidator2.
            global::System.Web.UI.WebControls.TextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControltxt_title();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                            <img alt=\"Required Field\" src=\"Im" +
                    "ages/star.gif\" />\r\n                                    "));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl8;
            @__ctrl8 = this.@__BuildControlRequiredFieldValidator2();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl9;
            @__ctrl9 = this.@__BuildControlValidatorCalloutExtender2();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            </td>\r\n                    </tr>\r\n                    " +
                    "<tr>\r\n                        <td valign=\"top\">\r\n                            "));
            global::System.Web.UI.WebControls.Label @__ctrl10;
            @__ctrl10 = this.@__BuildControlLabel3();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        <td valign=\"top\">\r\n                            "));
            global::System.Web.UI.WebControls.TextBox @__ctrl11;
            @__ctrl11 = this.@__BuildControltxt_desc();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td valign=\"top\">\r\n                    " +
                    "        "));
            global::System.Web.UI.WebControls.Label @__ctrl12;
            @__ctrl12 = this.@__BuildControlLabel4();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        <td valign=\"top\">\r\n                            "));
            global::System.Web.UI.WebControls.DropDownList @__ctrl13;
            @__ctrl13 = this.@__BuildControlddlLayoutStyle();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            </td>\r\n                    </tr>\r\n                   " +
                    " <tr>\r\n                        <td valign=\"top\">\r\n                            "));
            global::System.Web.UI.WebControls.Label @__ctrl14;
            @__ctrl14 = this.@__BuildControlLabel5();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        <td valign=\"top\">\r\n                            "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl15;
            @__ctrl15 = this.@__BuildControlChkActive();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    </tr>\r\n                    <tr>\r\n                        <t" +
                    "d valign=\"top\">\r\n                            "));
            global::System.Web.UI.WebControls.Label @__ctrl16;
            @__ctrl16 = this.@__BuildControlLabel6();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        <td valign=\"top\">\r\n                         " +
                    "   "));
            global::System.Web.UI.WebControls.TextBox @__ctrl17;
            @__ctrl17 = this.@__BuildControltxt_Owner();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
            global::System.Web.UI.WebControls.Image @__ctrl18;
            @__ctrl18 = this.@__BuildControlimgowner();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl19;
            @__ctrl19 = this.@__BuildControlhfowner();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                " +
                    "</table>\r\n                "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the toggle image in the section title row. It is not a button: clicks on it are
        /// handled on the client by CollapsiblePanelExtender1, which names it as its expand,
        /// collapse and image control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControlbtnSelectDashboard() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.btnSelectDashboard = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSelectDashboard";
            // This starting image must be one of the two images that CollapsiblePanelExtender1 swaps
            // in, or the toggle image will not match the panel state.
            @__ctrl.ImageUrl = "Images/collapse3.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption beside the toggle image in the picker's title row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSelectDashboard() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblSelectDashboard = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblSelectDashboard";
            @__ctrl.Text = "Select Widgets";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption shown above the left-hand list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblavailable() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblavailable = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblavailable";
            @__ctrl.CssClass = "controllabelfont";
            @__ctrl.Text = "Available Widgets";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the left-hand list of available widgets. No items are added here, and
        /// SelectionMode keeps its default of Single, so one item can be chosen at a time. The list
        /// contents come from server code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListBox @__BuildControllstAvailableDashboards() {
            global::System.Web.UI.WebControls.ListBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListBox();
            this.lstAvailableDashboards = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lstAvailableDashboards";
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(150, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(250, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CssClass = "controlfont";
            @__ctrl.ToolTip = "Available Widgets";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first of the four move buttons, which are stacked top to bottom in this
        /// order: select all, select, unselect, unselect all. Each one sits in its own table row
        /// between the two lists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControlimgSelectAll() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            this.imgSelectAll = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgSelectAll";
            @__ctrl.ImageUrl = "Images/last.gif";
            // UpdateOtherEvent runs on the client first. Because no return false follows it, the
            // image button then submits the form, and its server Click handler runs.
            @__ctrl.OnClientClick = "javascript:UpdateOtherEvent();";
            // With CausesValidation false, widgets can be moved between the lists while Name or
            // Header is still empty.
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgSelectAll_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single-item select button. It has the same client call and validation setting
        /// as select all, and its own handler, imgSelect_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControlimgSelect() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            this.imgSelect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgSelect";
            @__ctrl.ImageUrl = "Images/front.gif";
            @__ctrl.OnClientClick = "javascript:UpdateOtherEvent();";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgSelect_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single-item unselect button, which posts back to imgUnSelect_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControlimgUnSelect() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            this.imgUnSelect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgUnSelect";
            @__ctrl.ImageUrl = "Images/back.gif";
            @__ctrl.OnClientClick = "javascript:UpdateOtherEvent();";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgUnSelect_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the unselect all button, which posts back to imgUnSelectAll_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControlimgUnSelectAll() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            this.imgUnSelectAll = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgUnSelectAll";
            @__ctrl.ImageUrl = "Images/first.gif";
            @__ctrl.OnClientClick = "javascript:UpdateOtherEvent();";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgUnSelectAll_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption shown above the right-hand list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblselected() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblselected = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblselected";
            @__ctrl.Text = "Selected Widgets";
            @__ctrl.CssClass = "controllabelfont";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the right-hand list of selected widgets. It has the same 150 by 250 pixel size as
        /// the available list, so the two columns line up, and the up and down buttons sit beside
        /// it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListBox @__BuildControllstSelectedDashboards() {
            global::System.Web.UI.WebControls.ListBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListBox();
            this.lstSelectedDashboards = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lstSelectedDashboards";
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(150, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(250, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CssClass = "controlfont";
            @__ctrl.ToolTip = "Selected Widgets";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the up button, with the same client call and validation bypass as the move
        /// buttons.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControlimgUp() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            this.imgUp = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgUp";
            @__ctrl.ImageUrl = "Images/up.gif";
            @__ctrl.OnClientClick = "javascript:UpdateOtherEvent();";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgUp_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the down button, which posts back to imgdown_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControlimgdown() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            this.imgdown = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgdown";
            @__ctrl.ImageUrl = "Images/down.gif";
            @__ctrl.OnClientClick = "javascript:UpdateOtherEvent();";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgdown_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the preview button. A control with Visible false is not rendered at all, so this
        /// button and its client script appear only after server code sets Visible to true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnPreview() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnPreview = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnPreview";
            @__ctrl.Text = "Preview Dashboard";
            // It runs UpdateOtherEvent like the arrow buttons, but CausesValidation keeps its
            // default of true, so empty Name or Header fields block its postback.
            @__ctrl.OnClientClick = "javascript:UpdateOtherEvent();";
            @__ctrl.Visible = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnPreview_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the inner panel that holds the picker table. This is the panel that
        /// CollapsiblePanelExtender1 collapses and expands.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlPnlSelectDashboard() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.PnlSelectDashboard = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "PnlSelectDashboard";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            // The 1-pixel light gray border outlines the part of the page that collapses.
            @__ctrl.BorderColor = global::System.Drawing.Color.LightGray;
            @__ctrl.BorderWidth = new global::System.Web.UI.WebControls.Unit(1, global::System.Web.UI.WebControls.UnitType.Pixel);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                <table border=\"0\">\r\n                <tr><td colspan=\"6\"></td></tr>\r\n" +
                    "                    <tr>\r\n                        <td>\r\n                        </td>\r\n" +
                    "                        <td>\r\n                        <table><tr><td>    "));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblavailable();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr><tr><td>"));
            global::System.Web.UI.WebControls.ListBox @__ctrl2;
            @__ctrl2 = this.@__BuildControllstAvailableDashboards();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr></table>\r\n                            \r\n                        </td>\r\n                 " +
                    "       <td>\r\n                        <table>\r\n                            <tr>" +
                    "<td></td></tr>\r\n                            <tr><td>"));
            global::System.Web.UI.WebControls.ImageButton @__ctrl3;
            @__ctrl3 = this.@__BuildControlimgSelectAll();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr>\r\n                            <tr><td>"));
            global::System.Web.UI.WebControls.ImageButton @__ctrl4;
            @__ctrl4 = this.@__BuildControlimgSelect();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr>\r\n                            <tr><td>"));
            global::System.Web.UI.WebControls.ImageButton @__ctrl5;
            @__ctrl5 = this.@__BuildControlimgUnSelect();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr>\r\n                            <tr><td>"));
            global::System.Web.UI.WebControls.ImageButton @__ctrl6;
            @__ctrl6 = this.@__BuildControlimgUnSelectAll();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr>\r\n                            <tr><td></td></tr>\r\n                 " +
                    "       </table>\r\n                        </td>\r\n                        <td>" +
                    "\r\n                        <table>\r\n                        <tr>\r\n                 " +
                    "       <td>"));
            global::System.Web.UI.WebControls.Label @__ctrl7;
            @__ctrl7 = this.@__BuildControllblselected();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n             " +
                    "           <td>"));
            global::System.Web.UI.WebControls.ListBox @__ctrl8;
            @__ctrl8 = this.@__BuildControllstSelectedDashboards();
            @__parser.AddParsedSubObject(@__ctrl8);
            // The markup between the selected list and the up button is not written inline. It is
            // read from the page's string resource: 272 characters starting at offset 15988. The
            // true argument marks that block as ASCII-only text.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(15988, 272, true));
            global::System.Web.UI.WebControls.ImageButton @__ctrl9;
            @__ctrl9 = this.@__BuildControlimgUp();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr>\r\n                        <tr><td>"));
            global::System.Web.UI.WebControls.ImageButton @__ctrl10;
            @__ctrl10 = this.@__BuildControlimgdown();
            @__parser.AddParsedSubObject(@__ctrl10);
            // The offset 16260 starts exactly where the slice before imgUp ends (15988 + 272). The
            // length 403 carries the markup between the down arrow and the preview button.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(16260, 403, true));
            global::System.Web.UI.WebControls.Button @__ctrl11;
            @__ctrl11 = this.@__BuildControlbtnPreview();
            @__parser.AddParsedSubObject(@__ctrl11);
            // The closing literal ends the picker's last row and table. The empty cells and the
            // colspan 6 rows pad the table around the picker.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n                    <td></td>\r\n                    <td></td>\r\n           " +
                    "         </tr>\r\n                    <tr><td colspan=\"6\" ></td></tr>\r\n     " +
                    "           </table>\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the outer picker section: a title row with the toggle image and caption, then a
        /// row holding the collapsible inner panel. Its ID differs from the inner
        /// PnlSelectDashboard in the case of its first letter and the trailing s. The extender's
        /// TargetControlID names the inner panel, so the title row stays visible while the inner
        /// panel collapses.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlSelectDashboards() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.pnlSelectDashboards = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pnlSelectDashboards";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        <table width=\"100%\"><tr><td class=\"pgForm_title\">\r\n        "));
            global::System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControlbtnSelectDashboard();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblSelectDashboard();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            \r\n            \r\n        </td></tr>\r\n        <tr>\r\n     " +
                    "   <td>\r\n            "));
            global::System.Web.UI.WebControls.Panel @__ctrl3;
            @__ctrl3 = this.@__BuildControlPnlSelectDashboard();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </td>\r\n        </tr></table>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a server-side cell that spans three columns in the row above the bottom buttons.
        /// Only whitespace is added to it, and the class and style set through IAttributeAccessor
        /// render exactly as written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdcDefaultFields() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdcDefaultFields = @__ctrl;
            @__ctrl.ColSpan = 3;
            @__ctrl.ID = "tdcDefaultFields";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "controlfont");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: 8pt;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the bottom Save button. It renders as a real submit button, and its script passes
        /// the button's own client ID, the same ID the top Save passes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSave";
            @__ctrl.Text = "Save";
            @__ctrl.UseSubmitBehavior = true;
            @__ctrl.OnClientClick = "javascript:disableThis(\'ctl00_ContentPlaceHolder3_btnSave\',\'Saving...\');";
            // Validation runs for this button, so both required fields must be filled before
            // btnSave_Click is reached.
            @__ctrl.Click += new global::System.EventHandler(this.btnSave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the bottom Save &amp; Next button. It posts back through script because
        /// UseSubmitBehavior is false, and its script passes its own client ID.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSaveNew() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnSaveNew = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSaveNew";
            @__ctrl.Text = "Save & Next";
            @__ctrl.OnClientClick = "javascript:disableThis(\'ctl00_ContentPlaceHolder3_btnSaveNew\',\'Saving...\');";
            @__ctrl.UseSubmitBehavior = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnSaveNew_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the bottom Update button. It shows the caption Save like btnSave and has the same
        /// submit and script setup, but it raises btnUpdate_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnUpdate() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnUpdate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnUpdate";
            @__ctrl.Text = "Save";
            @__ctrl.UseSubmitBehavior = true;
            @__ctrl.OnClientClick = "javascript:disableThis(\'ctl00_ContentPlaceHolder3_btnUpdate\',\'Saving...\');";
            @__ctrl.Click += new global::System.EventHandler(this.btnUpdate_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the bottom Reset button. It posts back without validation to btnReset_Click and,
        /// unlike btnResetTop, posts through script rather than as a submit button.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnReset() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnReset = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnReset";
            @__ctrl.Text = "Reset";
            @__ctrl.UseSubmitBehavior = false;
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnReset_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the bottom button bar. Its centre cell holds the same four kinds of button, in
        /// the same order, as the top bar, in a 33%, 34% and 33% row below the default-fields cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlButtons() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.pnlButtons = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pnlButtons";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100, global::System.Web.UI.WebControls.UnitType.Percentage);
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // This slice starts at 16663, the end of the one before btnPreview (16260 + 403). It opens the
            // bottom button table up to the default-fields cell.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(16663, 397, true));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControltdcDefaultFields();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </tr>\r\n        <tr>\r\n        <td class=\"Dynamic_PageHeaderRow\" st" +
                    "yle=\"width:33%\"></td>\r\n        <td class=\"Dynamic_PageHeaderRow\" style=\"width:34%" +
                    "\" align=\"center\">\r\n        "));
            global::System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.@__BuildControlbtnSaveNew();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControlbtnUpdate();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Button @__ctrl5;
            @__ctrl5 = this.@__BuildControlbtnReset();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </td>\r\n        <td class=\"Dynamic_PageHeaderRow\" styl" +
                    "e=\"width:33%\"></td>\r\n        </tr>\r\n        </table>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a spacer cell, 10 pixels high, between the bottom buttons and the dashboard
        /// header. Because it is a server control, code can change or hide it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd_space() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td_space = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "td_space";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height:10px");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the dashboard header label. Its text starts empty and only server code fills it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblDashboardHeader() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblDashboardHeader = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDashboardHeader";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the left cell of the header row, styled as a grid header, with the header label
        /// inside. No closing literal is added, because the cell renders its own end tag.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd_db_header_view() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td_db_header_view = @__ctrl;
            @__ctrl.Align = "left";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "Grid_Header");
            @__ctrl.ID = "td_db_header_view";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblDashboardHeader();
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the link to the dashboard list. HRef is not set here, and Visible is false, so
        /// the link is missing from the output until server code shows it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlAnchor @__BuildControllnkDashboardList() {
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlAnchor();
            this.lnkDashboardList = @__ctrl;
            @__ctrl.ID = "lnkDashboardList";
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("Go to Dashboard List Page"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second header row's cell, which spans both header columns and holds only
        /// whitespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd_db_page_tooltip_view() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td_db_page_tooltip_view = @__ctrl;
            @__ctrl.ID = "td_db_page_tooltip_view";
            @__ctrl.ColSpan = 2;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the dashboard header block. Visible false on this cell hides the whole nested
        /// table, including the header label and the list link, whatever their own Visible values
        /// are.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd_dashboardHeader() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td_dashboardHeader = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "td_dashboardHeader";
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width" +
                    ": 100%\">\r\n                <tr>\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControltd_db_header_view();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    <td align=\"right\" class=\"Grid_Header\">\r\n        " +
                    "            "));
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl2;
            @__ctrl2 = this.@__BuildControllnkDashboardList();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r" +
                    "\n                    "));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControltd_db_page_tooltip_view();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </tr>\r\n            </table>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the cell where the dashboard view goes. Only whitespace is added here, so any
        /// content comes from server code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltd_dashboard() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.td_dashboard = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "td_dashboard";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// The hidden fields from here on travel with the posted form between requests. All of them
        /// except hfEventTriggered start with no value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhfRowCount() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            this.hfRowCount = @__ctrl;
            // TemplateControl ties the hidden field to this page, just as the panels pnlButtonsTop
            // and pnlHeader are tied.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfRowCount";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds hfColumnCount, the partner of hfRowCount. Like it, hfColumnCount is tied to the
        /// page and starts with no value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhfColumnCount() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            this.hfColumnCount = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfColumnCount";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds another hidden field tied to the page that starts with no value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhfafrowid() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            this.hfafrowid = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfafrowid";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds hfcreatedby, a hidden field posted back with the form. It starts with no value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhfcreatedby() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            this.hfcreatedby = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfcreatedby";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds hfcreatedat, another hidden field posted back with the form. It starts with no
        /// value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhfcreatedat() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            this.hfcreatedat = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfcreatedat";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhfEventTriggered() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            this.hfEventTriggered = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfEventTriggered";
            // This is the only hidden field given a starting value. It renders as 0 on the first
            // request, and on postbacks it takes whatever value the form sends.
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the extender that makes PnlSelectDashboard collapse and expand on the client. It
        /// finds its target panel and its image by ID when it renders, so those IDs have to stay in
        /// step with the panel and the image.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.CollapsiblePanelExtender @__BuildControlCollapsiblePanelExtender1() {
            global::AjaxControlToolkit.CollapsiblePanelExtender @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.CollapsiblePanelExtender();
            this.CollapsiblePanelExtender1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CollapsiblePanelExtender1";
            // Horizontal collapses the panel's width rather than its height.
            @__ctrl.ExpandDirection = global::AjaxControlToolkit.CollapsiblePanelExpandDirection.Horizontal;
            // SuppressPostBack keeps the expand and collapse clicks on the client, so toggling the
            // picker never sends a request.
            @__ctrl.SuppressPostBack = true;
            @__ctrl.TargetControlID = "PnlSelectDashboard";
            @__ctrl.Enabled = true;
            // ExpandControlID, CollapseControlID and ImageControlID all name the image
            // btnSelectDashboard. That image starts out showing collapse3.gif, the same image given as
            // ExpandedImage, so the first render matches an expanded panel.
            @__ctrl.ExpandControlID = "btnSelectDashboard";
            @__ctrl.CollapseControlID = "btnSelectDashboard";
            @__ctrl.CollapsedImage = "Images/expand3.gif";
            @__ctrl.ExpandedImage = "Images/collapse3.gif";
            @__ctrl.ImageControlID = "btnSelectDashboard";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the container passed in by the content template. The top-level order is: the
        /// opening resource markup, the message label, the top buttons, the form, the widget
        /// picker, the bottom buttons, the spacer, the hidden header block, the dashboard cell, and
        /// finally the hidden fields and the collapse extender.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent3(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The opening markup of the content area is the slice starting at 17060, which is the
            // end of the one in pnlButtons (16663 + 397). It runs for 4137 characters and ends just
            // before the message label.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(17060, 4137, true));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblmessage();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The literals between the panels close one table row and open the next, so each panel
            // sits in its own full-width row.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n            <td style=\"width: 100%" +
                    "\">\r\n            "));
            global::System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = this.@__BuildControlpnlButtonsTop();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n        </tr>\r\n        <tr>\r\n            <td>" +
                    "\r\n            "));
            global::System.Web.UI.WebControls.Panel @__ctrl3;
            @__ctrl3 = this.@__BuildControlpnlHeader();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n        </tr>\r\n        <tr>\r\n            <td>\r" +
                    "\n            </td>\r\n        </tr>\r\n        <tr><td>"));
            global::System.Web.UI.WebControls.Panel @__ctrl4;
            @__ctrl4 = this.@__BuildControlpnlSelectDashboards();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr>\r\n        <tr>\r\n        <td style=\"width: 100%\">\r\n        "));
            global::System.Web.UI.WebControls.Panel @__ctrl5;
            @__ctrl5 = this.@__BuildControlpnlButtons();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </td>\r\n        </tr>\r\n        <tr>"));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl6;
            @__ctrl6 = this.@__BuildControltd_space();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</tr>\r\n        <tr>\r\n        \r\n        "));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl7;
            @__ctrl7 = this.@__BuildControltd_dashboardHeader();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </tr>\r\n        <tr><td style=\"height:10px\"></td></tr>\r\n   " +
                    "     <tr>\r\n            "));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl8;
            @__ctrl8 = this.@__BuildControltd_dashboard();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </tr>\r\n        <tr>\r\n            <td>\r\n                "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl9;
            @__ctrl9 = this.@__BuildControlhfRowCount();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl10;
            @__ctrl10 = this.@__BuildControlhfColumnCount();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl11;
            @__ctrl11 = this.@__BuildControlhfafrowid();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl12;
            @__ctrl12 = this.@__BuildControlhfcreatedby();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl13;
            @__ctrl13 = this.@__BuildControlhfcreatedat();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.HiddenField @__ctrl14;
            @__ctrl14 = this.@__BuildControlhfEventTriggered();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                           "));
            global::AjaxControlToolkit.CollapsiblePanelExtender @__ctrl15;
            @__ctrl15 = this.@__BuildControlCollapsiblePanelExtender1();
            @__parser.AddParsedSubObject(@__ctrl15);
            // The final literal closes the last cell and row, then the content's outer table.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                            \r\n                        " +
                    "                    \r\n            </td>\r\n        </tr>\r\n    </table>\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.dashboarddesigner_aspx @__ctrl) {
            // The master page is set while the tree is being built, before the content template is
            // added. The template built by __BuildControlContent3 is filled into that master's placeholder.
            @__ctrl.MasterPageFile = "~/app-frame.master";
            // The page title is fixed to the literal Untitled Page here. Server code can set a
            // different title later in the request.
            @__ctrl.Title = "Untitled Page";
            // InitializeCulture runs before the content template is registered, so any culture it
            // sets is in place before the content controls are built.
            this.InitializeCulture();
            // The template is only registered here. Its build method runs later, when the master
            // page fills its ContentPlaceHolder3, and this string must match that placeholder's
            // ID.
            this.AddContentTemplate("ContentPlaceHolder3", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent3)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The page's own direct child is only whitespace. With a master page set, the visible
            // output comes from the master and the content template.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Sets up the page before the control tree exists: the base setup runs first, then the
        /// resource pointer, then the tree build, then the file dependencies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The resource pointer must be set before the tree is built, because every
            // CreateResourceBasedLiteralControl call reads its block from it. The offset 0 means
            // block offsets count from the start of the resource.
            this.SetStringResourcePointer(global::ASP.dashboarddesigner_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Registers the five wrapped paths from the constructor as file dependencies of this
            // request's response.
            this.AddWrappedFileDependencies(global::ASP.dashboarddesigner_aspx.@__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed number for this page type. The page framework uses it to check that
        /// posted view state belongs to this page type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -805675243;
        }
        
        /// <summary>
        /// Passes the request to the base page, which runs the full page lifecycle, including
        /// FrameworkInitialize and the tree build above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
