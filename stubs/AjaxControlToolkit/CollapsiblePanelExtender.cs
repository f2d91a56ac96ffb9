// Stand-in for AjaxControlToolkit's CollapsiblePanelExtender (see ExtenderControlBase.cs): a click on the expand or
// collapse control shows or hides the target panel in the browser and swaps the image; Collapsed renders it hidden.
using System;

namespace AjaxControlToolkit
{
    public enum CollapsiblePanelExpandDirection
    {
        Horizontal,
        Vertical
    }

    public class CollapsiblePanelExtender : ExtenderControlBase
    {
        /// <summary>
        /// This stub's script ignores ExpandDirection and SuppressPostBack. The toolkit animates
        /// the panel along ExpandDirection and, with SuppressPostBack set, stops the expand and
        /// collapse controls from posting back.
        /// </summary>
        public CollapsiblePanelExpandDirection ExpandDirection { get; set; }

        public bool SuppressPostBack { get; set; }

        public string ExpandControlID { get; set; }

        public string CollapseControlID { get; set; }

        public string CollapsedImage { get; set; }

        public string ExpandedImage { get; set; }

        public string ImageControlID { get; set; }

        public bool Collapsed
        {
            get { return ViewState["Collapsed"] != null && (bool)ViewState["Collapsed"]; }
            set { ViewState["Collapsed"] = value; }
        }

        private const string Script = @"(function (panelId, expandId, collapseId, imageId, collapsedImage, expandedImage, collapsed) {
    var panel = document.getElementById(panelId), image = document.getElementById(imageId);
    var expand = document.getElementById(expandId), collapse = document.getElementById(collapseId);
    function show(isCollapsed) {
        collapsed = isCollapsed;
        panel.style.display = collapsed ? 'none' : '';
        if (image) image.src = collapsed ? collapsedImage : expandedImage;
    }
    show(collapsed);
    expand.addEventListener('click', function () { show(expand == collapse ? !collapsed : false); });
    if (expand != collapse) collapse.addEventListener('click', function () { show(true); });
})";

        protected override string GetScript()
        {
            return Script + "(" + Quote(GetClientId(TargetControlID)) + ", " + Quote(GetClientId(ExpandControlID)) + ", "
                + Quote(GetClientId(CollapseControlID)) + ", " + Quote(GetClientId(ImageControlID)) + ", "
                + Quote(ResolveClientUrl(CollapsedImage)) + ", " + Quote(ResolveClientUrl(ExpandedImage)) + ", " + (Collapsed ? "true" : "false") + ");";
        }
    }
}
