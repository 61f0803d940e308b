/*
 * Declares value types nested in PlotForm that hold plot settings: analog thresholds, analog
 * signal codes, mile-post distance and wheel-diameter fields, channel counts, and a table
 * constant.
 */
using System.Windows.Forms;



namespace NALYSIS.GUI
{
	public partial class PlotForm : Form
	{
		private struct ANALOG_PLOT_THRESHOLDS
		{
			public float fMin;
			public float fMax;
		}

		/// <summary>
		/// Codes are explicit and not contiguous: 6, 8 and 9 have no member, so casting those
		/// integers yields unnamed values.
		/// </summary>
		public enum ANALOG_SIGNAL
		{
			BP_PRESSURE     = 0,
		    BC_PRESSURE     = 1,
		    SPARE           = 2,
		    DB_VOLTS        = 3,
		    EOT_BP_PRESS    = 4,
		    TMC             = 5,
		    TMC2            = 7,
		    BOARD_TEMP      = 10,
		    THROTTLE        = 11,
		    BATTERY_VOLTS   = 12,
		    ENG_HOURS       = 13
		}

		public struct MILE_POST
		{
			public float diameterRescale;
			public float plotWheelDiameter;
			public float distance;
			public float distanceSelected;
			public int   direction;
			public int   dataPointSelected;
			public float originalwheeldiameter;
		}

		public struct PLOT_PARAMETERS
		{
			public int nbrAnalogs;
			public int nbrDigitals;
			public int analogsToPlot;
			public int digitalsToPlot;
		}

		public enum TABLE_INFO
		{
			/// <summary>
			/// Enum's only member; use it as a number by casting, giving 8.
			/// </summary>
			TABLE_CHARSIZE_VALUE = 8,
		}
	}
}
