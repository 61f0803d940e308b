// Stand-in for the ProEssentials enums, hot-spot event args and delegates: only the names and members the program uses.
using System;
using Gigasoft.ProEssentials.EventArg;

namespace Gigasoft.ProEssentials.Enums
{
    public enum AllowZooming { HorzAndVert }
    public enum AnnotationInFront { InFrontOnFourObjects }
    public enum CursorPromptStyle { XYValues }
    public enum FontSize { Large }
    public enum GridLineControl { Both }
    public enum GridStyle { Dot }
    public enum HotSpotSize { Small }
    public enum LegendStyle { OneLineTopOfAxis, OneLineInsideOverlap }
    public enum LineAnnotationType { Dash }
    public enum LineType { Meter }
    // None first: an axis nobody has set scales itself.
    public enum ManualScaleControl { None, MinMax }
    public enum MenuControl { Show }
    public enum QuickStyle { LightShadow }
    public enum SGraphPlottingMethod { Bar }
    public enum SGraphPlottingMethodII { XvsY, Bar }
    public enum TABorder { DropShadow }
    public enum ZoomStyle { Transparent }
}

namespace Gigasoft.ProEssentials.EventArg
{
    public class DataHotSpotEventArgs : EventArgs
    {
        public DataHotSpotEventArgs(int iSubset, int iPoint, bool bDoubleClick)
        {
            SubsetIndex = iSubset;
            PointIndex = iPoint;
            DoubleClick = bDoubleClick;
        }

        public int SubsetIndex { get; private set; }
        public int PointIndex { get; private set; }
        public bool DoubleClick { get; private set; }
    }

    public class GraphHotSpotEventArgs : EventArgs
    {
        public GraphHotSpotEventArgs(double x) { X = x; }

        // X of the clicked spot in data units (the Xii value of the point under it).
        public double X { get; private set; }
    }
}

namespace Gigasoft.ProEssentials.Delegates
{
    public delegate void DataHotSpotEventHandler(object sender, DataHotSpotEventArgs e);
    public delegate void GraphHotSpotEventHandler(object sender, GraphHotSpotEventArgs e);
    // Named by a using alias in Form1 only; no event here uses it.
    public delegate void GridEventHandler(object sender, EventArgs e);
}
