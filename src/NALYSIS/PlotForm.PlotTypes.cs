using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;

namespace NALYSIS
{
      public partial class PlotForm : System.Windows.Forms.Form
  { 
    #region Private Structures

    /// <summary>
    /// Holds the lower and upper limits for one analog plot.
    /// </summary>
    private struct ANALOG_PLOT_THRESHOLDS
    {
      public float fMin;
      public float fMax;
    } // end of private struct ANALOG_PLOT_THRESHOLDS

    #endregion

    #region Public Enumerations

    public enum ANALOG_SIGNAL
    {
      BP_PRESSURE,	
      BC_PRESSURE,	
      SPARE,		
      DB_VOLTS,		
      EOT_BP_PRESS,		
      TMC,
      /// <summary>
      /// Values 6, 8 and 9 have no name, so casting those numbers to this enum gives an unnamed
      /// value.
      /// </summary>
      TMC2	=  7,	
      BOARD_TEMP	=  10,
      /// <summary>
      /// Implicit numbering continues from BOARD_TEMP, giving THROTTLE 11, BATTERY_VOLTS 12 and
      /// ENG_HOURS 13.
      /// </summary>
      THROTTLE,		
      BATTERY_VOLTS,		
      ENG_HOURS
    } // end of public enum ANALOG_SIGNAL

    public enum PLOT_INFO
    {
      RCRDS_PER_PAGE        =  10,
      /// <summary>
      /// 3600 divides evenly by RCRDS_PER_PAGE, giving 360 pages of 10 records.
      /// </summary>
      RCRDS_PER_PLOT        =  3600,
    } // end of public enum PLOT_INFO
    #endregion

    #region Public Structures
    public struct PLOT_PARAMETERS
    {
      public int nbrAnalogs;
      public int nbrDigitals;
      public int analogsToPlot;
      public int digitalsToPlot;
    } // end of structure PLOT_PARAMETERS

    public struct MILE_POST
    {
      public float diameterRescale;
      public float plotWheelDiameter;
      public float distance;
      public float distanceSelected;
      public int   direction;
      public int   dataPointSelected;
    } // end of structure MILE_POST
    #endregion
				
    public enum TABLE_INFO
    {
      TABLE_CHARSIZE_VALUE  =  8,
     
    } // end of public enum TABLE_INFO

				
  }
}
