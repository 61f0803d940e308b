// Stand-in for the ProEssentials property groups (PeData, PeGrid, PeString, ...): they keep what the program sets so it can read it back.
using System.Collections.Generic;
using System.Drawing;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.TrueGridItems;

namespace Gigasoft.ProEssentials
{
    public class DataItems
    {
        /// <summary>
        /// Subsets and Points are only stored here: they neither size nor clear X, Y or Xii, which
        /// grow as they are written. In ProEssentials these two counts set the dimensions of the
        /// data arrays.
        /// </summary>
        public int Subsets { get; set; }
        public int Points { get; set; }
        public ItemGrid<float> X { get; } = new ItemGrid<float>();
        public ItemGrid<float> Y { get; } = new ItemGrid<float>();
        public ItemGrid<double> Xii { get; } = new ItemGrid<double>();
        public bool UsingXDataii { get; set; }
        public bool DateTimeMode { get; set; }
        public double NullDataValueX { get; set; }
        public int SpeedBoost { get; set; }
    }

    public class GridItems
    {
        private readonly List<GridConfigureItems> m_lstAxes = new List<GridConfigureItems> { new GridConfigureItems() };
        private int m_iWorkingAxis;

        // Configure belongs to the working axis; the painter scales subset n on axis n when that axis was set up, else on axis 0.
        public int WorkingAxis
        {
            get { return m_iWorkingAxis; }
            set
            {
                while (m_lstAxes.Count <= value)
                    m_lstAxes.Add(new GridConfigureItems());
                m_iWorkingAxis = value;
            }
        }

        public GridConfigureItems Configure { get { return m_lstAxes[m_iWorkingAxis]; } }

        internal GridConfigureItems AxisOf(int iSubset) { return iSubset < m_lstAxes.Count ? m_lstAxes[iSubset] : m_lstAxes[0]; }

        public bool GridBands { get; set; }
        public GridLineControl LineControl { get; set; }
        public GridStyle Style { get; set; }
    }

    public class GridConfigureItems
    {
        public ManualScaleControl ManualScaleControlY { get; set; }
        public double ManualMinY { get; set; }
        public double ManualMaxY { get; set; }
        public ManualScaleControl ManualScaleControlX { get; set; }
        public double ManualMinX { get; set; }
        public double ManualMaxX { get; set; }
    }

    public class BaseGraphTextItems
    {
        public string MainTitle { get; set; }
        public string SubTitle { get; set; }
        public string XAxisLabel { get; set; }
        public string YAxisLabel { get; set; }
        public ItemArray<string> SubsetLabels { get; } = new ItemArray<string>();
    }

    public class FunctionItems
    {
        private readonly Pesgo m_Owner;

        internal FunctionItems(Pesgo owner) { m_Owner = owner; }

        // Takes in whatever was set since the last call: here that is a repaint.
        public void ReinitializeResetImage() { m_Owner.Invalidate(); }

        // Drops all data and settings.
        public void Reset() { m_Owner.ResetItems(); }

        // This stand-in keeps no table annotations, so drawing tables is a repaint.
        public void DrawTable(int iTable) { m_Owner.Invalidate(); }
    }

    public class SpecialItems
    {
        private readonly Pesgo m_Owner;

        internal SpecialItems(Pesgo owner) { m_Owner = owner; }

        // The handle Api.PEvsetW takes: the control itself.
        public object HObject { get { return m_Owner; } }
        public int DpiX { get; set; }
        public int DpiY { get; set; }
    }

    public class AnnotationItems
    {
        public bool Show { get; set; }
        public LineAnnotationItems Line { get; } = new LineAnnotationItems();
    }

    public class LineAnnotationItems
    {
        public ItemArray<double> XAxis { get; } = new ItemArray<double>();
        public ItemArray<LineAnnotationType> XAxisType { get; } = new ItemArray<LineAnnotationType>();
        public ItemArray<Color> XAxisColor { get; } = new ItemArray<Color>();
        public ItemArray<string> XAxisText { get; } = new ItemArray<string>();
        public ItemArray<AnnotationInFront> XAxisInFront { get; } = new ItemArray<AnnotationInFront>();
        public ItemArray<Color> YAxisColor { get; } = new ItemArray<Color>();
    }

    public class ColorItems
    {
        public bool BitmapGradientMode { get; set; }
        public QuickStyle QuickStyle { get; set; }
        public Color GraphForeground { get; set; }
    }

    public class PlotItems
    {
        public SGraphPlottingMethod Method { get; set; }
        public SGraphPlottingMethodII MethodII { get; set; }
        public bool MarkDataPoints { get; set; }
        public PlotOptionItems Option { get; } = new PlotOptionItems();
    }

    public class PlotOptionItems
    {
        public bool BarGlassEffect { get; set; }
        public int GradientBars { get; set; }
    }

    public class ConfigureItems
    {
        public bool PrepareImages { get; set; }
        public TABorder BorderTypes { get; set; }
    }

    public class LegendItems
    {
        public ItemArray<Color> SubsetColors { get; } = new ItemArray<Color>();
        public ItemArray<LineType> SubsetLineTypes { get; } = new ItemArray<LineType>();
        public LegendStyle Style { get; set; }
        public bool SimplePoint { get; set; }
        public bool SimpleLine { get; set; }
    }

    public class FontItems
    {
        public FontSize FontSize { get; set; }
    }

    public class UserInterfaceItems
    {
        public HotSpotItems HotSpot { get; } = new HotSpotItems();
        public CursorItems Cursor { get; } = new CursorItems();
        public MenuItems Menu { get; } = new MenuItems();
        public AllowItems Allow { get; } = new AllowItems();
    }

    public class HotSpotItems
    {
        // Data raises Pesgo.PeDataHotSpot on a click, Graph raises Pesgo.PeGraphHotSpot.
        public bool Data { get; set; }
        public bool Graph { get; set; }
        public HotSpotSize Size { get; set; }
    }

    public class CursorItems
    {
        public bool PromptTracking { get; set; }
        public CursorPromptStyle PromptStyle { get; set; }
    }

    public class MenuItems
    {
        public MenuControl MultiAxisStyle { get; set; }
        public MenuControl ShowLegend { get; set; }
        public MenuControl LegendLocation { get; set; }
    }

    public class AllowItems
    {
        public AllowZooming Zooming { get; set; }
        public ZoomStyle ZoomStyle { get; set; }
    }
}

// The program imports this namespace; it holds the indexed stores behind the items above.
namespace Gigasoft.ProEssentials.TrueGridItems
{
    // [index] store that grows as it is written; unwritten entries read as default.
    public class ItemArray<T>
    {
        private T[] m_Items = new T[0];

        public T this[int i]
        {
            get { return i < m_Items.Length ? m_Items[i] : default(T); }
            set
            {
                if (i >= m_Items.Length)
                    System.Array.Resize(ref m_Items, i + 1);
                m_Items[i] = value;
            }
        }
    }

    // [subset, point] store that grows as it is written; unwritten entries read as 0.
    public class ItemGrid<T>
    {
        private T[][] m_Rows = new T[0][];
        private int[] m_Lengths = new int[0];

        public T this[int iSubset, int iPoint]
        {
            get { return iSubset < m_Rows.Length && iPoint < m_Lengths[iSubset] ? m_Rows[iSubset][iPoint] : default(T); }
            set { Row(iSubset, iPoint + 1)[iPoint] = value; }
        }

        internal int Count { get { return m_Rows.Length; } }

        internal int Length(int iSubset) { return iSubset < m_Lengths.Length ? m_Lengths[iSubset] : 0; }

        // Row of a subset with at least nPoints entries.
        internal T[] Row(int iSubset, int nPoints)
        {
            if (iSubset >= m_Rows.Length)
            {
                System.Array.Resize(ref m_Rows, iSubset + 1);
                System.Array.Resize(ref m_Lengths, iSubset + 1);
            }
            T[] row = m_Rows[iSubset] ?? new T[0];
            if (row.Length < nPoints)
                System.Array.Resize(ref row, System.Math.Max(nPoints, row.Length * 2));
            m_Rows[iSubset] = row;
            m_Lengths[iSubset] = System.Math.Max(m_Lengths[iSubset], nPoints);
            return row;
        }
    }
}
