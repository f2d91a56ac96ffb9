/*
 * Builds a dashboard definition from widgets. The user moves widget rows between an available list
 * and a selected list, picks a layout whose value is the column count, previews the grid, and
 * saves one master row plus one detail row per selected widget, in list order. Page_Load checks
 * session and access, loads configuration and page metadata, fills the lists on the first request,
 * and then lets CheckEditOperation load an existing record for edit or copy. Inserts go through
 * fillInputData and Master.ProcessOperation; an update deletes the old rows and reinserts inside
 * one transaction scope.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Data;


public partial class Default2 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// The theme has to be chosen in PreInit, because ASP.NET rejects Theme changes once that stage
    /// has passed. A blank session theme leaves the default.
    /// </summary>
    protected void Page_PreInit(object sender, System.EventArgs e)
    {
        if (Session["Theme"] != null && Session["Theme"].ToString() != "")
            this.Theme = Session["Theme"].ToString();
        this.Title = "BrineFen";
    }
    /// <summary>
    /// Page set id taken from the pgs_id query value. It stays empty when the value is absent.
    /// </summary>
    string strPageSetId = "";
    private string strErrorMessage = "";

    /// <summary>
    /// Holds the "Config" table read by GetConfigDataSet, which feeds the layout dropdown.
    /// </summary>
    DataSet dsConfig=new DataSet();
    /// <summary>
    /// Page, PageCtrl and PageKeys metadata for this page set, with the dashboard_detail page
    /// merged in.
    /// </summary>
    DataSet dsePageInfo = new DataSet();
    /// <summary>
    /// Rows to be written, built by fillInputData into p_dashboard_master and p_dashboard_detail
    /// tables.
    /// </summary>
    DataSet dseInputInfo = new DataSet();
    /// <summary>
    /// The stored record loaded by GetData when a PK is given. SetData and fillInputData read it.
    /// </summary>
    DataSet dseInput = new DataSet();
    HtmlForm frmObj;
    /// <summary>
    /// Grid size of the preview. These three values are recomputed from the selected list on every
    /// request.
    /// </summary>
    int rowcount;
    int colcount;
    int itemcount;
    /// <summary>
    /// First row of the page set's Page table, used for the header tooltip.
    /// </summary>
    DataRow drPageInfo;
    
    /// <summary>
    /// The steps run in a fixed order. Security checks come first, then metadata, then the
    /// first-request list filling, then the record load, because SetData needs the available list
    /// already filled so it can remove the chosen widgets from it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        security objSecurity = new security();
        // Response.Redirect ends the request, so the ToString check below never runs on a null
        // session value.
        if(Session["userid"]==null)
        {
          Response.Redirect(objSecurity.SessionExpiryURL);
        }
        if (Session["userid"].ToString() == "")
        {
            Response.Redirect(objSecurity.SessionExpiryURL);
        }
        // The menu click is logged even when the access check that follows denies the page.
        if (Request.QueryString["mn"] != null)
        {
            objSecurity.logMenuClick(Request.QueryString["mn"].ToString());
        }
        // A denied menu or record replaces the page with a message, and the return skips all
        // loading.
        if (Request.QueryString["mn"] != null && !objSecurity.checkObjectMenuAccess(Request.QueryString["mn"]))
        {
            showmessage();
            return;
        }
        if (Request.QueryString["PK"] != null && Request.QueryString["pgs_id"] != null && !objSecurity.checkRecordAccess(Request.QueryString["PK"].ToString(), Request.QueryString["pgs_id"].ToString()))
        {
            showmessage();
            return;
        }

        // Everything else depends on the master page's form, which frmObj keeps for the preview
        // generator.
        if (this.Master.FindControl("Form1") != null)
        {
            frmObj = (HtmlForm)this.Master.FindControl("Form1");

            if (!Page.IsPostBack && Request.QueryString["default"] == null)
            {
                objSecurity.GetDashboardNavigateURL(Request.QueryString["mn"], Request.QueryString["pgs_id"]);
            }

            //Page info initialization

            if (Request.QueryString["pgs_id"] != null)
            {
                strPageSetId = Request.QueryString["pgs_id"].ToString();
            }
            GetConfigDataSet();

            PageInfoLoad objPgLoad = new PageInfoLoad();
            // Throws, outside any catch, when the page set has no Page row.
            dsePageInfo = objPgLoad.GetPageSetPageCtrlInfo(strPageSetId);
            drPageInfo = dsePageInfo.Tables["Page"].Rows[0];

            //get page info for the embedded dashboard
            DataSet dseDashboardPageInfo=objPgLoad.GetPageSetPageCtrlInfo("dashboard_detail");
            // Merging in the dashboard_detail page lets ProcessOperation find a page row and key
            // for the detail input table as well as the master one.
            dsePageInfo.Tables["Page"].Merge(dseDashboardPageInfo.Tables["Page"]);
            dsePageInfo.Tables["PageCtrl"].Merge(dseDashboardPageInfo.Tables["PageCtrl"]);
            dsePageInfo.Tables["PageKeys"].Merge(dseDashboardPageInfo.Tables["PageKeys"]);

            objPgLoad = null;


            // Only the first request fills the layout dropdown and the available list. Later
            // requests get them back from view state.
            if (!Page.IsPostBack)
            {
                // Layout style
                LoadLayoutStyle();

                LoadAvailableDashboards(this.lstAvailableDashboards);
                this.SetDefaultCount();

                rowcount = Convert.ToInt32(hfRowCount.Value);
                colcount = Convert.ToInt32(hfColumnCount.Value);
            }

            
            // The layout value is the column count, and the row count follows from it. For
            // example, 5 widgets in 2 columns give 3 rows.
            itemcount = lstSelectedDashboards.Items.Count;
            colcount = Convert.ToInt32(ddlLayoutStyle.SelectedValue);
            rowcount = GetRowCount(itemcount, colcount);

            CheckEditOperation();

            isViewMode();


            string strDashboardId = "";
            if (Request.QueryString["PK"] != null)
            {
                strDashboardId = Request.QueryString["PK"].ToString();
            }

            // The lookup script's arguments sit inside single-quoted JavaScript strings, hence the
            // JavaScript string encoding.
            imgowner.Attributes.Add("onclick", "javascript:openlookupwindow('hfowner','txt_Owner','92','"+ HttpUtility.JavaScriptStringEncode(strDashboardId)+"','"+HttpUtility.JavaScriptStringEncode(HttpContext.Current.Request.QueryString["pgs_id"].ToString())+"');");
            // On postback the preview is rebuilt only when the client has set hfEventTriggered to
            // "1".
            if (Page.IsPostBack)
            {
                checkforButtonClick();
            }
            if (objSecurity.GetDefaultDashboard().Trim() != "")
            {
                ShowGoToListPageLink();
            }
            if (!Page.IsPostBack)
            {
                // New and copied dashboards default the owner to the current user. Only a fresh
                // add starts out active; a copy keeps the flag SetData read from the source.
                if (Request.QueryString["PK"] == null || Request.QueryString["CPY"] != null)
                {
                    this.txt_Owner.Text = Session["userid"].ToString();
                    this.hfowner.Value = Session["user_afrowid"].ToString();
                    if (Request.QueryString["CPY"] == null)
                    {
                        this.ChkActive.Checked = true;
                    }
                }
            }
            // Runs last so that the header reflects the final query-string mode.
            setHeaderText();
        }
    }

    /// <summary>
    /// Shows the access-denied notice and hides every panel through which the user could edit or
    /// select widgets.
    /// </summary>
    private void showmessage()
    {
        try
        {
            this.lblmessage.Text = wrapItAsMessage("<img src=\"Images/info.gif\" alt=\"\"></img>&nbsp;You do not have sufficient access permission.", true);
            this.pnlButtons.Visible = false;
            this.pnlButtonsTop.Visible = false;
            this.pnlHeader.Visible = false;
            this.pnlSelectDashboards.Visible = false;
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("showmessage: Error: " + excp.Message);
        }
    }

    /// <summary>
    /// Seeds the hidden grid size on the first request: one row, and as many columns as the
    /// selected layout value.
    /// </summary>
    private void SetDefaultCount()
    {
        if (!Page.IsPostBack)
        {
            hfRowCount.Value = "1";
            hfColumnCount.Value = ddlLayoutStyle.SelectedValue;
        }
    }

    /// <summary>
    /// Builds a rowcount by colcount table and gives each cell its "row,column" position; for
    /// example, the cell in row 1, column 2 gets "1,2". Any exception is only logged, so a partly
    /// built grid is not added.
    /// </summary>
    private void CreateHTMLTable(ref HtmlTableCell htcResult, int rowcount, int colcount)
    {
        HtmlTable tblDashboard = new HtmlTable();
        HtmlTableRow rowDashboard = new HtmlTableRow();
        HtmlTableCell cellDashboard = new HtmlTableCell();

        try
        {
            tblDashboard = new HtmlTable();
            tblDashboard.Width = "100%";
            tblDashboard.CellPadding = 0;
            tblDashboard.CellSpacing = 0;
            tblDashboard.Border = 0;

            for (int rowCount = 0; rowCount < rowcount; rowCount++)
            {
                rowDashboard = new HtmlTableRow();
                for (int colCount = 0; colCount < colcount; colCount++)
                {
                    cellDashboard = new HtmlTableCell();
                    string position = rowCount + "," + colCount;

                    CreateDashboardControl(ref cellDashboard, position);

                    rowDashboard.Controls.Add(cellDashboard);
                }

                tblDashboard.Rows.Add(rowDashboard);
            }
            htcResult.Controls.Add(tblDashboard);

        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : CreateHTMLTable :" + excp.Message);
        }
        finally
        {
            tblDashboard = null;
            rowDashboard = null;
            cellDashboard = null;
        }
    }

    /// <summary>
    /// Wraps one chart cell in its own table. The query and the doughnut chart type are fixed here.
    /// </summary>
    private void CreateDashboardControl(ref HtmlTableCell htcResult, string position)
    {
        HtmlTable tblDashboard = new HtmlTable();
        HtmlTableRow rowDashboard = new HtmlTableRow();
        HtmlTableCell cellDashboard = new HtmlTableCell();

        try
        {
            tblDashboard.Width = "100%";
            tblDashboard.CellSpacing = 0;
            tblDashboard.CellPadding = 0;
            tblDashboard.Border = 0;

            rowDashboard = new HtmlTableRow();
            cellDashboard = new HtmlTableCell();

            RenderDashboard(ref cellDashboard, "select control_seq,control_name from sy_pg_ctr where page_id = '8e9784480fd56593'", "doughnut", null, position);


            rowDashboard.Controls.Add(cellDashboard);

            tblDashboard.Controls.Add(rowDashboard);


            htcResult.Controls.Add(tblDashboard);
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : CreateDashboardConrol:" + excp.Message);
        }
    }

    /// <summary>
    /// Produces a two-row table: a header row with a fixed label, then a row holding the chart
    /// built by CreateChart.
    /// </summary>
    private void RenderDashboard(ref HtmlTableCell htcResult, string sql, string ChartType, DataRow drDashboard, string position)
    {
        HtmlTable tblDashboard = new HtmlTable();
        HtmlTableRow rowDashboard = new HtmlTableRow();
        HtmlTableCell cellDashboard = new HtmlTableCell();

        try
        {
            tblDashboard.Width = "100%";
            tblDashboard.CellPadding = 0;
            tblDashboard.CellSpacing = 0;
            tblDashboard.Border = 0;

            rowDashboard = new HtmlTableRow();
            cellDashboard = new HtmlTableCell();
            cellDashboard.Attributes.Add("class", "Grid_Header");
            Label lblHeader = new Label();
            lblHeader.Text = "This is sample title";
            cellDashboard.Controls.Add(lblHeader);
            rowDashboard.Controls.Add(cellDashboard);
            tblDashboard.Controls.Add(rowDashboard);


            rowDashboard = new HtmlTableRow();
            cellDashboard = new HtmlTableCell();

            CreateChart(ref cellDashboard, ChartType, sql, position);

            rowDashboard.Controls.Add(cellDashboard);

            tblDashboard.Controls.Add(rowDashboard);





            htcResult.Controls.Add(tblDashboard);
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : RenderDashboard :" + excp.Message);
        }
    }

    /// <summary>
    /// Binds a new chart to the rows returned by sql and adds it to the cell. Chart types other
    /// than piechart and doughnut add nothing. Database or binding errors are logged and leave the
    /// cell empty.
    /// </summary>
    private void CreateChart(ref HtmlTableCell htcResult, string controlType, string sql, string position)
    {
        HDDatabase objDb = new HDDatabase();
        Infragistics.WebUI.UltraWebChart.UltraChart objChart = new Infragistics.WebUI.UltraWebChart.UltraChart();
        DataTable dtGridData = new DataTable();

        try
        {
            switch (controlType.ToLower())
            {
                case "piechart":

                    objChart = new Infragistics.WebUI.UltraWebChart.UltraChart();
                    objChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
                    // Rendering is set to a background worker, with images kept in session and
                    // served through ImagePipe.aspx.
                    objChart.DeploymentScenario.RenderingType = RenderingType.BackgroundWorker;
                    objChart.DeploymentScenario.Scenario = ImageDeploymentScenario.Session;
                    objChart.ImagePipePageName = "ImagePipe.aspx";
                    objChart.Transform3D.XRotation = 50;
                    objChart.Visible = true;
                    objChart.Style.Add(HtmlTextWriterStyle.ZIndex, "-4");
                    objChart.Legend.Visible = true;

                    // The id drops the comma from the position, so "1,2" becomes uc_pie_12.
                    objChart.ID = "uc_pie_" + position.Replace(",", "");
                    dtGridData = objDb.GetDataTable(sql);
                    objChart.DataSource = dtGridData;
                    objChart.DataBind();
                    htcResult.Controls.Add(objChart);
                    break;

                // Differs from the pie branch only in the 3D doughnut type and in leaving Visible
                // at its default.
                case "doughnut":
                    objChart = new Infragistics.WebUI.UltraWebChart.UltraChart();
                    objChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.Doughnut3D;
                    objChart.DeploymentScenario.RenderingType = RenderingType.BackgroundWorker;
                    objChart.DeploymentScenario.Scenario = ImageDeploymentScenario.Session;
                    objChart.ImagePipePageName = "ImagePipe.aspx";
                    objChart.Transform3D.XRotation = 50;
                    objChart.Style.Add(HtmlTextWriterStyle.ZIndex, "-4");
                    objChart.Legend.Visible = true;

                    objChart.ID = "uc_pie_" + position.Replace(",", "");
                    dtGridData = objDb.GetDataTable(sql);
                    objChart.DataSource = dtGridData;
                    objChart.DataBind();
                    htcResult.Controls.Add(objChart);
                    break;
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : CreateChart : " + excp.Message);
        }
        finally
        {
            objDb = null;

        }
    }

    /// <summary>
    /// Loads the configuration member rows into a table named "Config". The copy is needed because
    /// a DataTable can belong to only one DataSet.
    /// </summary>
    private void GetConfigDataSet()
    {
        HDDatabase objDb = new HDDatabase();
        DataTable dtData = new DataTable();

        try
        {
            string strSql = "select * from sy_acr_mem where acr_id = 'be456d9eb79818ba'";
            dtData = objDb.GetDataTable(strSql, "Config");
            if (dtData != null)
            {

                dsConfig.Tables.Add(dtData.Copy());
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : GetConfigDataSet :" + excp.Message);
        }
        finally
        {
            objDb = null;
            dtData = null;
        }
    }

    private void LoadLayoutStyle()
    {
        try
        {
            if (dsConfig != null && dsConfig.Tables.Count > 0 && dsConfig.Tables["Config"] != null)
            {
                DataTable dtConfig = dsConfig.Tables["Config"];
                // Only enabled Layout entries are used, in mem_seq order. Each entry's value,
                // mem_value3, must parse as an integer, because Page_Load converts it to a column
                // count.
                DataRow[] drConfig = dtConfig.Select("mem_id = 'Layout' and mem_value2 = 'True'", "mem_seq");
                if (drConfig.Length > 0)
                {
                    for (int i = 0; i < drConfig.Length; i++)
                    {
                        ddlLayoutStyle.Items.Add(new ListItem(drConfig[i]["mem_value1"].ToString(), drConfig[i]["mem_value3"].ToString().Trim()));
                    }
                }
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : LoadLayoutStyle :" + excp.Message);
        }
    }

    /// <summary>
    /// Returns 0 for no items and 1 whenever everything fits in one row. Otherwise it returns full
    /// rows plus one for any remainder: 7 items in 3 columns give 2 + 1 = 3. A zero column count
    /// throws inside the try, is logged, and yields 0.
    /// </summary>
    private int GetRowCount(int ItemCount, int ColCount)
    {
        int iRowCount = 0;

        try
        {
            if (ItemCount > 0)
            {
                int iFullRows = ItemCount / ColCount;
                if (iFullRows == 0)
                {
                    // With fewer items than columns the quotient is 0. It is raised to 1 here, and
                    // the check below then forces a single row anyway.
                    iFullRows = 1;
                }
                int iRemainder = ItemCount % ColCount;
                if (iRemainder > 0)
                {
                    iRowCount = iFullRows + 1;
                }
                else
                {
                    iRowCount = iFullRows;
                }

                if (ItemCount <= ColCount)
                {
                    iRowCount = 1;
                }
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : GetRowCount :" + excp.Message);
        }

        return iRowCount;
    }

    /// <summary>
    /// Fills the given list with active widgets sorted by name: the text is the widget name and the
    /// value is its af_row_id. The query passes through applysecurity before it runs.
    /// </summary>
    private void LoadAvailableDashboards(ListBox listbox)
    {
        SecurityFilter objSecurity = new SecurityFilter();
        HDDatabase objDbHd = new HDDatabase();
        DataTable dtWidgets = new DataTable();
        try
        {
            string sql = "select af_row_id,name from sy_widgets where active = 1 order by name";
            sql = objSecurity.applysecurity(sql);
            dtWidgets = objDbHd.GetDataTable(sql);
            if (dtWidgets != null)
            {
                foreach (DataRow drow in dtWidgets.Rows)
                {
                    listbox.Items.Add(new ListItem(drow["name"].ToString(), drow["af_row_id"].ToString()));
                }
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : LoadAvailableDashboards :" + excp.Message);
        }
    }

    /// <summary>
    /// Clears both lists and reloads every active widget into the selected list, so the available
    /// list ends up empty.
    /// </summary>
    protected void imgSelectAll_Click(object sender, ImageClickEventArgs e)
    {
        lstAvailableDashboards.Items.Clear();
        lstSelectedDashboards.Items.Clear();
        LoadAvailableDashboards(lstSelectedDashboards);
        GenerateDashboards();
    }

    protected void imgSelect_Click(object sender, ImageClickEventArgs e)
    {
        if (lstAvailableDashboards.Items.Count > 0)
        {
            // The moved item keeps its Selected flag. Clearing the target's selection first leaves
            // it as the only selected item in that list.
            lstSelectedDashboards.SelectedIndex = -1;
            if (lstAvailableDashboards.SelectedItem != null)
            {
                ListItem objsel = lstAvailableDashboards.SelectedItem;
                lstAvailableDashboards.Items.Remove(objsel);
                lstSelectedDashboards.Items.Add(objsel);
            }
        }
        GenerateDashboards();
    }

    /// <summary>
    /// Mirror of imgSelect_Click: it moves the chosen selected widget back to the available list.
    /// </summary>
    protected void imgUnSelect_Click(object sender, ImageClickEventArgs e)
    {
        if (lstSelectedDashboards.Items.Count > 0)
        {
            lstAvailableDashboards.SelectedIndex = -1;
            if (lstSelectedDashboards.SelectedItem != null)
            {
                ListItem objsel = lstSelectedDashboards.SelectedItem;
                lstSelectedDashboards.Items.Remove(objsel);
                lstAvailableDashboards.Items.Add(objsel);
            }
        }
        GenerateDashboards();

    }

    protected void imgUnSelectAll_Click(object sender, ImageClickEventArgs e)
    {
        lstSelectedDashboards.Items.Clear();
        lstAvailableDashboards.Items.Clear();

        LoadAvailableDashboards(lstAvailableDashboards);
        GenerateDashboards();
    }
    protected void imgUp_Click(object sender, ImageClickEventArgs e)
    {
        int index = this.lstSelectedDashboards.SelectedIndex;
        // The first item cannot move up, and nothing happens when no item is selected. The item is
        // removed and reinserted one place earlier.
        if (index != -1 && index != 0)
        {
            ListItem objsel = lstSelectedDashboards.SelectedItem;
            lstSelectedDashboards.Items.RemoveAt(index);
            lstSelectedDashboards.Items.Insert(index - 1, objsel);
        }
        GenerateDashboards();
    }
    protected void imgdown_Click(object sender, ImageClickEventArgs e)
    {
        int index = this.lstSelectedDashboards.SelectedIndex;
        // The last item cannot move down. Removing and reinserting at index + 1 swaps it with its
        // follower.
        if (index != -1 && index != lstSelectedDashboards.Items.Count - 1)
        {
            ListItem objsel = lstSelectedDashboards.SelectedItem;
            lstSelectedDashboards.Items.RemoveAt(index);
            lstSelectedDashboards.Items.Insert(index + 1, objsel);
        }
        GenerateDashboards();
    }
    /// <summary>
    /// Rebuilds the preview grid from the selected widgets in list order, sized by the current
    /// layout. With no selected widgets it does nothing.
    /// </summary>
    private void GenerateDashboards()
    {
        Dashboards objDashboards = new Dashboards();

        try
        {
            if (lstSelectedDashboards.Items.Count > 0)
            {
                itemcount = lstSelectedDashboards.Items.Count;
                // Layout style
                colcount = Convert.ToInt32(ddlLayoutStyle.SelectedValue);
                rowcount = GetRowCount(itemcount, colcount);
                ArrayList lstDashboards = GetDashboardList();
                td_dashboardHeader.Visible = true;
                // The title is HTML-encoded because it is typed by the user and rendered as label
                // text.
                lblDashboardHeader.Text = HttpUtility.HtmlEncode(txt_title.Text);
                objDashboards.GenerateDashboards(ref td_dashboard, lstDashboards, rowcount, colcount, this.frmObj);
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : GenerateDashboards :" + excp.Message);
        }
        finally
        {
            objDashboards = null;
        }

    }

    protected void btnPreview_Click(object sender, EventArgs e)
    {
        GenerateDashboards();
    }

    /// <summary>
    /// Returns the selected widgets' af_row_id values in display order, which is also the order
    /// saved as sequence.
    /// </summary>
    private ArrayList GetDashboardList()
    {
        ArrayList lstDashboards = new ArrayList();
        if (lstSelectedDashboards.Items.Count > 0)
        {
            foreach (ListItem liObj in lstSelectedDashboards.Items)
            {
                lstDashboards.Add(liObj.Value);
            }
        }
        return lstDashboards;
    }

    /* Edit Operation Begins Here */
    private void CheckEditOperation()
    {
        // Picks the buttons and loads data for each mode. CPY "0" is a copy and shows save
        // buttons, no PK means add, and a PK means edit. A CPY value other than "0" leaves the
        // buttons as declared.
        try
        {
            if (Request.QueryString["CPY"] != null)
            {
                //For Copy Operations
                if (Request.QueryString["CPY"] == "0")
                {
                    btnSave.Visible = true;
                    btnSaveNew.Visible = true;
                    btnUpdate.Visible = false;

                    btnSaveTop.Visible = true;
                    btnSaveNewTop.Visible = true;
                    btnUpdateTop.Visible = false;

                    // The source record loads on every request, because fillInputData and
                    // showDefaultValues read dseInput later in the same request.
                    GetData(ref dseInput);

                    // The form fields, selection lists and preview are filled only once; later
                    // requests keep what the user changed.
                    if (!Page.IsPostBack)
                    {
                        SetData(dseInput);

                        GenerateDashboards();
                        HideSelectDashboards();
                    }


                    DynamicDisplayI objDispWeb = new DynamicDisplayI();
                    string strUTC_Offset = objDispWeb.getUserSetting("sy_usr", "time_zone", "sy_timezone", "utc_offset", "timezone_id");
                    objDispWeb = null;
                    DataTable dtData = dseInput.Tables["p_dashboard_master"];
                    // showDefaultValues returns at once when CPY is "0", so a copy shows no
                    // created-by or last-updated line.
                    showDefaultValues(ref dtData, this.Page.Form, strUTC_Offset);
                }
            }
            else if (Request.QueryString["PK"] == null)
            {
                btnSave.Visible = true;
                btnSaveNew.Visible = true;
                btnUpdate.Visible = false;

                btnSaveTop.Visible = true;
                btnSaveNewTop.Visible = true;
                btnUpdateTop.Visible = false;
            }
            else
            {
                // Edit mode shows only the update buttons.
                btnUpdate.Visible = true;
                btnSave.Visible = false;
                btnSaveNew.Visible = false;

                btnUpdateTop.Visible = true;
                btnSaveTop.Visible = false;
                btnSaveNewTop.Visible = false;

                GetData(ref dseInput);

                if (!Page.IsPostBack)
                {
                    SetData(dseInput);

                    GenerateDashboards();
                    HideSelectDashboards();
                }

                // The created-by and last-updated row is rebuilt on every edit request, because
                // dynamically added controls do not survive postbacks.
                DynamicDisplayI objDispWeb = new DynamicDisplayI();
                string strUTC_Offset = objDispWeb.getUserSetting("sy_usr", "time_zone", "sy_timezone", "utc_offset", "timezone_id");
                objDispWeb = null;
                DataTable dtData = dseInput.Tables["p_dashboard_master"];
                showDefaultValues(ref dtData, this.Page.Form, strUTC_Offset);
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : CheckEditOperation :" + excp.Message);
        }
    }

    /// <summary>
    /// Fills dseInputInfo with one master row and one detail row per selected widget, ready for
    /// ProcessOperation. Returns true only when the page tables exist and nothing threw.
    /// </summary>
    private bool fillInputData(ref DataSet dseInputInfo)
    {
        bool blnSuccess = false;

        ScreenReader objReader = new ScreenReader();

        try
        {
            // CreatePageDataTable shapes dseInputInfo from the page metadata, so the table names
            // and columns used below come from there.
            objReader.CreatePageDataTable(dseInputInfo, dsePageInfo.Tables["Page"], dsePageInfo.Tables["PageCtrl"]);
            GetData(ref dseInput);
            if (dseInputInfo.Tables.Count > 0)
            {
                string strDashboardHashKey = "";

                if (dseInputInfo.Tables["p_dashboard_master"] != null)
                {
                    DataRow drMasterRow = dseInputInfo.Tables["p_dashboard_master"].NewRow();

                    drMasterRow["name"] = this.txt_id.Text;
                    drMasterRow["header"] = this.txt_title.Text;
                    drMasterRow["description"] = txt_desc.Text;
                    // rows and columns are derived from the list count and layout as in Page_Load,
                    // for example 4 widgets in 3 columns give 2 rows.
                    drMasterRow["rows"] = GetRowCount(lstSelectedDashboards.Items.Count, Convert.ToInt32(ddlLayoutStyle.SelectedValue));
                    drMasterRow["columns"] = Convert.ToInt32(ddlLayoutStyle.SelectedValue);
                    drMasterRow["active"] = ChkActive.Checked;
                    drMasterRow["owner_id"] = this.hfowner.Value;

                    // Add and copy get a fresh row id and stamp the current user and UTC time for
                    // both creation and modification.
                    if (Request.QueryString["PK"] == null || Request.QueryString["CPY"] != null)
                    {
                        strDashboardHashKey = objReader.getHashKey();
                        drMasterRow["af_row_id"] = strDashboardHashKey;
                        drMasterRow["created_by"] = Session["user_afrowid"].ToString();
                        drMasterRow["modified_by"] = Session["user_afrowid"].ToString();
                        drMasterRow["created_at"] = System.DateTime.UtcNow;
                        drMasterRow["modified_at"] = System.DateTime.UtcNow;
                    }
                    else
                    {
                        // Edit keeps the original id, creator and creation time from the hidden
                        // fields SetData filled, and only refreshes the modified fields.
                        strDashboardHashKey = hfafrowid.Value;
                        drMasterRow["af_row_id"] = hfafrowid.Value;
                        drMasterRow["created_by"] = hfcreatedby.Value;
                        drMasterRow["modified_by"] = Session["user_afrowid"].ToString();
                        drMasterRow["created_at"] = hfcreatedat.Value;
                        drMasterRow["modified_at"] = System.DateTime.UtcNow;
                    }

                    dseInputInfo.Tables["p_dashboard_master"].Rows.Add(drMasterRow);
                }

                if (dseInputInfo.Tables["p_dashboard_detail"] != null && lstSelectedDashboards.Items.Count > 0)
                {
                    for (int i = 0; i < lstSelectedDashboards.Items.Count; i++)
                    {
                        DataRow drRow = dseInputInfo.Tables["p_dashboard_detail"].NewRow();

                        // Every detail row points to the master row id chosen above and gets its
                        // list index as sequence, counting from 0.
                        drRow["dashboard"] = strDashboardHashKey;
                        drRow["widget"] = lstSelectedDashboards.Items[i].Value;
                        drRow["sequence"] = i;
                        drRow["owner_id"] = hfowner.Value;

                        if (Request.QueryString["PK"] == null || Request.QueryString["CPY"] != null)
                        {
                            drRow["af_row_id"] = objReader.getHashKey();
                            drRow["created_by"] = Session["user_afrowid"].ToString();
                            drRow["modified_by"] = Session["user_afrowid"].ToString();
                            drRow["created_at"] = System.DateTime.UtcNow;
                            drRow["modified_at"] = System.DateTime.UtcNow;
                        }
                        else
                        {
                            if (dseInput.Tables["p_dashboard_detail"] != null)
                            {
                                DataTable dtDashboardRows = dseInput.Tables["p_dashboard_detail"];
                                // On edit, a widget already on this dashboard keeps its old detail
                                // row id, and a newly added widget gets a new one. When dseInput
                                // has no detail table, the id and audit columns are left unset.
                                DataRow[] drRowRes = dtDashboardRows.Select("dashboard='" + Request.QueryString["PK"] + "' and widget = '" + lstSelectedDashboards.Items[i].Value + "'");
                                if (drRowRes.Length > 0)
                                {
                                    drRow["af_row_id"] = drRowRes[0]["af_row_id"].ToString();
                                }
                                else
                                {
                                    drRow["af_row_id"] = objReader.getHashKey();
                                }
                                drRow["created_by"] = hfcreatedby.Value;
                                drRow["modified_by"] = Session["user_afrowid"].ToString();
                                drRow["created_at"] = hfcreatedat.Value;
                                drRow["modified_at"] = System.DateTime.UtcNow;
                            }
                        }
                        dseInputInfo.Tables["p_dashboard_detail"].Rows.Add(drRow);
                    }
                }

                blnSuccess = true;

            }

        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : fillInputData :" + excp.Message);
        }
        finally
        {
            objReader = null;
        }

        return blnSuccess;
    }
    /// <summary>
    /// Reads the master row and its detail rows for the PK into dseInput. The detail rows are
    /// ordered by sequence, so SetData can restore the saved widget order.
    /// </summary>
    private void GetData(ref DataSet dseInput)
    {
        HDDatabase objDb = new HDDatabase();

        try
        {
            if (Request.QueryString["PK"] != null)
            {
                // The PK is placed in a string literal with apostrophes doubled.
                string sql = "select * from sy_dashboard_master where af_row_id = '" + Request.QueryString["PK"].Replace("'", "''") + "'";
                DataTable dtData = objDb.GetDataTable(sql, "p_dashboard_master");
                if (dtData != null)
                {
                    dseInput.Tables.Add(dtData.Copy());
                }

                sql = "select * from sy_dashboard_detail where dashboard = '" + Request.QueryString["PK"].Replace("'", "''") + "' order by sequence";
                dtData = objDb.GetDataTable(sql, "p_dashboard_detail");
                if (dtData != null)
                {
                    dseInput.Tables.Add(dtData.Copy());
                }
                CommonFunctions.decodeData(dseInputInfo);
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : GetDashboardDetail :" + excp.Message);
        }
        finally
        {
            objDb = null;
        }
    }

    /// <summary>
    /// Copies the loaded record into the form controls and the two widget lists.
    /// </summary>
    private void SetData(DataSet dsInput)
    {
        HDDatabase objDb = new HDDatabase();
        try
        {
            if (dseInput != null && dseInput.Tables.Count > 0)
            {
                CommonFunctions.decodeData(dseInput);
                //Master Table
                if (dseInput.Tables["p_dashboard_master"] != null)
                {
                    DataTable dtMaster = dseInput.Tables["p_dashboard_master"];
                    if (dtMaster.Rows.Count > 0)
                    {
                        DataRow drRow = dtMaster.Rows[0];
                        this.txt_id.Text = drRow["name"].ToString();
                        this.txt_desc.Text = drRow["description"].ToString();
                        this.txt_title.Text = drRow["header"].ToString();
                        // The saved column count selects the layout item with the same value.
                        this.ddlLayoutStyle.SelectedValue = drRow["columns"].ToString();
                        // A blank active value counts as inactive.
                        ChkActive.Checked = drRow["active"].ToString() != "" ? Convert.ToBoolean(drRow["active"].ToString()) : false;
                        // These hidden fields carry the row id, creator and creation time across
                        // postbacks for fillInputData on update.
                        hfafrowid.Value = drRow["af_row_id"].ToString();
                        hfcreatedby.Value = drRow["created_by"].ToString();
                        hfcreatedat.Value = drRow["created_at"].ToString();
                        hfowner.Value = drRow["owner_id"].ToString();
                        // The owner is stored as a user row id but shown as that user's user_id.
                        txt_Owner.Text = getValueToStore("sy_usr", "user_id", "af_row_id", drRow["owner_id"].ToString());

                    }
                }

                // The detail rows drive the selected list. A widget whose row no longer exists in
                // sy_widgets is left out.
                if (dseInput.Tables["p_dashboard_detail"] != null)
                {
                    DataTable dtDetail = dsInput.Tables["p_dashboard_detail"];
                    if (dtDetail.Rows.Count > 0)
                    {
                        string strWidgets = "";
                        ArrayList arrSelected = new ArrayList();
                        foreach (DataRow drRow in dtDetail.Rows)
                        {
                            arrSelected.Add(drRow["widget"].ToString());
                            strWidgets = strWidgets + "'" + drRow["widget"].ToString().Replace("'", "''") + "',";
                        }
                        DataTable dtWidgets;
                        // The loop leaves a trailing comma. For example, two widgets give 'a','b',
                        // before the comma is trimmed.
                        strWidgets = strWidgets.TrimEnd(',');

                        dtWidgets = objDb.GetDataTable("select name,af_row_id from sy_widgets where af_row_id in (" + strWidgets + ")");
                        if (dtWidgets != null)
                        {
                            lstSelectedDashboards.Items.Clear();
                            DataRow[] drRowRes;
                            // The detail rows are walked rather than dtWidgets, so the selected
                            // list follows the saved sequence.
                            foreach (DataRow drRow in dtDetail.Rows)
                            {
                                drRowRes = dtWidgets.Select("af_row_id= '" + drRow["widget"].ToString() + "'");
                                if (drRowRes.Length > 0)
                                {
                                    lstSelectedDashboards.Items.Add(new ListItem(drRowRes[0]["name"].ToString(), drRow["widget"].ToString()));
                                }
                            }
                        }

                        // Removing the chosen widgets from the available list keeps the two lists
                        // disjoint.
                        foreach (string rowitem in arrSelected)
                        {
                            if (lstAvailableDashboards.Items.FindByValue(rowitem) != null)
                            {
                                lstAvailableDashboards.Items.Remove(lstAvailableDashboards.Items.FindByValue(rowitem));
                            }
                        }

                    }
                }

            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : SetData :" + excp.Message);
        }
    }
    /// <summary>
    /// msg is inserted as raw HTML, and the isError flag selects the CSS class.
    /// </summary>
    private string wrapItAsMessage(string msg, bool isError)
    {
        return "<div class=\"" + (isError ? "mbErrorMessage" : "mbMessage") + "\">" + msg + "</div>";
    }

    /// <summary>
    /// Validates, builds the input rows, and inserts them all in one call. On failure the label and
    /// strErrorMessage carry Master's message.
    /// </summary>
    private bool SaveData()
    {
        bool blnResult = false;

        Master objMaster = new Master();

        try
        {
            if (ValidateDashboards() && validateOwnerID())
            {
            
            if (fillInputData(ref dseInputInfo))
            {
                CommonFunctions.encodeData(dseInputInfo);
                blnResult = objMaster.ProcessOperation(dsePageInfo, dseInputInfo, "INSERT");

                if (!blnResult)
                {
                    lblmessage.Text = wrapItAsMessage(objMaster.ErrorMessage, true);
                    strErrorMessage = objMaster.ErrorMessage;
                }
                CommonFunctions.encodeData(dseInputInfo);
            }
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : SaveData : " + excp.Message);
        }

        return blnResult;
    }

    /// <summary>
    /// Performs an update as a delete of the stored master and detail rows followed by a fresh
    /// insert of the current ones.
    /// </summary>
    private bool UpdateData()
    {
        bool blnResult = false;

        Master objMaster = new Master();

        try
        {
            if (ValidateDashboards() && validateOwnerID())
            {
            
            if (fillInputData(ref dseInputInfo))
            {
                // The old rows are deleted and the new ones inserted in one transaction, so a failed insert keeps them.
                using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
                {
                // The insert runs only if the delete succeeded. ProcessOperation sees the ambient
                // scope and starts no transaction of its own.
                if (PerformUpdate(dsePageInfo, dseInputInfo))
                {
                    CommonFunctions.encodeData(dseInputInfo);
                    blnResult = objMaster.ProcessOperation(dsePageInfo, dseInputInfo, "INSERT");
                }
                // Without Complete, disposing the scope rolls back the delete as well.
                if (blnResult)
                    scope.Complete();
                }
                if (!blnResult)
                {
                    lblmessage.Text = wrapItAsMessage(objMaster.ErrorMessage, true);
                    strErrorMessage = objMaster.ErrorMessage;
                }
            }
        }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : SaveData : " + excp.Message);
        }

        return blnResult;
    }

    /// <summary>
    /// After a successful save the user is sent to the URL Navigator builds from this one.
    /// Otherwise a message appears, but only when one was recorded; validation sets
    /// strErrorMessage, so an empty selection shows here.
    /// </summary>
    protected void btnSaveTop_Click(object sender, EventArgs e)
    {
        if (SaveData())
        {
            string strRedirectURL = Navigator.getURL(Request.Url.AbsoluteUri.ToString());
            Response.Redirect(strRedirectURL);
        }
        else
        {
            if (strErrorMessage.Trim() != "")
            {
                lblmessage.Text = wrapItAsMessage("<img src=\"Images/error.gif\" alt=\"Error\"></img>&nbsp;Data Insert not successful. " + strErrorMessage, true);
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (SaveData())
        {
            string strRedirectURL = Navigator.getURL(Request.Url.AbsoluteUri.ToString());
            Response.Redirect(strRedirectURL);
        }
        else
        {
            if (strErrorMessage.Trim() != "")
            {
                lblmessage.Text = wrapItAsMessage("<img src=\"Images/error.gif\" alt=\"Error\"></img>&nbsp;Data Insert not successful. " + strErrorMessage, true);
            }
        }
    }

    protected void btnSaveNew_Click(object sender, EventArgs e)
    {
        if (SaveData())
        {
            // The redirect keeps only pgs_id and mn, which opens a blank add form.
            string strRedirectURL = HttpContext.Current.Request.Url.AbsolutePath + "?pgs_id=" + HttpContext.Current.Request.QueryString["pgs_id"] + "&mn=" + HttpContext.Current.Request.QueryString["mn"];
            Response.Redirect(strRedirectURL);
        }
        else
        {
            if (strErrorMessage.Trim() != "")
            {
                lblmessage.Text = wrapItAsMessage("<img src=\"Images/error.gif\" alt=\"Error\"></img>&nbsp;Data Insert not successful. " + strErrorMessage, true);
            }
        }
    }

    protected void btnSaveNewTop_Click(object sender, EventArgs e)
    {
        if (SaveData())
        {
            string strRedirectURL = HttpContext.Current.Request.Url.AbsolutePath + "?pgs_id=" + HttpContext.Current.Request.QueryString["pgs_id"] + "&mn=" + HttpContext.Current.Request.QueryString["mn"];
            Response.Redirect(strRedirectURL);
        }
        else
        {
            if (strErrorMessage.Trim() != "")
            {
                lblmessage.Text = wrapItAsMessage("<img src=\"Images/error.gif\" alt=\"Error\"></img>&nbsp;Data Insert not successful. " + strErrorMessage, true);
            }
        }
    }
    /// <summary>
    /// Update buttons follow the same redirect-or-message pattern as the save buttons.
    /// </summary>
    protected void btnUpdateTop_Click(object sender, EventArgs e)
    {
        if (UpdateData())
        {
            string strRedirectURL = Navigator.getURL(Request.Url.ToString());
            Response.Redirect(strRedirectURL);
        }
        else
        {
            if (strErrorMessage.Trim() != "")
            {
                lblmessage.Text = wrapItAsMessage("<img src=\"Images/error.gif\" alt=\"Error\"></img>&nbsp;Data Update not successful. " + strErrorMessage, true);
            }
        }
    }
    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        if (UpdateData())
        {
            string strRedirectURL = Navigator.getURL(Request.Url.ToString());
            Response.Redirect(strRedirectURL);
        }
        else
        {
            if (strErrorMessage.Trim() != "")
            {
                lblmessage.Text = wrapItAsMessage("<img src=\"Images/error.gif\" alt=\"Error\"></img>&nbsp;Data Update not successful. " + strErrorMessage, true);
            }
        }
    }

    /// <summary>
    /// Both reset buttons reload the current URL, which discards every posted change.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Reset();
    }
    protected void btnResetTop_Click(object sender, EventArgs e)
    {
        Reset();
    }

    /// <summary>
    /// Returns ColumnName1 from the row whose ColumnName2 equals Value. An empty Value skips the
    /// query and returns an empty string.
    /// </summary>
    private string getValueToStore(string TableName, string ColumnName1, string ColumnName2, string Value)
    {
        string strVal = "";
        HDDatabase objDb = null;
        if ((Value != ""))
        {
            objDb = new HDDatabase();
            strVal = objDb.GetColumnValue("Select " + ColumnName1 + " from " + TableName + " where " + ColumnName2 + "='" + Value.Replace("'", "''") + "'");
            objDb = null;
        }
        return strVal;
    }
    /// <summary>
    /// Collapses the widget selection panel so an opened record shows its preview first.
    /// </summary>
    private void HideSelectDashboards()
    {
        this.CollapsiblePanelExtender1.Collapsed = true;
    }

    /// <summary>
    /// VMODE "1" hides every editing panel and the owner lookup, shows the list link, and adds the
    /// description tooltip. Errors are ignored.
    /// </summary>
    private void isViewMode()
    {
        try
        {
            if (Request.QueryString["VMODE"] != null && Request.QueryString["VMODE"].ToString() == "1")
            {
                imgowner.Visible = false;
                td_space.Visible = false;
                this.pnlSelectDashboards.Visible = false;
                this.pnlHeader.Visible = false;
                this.pnlButtonsTop.Visible = false;
                this.pnlButtons.Visible = false;
                this.ShowGoToListPageLink();
                LoadDashboardToolTip(txt_desc.Text);
            }
        }
        catch
        {
        }
    }

    private void ShowGoToListPageLink()
    {
        try
        {
            lnkDashboardList.Visible = true;
            // DBD=1 is added to the list page link along with the current pgs_id and mn.
            lnkDashboardList.HRef = "DisplayGrid.aspx?pgs_id=" + Request.QueryString["pgs_id"] + "&mn=" + Request.QueryString["mn"] + "&DBD=1";
        }
        catch
        {
        }
    }

    /// <summary>
    /// Turns the typed owner user_id into a user row id stored in hfowner. A blank owner clears
    /// hfowner and still passes.
    /// </summary>
    private bool validateOwnerID()
    {
        bool blnResult = true;
        if (this.txt_Owner.Text.Trim() != "")
        {
            string strOwnerID = getValueToStore("sy_usr", "af_row_id", "user_id", this.txt_Owner.Text.Trim());
            if (strOwnerID == "")
            {
                strErrorMessage = "Invalid data for Owner : " + txt_Owner.Text;
                this.lblmessage.Text = wrapItAsMessage("Invalid data for Owner : " + txt_Owner.Text, true);
                blnResult = false;
                // The preview is rebuilt so the page that shows the error still shows the grid.
                this.GenerateDashboards();
            }
            else
            {
                this.hfowner.Value = strOwnerID;
                blnResult = true;
            }
        }
        else
        {
            this.hfowner.Value = "";
        }

        return blnResult;
    }

    private void Reset()
    {
        string strURL = Request.Url.ToString();
        Response.Redirect(strURL);
    }

    /// <summary>
    /// hfEventTriggered is set on the client; a value of "1" asks for the preview to be rebuilt on
    /// this postback.
    /// </summary>
    private void checkforButtonClick()
    {
        try
        {
            if (this.hfEventTriggered.Value.Trim() == "1")
            {
                GenerateDashboards();
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : checkforButtonClick:" + excp.Message);
        }
    }

    /// <summary>
    /// Deletes the detail rows and then the master row for the dashboard's af_row_id, in one batch.
    /// Returns true only when the master table was present and nothing threw.
    /// </summary>
    private bool PerformUpdate(DataSet dsePageInfo, DataSet dseInput)
    {
        HDDatabase objDb = new HDDatabase();
        bool blnIsSuccess = false;
        try
        {
            if (dseInput.Tables["p_dashboard_master"] != null)
            {
                string strDashboardRowId = dseInput.Tables["p_dashboard_master"].Rows[0]["af_row_id"].ToString();
                // Details are deleted before the master row, so no detail row is left pointing at
                // a missing master.
                string strSql = "delete from sy_dashboard_detail where dashboard = @dashboard;delete from sy_dashboard_master where af_row_id = @dashboard";
                System.Data.SqlClient.SqlCommand cmdDelete = new System.Data.SqlClient.SqlCommand(strSql);
                cmdDelete.Parameters.AddWithValue("@dashboard", strDashboardRowId);
                objDb.ExecuteCmdObj(cmdDelete);
                blnIsSuccess = true;
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : PerformUpdate :" + excp.Message);
        }
        finally
        {
            objDb = null;
        }

        return blnIsSuccess;
    }

    /// <summary>
    /// Requires at least one selected widget and records the message that the button handlers show.
    /// </summary>
    private bool ValidateDashboards()
    {
        bool blnIsValid = true;
        try
        {
            if (lstSelectedDashboards.Items.Count < 1)
            {
                this.strErrorMessage = "Please select atleast one widget in the selected list";
                blnIsValid = false;
            }
        }
        catch (Exception excp)
        {
            LogWriter.WriteLog("Error : ValidateDashboards :" + excp.Message);
        }

        return blnIsValid;
    }

    /// <summary>
    /// Later checks overwrite earlier ones, so View beats Copy, and Copy beats Edit or Add.
    /// Query-string keys are case-insensitive, so Vmode matches the VMODE key with any value.
    /// </summary>
    private void setHeaderText()
    {
        if (Request.QueryString["PK"] != null)
        {
            this.lblheader.Text = "Dashboard Designer - Edit";
        }
        else
        {
            this.lblheader.Text = "Dashboard Designer - Add";
        }
        if (Request.QueryString["CPY"] != null)
        {
            this.lblheader.Text = "Dashboard Designer - Copy";
        }
        if (Request.QueryString["Vmode"] != null)
        {
            this.lblheader.Text = "Dashboard Designer - View";
        }

        if (this.drPageInfo != null)
        {
            AddPageToolTip(this.drPageInfo, ref this.lblheader);
        }
    }

    /// <summary>
    /// Appends the tooltip icon to the header text and places the tooltip body in its own cell.
    /// </summary>
    private void AddPageToolTip(System.Data.DataRow drpage, ref Label lblHeader)
    {
        if (drpage != null)
        {
            lblHeader.Text = lblHeader.Text + getTooltipIcon(drpage);

            Literal ltrl = new Literal();
            ltrl.Text = getTooltipContent(drpage);
            td_Page_ToopTip.Controls.Add(ltrl);
        }
    }

    private void LoadDashboardToolTip(string tooltip)
    {
        // The description is HTML-encoded before it goes into the tooltip markup.
        lblDashboardHeader.Text = lblDashboardHeader.Text + getTooltipIcon(HttpUtility.HtmlEncode(tooltip));

        Literal ltrl = new Literal();
        ltrl.Text = getTooltipContent(HttpUtility.HtmlEncode(tooltip));
        this.td_db_page_tooltip_view.Controls.Add(ltrl);
    }

    /// <summary>
    /// An icon appears only when the page row has a non-blank page_desc.
    /// </summary>
    private string getTooltipIcon(DataRow droPage)
    {
        try
        {
            if (droPage.Table.Columns.Contains("page_desc") == false)
            {
                return "";
            }
            else if (droPage["page_desc"].ToString().Trim() == "")
            {
                return "";
            }
            else
            {
                return "&nbsp;<img id=\"page_tooltip_img\" style=\"cursor:pointer;\" src=\"Images/collapse3.gif\" onClick=\"javascript:showHideTooltipDIV();\" border=\"0\"></img>";
            }
        }
        catch (Exception)
        {
            return "";
        }
    }


    /// <summary>
    /// Variant for the dashboard description, with its own element id and script function so it
    /// does not clash with the page tooltip.
    /// </summary>
    private string getTooltipIcon(string tooltip)
    {
        try
        {
            if (tooltip.Trim() == "")
            {
                return "";
            }
            else
            {
                return "&nbsp;<img id=\"page_tooltip_img_db\" style=\"cursor:pointer;\" src=\"Images/collapse3.gif\" onClick=\"javascript:showHideTooltipDIVDashboard('page_tooltip_img_db');\" border=\"0\"></img>";
            }
        }
        catch (Exception)
        {
            return "";
        }
    }

    private string getTooltipContent(DataRow droPage)
    {
        if (droPage.Table.Columns.Contains("page_desc") == false)
        {
            return "";
        }
        else if (droPage["page_desc"].ToString().Trim() == "")
        {
            return "";
        }
        else
        {
            // The tooltip body comes from a template file under scripts, with <<content>> replaced
            // by the page description as stored.
            return getContent(HttpContext.Current.Server.MapPath("") + "\\scripts\\pagetooltipcontent.txt").Replace("<<content>>", droPage["page_desc"].ToString());
        }
    }
    private string getTooltipContent(string tooltip)
    {
        if (tooltip.Trim() == "")
        {
            return "";
        }
        else
        {
            return getContent(HttpContext.Current.Server.MapPath("") + "\\scripts\\pagetooltipcontent.txt").Replace("<<content>>", tooltip);
        }
    }

    /// <summary>
    /// Returns the whole file as text, or an empty string when the file is missing or cannot be
    /// read.
    /// </summary>
    private string getContent(string fileName)
    {
        try
        {
            if (System.IO.File.Exists(fileName) == false)
            {
                return "";
            }
            string sContent = "";
            System.IO.StreamReader objReader = new System.IO.StreamReader(fileName);
            sContent = objReader.ReadToEnd();
            objReader.Close();
            objReader = null;
            return sContent;

        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// A new layout changes the column count, so the preview is rebuilt.
    /// </summary>
    protected void ddlLayoutStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
        GenerateDashboards();
    }

    /// <summary>
    /// Adds a row showing who created the record and when it was last updated, in the user's time
    /// zone. Nothing is shown for a copy, an empty table, or missing audit columns.
    /// </summary>
    private void showDefaultValues(ref DataTable dtData, System.Web.UI.HtmlControls.HtmlForm frmObj, string sUTC_Offset)
    {
        if (HttpContext.Current.Request.QueryString["CPY"] != null)
        {
            if (HttpContext.Current.Request.QueryString["CPY"] == "0")
            {
                return;
            }
        }

        if (dtData == null)
        {
            return;
        }
        else if (dtData.Rows.Count < 1)
        {
            return;
        }
        else if (dtData.Columns.Contains("created_by") == false)
        {
            return;
        }
        else if (dtData.Columns.Contains("modified_at") == false)
        {
            return;
        }

        DynamicDisplayI objDisp = new DynamicDisplayI();
        try
        {
            HtmlTable tblDefaultProperties = new HtmlTable();
            HtmlTableRow rowDefaultProperties = new HtmlTableRow();

            string strUserName = "";
            strUserName = getUserName(dtData.Rows[0]["created_by"].ToString());
            HtmlTableCell cellCreatedBy = new HtmlTableCell();
            // The created-by cell is left out when no user name is found.
            if (strUserName.Trim().Length > 0)
            {
                cellCreatedBy.Controls.Add(new LiteralControl("<b>Created By:</b>&nbsp;" + strUserName));
                cellCreatedBy.Width = "50%";
                rowDefaultProperties.Cells.Add(cellCreatedBy);
            }
            strUserName = null;
            HtmlTableCell cellLastUpdatedAt = new HtmlTableCell();
            Localization objLocal = new Localization();
            cellLastUpdatedAt.Controls.Add(new LiteralControl("<b>Last updated at:</b>&nbsp;" + objLocal.getDateTime4TimeZone(dtData.Rows[0]["modified_at"].ToString(), sUTC_Offset, false, true)));
            objLocal = null;
            cellLastUpdatedAt.Width = "50%";
            cellLastUpdatedAt.Align = "center";
            rowDefaultProperties.Cells.Add(cellLastUpdatedAt);

            tblDefaultProperties.Rows.Add(rowDefaultProperties);

            rowDefaultProperties.Attributes.Add("Class", "Dynamic_HtmlTableCell");
            HtmlTableCell tdDefaultFields = (HtmlTableCell)objDisp.FindControl(frmObj.Controls, "tdcDefaultFields");
            tblDefaultProperties.Width = "100%";
            tblDefaultProperties.Border = 0;
            tblDefaultProperties.CellPadding = 0;
            tblDefaultProperties.CellSpacing = 0;
            // View state is off because this table is rebuilt on every request.
            tblDefaultProperties.EnableViewState = false;
            tdDefaultFields.Controls.Add(tblDefaultProperties);
        }
        catch (Exception Exp)
        {
            LogWriter.WriteLog("Error in showDefaultValues function. Error: " + Exp.Message);
        }
        finally
        {
            objDisp = null;
        }
    }

    /// <summary>
    /// Looks up the display column for a user row id and returns an empty string when nothing
    /// matches or the query fails.
    /// </summary>
    private string getUserName(string rowid)
    {
        HDDatabase objDb = new HDDatabase();
        DataTable dtData = new DataTable();
        string strUserName = "";
        try
        {
            string strColumnName = objDb.GetColumnValue("sy_acr_mem", "mem_id", "af_row_id='30583eb791cb7d5b'");
            // An empty configured column name falls back to user_id.
            strColumnName = strColumnName.Trim().Length == 0 ? "user_id" : strColumnName;
            dtData = objDb.GetDataTable("select " + strColumnName + " from sy_usr where af_row_id='" + rowid.Replace("'", "''") + "'");
            if (dtData != null && dtData.Rows.Count > 0)
            {
                strUserName = dtData.Rows[0][0].ToString();
            }
        }
        catch (Exception Exp)
        {
            LogWriter.WriteLog("Error in getUserName : " + Exp.ToString());
        }
        finally
        {
            objDb = null;
            dtData = null;
        }

        return strUserName;
    }
}
