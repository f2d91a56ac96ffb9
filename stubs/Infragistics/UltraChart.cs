// Stand-in for the Infragistics UltraWebChart (a commercial chart renderer, not served by any package registry reached
// here): only the members Default2 uses. It draws no chart; it renders the rows bound to it as a plain table.
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.WebUI.UltraWebChart
{
    public class UltraChart : WebControl
    {
        private readonly DeploymentScenarioAppearance objDeployment = new DeploymentScenarioAppearance();
        private readonly Transform3DAppearance objTransform3D = new Transform3DAppearance();
        private readonly LegendAppearance objLegend = new LegendAppearance();
        private DataTable dtData;

        public ChartType ChartType { get; set; }

        public string ImagePipePageName { get; set; }

        public object DataSource { get; set; }

        public DeploymentScenarioAppearance DeploymentScenario
        {
            get { return objDeployment; }
        }

        public Transform3DAppearance Transform3D
        {
            get { return objTransform3D; }
        }

        public LegendAppearance Legend
        {
            get { return objLegend; }
        }

        public override void DataBind()
        {
            dtData = DataSource as DataTable;
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Table; }
        }

        /// <summary>
        /// Writes the bound rows as a plain table, where the real control draws a chart image.
        /// ChartType, Transform3D, Legend, ImagePipePageName and DeploymentScenario have no effect
        /// here.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (dtData == null)
            {
                return;
            }
            foreach (DataRow drRow in dtData.Rows)
            {
                writer.Write("<tr>");
                foreach (object value in drRow.ItemArray)
                {
                    writer.Write("<td>" + HttpUtility.HtmlEncode(value.ToString()) + "</td>");
                }
                writer.Write("</tr>");
            }
        }
    }
}
