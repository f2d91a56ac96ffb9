/*
 * Runs the edit form for rows of the sy_help table. On first load it reads the PK, CPY and VMODE
 * query values to decide between add, edit, copy and view, fills the fields from the database, and
 * shows either the Save or the Update button. The save and update handlers pass the posted form
 * and the page-set metadata loaded in Page_Load to ScreenReader for capture, then to Master for
 * the INSERT or UPDATE. Any failure text is kept in strErrMessage for ErrorMessage. After a
 * successful save the user is sent back to the grid URL that was stored in a hidden field on first
 * load.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Xsl;
using Infragistics.WebUI.UltraWebChart;

/// <summary>
/// Implementing IRequiresSessionState makes Session available, and every request path reads the
/// user id and user row id from it.
/// </summary>
public class app_frame_help : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// The same page-set key goes to GetPageSetPageCtrlInfo and to CaptureData, so the captured
    /// fields line up with the loaded metadata.
    /// </summary>
    string strPageSetId = "ps_help";
    /// <summary>
    /// Filled by CaptureData in SaveData or UpdateData and passed straight to ProcessOperation.
    /// </summary>
    DataSet dseInputInfo = new DataSet();
    /// <summary>
    /// Reloaded in Page_Load on every request, before CheckEditOperation and the button handlers
    /// use it.
    /// </summary>
    DataSet dsePageInfo = new DataSet();
    /// <summary>
    /// Form1 of the master page; it stays null when the master has no such control, and it is
    /// passed as is to EditOperation and CaptureData.
    /// </summary>
    HtmlForm frmObj;
    /// <summary>
    /// Holds the last capture or processing failure, which ErrorMessage exposes to the button
    /// handlers.
    /// </summary>
    string strErrMessage = "";
    /// <summary>
    /// loadDynamicControls copies this into hf_ref_url only when it is non-empty.
    /// </summary>
    string refererURL = "";

    protected System.Web.UI.WebControls.Label lbl_message;
    protected System.Web.UI.WebControls.Label lblHeader;
    protected System.Web.UI.WebControls.TextBox p_help_help_id;
    protected System.Web.UI.WebControls.TextBox p_help_help_title;
    protected System.Web.UI.WebControls.Label lblLanguage;
    protected System.Web.UI.WebControls.TextBox TextBox1;
    protected System.Web.UI.WebControls.DropDownList p_help_help_category;
    protected System.Web.UI.WebControls.TextBox p_help_help_seq;
    protected System.Web.UI.HtmlControls.HtmlTextArea fred;
    protected System.Web.UI.WebControls.TextBox p_help_help_desc;
    protected System.Web.UI.WebControls.TextBox txt_p_help_owner_id;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdownerid;
    protected System.Web.UI.HtmlControls.HtmlInputSubmit btnSave;
    protected System.Web.UI.HtmlControls.HtmlInputSubmit btnUpdate;
    protected System.Web.UI.HtmlControls.HtmlInputButton btnReset;
    /// <summary>
    /// Carries the grid return URL across postbacks so getRefURL can read it after a save.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hfRequestURL;
    /// <summary>
    /// Holds the owner's row id. It is set from the session on first load and is overwritten with
    /// the record's owner by loadMasterValues.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField p_help_owner_id;
    protected System.Web.UI.WebControls.HiddenField p_help_af_row_id;
    protected System.Web.UI.WebControls.DropDownList dd_p_help_owner_id;
    protected System.Web.UI.HtmlControls.HtmlTable tblcontrols;

    protected void Page_Load(object sender, EventArgs e)    
    {
        security objSecurity = new security();
            // A missing or empty session user id sends the user to the expiry URL.
            // Response.Redirect ends the request, so the ToString in the next check runs only when
            // the value exists.
            if (Session["userid"] == null)
            {
                Response.Redirect(objSecurity.SessionExpiryURL);
            }
            if ((Session["userid"].ToString()) == "")
            {
                Response.Redirect(objSecurity.SessionExpiryURL);
            }
            // When PK and pgs_id are both present and record access is denied, the form table is
            // hidden and the rest of loading is skipped, button setup included.
            if (Request.QueryString["PK"] != null && Request.QueryString["pgs_id"] != null && (!objSecurity.checkRecordAccess(Request.QueryString["PK"].ToString(), Request.QueryString["pgs_id"].ToString())))
            {
                lbl_message.Text = wrapItAsMessage("<img src=\"Images/info.gif\" alt=\"\"></img>&nbsp;You do not have sufficient access permission.", true);
                tblcontrols.Visible = false;
                return;
            }

            // On first load this needs pgs_id and mn in the query string, because both are read
            // with ToString.
            setRequestURL();
            // Runs on every request, because a dynamically added control must be re-created on
            // each postback.
            loadDynamicControls();
            if (Master.FindControl("Form1") != null)
                frmObj = (HtmlForm)Master.FindControl("Form1");

            PageInfoLoad pil = new PageInfoLoad();
            dsePageInfo = pil.GetPageSetPageCtrlInfo(strPageSetId);

            // The current user is the default owner; loadMasterValues may replace this later in
            // the same request.
            if (!(Page.IsPostBack))
            {
                p_help_owner_id.Value = Session["user_afrowid"].ToString();
                txt_p_help_owner_id.Text = Session["userid"].ToString();
            }

            // Runs on every request so that the owner box's enabled state and its search link are
            // rebuilt.
            CheckForChangeOwner();
            // Must run before the block below, which reads btnUpdate.Visible to detect edit mode.
            CheckEditOperation();

            if (!IsPostBack)
            {
                // Filled before loadMasterValues sets SelectedValue, so the stored category can be
                // matched.
                loadCategory();

                if (btnUpdate.Visible)
                {
                    lblHeader.Text = "Help Kit - Edit";
                    loadMasterValues();                   
                }
                // CPY=0 reloads the source record, then re-enables help_id and resets the owner
                // fields to the current user. Because CheckEditOperation showed Save, the submit
                // inserts a new row.
                if (Request.QueryString["CPY"] != null)
                {
                    if (Request.QueryString["CPY"].ToString() == "0")//Copy
                    {
                        lblHeader.Text = "Help Kit - Copy";
                        loadMasterValues();
                        p_help_help_id.Enabled = true;
                        dd_p_help_owner_id.SelectedValue = Session["user_afrowid"].ToString();
                        txt_p_help_owner_id.Text = Session["userid"].ToString();
                        p_help_owner_id.Value = Session["user_afrowid"].ToString();
                    }
                }
                // Run last so they act on the final header text and on the final control states.
                isViewMode();
                getpageicons();
            }
    }

     private void isViewMode()
     {
         // VMODE=1 disables every control on the page, then re-enables the description editor and
         // text box, so only those stay enabled.
         if (HttpContext.Current.Request.QueryString["VMODE"] != null && HttpContext.Current.Request.QueryString["VMODE"] == "1")
         {

             lblHeader.Text = "Help Kit - View";            
             DynamicDisplayI objDD = new DynamicDisplayI();            
             objDD.disableControls(this);
             fred.Disabled = false;
             p_help_help_desc.Enabled = true;
             objDD = null;
         }
     }

     /// <summary>
     /// Loads the sy_help row whose af_row_id equals the PK query value into the form fields. An
     /// absent or empty PK leaves the form as it is.
     /// </summary>
     private void loadMasterValues()
     {
         try
         {
             string primaryKey = "";
             if (Request.QueryString["PK"] != null)
             {
                 primaryKey = Request.QueryString["PK"].ToString();
             }

             if (primaryKey == "")
                 return;

             HDDatabase objHD = new HDDatabase();
             DataSet ds = new DataSet();
             // Single quotes in the key are doubled before it is put into the SQL literal; for
             // example a'b becomes a''b.
             ds = objHD.GetDataset("select * from sy_help where af_row_id='" + primaryKey.Replace("'", "''") + "'");
             if (ds.Tables.Count > 0)
             {
                 if (ds.Tables[0].Rows.Count > 0)
                 {
                     p_help_af_row_id.Value = primaryKey;
                     p_help_help_id.Text = ds.Tables[0].Rows[0]["help_id"].ToString();
                     p_help_help_desc.Text = ds.Tables[0].Rows[0]["help_desc"].ToString();
                     p_help_help_title.Text = ds.Tables[0].Rows[0]["help_title"].ToString();
                     p_help_help_seq.Text = ds.Tables[0].Rows[0]["help_seq"].ToString();
                     p_help_help_category.SelectedValue = ds.Tables[0].Rows[0]["help_category"].ToString();
                     p_help_owner_id.Value = ds.Tables[0].Rows[0]["owner_id"].ToString();

                     LoadEditPage objEP = new LoadEditPage();
                     // owner_id holds a row id. GetUserIDFromAfrowid turns it into the user id
                     // shown in the text box, while the hidden field keeps the row id.
                     txt_p_help_owner_id.Text = objEP.GetUserIDFromAfrowid(ds.Tables[0].Rows[0]["owner_id"].ToString());
                     objEP = null;
                     // The key field is locked while editing; the copy path in Page_Load unlocks
                     // it afterwards.
                     p_help_help_id.Enabled = false;
                 }
             }
             ds = null;
             objHD = null;
         }
         catch (Exception exc)
         {
             // Any failure is logged and shown, and the form table is hidden.
             LogWriter.WriteLog("Error in messages.aspx:loadMasterValues: " + exc.Message);
             lbl_message.Text = wrapItAsMessage("<img src=\"Images/error.gif\" alt=\"Error\"></img>&nbsp;Error:" + exc.Message, true);
             tblcontrols.Visible = false;
         }
     }

     /// <summary>
     /// Adds a hidden field named hf_ref_url inside lbl_message.
     /// </summary>
     private void loadDynamicControls()
     {
         System.Web.UI.WebControls.HiddenField hf = new System.Web.UI.WebControls.HiddenField();
         hf.ID = "hf_ref_url";
         if (refererURL.Length > 0)
             hf.Value = refererURL;
         lbl_message.Controls.Add(hf);
     }

     /// <summary>
     /// Builds the return URL on first load only. For example, pgs_id=ps_x and mn=3 give
     /// DisplayGrid.aspx?pgs_id=ps_x&amp;mn=3. On postbacks the hidden field keeps that value.
     /// </summary>
     private void setRequestURL()
     {
         if (!(Page.IsPostBack))
         {
             hfRequestURL.Value = "DisplayGrid.aspx?pgs_id=" + Request.QueryString["pgs_id"].ToString() + "&mn=" + Request.QueryString["mn"].ToString();
         }
     }
     /// <summary>
     /// The blank first item allows no category to be chosen, and btnreset_ServerClick relies on
     /// index 0 being that blank item. Each distinct hc_name is used as both text and value.
     /// </summary>
     private void loadCategory()
     {
         HDDatabase objHD = new HDDatabase();
         DataSet dsetemp = objHD.GetDataset("select DISTINCT hc_name from sy_help_category");
         p_help_help_category.Items.Add(new ListItem("", ""));
         if (dsetemp != null && dsetemp.Tables[0].Rows.Count > 0)
         {
             foreach (DataRow dr in dsetemp.Tables[0].Rows)
             {
                 p_help_help_category.Items.Add(new ListItem(dr["hc_name"].ToString(), dr["hc_name"].ToString()));
             }
         }
     }
     /// <summary>
     /// On first load with a PK, Master.EditOperation receives the metadata, the form and the key.
     /// If it fails, the error is written straight into the response.
     /// </summary>
     private Boolean CheckEditOperation()
     {
         Boolean validedit = true;
         string primaryKey = "";
         bool isEditmode = false;
         if (!this.Page.IsPostBack)
         {
             if (Request.QueryString["PK"] != null)
             {
                 primaryKey = Request.QueryString["PK"].ToString();
                 isEditmode = true; 
             }

             if (isEditmode)
             {
                 Master objMaster = new Master();
                 validedit = objMaster.EditOperation(dsePageInfo, frmObj, primaryKey);
                 if (!validedit)
                 {
                     strErrMessage = objMaster.ErrorMessage;
                     Response.Write("<font color='red'>Error : " + strErrMessage + "</font>");
                 }
             }
         }
         // CPY=0 shows Save. With no CPY, a missing PK means add and shows Save, while a PK shows
         // Update. A CPY value other than 0 leaves both buttons as declared in markup.
         if (Request.QueryString["CPY"] != null)
         {
             if (Request.QueryString["CPY"].ToString() == "0")//Copy
             {
                 //Copy procedure to display help data in same form
                 btnSave.Visible = true;
                 btnUpdate.Visible = false;
             }
         }
         else if (Request.QueryString["PK"] == null)//Add
         {
             btnSave.Visible = true;
             btnUpdate.Visible = false;
         }
         else
         {
             btnUpdate.Visible = true;
             btnSave.Visible = false;
         }

         return validedit;
     }

     /// <summary>
     /// Captures the posted fields with the flag set to true and stops on a capture error, then
     /// runs INSERT. Either failure leaves its message in strErrMessage and returns false.
     /// </summary>
     private Boolean SaveData()
     {
         Boolean validSave = true;
         ScreenReader objSR = new ScreenReader();
         dseInputInfo = objSR.CaptureData(strPageSetId, frmObj, dsePageInfo, true);
         if (objSR.errormessage != "")
         {
             strErrMessage = objSR.errormessage;
             return false;
         }

         Master objMaster = new Master();
         validSave = objMaster.ProcessOperation(dsePageInfo, dseInputInfo, "INSERT");
         if (!validSave)
         {
             strErrMessage = objMaster.ErrorMessage;
         }
         return validSave;
     }

     /// <summary>
     /// Works like SaveData, but it captures with the flag set to false and runs UPDATE.
     /// </summary>
     private Boolean UpdateData()
     {
         Boolean validSave = true;
         ScreenReader objSR = new ScreenReader();
         dseInputInfo = objSR.CaptureData(strPageSetId, frmObj, dsePageInfo, false);
         if (objSR.errormessage != "")
         {
             strErrMessage = objSR.errormessage;
             return false;
         }
         Master objMaster = new Master();
         validSave = objMaster.ProcessOperation(dsePageInfo, dseInputInfo, "UPDATE");
         if (!validSave)
         {
             strErrMessage = objMaster.ErrorMessage;
         }
         return validSave;
     }

    /// <summary>
    /// Theme can only be assigned in PreInit, so the session theme is applied here. A missing or
    /// empty value keeps the default theme.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (Session["Theme"] != null && Session["Theme"].ToString() != "")
            Theme = Session["Theme"].ToString();
        Title = "MaxBlox";        
    }
    /// <summary>
    /// On success it redirects to the stored grid URL, or shows an inline message when no valid URL
    /// exists. On failure it shows ErrorMessage.
    /// </summary>
    protected void btnSave_ServerClick(object sender, EventArgs e)
    {
        Boolean issaved = SaveData();
        if (issaved)
        {
            string strRefURL = getRefURL();
            if (strRefURL.Length > 0)
                Response.Redirect(strRefURL);
            else
                lbl_message.Text = "&nbsp;<img src='Images/info.gif' border='0'>&nbsp;Data Inserted Successfully.";
        }
        else
            lbl_message.Text = "<img src=\"Images/error.gif\" alt=\"Error\"></img>&nbsp;Data Insert not successful. Error:" + ErrorMessage;
    }
    protected void btnUpdate_ServerClick(object sender, EventArgs e)
    {
        Boolean issaved = UpdateData();
        if (issaved)
        {
            string strRefURL = getRefURL();
            if (strRefURL.Length > 0)
                Response.Redirect(strRefURL);
            else
                lbl_message.Text = "&nbsp;<img src='Images/info.gif' border='0'>&nbsp;Data Updated Successfully.";
        }
        else
            lbl_message.Text = "<img src=\"Images/error.gif\" alt=\"Error\"></img>&nbsp;Data Update not successful. Error:" + ErrorMessage;
    }
    /// <summary>
    /// Clears the description and title and resets the category to the blank item. help_id,
    /// sequence and owner keep their values.
    /// </summary>
    protected void btnreset_ServerClick(object sender, EventArgs e)
    {
        try
        {
            p_help_help_desc.Text = "";
            p_help_help_title.Text = "";
            p_help_help_category.SelectedIndex = 0;
        }
        catch (Exception exc)
        {
        }
    }
    /// <summary>
    /// Returns the stored value only when it starts with DisplayGrid.aspx?, compared without regard
    /// to case. Anything else gives an empty string, so the caller shows a message instead of
    /// redirecting.
    /// </summary>
    private string getRefURL()
    {
        try
        {
            string strURL = hfRequestURL.Value;
            if (strURL != null && strURL.StartsWith("DisplayGrid.aspx?", StringComparison.OrdinalIgnoreCase))
                return strURL;
            return "";
        }
        catch (Exception exc)
        {
            return "";
        }
    }

    public string ErrorMessage
    {
        get { return strErrMessage; }
    }
    /// <summary>
    /// Puts the icon text for the pgs_id page set in front of the header. If that fails, the error
    /// is logged and a default icon image is used instead.
    /// </summary>
    public void getpageicons()
    {
        PageIcons pgicon = new PageIcons();
        HDDatabase objHD = new HDDatabase();
        try
        {
            String pageSetId = Request.QueryString["pgs_id"].ToString();

            lblHeader.Text = "&nbsp;" + pgicon.geticontextfrompageset(pageSetId, 2) + "&nbsp;" + lblHeader.Text;
        }
        catch (Exception exc)
        {
            LogWriter.WriteLog("Error :getpageicons() " + exc.Message);
            lblHeader.Text = "<img src=Images/MBIcons/small/default.png></img>&nbsp;" + lblHeader.Text;
        }
        finally
        {
            pgicon = null;
        }
    }

    /// <summary>
    /// Binds the owner dropdown using a definition read from sy_acr_mem, and adds the current user
    /// as an item when the session row id matches the fixed value. When there is no PK, or when
    /// both PK and CPY are present, the current user is preselected. Errors are only logged.
    /// </summary>
    private void loadOwneridDropDown()
    {
        HDDatabase objHD = new HDDatabase();
        BindControl objBC = new BindControl();
        DataTable dtRes = null;
        try
        {
            String strOwnerid = objHD.GetColumnValue("select mem_value3 from sy_acr_mem where acr_id = 'cee69885ce44589c' and mem_id = 'owner_id'");
            objBC.Bind(strOwnerid, dd_p_help_owner_id, ref dtRes);
            if (Session["user_afrowid"].ToString() == "e51e0327224a2eb9")
            {
                dd_p_help_owner_id.Items.Add(new ListItem(Session["userid"].ToString(), Session["user_afrowid"].ToString()));
            }
            if (Request.QueryString["PK"] == null)
            {
                dd_p_help_owner_id.SelectedValue = Session["user_afrowid"].ToString();
            }
            if (Request.QueryString["PK"] != null && Request.QueryString["CPY"] != null)
            {
                dd_p_help_owner_id.SelectedValue = Session["user_afrowid"].ToString();
            }



        }
        catch (Exception exc)
        {
            LogWriter.WriteLog("Error : loadOwneridDropDown :" + exc.Message);
        }
        finally
        {
            objHD = null;
            objBC = null;
            dtRes = null;
        }
    }

    /// <summary>
    /// Without change_owner rights for the page set, the owner text box is disabled. With those
    /// rights, tdownerid gets a search link that fills p_help_owner_id and txt_p_help_owner_id. Any
    /// exception is swallowed, which leaves the box enabled with no link.
    /// </summary>
    private void CheckForChangeOwner()
    {
        try
        {
            security objsec = new security();
            Boolean editOwner = false;
            editOwner = objsec.getRightsForMRUObjects(HttpContext.Current.Request.QueryString["pgs_id"].ToString(), "change_owner");
            if (!editOwner)
            {
                txt_p_help_owner_id.Enabled = false;
            }
            else
            {
                PageCommonFunctions objPC = new PageCommonFunctions();
                objPC.AddSearchLink(ref tdownerid, "owner_id", "p_help_owner_id", "txt_p_help_owner_id", "92");
                objPC = null;
            }
            objsec = null;
        }
        catch
        { }
    }
    /// <summary>
    /// Wraps msg in a div whose class is mbErrorMessage when isError is true and mbMessage
    /// otherwise.
    /// </summary>
    private string wrapItAsMessage(string msg, bool isError)
    {
        return "<div class=\"" + (isError ? "mbErrorMessage" : "mbMessage") + "\">" + msg + "</div>";
    }
}
