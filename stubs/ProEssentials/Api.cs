// Stand-in for the ProEssentials flat API: PEvsetW appends real-time points into the control's own data.
using System;

namespace Gigasoft.ProEssentials
{
    public static class Api
    {
        // Property ids as the program's comments give them: 3276 appends Y, 3659 the matching X (OLE date, double).
        private const int APPEND_Y = 3276;
        private const int APPEND_XII = 3659;

        // hObject is what PeSpecial.HObject hands out, the control itself. lpData holds nItems new points per
        // subset, subset after subset; a single value serves every subset. Each subset keeps its last PeData.Points
        // points, the oldest drop off the left.
        public static void PEvsetW(object hObject, int nProperty, object lpData, int nItems)
        {
            DataItems data = ((Pesgo)hObject).PeData;
            Array values = lpData as Array ?? new object[] { lpData };

            for (int s = 0; s < data.Subsets; s++)
            {
                switch (nProperty)
                {
                    case APPEND_Y:
                        Append(data.Y.Row(s, data.Points), data.Points, values, s * nItems, nItems, v => (float)v);
                        break;
                    case APPEND_XII:
                        Append(data.Xii.Row(s, data.Points), data.Points, values, s * nItems, nItems, v => v);
                        break;
                    default:
                        throw new NotSupportedException("PEvsetW property " + nProperty);
                }
            }
        }

        private static void Append<T>(T[] row, int nPoints, Array values, int iFirst, int nItems, Func<double, T> convert)
        {
            Array.Copy(row, nItems, row, 0, nPoints - nItems);
            for (int i = 0; i < nItems; i++)
            {
                row[nPoints - nItems + i] = convert(Convert.ToDouble(values.GetValue(Math.Min(iFirst + i, values.Length - 1))));
            }
        }
    }
}
