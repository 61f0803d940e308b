/*
 * Holds one governor's state as structs whose field order and ByValArray sizes fix their byte
 * layout. Byte buffers are decoded through StructArray.ByteArrayToStruct: SetData fills GovData,
 * SetEngineConfig fills GovEngConfigV2 (and converts a version 1 configuration in place), and
 * SetPidSettings fills only the PID gains. GetEngConfigData and GetPIDData turn the held
 * configuration and gains back into comma-separated rows. The m_iConfigVersion field, rather than
 * the decoded ConfigVersion, chooses which configuration struct is exported and how. The
 * connection flag and firmware string are plain stored values with setters and getters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using STRUCTARRAY;

namespace NALYSIS.Devices
{
    /// <summary>
    /// Commnunciation and interface with the Governor Actuator
    /// </summary>
    public class CActuator
    {
        public const int PID_FACTOR = 1000;

        /// <summary>
        /// Pack = 1 removes alignment padding between fields. Two UInt16 values followed by the
        /// four UInt32 values of LOG_POINTERS give 20 bytes, with logPointer starting at offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        public struct GOV_CONFIG
        {
            public UInt16 fwVersion;
            public UInt16 fwBuild;
            public LOG_POINTERS logPointer;
        }

        /// <summary>
        /// NUM_THROTTLE_POSITIONS sets the per-notch loop counts and the size of
        /// Dash2LoadRegulatorVoltage. NAME_LENGTH sets the byte length of the configuration Name.
        /// The other notch arrays and the ten row labels in GetEngConfigData use a literal 10, so
        /// all of these have to change together.
        /// </summary>
        public enum ENG_CONFIG
        {
            NUM_THROTTLE_POSITIONS = 10,
            NAME_LENGTH = 30
        }

        /// <summary>
        /// With no explicit values these run from 0 to 3 in declaration order. Because the enum is
        /// int-based, Engine_State takes four bytes in GOV_DATA's layout.
        /// </summary>
        public enum ENG_STATES
        {
            ENG_OFF,
            ENG_CRANKING,
            ENG_STOPPING,
            ENG_RUNNING
        }

        /// <summary>
        /// Each member is a single bit, so several can be set together in GOV_DATA.systemStatus and
        /// tested with a bitwise AND. For example, 0x0022 means ENG_STABLE and ENG_ESD_SHUTDOWN at
        /// once. LAST_STATUS_BIT is the top bit of the 16-bit word.
        /// </summary>
        public enum SYSTEM_STATUS
        {
            ENG_OVER_SPEED_SHUTDOWN = 0x0001,
            ENG_STABLE = 0x0002,
            FAST_FUEL_BACK_OFF = 0x0004,
            ENG_DVALVE_SHUTDOWN = 0x0008,
            ENG_LOS_SHUTDOWN = 0x0010,
            ENG_ESD_SHUTDOWN = 0x0020,
            ENG_LOS_WARNING = 0x0040,
            //CONSTANTS
            LAST_STATUS_BIT = 0x8000
        }

        public struct PID_GAINS
        {
            public float kp;
            public float ki;
            public float kd;
        }

        /// <summary>
        /// These are four consecutive UInt32 values (16 bytes) held inline inside GOV_CONFIG.
        /// </summary>
        public struct LOG_POINTERS
        {
            public UInt32 startAddress;
            public UInt32 endAddress;
            public UInt32 currentAddress;
            public UInt32 wrapAddress;
        }

        /// <summary>
        /// No StructLayout attribute is given, so C# applies sequential layout with default
        /// packing. The field order here must match the byte order of the buffer passed to SetData.
        /// </summary>
        public struct GOV_DATA
        {
            public float temperature;               //Ambient temperature (F)
            public float airPressure;               //Air pressure, MAY or MUST BE density altitude corrected (kPa)
            public float airPressureTarget;						//Air pressure target (kPa)
            public float airPressureDifferential;   //Airbox pressure - ambient pressure (kPa)
            public float airPressurePercent;						//Air pressure % ((ambientDAC-airPressDAC)/ambientDAC) * 100
            public float oilPressure;               //oil pressure
            public float loadRegfbV;                // [V] Load Regulator Feedback Voltage
            public float loadRegSetV;               // [V] Load Regulator Voltage Setpoint
            public float supply74V;			// [V] 74V voltage rail connected through the lead device
            public float lrRackPos;                 // [0:100] LoadRegulator position

            /// <summary>
            /// ByValArray stores the ten UInt16 values inline as 20 bytes rather than as an array
            /// reference, so the array length is part of the layout.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
            public UInt16[] digInput;               //Digital input state {EMERGENCY_OFF, IDLE_RUN, MASTER_RUN, MASTER_MANUAL, MASTER_AUTO, LEAD_RUN, LEAD_TUNE, LEAD_MANUAL, CHECK_ENGINE, LOW_OIL_PRESSURE}
            /// <summary>
            /// The three output words are held inline as 6 bytes and are placed between lrRackPos
            /// and actualRpm.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3)]
            public UInt16[] digOutput;              //Digital output state {WARNING, SHUT_DOWN, IDLE_CONTACTOR}

            public float actualRpm;                 //Actual RPM
            public float setPoint;                  //Actual PID setpoint or throttle position (if not in PID)
            public float desiredFuelRackPos;        //Desired fuel rack from PID control
            public float fuelRackPos;               //Actual fuel rack position (%)
            public float resolverPos;               //Actual position of the resolver
            public float fuelRackLimit_TH;          //Zero-point/stop for the fuel rack
            public float fuelRackLimit_Final;       //Full-throttle/start for the fuel rack
            public float fuelRackDerate;            //Fuel rack de-rate command (by user or algorithm)
            public float fuelRackDerateTarget;      //Target when de-rating
            public UInt16 fuelDerateDelay;          //Amount of time until we need to decrement fuel rack
            public float cntrlValue;                //Actual output of the control function
            public float dState;                    //Derivative of control function
            public float iState;                    //Integral of control function
            public UInt16 readyToStart;             //Are we ready to start the engine?
            public UInt16 machState;                //Actual state of the engine control state machine
            public UInt16 stepperRate;              //Actual stepper rate
            public UInt16 stepperDirection;			//Actual stepper direction
            /// <summary>
            /// This word holds the SYSTEM_STATUS bit flags.
            /// </summary>
            public UInt16 systemStatus;             //System!
            /// <summary>
            /// This field is marshalled as a 4-byte int. A value outside 0 to 3 still decodes, but
            /// it matches no named state.
            /// </summary>
            public ENG_STATES Engine_State;         //State of engine prime mover
            public float spare1;                    //Spare
            public float spare2;                    //Spare
        };

        /// <summary>
        /// Name is declared as a byte array, so CharSet.Ansi performs no string conversion on it.
        /// GetEngConfigData decodes it as ASCII.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct GOV_ENG_CONFIG
        {
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
            public float[] NotchRPM;                //Engine RPM for each notch
            public float OverSpeedRPM;              //Overspeed RPM
            public float StartupRPM;                //Start RPM
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
            public float[] NotchAirboxPressure;     //Engine airbox pressure (kPa)
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
            public float[] MaxFuelRackPosition;     //Max fuel rack position
            public float CrankControl;              //Number of times to try and start the engine
            public float MinOilPressure;            //Minimum Oil Pressure (kPa)
            public UInt16 ConfirmConfigsSet;        //Used to ensure configs are set through individual writes
            /// <summary>
            /// SetEngineConfig compares this value with GOV_ENG_CONFIG_VERSION to decide whether to
            /// convert.
            /// </summary>
            public UInt16 ConfigVersion;            //For keeping track of config versions
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = (int)ENG_CONFIG.NAME_LENGTH)]
            public byte[] Name;                     //Name for these settings (Set up by user)
        }

        /// <summary>
        /// This struct repeats GOV_ENG_CONFIG field for field and then appends two load regulator
        /// fields, so its leading bytes have the same layout as the shorter struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct GOV_ENG_CONFIG_2
        {
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
            public float[] NotchRPM;                //Engine RPM for each notch
            public float OverSpeedRPM;              //Overspeed RPM
            public float StartupRPM;                //Start RPM
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
            public float[] NotchAirboxPressure;     //Engine airbox pressure (kPa)
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
            public float[] MaxFuelRackPosition;     //Max fuel rack position
            public float CrankControl;              //Number of times to try and start the engine
            public float MinOilPressure;            //Minimum Oil Pressure (kPa)
            public UInt16 ConfirmConfigsSet;        //Used to ensure configs are set through individual writes
            public UInt16 ConfigVersion;            //For keeping track of config versions
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = (int)ENG_CONFIG.NAME_LENGTH)]
            public byte[] Name;                     //Name for these settings (Set up by user)
            /// <summary>
            /// A version 1 configuration passed through SetEngineConfig gets 0 here.
            /// </summary>
            public UInt16 Dash2LoadRegulatorEnable; // [Bool] Enable the V2.0 load regulator for Dash 2 Load Regulator
            /// <summary>
            /// One voltage is stored per notch, in the same index order as the notch labels.
            /// SetEngineConfig fills every notch with 72 when converting a version 1 configuration.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = (int)ENG_CONFIG.NUM_THROTTLE_POSITIONS)]
            public float[] Dash2LoadRegulatorVoltage;	// [V] The desired LR set voltage for each notch.
        }

        /// <summary>
        /// SetPidSettings decodes only gains. The remaining fields keep whatever values they
        /// already held.
        /// </summary>
        public struct GOV_PID_SETTINGS
        {
            public PID_GAINS gains;
            public float setPoint;
            public float iMax;
            public float iMin;
            public float overshoot;
            public float settleTime;
            public UInt32 adjustFreq;
            public float dState;
            public float iState;
        }

        public struct GOV_SETUP
        {
            public UInt16 engineType;
        }

        public struct CPU_DATA
        {
            public UInt32 flashAddress;
            public UInt32 flashPage;
            public UInt16 flashBank;
            public Int16 baudRate;
            public string comport;
            public UInt32 bytesUploaded;
            public UInt32 bytesToUpload;
            public UInt32 bytesPerSecond;
            public bool downloadStarted;
            public UInt16 downLoadType;
        }

        /// <summary>
        /// The name is a fixed 8-byte field followed by a 2-byte type field, both inline.
        /// </summary>
        public struct GOV_SIG_NAMES
        {
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] name;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] sigType;
        }

        /// <summary>
        /// Same shape as GOV_SIG_NAMES, but with a 30-byte name.
        /// </summary>
        public struct ELVENO_SIG_NAMES
        {
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 30)]
            public byte[] name;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] sigType;
        }

        public GOV_PID_SETTINGS GovPidSettings = new GOV_PID_SETTINGS();
        public GOV_DATA GovData = new GOV_DATA();
        public GOV_SETUP GovSetup = new GOV_SETUP();
        public CPU_DATA CpuData = new CPU_DATA();
        /// <summary>
        /// GetEngConfigData reads from this struct when m_iConfigVersion differs from
        /// GOV_ENG_CONFIG_VERSION. SetEngineConfig does not write to it.
        /// </summary>
        public GOV_ENG_CONFIG GovEngConfig = new GOV_ENG_CONFIG();
        /// <summary>
        /// SetEngineConfig overwrites this whole struct on each call. GetEngConfigData reads it
        /// when m_iConfigVersion equals 2.
        /// </summary>
        public GOV_ENG_CONFIG_2 GovEngConfigV2 = new GOV_ENG_CONFIG_2();
        public const int GOV_ENG_CONFIG_VERSION = 2;
        /// <summary>
        /// This value selects the export layout in GetEngConfigData. SetEngineConfig does not
        /// change it, even after decoding a configuration.
        /// </summary>
        public UInt16 m_iConfigVersion;
        public GOV_CONFIG GovConfig;
        private bool m_bIsConnected;
        /// <summary>
        /// There are 255 slots. Each element starts as a default struct whose byte arrays are null
        /// until assigned.
        /// </summary>
        public GOV_SIG_NAMES[] GovSigNames = new GOV_SIG_NAMES[255];
        public ELVENO_SIG_NAMES[] ELVENOSigNames = new ELVENO_SIG_NAMES[255];
        /// <summary>
        /// GetFWVersion returns this initial string until SetFWVersion replaces it.
        /// </summary>
        private string m_sFWVersion = "820-NNNN-x00";

        public CActuator()
        {
            m_bIsConnected = false;

        }

        /// <summary>
        /// Marshal.SizeOf measures the marshalled layout, so the ten inline digInput words and
        /// three inline digOutput words are counted. This gives the byte length that matches
        /// GOV_DATA's layout.
        /// </summary>
        public UInt16 GetDataSize()
        {
            return (UInt16)Marshal.SizeOf(typeof(GOV_DATA));
        }

        public void SetData(params Byte[] tempBuf)
        {
            // Each call replaces all of GovData. The buffer is decoded in the field order of
            // GOV_DATA.
            GovData = (GOV_DATA)StructArray.ByteArrayToStruct(typeof(GOV_DATA), tempBuf);
        }

        public UInt16 GetConfigVersion()
        {
            return m_iConfigVersion;
        }

        public void SetConnected(bool bVal_)
        {
            m_bIsConnected = bVal_;
        }

        public bool IsConnected()
        {
            return m_bIsConnected;
        }

        public void SetEngineConfig(params Byte[] tempBuf)
        {
            // The buffer is always decoded with the version 2 layout, whatever ConfigVersion it
            // carries.
            GovEngConfigV2 = (GOV_ENG_CONFIG_2)StructArray.ByteArrayToStruct(typeof(GOV_ENG_CONFIG_2), tempBuf);
            // Only a decoded ConfigVersion of exactly 1 is converted. A value of 2, or any other
            // value, is kept exactly as decoded.
            if (GovEngConfigV2.ConfigVersion != GOV_ENG_CONFIG_VERSION &&
                GovEngConfigV2.ConfigVersion == 1)
            {
                // MessageBox.Show is modal, so the conversion below runs only after the user
                // closes the dialog.
                MessageBox.Show(string.Format("The loaded configuration is version {0}.  It will be converted to version {1}.", GovEngConfigV2.ConfigVersion, GOV_ENG_CONFIG_VERSION), "Configuration Conversion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The conversion disables the Dash 2 load regulator and fills its voltages with
                // defaults. ConfigVersion itself stays at 1.
                GovEngConfigV2.Dash2LoadRegulatorEnable = 0;
                for (int i = 0; i < (int)ENG_CONFIG.NUM_THROTTLE_POSITIONS; i++)
                {
                    // Every notch index 0 to 9 gets 72.
                    GovEngConfigV2.Dash2LoadRegulatorVoltage[i] = 72f;
                }
            }
        }

        public void SetPidSettings(params Byte[] tempBuf)
        {
            // The buffer is decoded as three consecutive floats: kp, ki, kd. Only gains is
            // replaced.
            GovPidSettings.gains = (PID_GAINS)StructArray.ByteArrayToStruct(typeof(PID_GAINS), tempBuf);
        }

        /// <summary>
        /// Make a list of strings ready to go into a spreadsheet (.csv file)
        /// </summary>
        public List<string> GetEngConfigData()
        {
            List<string> sData = new List<string>();
            // There are ten labels, one per notch index 0 to 9, each padded to eight characters so
            // the first column lines up.
            string[] engConfig = { "STOP    ", "LOW IDLE", "Notch-1 ", "Notch-2 ", "Notch-3 ", "Notch-4 ", "Notch-5 ", "Notch-6 ", "Notch-7 ", "Notch-8 " };
            /// Check the configuration version
            if (m_iConfigVersion == GOV_ENG_CONFIG_VERSION)
            {
                /// Format the controller name
                string temp = System.Text.Encoding.ASCII.GetString(this.GovEngConfigV2.Name);
                // Encoding.ASCII decodes bytes above 0x7F as '?'. Removing nulls and '?' drops
                // both the zero padding and any such bytes, along with any literal '?' in the
                // name.
                temp = temp.Replace("\0", "");
                temp = temp.Replace("?", "");
                // The name is padded on the right with spaces to 15 characters, so "Bob" becomes
                // "Bob" followed by 12 spaces. Names of 15 or more characters are left as they
                // are.
                if (temp.Length < 15)
                {
                    for (int i = temp.Length; i < 15; i++)
                    {
                        temp += " ";
                    }
                }
                sData.Add("Name," + temp);

                /// Format each parameter for output to spreadsheet
                string tempStr = " ";
                // This right-aligns the value to width 3. tempStr starts with one space and the
                // loop adds (2 - length) more, so a version of 2 becomes "  2". Values of three or
                // more characters go out unpadded through the else branch.
                if (this.GovEngConfigV2.ConfigVersion.ToString().Length < 3)
                {
                    for (int i = 1; i < (3 - this.GovEngConfigV2.ConfigVersion.ToString().Length); i++)
                    {
                        tempStr += " ";
                    }
                    tempStr += this.GovEngConfigV2.ConfigVersion.ToString();
                    sData.Add("Config Version     ," + tempStr);
                }
                else
                {
                    sData.Add("Config Version     ," + this.GovEngConfigV2.ConfigVersion.ToString());
                }

                tempStr = " ";
                // Same width-3 right alignment; a value of 7 becomes "  7".
                if (this.GovEngConfigV2.ConfirmConfigsSet.ToString().Length < 3)
                {
                    for (int i = 1; i < (3 - this.GovEngConfigV2.ConfirmConfigsSet.ToString().Length); i++)
                    {
                        tempStr += " ";
                    }
                    tempStr += this.GovEngConfigV2.ConfirmConfigsSet.ToString();
                    sData.Add("Confirm Config Set ," + tempStr);
                }
                else
                {
                    sData.Add("Confirm Config Set ," + this.GovEngConfigV2.ConfirmConfigsSet.ToString());
                }

                tempStr = " ";
                // This right-aligns to width 4: 950 gives " 950", and 1100 gives "1100" through
                // the else branch. float.ToString can add decimals, so 950.5 has length 5 and is
                // written unpadded.
                if (this.GovEngConfigV2.OverSpeedRPM.ToString().Length < 4)
                {
                    for (int i = 1; i < (4 - this.GovEngConfigV2.OverSpeedRPM.ToString().Length); i++)
                    {
                        tempStr += " ";
                    }
                    tempStr += this.GovEngConfigV2.OverSpeedRPM.ToString();
                    sData.Add("Over Speed RPM     ," + tempStr);
                }
                else
                {
                    sData.Add("Over Speed RPM     ," + this.GovEngConfigV2.OverSpeedRPM.ToString());
                }

                tempStr = " ";
                // Same width-4 right alignment as the overspeed value.
                if (this.GovEngConfigV2.StartupRPM.ToString().Length < 4)
                {
                    for (int i = 1; i < (4 - this.GovEngConfigV2.StartupRPM.ToString().Length); i++)
                    {
                        tempStr += " ";
                    }
                    tempStr += this.GovEngConfigV2.StartupRPM.ToString();
                    sData.Add("Startup RPM        ," + tempStr);
                }
                else
                {
                    sData.Add("Startup RPM        ," + this.GovEngConfigV2.StartupRPM.ToString());
                }

                tempStr = " ";
                // Width 3; a crank count of 3 becomes "  3".
                if (this.GovEngConfigV2.CrankControl.ToString().Length < 3)
                {
                    for (int i = 1; i < (3 - this.GovEngConfigV2.CrankControl.ToString().Length); i++)
                    {
                        tempStr += " ";
                    }
                    tempStr += this.GovEngConfigV2.CrankControl.ToString();
                    sData.Add("Crank Control      ," + tempStr);
                }
                else
                {
                    sData.Add("Crank Control      ," + this.GovEngConfigV2.CrankControl.ToString());
                }

                tempStr = " ";
                // Width 3; an oil pressure of 100 is already three characters and takes the else
                // branch.
                if (this.GovEngConfigV2.MinOilPressure.ToString().Length < 3)
                {
                    for (int i = 1; i < (3 - this.GovEngConfigV2.MinOilPressure.ToString().Length); i++)
                    {
                        tempStr += " ";
                    }
                    tempStr += this.GovEngConfigV2.MinOilPressure.ToString();
                    sData.Add("Min Oil Pressure   ," + tempStr);
                }
                else
                {
                    sData.Add("Min Oil Pressure   ," + this.GovEngConfigV2.MinOilPressure.ToString());
                }

                // This header row names the three per-notch columns that follow.
                sData.Add(",MAX RACK,MAX AB,RPM");
                string tempStr2 = " ";
                string tempStr3 = " ";
                string tempStr4 = " ";
                // Each notch row pads rack to width 4, airbox to width 3 and RPM to width 4. For
                // rack 45, airbox 120 and RPM 900 the row is "Notch-1 ,  45,120, 900".
                for (int i = 0; i < (int)ENG_CONFIG.NUM_THROTTLE_POSITIONS; i++)
                {
                    /// Pad each notch value for output
                    tempStr2 = " ";
                    if (this.GovEngConfigV2.MaxFuelRackPosition[i].ToString().Length < 4)
                    {
                        for (int j = 1; j < (4 - this.GovEngConfigV2.MaxFuelRackPosition[i].ToString().Length); j++)
                        {
                            tempStr2 += " ";
                        }
                        tempStr2 += this.GovEngConfigV2.MaxFuelRackPosition[i].ToString();
                    }
                    else
                    {
                        // Values at or above the target width are taken as-is, with no leading
                        // space.
                        tempStr2 = this.GovEngConfigV2.MaxFuelRackPosition[i].ToString();
                    }

                    tempStr3 = " ";
                    if (this.GovEngConfigV2.NotchAirboxPressure[i].ToString().Length < 3)
                    {
                        for (int j = 1; j < (3 - this.GovEngConfigV2.NotchAirboxPressure[i].ToString().Length); j++)
                        {
                            tempStr3 += " ";
                        }
                        tempStr3 += this.GovEngConfigV2.NotchAirboxPressure[i].ToString();
                    }
                    else
                    {
                        tempStr3 = this.GovEngConfigV2.NotchAirboxPressure[i].ToString();
                    }

                    tempStr4 = " ";
                    if (this.GovEngConfigV2.NotchRPM[i].ToString().Length < 4)
                    {
                        for (int j = 1; j < (4 - this.GovEngConfigV2.NotchRPM[i].ToString().Length); j++)
                        {
                            tempStr4 += " ";
                        }
                        tempStr4 += this.GovEngConfigV2.NotchRPM[i].ToString();
                    }
                    else
                    {
                        tempStr4 = this.GovEngConfigV2.NotchRPM[i].ToString();
                    }

                    sData.Add(engConfig[i] + "," + tempStr2 + "," + tempStr3 + "," + tempStr4);
                }

                // The enable flag is written as its raw number, 0 or 1, with no padding.
                sData.Add("Dash 2 Load Regulator Enable   ," + this.GovEngConfigV2.Dash2LoadRegulatorEnable.ToString());
                for (int i = 0; i < (int)ENG_CONFIG.NUM_THROTTLE_POSITIONS; i++)
                {
                    string tempStr5 = " ";
                    // This right-aligns to width 5: 72 gives "   72" and 72.5 gives " 72.5".
                    if (this.GovEngConfigV2.Dash2LoadRegulatorVoltage[i].ToString().Length < 5)
                    {
                        for (int j = 1; j < (5 - this.GovEngConfigV2.Dash2LoadRegulatorVoltage[i].ToString().Length); j++)
                        {
                            tempStr5 += " ";
                        }
                        tempStr5 += this.GovEngConfigV2.Dash2LoadRegulatorVoltage[i].ToString();
                    }
                    else
                    {
                        tempStr5 = this.GovEngConfigV2.Dash2LoadRegulatorVoltage[i].ToString();
                    }
                    // The label carries the notch index 0 to 9 rather than the notch name used in
                    // the rows above.
                    sData.Add("Dash 2 Load Regulator Voltage " + i.ToString() + "," + tempStr5);
                }
            }
            else
            {
                /// Format the controller name
                string temp = System.Text.Encoding.ASCII.GetString(this.GovEngConfig.Name);
                // The older layout strips the name the same way but does not pad it to 15
                // characters.
                temp = temp.Replace("\0", "");
                temp = temp.Replace("?", "");
                sData.Add("Name," + temp);
                // Values in this branch are written without any alignment padding.
                sData.Add("Config Version," + this.GovEngConfig.ConfigVersion.ToString());
                sData.Add("Confirm Config Set," + this.GovEngConfig.ConfirmConfigsSet.ToString());
                sData.Add("Over Speed RPM," + this.GovEngConfig.OverSpeedRPM.ToString());
                sData.Add("Startup RPM," + this.GovEngConfig.StartupRPM.ToString());
                sData.Add("Crank Control," + this.GovEngConfig.CrankControl.ToString());
                sData.Add("Min Oil Pressure," + this.GovEngConfig.MinOilPressure.ToString());

                sData.Add(",MAX RACK,MAX AB,RPM");
                for (int i = 0; i < (int)ENG_CONFIG.NUM_THROTTLE_POSITIONS; i++)
                {
                    // The row has the same column order as the header: rack, airbox, RPM.
                    sData.Add(engConfig[i] + "," + this.GovEngConfig.MaxFuelRackPosition[i].ToString() + "," + this.GovEngConfig.NotchAirboxPressure[i].ToString() + "," + this.GovEngConfig.NotchRPM[i].ToString());
                }
            }

            return sData;
        }

        /// <summary>
        /// Make a list of strings ready to go into a spreadsheet (.csv file)
        /// </summary>
        public List<string> GetPIDData()
        {
            List<string> sData = new List<string>();
            // Only the three gains are exported. The setpoint, integral limits and stored states
            // in GovPidSettings are not included.
            sData.Add("Proportional Gain," + this.GovPidSettings.gains.kp.ToString());
            sData.Add("Integral Gain," + this.GovPidSettings.gains.ki.ToString());
            sData.Add("Derivative Gain," + this.GovPidSettings.gains.kd.ToString());

            return sData;
        }

        public void SetFWVersion(string sValue_)
        {
            m_sFWVersion = sValue_;
        }

        public string GetFWVersion()
        {
            return m_sFWVersion;
        }
    }
}
