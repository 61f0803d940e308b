/*
 * Resets mile-post selection state and maps a graph hot-spot click to a data index by scanning X
 * values, then passes that index to SetMarkers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Gigasoft.ProEssentials.Enums;

using ConstantsNamespace;
using STRUCTARRAY;
using NALYSIS.Controls;

using NALYSIS.DataAccessLayer;

namespace NALYSIS
{
    public partial class PlotForm : Form
    {
        public float GetDistanceselected()
        {
            // DistanceY2 is indexed by MilePost.dataPointSelected, so that index must be in range.
            return DistanceY2[MilePost.dataPointSelected];
        }
        private void InitMilePostData()
        {
            MilePost.diameterRescale = 1;
            MilePost.plotWheelDiameter = 0;
            MilePost.distance = 0;
            MilePost.distanceSelected = 0;
            MilePost.dataPointSelected = 0;
            MilePost.direction = 1;
        }

        private void PESGraph_PeGraphHotSpot(object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e)
        {
            int Index = 0;
            // Stops at the first point whose X is not below the click, e.g. X values 0, 1, 2 and a
            // click at 1.5 give Index 2.
            while(PESGraph.PeData.Xii[0, Index] < e.X)
            {
                // Caps the scan at 3599, so a click past the last X stops there.
                if(++Index >= 3599)
                    break;
            }
            SetMarkers(Index, true);
        }
    }
}
