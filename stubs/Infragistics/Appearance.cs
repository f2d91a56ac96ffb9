// Stand-in for the Infragistics UltraWebChart (see UltraChart.cs): the chart's settings that Default2 sets.
using System;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Styles
{
    public enum ChartType
    {
        PieChart,
        Doughnut3D
    }

    public enum RenderingType
    {
        BackgroundWorker
    }

    public enum ImageDeploymentScenario
    {
        Session
    }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    public class DeploymentScenarioAppearance
    {
        public RenderingType RenderingType { get; set; }

        public ImageDeploymentScenario Scenario { get; set; }
    }

    public class Transform3DAppearance
    {
        public float XRotation { get; set; }
    }

    public class LegendAppearance
    {
        public bool Visible { get; set; }
    }
}

// Default2 names these namespaces in using directives and uses nothing from them.
namespace Infragistics.UltraChart.Core.Primitives { internal class Unused { } }
namespace Infragistics.UltraChart.Core.Layers { internal class Unused { } }
namespace Infragistics.UltraChart.Data.Series { internal class Unused { } }
namespace Infragistics.UltraChart.Resources { internal class Unused { } }
namespace Infragistics.UltraChart.Data { internal class Unused { } }
