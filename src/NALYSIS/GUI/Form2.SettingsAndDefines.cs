using System;

namespace NALYSIS.GUI
{
    public partial class Form2
    {
        private Constants.SERIAL_SETTINGS m_serialSettings;
        private bool m_bSerialSettingsRead = false;

        /// <summary>
        /// The settings of setup.dat, read on first use, so callers can change single fields and
        /// save them with SaveSetupInfo() without losing the others.
        /// </summary>
        public ref Constants.SERIAL_SETTINGS serialSettings
        {
            get
            {
                if (!m_bSerialSettingsRead)
                {
                    m_serialSettings = GetSetupInfo();
                    m_bSerialSettingsRead = true;
                }
                return ref m_serialSettings;
            }
        }

        /// <summary>
        /// Saves serialSettings to C:\NAlysisV2\setup.dat
        /// </summary>
        public void SaveSetupInfo()
        {
            SaveSetupInfo(ref serialSettings);
        }
    }

    #region Form2 payload and selection defines

    /// <summary>
    /// Speed setup factors: kph to mph is x KM / MI, mm to hundredths of an inch x KM_MM / IN_MM
    /// (the factors FormSpeedIndicator uses).
    /// </summary>
    public enum MILES_KM_CONVERSION
    {
        KM = 1000,
        MI = 1609,
        KM_MM = 1000,
        IN_MM = 254
    }

    /// <summary>
    /// SpeedSetupData.imperial; 0 is a metric (kph) setting.
    /// </summary>
    public enum OVER_SPEED
    {
        KPH = 0
    }

    /// <summary>
    /// Byte offsets of the 7-byte speed setup payload, low byte first (FormSpeedIndicator.GetData).
    /// </summary>
    public enum E_speed_setup_struct
    {
        overspeed_setting_LSB = 0,
        overspeed_setting_MSB = 1,
        ppr_LSB = 2,
        ppr_MSB = 3,
        wheel_dia_LSB = 4,
        wheel_dia_MSB = 5,
        override_valid_latch = 6
    }

    /// <summary>
    /// Chamber test types 0 to 2 (radio buttons 0001, 0005, 0006).
    /// </summary>
    public enum Processtype
    {
        pt_bst = 0,
        pt_mst = 1,
        pt_sst = 2
    }

    /// <summary>
    /// Mile post direction, the sign PlotForm applies to the distance.
    /// </summary>
    public enum MILE_POST
    {
        ASEDING = 1,
        DESENDING = -1
    }

    /// <summary>
    /// Byte offsets of the 42-byte NCorder parameter block, high byte first, as
    /// FormEVRThresholds.GetDataToSave lays it out.
    /// </summary>
    public enum NCORDER_PARAM_SEND_Indexes
    {
        MSB_PERIOD_INT_INDEX = 0,
        LSB_PERIOD_INT_INDEX = 1,
        MSB_SPEED_THRES_INDEX = 2,
        LSB_SPEED_THRES_INDEX = 3,
        MSB_BP_THRES_INDEX = 4,
        LSB_BP_THRES_INDEX = 5,
        MSB_BC_THRES_INDEX = 6,
        LSB_BC_THRES_INDEX = 7,
        MSB_DBV_THRES_INDEX = 8,
        LSB_DBV_THRES_INDEX = 9,
        MSB_TMC_THRES_INDEX = 10,
        LSB_TMC_THRES_INDEX = 11,
        THIRD_SIG_BIT_LOCO_ID = 12,
        SECOND_SIG_BIT_LOCO_ID = 13,
        MSB_LOCO_ID = 14,
        LSB_LOCO_ID = 15,
        MSB_WHEEL = 16,
        LSB_WHEEL = 17,
        CUST_ID_BEGIN = 18,
        PPR_MSB = 34,
        PPR_LSB = 35,
        NBR_AXLES_MSB = 36,
        NBR_AXLES_LSB = 37,
        TMC_SCALE_MSB = 38,
        TMC_SCALE_LSB = 39,
        NCORDER_TYPE = 40
    }

    public enum NCORDER_PARAM_SEND_Size
    {
        PARAM_SEND_SIZE = 42
    }

    public enum NCORDER_CUST_ID_SIZE
    {
        NCORDER_CUST_ID_SIZE = 16
    }

    /// <summary>
    /// NCorder type word: bit 0 single (basic) or dual (tac) id, vigilance timing in bits 12-15
    /// with the codes FormEVRThresholds sends for the same selections.
    /// </summary>
    public enum ncorder_type_define
    {
        basic_id = 0,
        tac_id = 1,
        id_only_mask = 1,
        sig_in_afd_out = 0x8000,
        sig_in_other_out = 0x0000,
        sig_in_sig_out = 0x4000,
        sig_nom_sig_out = 0xC000,
        sig_out_only = 0x2000,
        afd_sig_out = 0x1000,
        other_sig_out = 0x6000,
        none_sig_out = 0xA000
    }

    /// <summary>
    /// common_parameters is the flag value (bit 1, always set); interface_config the shift of
    /// the EOT type (bits 3-4).
    /// </summary>
    public enum ncorder_type_bit_locations
    {
        common_parameters = 2,
        interface_config = 3
    }

    /// <summary>
    /// Indexes of VigTimingComboBox (FRA, CNRT, UIC, FCALP, BMS, CNRT(Passenger), FRA2, UIC/ISR);
    /// which name goes with which entry is not stated, they follow the order of the switch.
    /// </summary>
    public enum VigTimingMap
    {
        sig_in_afd_out = 0,
        sig_in_other_out,
        sig_in_sig_out,
        sig_nom_sig_out,
        sig_out_only,
        afd_sig_out,
        other_sig_out,
        none_sig_out
    }

    /// <summary>
    /// The only key passed to the unit from the terminal.
    /// </summary>
    public static class SysChrs
    {
        public const char PROMPT = '.';
    }

    #endregion
}

namespace NALYSIS.DataAccessLayer
{
    /// <summary>
    /// ncorder_type of tblCustomer; 999 has no vigilance timing (as FormEVRThresholds tests it).
    /// </summary>
    public enum E_PART_NUMBERS
    {
        E_DUAL_IO_TAC_TIMING_ONLY = 999
    }
}
