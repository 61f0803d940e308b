/*
 * Builds and parses the framed serial messages exchanged with the nforce unit and the attached
 * actuator, and keeps the last decoded reply of each kind in public fields. Callers put any
 * parameter bytes in Payload or another send buffer, then push a one-byte request code into the
 * MsgBuf ring with PushIntoBuffer. The background loop started by InitThread pulls the code and
 * frames it with header, length, command code, parameters and a checksum from
 * cErrorCheck.Xmodem_crc, then sends it. Received frames go to GetMessage, which checks the
 * checksum and decodes the body by response code into structs, the Nforce and actuator objects, or
 * page lists. Some replies push the next request themselves, so the actuator log download runs as
 * a request/reply chain through the same ring.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using SerialCom;
using STRUCTARRAY;
using NALYSIS.GUI;
using NALYSIS.Devices;
using NALYSIS.FileIO;
using NALYSIS.ProtocolLayer;
using ERRORCHECK;
using NALYSIS.DataAccessLayer;
using System.Collections.Generic;
using WindowsFormsApplication5;

namespace NforceMsging
{
  public partial class cNforceMsging
        {
            public const int SPARES = 18;

            #region Structs
            /// <summary>
            /// Four 32-bit log addresses, read in field order when INJECTION_CONFIG is decoded.
            /// </summary>
            public struct LOG_POINTERS
            {
                public uint startAddress;      // start address of log
                public uint endAddress;        // end address of log
                public uint currentAddress;    // current address of log
                public uint wrapAddress;       // address of the end of the last page of memory
            }

            /// <summary>
            /// Decoded from a byte-swapped GOV_PARAMETERS reply. The first 16-bit word is the start
            /// page and the second is the end page, and both are handed to SetPageRange on the
            /// actuator download info.
            /// </summary>
            public struct PAGE_REC
            {
                public ushort iStartPage;
                public ushort iEndPage;
            }

            //
            // PS rev >= K
            //
            public struct SYSTEM_SETUP
            {
                public ushort pprIn;               //Input Pulse Rate
                public ushort pprOut;              //Output Pulse Rate
                public ushort wheelDia;            //Wheel Diameter in inches
                /// <summary>
                /// pprIn, pprOut and wheelDia take six bytes, so this ushort brings the offset to
                /// eight and statsKey starts on a 4-byte boundary. This field and iAlignment2 are
                /// the only fields SYSTEM_SETUP_V0 lacks.
                /// </summary>
                public ushort iAlignment1;         //Alignment
                public uint statsKey;
                public Int32 MGCTnum, MGCTden;     // Alternator Ratio
                /// <summary>
                /// The marshaled layout carries three Int32 numerators here, and BCTden below
                /// carries the matching three denominators in the same x, y, z order.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public Int32[] BCTnum;			//x,y,z extraction card csts numerator
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public Int32[] BCTden;			//x,y,z extraction card csts denominator
                public Int32 BMCTnum, BMCTden;     //Brake Motor CT's
                public Int32 LdmOffsetAdj;
                public Int32 LdmGainAdj;
                public Int32 CTFnum, CTFden;       //Loss in Current Transformers
                public ushort fuelReading;         //What does the cluster read when the Fuel tank is full in Kgal
                public ushort crankLimit;          //Set the cranking engine power rating in kW N notch 
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
                public ushort[] locoId;          // String memory allocation
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
                public ushort[] customerId;      // String memory allocation

                public Int32 LdmDbGainAdj;

                public ushort vrSetpoint;
                public ushort ldmMinOffset;
                public ushort ldmMinGain;
                public ushort mrPresCal;

                //iSpeedLimit: (65535=NONE/UNLIMITED) -OR- (RESOLUTION = 0.1 MPH, RANGE = 0-655.34 MPH)
                public ushort iSpeedLimit;

                /// <summary>
                /// LdmDbGainAdj is followed by five ushorts (vrSetpoint through iSpeedLimit), which
                /// is an odd count. This sixth one places iSettableIdleLimitTimer on a 4-byte
                /// boundary.
                /// </summary>
                public ushort iAlignment2;           //HWORD aligned

                //iSettableIdleLimitTimer: save settable idle limit timer since it is not a watchpoint.
                public uint iSettableIdleLimitTimer;

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 71)]
                public ushort[] setupStuff;  	// spare (was 72)
                public ushort crc;           // do not add new fields below.
            }

            /// <summary>
            /// Same field order as SYSTEM_SETUP minus iAlignment1 and iAlignment2. GetMessage and
            /// PopulateParams decode the same bytes into both views, so a field after the first
            /// difference can land at a different offset in each.
            /// </summary>
            public struct SYSTEM_SETUP_V0
            {
                public ushort pprIn;               //Input Pulse Rate
                public ushort pprOut;              //Output Pulse Rate
                public ushort wheelDia;            //Wheel Diameter in inches
                public uint statsKey;
                public Int32 MGCTnum, MGCTden;     // Alternator Ratio
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public Int32[] BCTnum;			//x,y,z extraction card csts numerator
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public Int32[] BCTden;			//x,y,z extraction card csts denominator
                public Int32 BMCTnum, BMCTden;     //Brake Motor CT's
                public Int32 LdmOffsetAdj;
                public Int32 LdmGainAdj;
                public Int32 CTFnum, CTFden;       //Loss in Current Transformers
                public ushort fuelReading;         //What does the cluster read when the Fuel tank is full in Kgal
                public ushort crankLimit;          //Set the cranking engine power rating in kW N notch 
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
                public ushort[] locoId;          // String memory allocation
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
                public ushort[] customerId;      // String memory allocation

                public Int32 LdmDbGainAdj;

                public ushort vrSetpoint;
                public ushort ldmMinOffset;
                public ushort ldmMinGain;
                public ushort mrPresCal;

                //iSpeedLimit: (65535=NONE/UNLIMITED) -OR- (RESOLUTION = 0.1 MPH, RANGE = 0-655.34 MPH)
                public ushort iSpeedLimit;

                //iSettableIdleLimitTimer: save settable idle limit timer since it is not a watchpoint.
                public uint iSettableIdleLimitTimer;

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 71)]
                public ushort[] setupStuff;  	// spare (was 72)
                public ushort crc;           // do not add new fields below.
            }

            /// <summary>
            /// Leading half of SYSTEM_PARAMETERS. fwInstallDate, fwKey and psRevFwVer fill bytes 0
            /// to 9, and iAlignment fills 10 and 11, so dspSerialNumHi starts at offset 12.
            /// iAlignment is the only field SYSTEM_OTHER_V0 does not have.
            /// </summary>
            public struct SYSTEM_OTHER
            {
                //Data off of cab unit - do not send up
                public uint fwInstallDate;      //firmware date in seconds from 1970
                public uint fwKey;              //arguably unused but safe default to ensure modules update on boot
                public ushort psRevFwVer;       //That passed via the passthrough command per loco
                public ushort iAlignment;       //HWORD aligned
                public uint dspSerialNumHi;     //hw id from dsp board serial number HI, do not send up, gets set on its own
                public uint dspSerialNumLo;     //hw id from dsp board serial number Lo, do not send up, ""
                /// <summary>
                /// GetMessage reads this word through the V0 view, SystemParametersV0.other.status,
                /// and passes it to SetEEPROMNewMethod on the setup form.
                /// </summary>
                public uint status;             // status, do not send up, also popped from the cab unit, must be same for other boards
                public uint status2;            // do not send up - status2
                public short ngaugeOffset;      // EE Pot value used to offset the N gauge in boosted mode

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
                public ushort[] setupStuff;
            }

            /// <summary>
            /// Matches SYSTEM_OTHER without iAlignment. The V0 parameter set is built from this
            /// struct and SYSTEM_SETUP_V0.
            /// </summary>
            public struct SYSTEM_OTHER_V0
            {
                //Data off of cab unit - do not send up
                public uint fwInstallDate;      //firmware date in seconds from 1970
                public uint fwKey;              //arguably unused but safe default to ensure modules update on boot
                public ushort psRevFwVer;       //That passed via the passthrough command per loco
                public uint dspSerialNumHi;     //hw id from dsp board serial number HI, do not send up, gets set on its own
                public uint dspSerialNumLo;     //hw id from dsp board serial number Lo, do not send up, ""
                public uint status;             // status, do not send up, also popped from the cab unit, must be same for other boards
                public uint status2;            // do not send up - status2
                public short ngaugeOffset;      // EE Pot value used to offset the N gauge in boosted mode

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
                public ushort[] setupStuff;
            }

            /// <summary>
            /// other comes before setup, and MsgThread sends exactly Marshal.SizeOf of this struct
            /// from Payload for SET_SYSTEM_PARAMS. Changing any field here therefore changes how
            /// many bytes that request carries.
            /// </summary>
            public struct SYSTEM_PARAMETERS
            {
                public SYSTEM_OTHER other;
                public SYSTEM_SETUP setup;
            }

            /// <summary>
            /// Built from the same reply bytes as SYSTEM_PARAMETERS. Only the status word of this
            /// view is read back inside this class.
            /// </summary>
            public struct SYSTEM_PARAMETERS_V0
            {
                public SYSTEM_OTHER_V0 other;
                public SYSTEM_SETUP_V0 setup;
            }

            /// <summary>
            /// Decoded together with SYSTEM_STATS_V0 from each SYSTEM_STATS or NEW_STATS reply.
            /// bytAlignmentSpare2 is the only field the V0 form lacks, and IsNewMethod on the setup
            /// form picks which of the two sizes SET_SYSTEM_STATS sends.
            /// </summary>
            public struct SYSTEM_STATS
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public ENGINE_STATS[] engStats;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
                public ushort[] lifeNlimitRestartCounts;    //life nlimit restart counts
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
                public uint[] lifeShutdownMins;             // EPL life engine shut down time (in minutes)
                public uint lifeIdleLimitShutDownMins;      // Life idle limit shut down time (in minutes) - always included in lifeShutdownMins
                public uint lifeIsolatedMins;               // life isolated minutes


                public ushort shortDistanceForward;         //The distance The Locomotive Has Moved in this session (In Tenth Miles)
                public ushort shortDistanceReverse;         //The distance The Locomotive Has Moved in this session (In Tenth Miles)
                public ushort shortDistanceNeutral;         //The distance The Locomotive Has Moved in this session (In Tenth Miles)
                public ushort bytAlignmentSpare1;           // alignment spare

                public uint lifeDistanceForward;               //The distance The Locomotive Has Moved Over its Life (In Miles)
                public uint lifeDistanceReverse;               //The distance The Locomotive Has Moved Over its Life (In Miles)
                public uint lifeDistanceNeutral;               //The distance The Locomotive Has Moved Over its Life (In Miles)

                public uint shortParallelKWH;                  //Parallel Power (kWh) measured over a known period of time
                public ushort shortN8ParallelMinPower;         //Minimum N Notch Parallel Power Measured in this session (Min kW)
                public ushort shortN8ParallelMaxPower;         //Maximum N Notch Parallel Power Measured in this session (Max kW)
                public uint lifeParallelKWH;                   //Parallel Power (kWh) measured over a known period of time
                public ushort lifeN8ParallelMinPower;          //Minimum N Notch Parallel Power Measured over life of locomotive (Min kW)
                public ushort lifeN8ParallelMaxPower;          //Maximum N Notch Parallel Power Measured over life of locomotive (Max kW)

                public uint shortTractionKWH;                  //n8Power *(10^-3) (kWh) measured over a known period of time
                public uint lifeTractionKWH;                   //n8Power *(10^-3) (kWh) measured over a known period of time

                /// <summary>
                /// Four fan time counters. lifeFanTimeHi below holds another four-entry uint array
                /// in the same order.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                public uint[] lifeFanTime;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                public uint[] lifeFanTimeHi;

                public uint moduleRunTime;                //total time board has been e-powered

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public ushort[] spare;                      // spare
               public ushort bytAlignmentSpare2;           // spare align
                public ushort crc;                          // do not add new fields below.
            }

            /// <summary>
            /// Identical to SYSTEM_STATS except that it ends with spare and crc, without
            /// bytAlignmentSpare2. Marshal.SizeOf of this type is the byte count SET_SYSTEM_STATS
            /// sends when IsNewMethod is false.
            /// </summary>
            public struct SYSTEM_STATS_V0
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public ENGINE_STATS[] engStats;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
                public ushort[] lifeNlimitRestartCounts;    //life nlimit restart counts
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
                public uint[] lifeShutdownMins;             // EPL life engine shut down time (in minutes)
                public uint lifeIdleLimitShutDownMins;      // Life idle limit shut down time (in minutes) - always included in lifeShutdownMins
                public uint lifeIsolatedMins;               // life isolated minutes


                public ushort shortDistanceForward;         //The distance The Locomotive Has Moved in this session (In Tenth Miles)
                public ushort shortDistanceReverse;         //The distance The Locomotive Has Moved in this session (In Tenth Miles)
                public ushort shortDistanceNeutral;         //The distance The Locomotive Has Moved in this session (In Tenth Miles)
                public ushort bytAlignmentSpare1;           // alignment spare

                public uint lifeDistanceForward;               //The distance The Locomotive Has Moved Over its Life (In Miles)
                public uint lifeDistanceReverse;               //The distance The Locomotive Has Moved Over its Life (In Miles)
                public uint lifeDistanceNeutral;               //The distance The Locomotive Has Moved Over its Life (In Miles)

                public uint shortParallelKWH;                  //Parallel Power (kWh) measured over a known period of time
                public ushort shortN8ParallelMinPower;         //Minimum N Notch Parallel Power Measured in this session (Min kW)
                public ushort shortN8ParallelMaxPower;         //Maximum N Notch Parallel Power Measured in this session (Max kW)
                public uint lifeParallelKWH;                   //Parallel Power (kWh) measured over a known period of time
                public ushort lifeN8ParallelMinPower;          //Minimum N Notch Parallel Power Measured over life of locomotive (Min kW)
                public ushort lifeN8ParallelMaxPower;          //Maximum N Notch Parallel Power Measured over life of locomotive (Max kW)

                public uint shortTractionKWH;                  //n8Power *(10^-3) (kWh) measured over a known period of time
                public uint lifeTractionKWH;                   //n8Power *(10^-3) (kWh) measured over a known period of time

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                public uint[] lifeFanTime;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                public uint[] lifeFanTimeHi;

                public uint moduleRunTime;                //total time board has been e-powered

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public ushort[] spare;                      // spare
                public ushort crc;                          // do not add new fields below.
            }

            /// <summary>
            /// Three consecutive copies of this struct open both stats layouts. Each copy holds
            /// four lifetime minute counters, ten throttle minute counters, thirteen per-RPM minute
            /// counters and 40 spare words.
            /// </summary>
            public struct ENGINE_STATS
            {
                public uint lifeEngShutDownMins;            // EPL life engine shut down time (in minutes)
                public uint lifeEngRunningMins;             // EPL life engine running time
                public uint lifeIdleParkedMins;             // Life idle parked time (in minutes))
                public uint lifeIdleWorkingMins;            // Life idle working time (in minutes))
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
                public uint[] lifeThrottleMins;             //life throttle mins
                public uint lifeEng800RpmMins;              //life time(mins) engine at 800 rpm
                public uint lifeEng900RpmMins;              //life time(mins) engine at 900 rpm
                public uint lifeEng1000RpmMins;             //life time(mins) engine at 1000 rpm
                public uint lifeEng1100RpmMins;             //life time(mins) engine at 1100 rpm
                public uint lifeEng1200RpmMins;             //life time(mins) engine at 1200 rpm
                public uint lifeEng1300RpmMins;             //life time(mins) engine at 1300 rpm
                public uint lifeEng1400RpmMins;             //life time(mins) engine at 1400 rpm
                public uint lifeEng1500RpmMins;             //life time(mins) engine at 1500 rpm
                public uint lifeEng1600RpmMins;             //life time(mins) engine at 1600 rpm
                public uint lifeEng1700RpmMins;             //life time(mins) engine at 1700 rpm
                public uint lifeEng1800RpmMins;             //life time(mins) engine at 1800 rpm
                public uint lifeEng1900RpmMins;             //life time(mins) engine at 1900 rpm
                public uint lifeEng2000RpmMins;             //life time(mins) engine at 2000 rpm
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
                public ushort[] spare;
            }

            /// <summary>
            /// Filled from a byte-swapped SYSTEM_STATES reply, with the four state words read in
            /// this order before 20 spare words.
            /// </summary>
            public struct SYSTEM_STATES
            {
                public ushort nlimit;
                public ushort throttle;
                public ushort engine;
                public ushort excitation;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public ushort[] spare;
            }


            /// <summary>
            /// Decoded from a byte-swapped ENGINE_DATA reply. The ENGINE_DATA request sends
            /// Payload[0] and Payload[1] after its command code.
            /// </summary>
            public struct ENGINE_DATA
            {
                public int rpm;
                public int waterTemp;
                public int oilPressure;
                public int oilTemp;
                public int manifoldTemp1;
                public int manifoldTemp2;
                public int manifoldTemp3;
                public int manifoldTemp4;
                public int boostPress;
                public int airInletPress;
                public int exhaustTemp;
                public ushort malFunctionLamp;
                public ushort redStopLamp;
                public ushort amberStopLamp;
                public ushort protectLamp;
                public ushort targetRpm;
                public ushort state;
            }

            /// <summary>
            /// Lat, Long and Time are marshaled inline in field order, followed by 32 snr values.
            /// If the decode throws, the error is logged and the previous GpsData is kept, because
            /// the field is assigned only on success.
            /// </summary>
            public struct GPS_DATA
            {
                public Latitude_GPS Lat;
                public Longitude_GPS Long;
                public Time_GPS Time;
                public ushort SatsInView;
                public ushort Heading;
                public short Speed;
                public ushort Altitude;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public short[] snr;
            }

            /// <summary>
            /// Filled from a byte-swapped RADIO_PARAMS reply. A decode exception is logged and
            /// leaves the earlier value in place.
            /// </summary>
            public struct RADIO_PARAMETERS
            {
                public ushort nfid;
                public ushort apn;
                public ushort serverPort;
                public ushort mediumTypes;
                public ushort autoApn;
                public ushort ncorderEnable;
                public short tmZoneOffset;
                public ushort ncorderinterval;
                public ushort spare;
                /// <summary>
                /// ApnFullName is 22 raw bytes and password is ten 16-bit words, both marshaled
                /// inline.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
                public byte[] ApnFullName;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
                public ushort[] password;

                public ushort socketState;  //set to 0 if the nforce has written but not created a socket,  1 if socket has been created, 2 if GPRS is attached but no socket has been created, 3 if GPRS is not attached
                public ushort rssi;        //Radio signal strength
                public ushort simPresent;  //0 if there is a SIM Card present, 1 if there is NO radio module present,  2 if there is no sim card present or a pin is required. 3 if there is SIM internal failure 
                public ushort socketType;  //0 for GPRS, 1 for Ethernet, 2 for MOBITEX, 3 for satellite
                public ushort radioType;   //0 for GPRS 1 for MOBITEX (GPRS support may be disabled), 2 for no mobile radio 3 for MOBITEX 4 for Satellite
            }

            public struct Latitude_GPS
            {
                public Int16 Degrees;
                public ushort Minutes;
                public ushort Seconds;
            }

            public struct Longitude_GPS
            {
                public Int16 Degrees;
                public ushort Minutes;
                public ushort Seconds;
            }

            public struct Time_GPS
            {
                public ushort Year;
                public ushort Month;
                public ushort Day;
                public ushort Hour;
                public ushort Minute;
                public ushort Second;
                public ushort mSecond;
                public Int16 UTCoffset;
                public Int16 UTCmoffset;
            }

            /// <summary>
            /// Not filled by marshaling. The RTC_DATA handler assembles year through tenth from
            /// digit bytes by hand, and it never writes lowBatt or rtcFault.
            /// </summary>
            public struct RTC_DATA
            {
                public ushort year;
                public ushort month;
                public ushort day;
                public ushort hour;
                public ushort min;
                public ushort sec;
                public ushort tenth;
                public ushort lowBatt;
                public ushort rtcFault;
            }

            /// <summary>
            /// Decoded from a byte-swapped NCONNECT_STATUS reply. A decode failure is logged and
            /// leaves the previous values.
            /// </summary>
            public struct NCONNECT_STATUS
            {
                public ushort chState;         // Communications state of connection (cTcpIpChannel)
                public ushort EplGetAddress1;
                public ushort EplGetAddress2;
                public ushort fltQsize;        // Number of queued fault upload messages
                public ushort rtdQsize;        // Number of queued realtime upload message
                public ushort EplLogAddress1;
                public ushort EplLogAddress2;
                public ushort deviceKey1;      //the first 4 digits of the nforce serial number
                public ushort deviceKey2;      //the last 4 digits of the nforce serial number
                public ushort boardId;
                public uint FaultAddress1;
                public uint FaultAddress2;
            }

            /// <summary>
            /// Decoded from the reply body without the 16-bit swap most handlers apply first. The
            /// two trailing single bytes follow the three shorts.
            /// </summary>
            public struct SPEEDO_SETUP_DATA
            {
                public short overspeed;
                public short ppr;
                public short diameter;
                public byte clearLowSpeed;
                public byte imperial;
            }

            /// <summary>
            /// Filled from a byte-swapped EVR_PARAMETERS reply. The send side, SET_EVR_PARAMS, uses
            /// the separate 42-byte EvrParamPayload buffer rather than this struct.
            /// </summary>
            public struct EVR_THRESHOLDS
            {
                public ushort speed;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
                public ushort[] analog;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public ushort[] spare;
                public uint periodic;
                public uint locoId;
                public ushort wheelDia;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public ushort[] customerId;
                public ushort ppr;
                public ushort nbrAxles;
                public ushort tmcScale;
                public ushort ncorderType;
                public ushort ncorderCustomer;
                public uint iEngineRunTime;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
                public ushort[] rtu;
                public ushort crc;
            }

            /// <summary>
            /// Filled from a byte-swapped EVR_SPARES reply, with the arrays read in the order
            /// declared here and crc last.
            /// </summary>
            public struct EVR_SPARE_SIGNALS
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                public ushort[] anaInType;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public ushort[] anaInDesc;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public ushort[] digInDesc;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public ushort[] digOutDesc;
                public ushort crc;
            }

            /// <summary>
            /// Decoded without the 16-bit swap. The two 64-bit addresses come first, then two
            /// single bytes, then the 32-bit addresses and two 16-bit values.
            /// </summary>
            public struct RDU_LOG_DATA
            {
                public Int64 wrapAddress;
                public Int64 currentAddress;
                public byte ready;
                public byte erase;
                public Int32 endAddress;
                public Int32 startAddress;
                public Int16 packetSize;
                public Int16 machState;
            }

            public struct FAULT_INFO
            {
                public ushort nbrActiveFlts;   // number of faults that will be sent in the FLTLST PARAMETER_RESPONSE NFORCERSP
                public ushort activeFltChksum; // active fault checksum (this is the sum of facility, id, comprd, dataChanThrust and dataNotchExec of all active faults)
            }

            /// <summary>
            /// The FAULT_CODES handler reads ten of these from the reply, advancing 12 bytes per
            /// record: 4 for spn and 2 for each of the four ushorts.
            /// </summary>
            public struct FAULT_CODES
            {
                public uint spn;
                public ushort fmi;
                public ushort sourceEngine;
                public ushort active;
                public ushort logged;
            }

            //strings accessable in helper, and api run time
            public struct INJECTION_SIGNAL_NAMES
            {
                /// <summary>
                /// Each record takes 32 bytes of an INJECTION_SIG_NAMES reply: 30 name bytes
                /// followed by 2 type bytes. The handler copies them by hand rather than
                /// marshaling.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
                public byte[] name;          // string
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
                public byte[] sigType;      // 0-DIG IN, 1-DIG OUT, 2-PWM OUT
            }

            /// <summary>
            /// Pack = 1 removes padding, so logPointer starts at byte 4, directly after the two
            /// version words. With four uints in LOG_POINTERS, the struct marshals to 20 bytes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct INJECTION_CONFIG
            {
                public ushort fwVersion;
                public ushort fwBuild;
                public LOG_POINTERS logPointer; // was DATA_LOG_HEADER
            }

            /// <summary>
            /// Each record is 22 bytes of the reply: 20 name bytes, then an id the handler
            /// assembles big-endian from bytes 20 and 21.
            /// </summary>
            public struct INJECTION_EVENT_NAMES
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public byte[] name;          // string
                public ushort id;
            }

            /// <summary>
            /// Same 22-byte layout and hand decoding as INJECTION_EVENT_NAMES.
            /// </summary>
            public struct INJECTION_DATA_NAMES
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public byte[] name;          // string
                public ushort id;
            }
            
            /// <summary>
            /// Sixteen of these are filled from four bytes each of the swapped EVR_SYSTEM_FAULTS
            /// reply.
            /// </summary>
            public struct EVR_SYSTEM_FAULTS
            {
                public ushort active;
                public ushort code;
            }

            /// <summary>
            /// Decoded from a byte-swapped EVENT_RECORDER_SIM reply: four 16-bit values, then 16
            /// digital input words.
            /// </summary>
            public struct EVENT_RECORDER_SIM_DATA
            {
                public ushort speed;
                public ushort bcPress;
                public ushort bpPress;
                public ushort tmc;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public ushort[] digIn;
            }

            /// <summary>
            /// Shared state for flash transfers. MsgThread copies flashBank, flashPage,
            /// lastPgDumped and iLastPageDumpedIntegratedEVR into outgoing requests. GetMessage
            /// updates flashStatus, lastPgDumped and bytesUploaded from replies.
            /// </summary>
            public struct CPU_DATA // new on 10/11/2011
            {
                public int flashAddress;		// address of data burn page in flash - if this equals 0xffffffff, then the flash memory has not yet been erased.
                public int flashPage;           // the number of flash memory pages, used to program flash memory - if this equals 0xffffffff, then the flash memory has not yet been erased.
                public Int16 flashBank;	        // the flash bank of the program or log - A bank or B bank
                public Int16 flashStatus;	    // the flash status
                public ushort lastPgDumped;	    // the dumped page number 
                /// <summary>
                /// Sent by CPU_FILE_REC_V2 requests in place of lastPgDumped. No reply handler here
                /// writes it.
                /// </summary>
                public Int32 iLastPageDumpedIntegratedEVR; //the last page of data uploaded from the local nforce
                public Int16 baudRate;
                public Int16 recInterval;
                public string comport;
                /// <summary>
                /// Increased by the CPU memory reply handler. bytesToUpload and bytesPerSecond are
                /// not written anywhere in this class.
                /// </summary>
                public UInt32 bytesUploaded;
                public UInt32 bytesToUpload;
                public UInt32 bytesPerSecond;
            }

            public struct LDM_DATA // new on 10/11/2011
            {
                public Int16 output;   // load meter output value
                public Int16 gain;     // gain - percentage times 100
                public Int16 offset;   // ldm start
            }
            

            #endregion

            #region Data Members
            /// <summary>
            /// Set through SetNCorderVersion. The FLASH_INFO handler skips GetIntegratedEVRInfo
            /// when this is 249 or 303.
            /// </summary>
            private int m_iNCorderVersion;

            /// <summary>
            /// Sixteen entries, matching the loop count of the EVR_SYSTEM_FAULTS handler.
            /// </summary>
            public EVR_SYSTEM_FAULTS[] EvrSystemFaults = new EVR_SYSTEM_FAULTS[16];

            /// <summary>
            /// These array lengths set how many records each reply handler reads: 100 signal names,
            /// then 25 event names and 25 data names. The byte arrays inside each element start
            /// null, and Array.Resize creates them on first parse.
            /// </summary>
            public INJECTION_SIGNAL_NAMES[] InjectionSigNames = new INJECTION_SIGNAL_NAMES[100];
            public INJECTION_EVENT_NAMES[] InjectionEventNames = new INJECTION_EVENT_NAMES[25];
            public INJECTION_DATA_NAMES[] InjectionDataNames = new INJECTION_DATA_NAMES[25];

            /// <summary>
            /// The FAULT_CODES handler always fills all ten slots from each reply.
            /// </summary>
            public FAULT_CODES[] FaultCodes = new FAULT_CODES[10];

            /// <summary>
            /// Total frame length of the last received frame, after GetMessage clamps it. Several
            /// handlers then reduce it by 8 in place. MsgThread uses its own local variable of the
            /// same name for outgoing frames.
            /// </summary>
            public uint payloadSize;
            public Form1 theMainForm;

            /// <summary>
            /// Ring of pending request codes, indexed by MsgQue. Because equal indices mean empty,
            /// at most 49 codes can be waiting at once.
            /// </summary>
            public byte[] MsgBuf = new byte[50];
            public byte[] MsgBuf2 = new byte[50];
            /// <summary>
            /// Used in both directions. Senders place outgoing parameter bytes here before pushing
            /// a request code, and MsgThread copies them when it handles that code. GetMessage
            /// clears it on every framed reply and writes many reply bodies into it.
            /// </summary>
            public byte[] Payload = new byte[4500];

            /// <summary>
            /// Holds the data of the last RTD_DATA, RTD_DATA2 or RTD_DATA3 reply, and
            /// RtdPayloadSize below gives its length. A longer body makes Array.Copy throw, and the
            /// outer catch in GetMessage logs it.
            /// </summary>
            public byte[] RtdPayload = new byte[1024];
            public byte[] RtdDescPayload = new byte[1024];
            public uint RtdPayloadSize, RtdDescPayloadSize;

            /// <summary>
            /// Data of the last RTD_FLAGS reply. A body over 2000 bytes fails the copy and shows a
            /// message box.
            /// </summary>
            public byte[] RtdFlagsPayload = new byte[2000];
            public uint RtdFlagsPayloadSize;

            /// <summary>
            /// Filled by the RDU_FW_VERSION handler and cleared at the start of every framed reply.
            /// </summary>
            public byte[] RduPayload = new byte[256];
            public uint RduPayloadsize;


            /// <summary>
            /// Must be assigned with SetSerialFDObject before any send, receive or port call,
            /// because every port method here dereferences it.
            /// </summary>
            private SerialFd serialFd;

            /// <summary>
            /// Runs MsgThread. InitThread creates it and Unload asks it to stop.
            /// </summary>
            private Thread NforceMsgThread;

            public int RxTimeout = 50;
            /// <summary>
            /// Set to zero when MsgThread starts.
            /// </summary>
            public uint NbrBytesRx;

            /// <summary>
            /// Appended to every SET_RTC request as two bytes, low byte first. Only the low 16 bits
            /// are sent, so -300 goes out as 0xD4, 0xFE.
            /// </summary>
            public int TimeZoneOffset;

            public int InjDescLength;

            /// <summary>
            /// Indices into a ring buffer. msgIn is where the next byte is written and msgOut is
            /// the next byte to read. The ring is empty when they are equal.
            /// </summary>
            public struct MSG_QUE
            {
                public byte msgIn;
                public byte msgOut;
            }

            public CPU_DATA CpuData;
            public RDU_LOG_DATA RduLogData;

            public SPEEDO_SETUP_DATA SpeedSetupData;

            /// <summary>
            /// Exactly 42 bytes, all of which SET_EVR_PARAMS sends after its command code.
            /// </summary>
            public byte[] EvrParamPayload = new byte[42];
            public EVR_THRESHOLDS EvrThresholds;
            public EVR_SPARE_SIGNALS EvrSpareSignals;
            /// <summary>
            /// Decoded in GetMessage and PopulateParams from the same bytes as SystemParameters.
            /// </summary>
            public SYSTEM_PARAMETERS_V0 SystemParametersV0;
            public SYSTEM_PARAMETERS SystemParameters;
            public SYSTEM_STATS SystemStats;
            /// <summary>
            /// Decoded in GetMessage from the same bytes as SystemStats. PopulateStats fills only
            /// one of the two.
            /// </summary>
            public SYSTEM_STATS_V0 SystemStatsV0;
            /// <summary>
            /// Second body byte of the last KIT_CALIBRATION reply.
            /// </summary>
            public uint CalStatus;

            public INJECTION_CONFIG InjectionConfig;
            public FAULT_INFO FaultInfo;
            public SYSTEM_STATES SystemStates;
            public ENGINE_DATA EngineData;
            public LDM_DATA LdmData;
            public EVENT_RECORDER_SIM_DATA EventRecordersimData;

            public GPS_DATA GpsData;
            public RTC_DATA RtcData;
            public NCONNECT_STATUS NconnectStatus;
            public RADIO_PARAMETERS RadioParameters;

            /// <summary>
            /// PushIntoBuffer and PullFromBuffer both work on this one index pair, whichever buffer
            /// array is passed to them.
            /// </summary>
            public MSG_QUE MsgQue;
            public MSG_QUE MsgQue2;

            /// <summary>
            /// First body byte of the last RDU_STATUS reply. m_bRDUStatusChanged is recomputed on
            /// every such reply and is true only when this byte differs from the one before.
            /// </summary>
            public uint m_iRDUStatus;
            public bool m_bRDUStatusChanged;

            /// <summary>
            /// Receives the decoded real-time, description, fault, CAN, flash and custom tables.
            /// GetMessage hands it byte-swapped or raw message bodies according to the response
            /// code.
            /// </summary>
            public cNforce Nforce = new cNforce();
            public cEventRecorder EventRecorder = new cEventRecorder();

            public System.Windows.Forms.Form Form1 = new System.Windows.Forms.Form();

            /// <summary>
            /// Checked at the top of each MsgThread pass. Unload sets it and InitThread clears it.
            /// </summary>
            private bool m_bUnload;

            /// <summary>
            /// Page number given to the closing "End Date" record of each CPU_MEM_PAYLOAD page
            /// list. Set with SetCurrentPageDownload.
            /// </summary>
            private uint m_iCurrentPage;

            public bool NcorderCompressedDataFormat;

            private CDownloadPageInfo m_DownloadPageInfo;
            /// <summary>
            /// Replaced by a new list on every CPU_MEM_PAYLOAD reply, so it holds only the pages of
            /// the latest reply.
            /// </summary>
            public CDownloadPageInfo downloadPageInfo;

            /// <summary>
            /// Hour and day text of the last GOV_DATA page that had a readable date, whether or not
            /// it was recorded. GOV_PARAMETERS clears both so the first page of a download is
            /// always added.
            /// </summary>
            private string SprevHour;
            private string SprevDay;

            /// <summary>
            /// Saved by OpenPort before the port is opened and returned by GetCOMPort and
            /// GetBaudRate.
            /// </summary>
            private string m_sCOMNumber;
            private string m_sBaudRate;

            /// <summary>
            /// A default instance until SetActuator replaces it with the shared one and marks it
            /// connected. The CPU memory, RDU_FW_VERSION and GOV_SIGNAL_NAMES handlers branch on
            /// IsConnected.
            /// </summary>
            private CActuator m_Actuator = new CActuator();
            /// <summary>
            /// Holds the page range, current page, done state and date list for the actuator log
            /// download driven by the GOV_PARAMETERS and GOV_DATA handlers.
            /// </summary>
            public CDownloadPageInfoActuator m_DownloadPageInfoActuator = new CDownloadPageInfoActuator();
            
            /// <summary>
            /// Only its AssemblyVersion is used, and it is written into the actuator log header.
            /// </summary>
            private AboutBox1 aboutBox = new AboutBox1();

            /// <summary>
            /// These are rebuilt from replies: the fault tables from GOV_SIG_NAMES and the faults
            /// from GOV_PAGE_FAULTS. The log header writer and WriteActuatorSystemInfo read them,
            /// so they are null until those replies arrive.
            /// </summary>
            private cActuatorFaultTable m_ActuatorFaultTable;
            private cActuatorFaults m_ActuatorFaults;
            private cElvenoFaultTable m_ElvenoFaultTable;
            private cElvenoFaults m_ElvenoFaults;

            /// <summary>
            /// The statistics table comes from GOV_PAGE_SIG and must exist before a
            /// GOV_CONFIG_FILE_STAT_2 reply is parsed. That parse is where m_ActuatorStats is built
            /// with this table.
            /// </summary>
            private cActuatorStatisticsTable m_ActuatorStatsTable;
            private cActuatorStatistics m_ActuatorStats;

            /// <summary>
            /// Receives the fault table and faults on each GOV_PAGE_FAULTS reply.
            /// SetActuatorFaultsFile can replace it with the caller's object.
            /// </summary>
            private CActuatorFaultsFile m_fileActuatorFaults = new CActuatorFaultsFile();

            #endregion

            /// <summary>
            /// Parses LR, actuator and ELVENO configuration pages and supplies their text lines to
            /// the log header and to WriteActuatorSystemInfo.
            /// </summary>
            private cActuatorConfig m_ActuatorConfig = new cActuatorConfig();
            #region Methods
            /// <summary>
            /// Stores the reference itself, so later reassigning the caller's variable does not
            /// change this field.
            /// </summary>
            public void SetSerialFDObject(ref SerialFd sf_)
            {
                serialFd = sf_;
            }

            /// <summary>
            /// Sends the 13 ASCII bytes of "pass through" and a carriage return in one call, with
            /// no header, length or checksum. The 20-byte array is replaced by the 13-byte GetBytes
            /// result.
            /// </summary>
            public void SendPassThroughString()
            {
                String PassThrough = "pass through\r";
                ASCIIEncoding SerializedString = new ASCIIEncoding();
                byte[] txBuffer = new byte[20];
                txBuffer = SerializedString.GetBytes(PassThrough);

                serialFd.SendMessage((int) CPort.COM1, 13, txBuffer );
            }

            public void SetDownloadPageInforActuatorIsDone()
            {
                m_DownloadPageInfoActuator.SetIsDone();
            }

            public void SetNCorderVersion(int iVal_)
            {
                m_iNCorderVersion = iVal_;
            }

            /// <summary>
            /// theMainForm must be set before SET_SYSTEM_STATS requests are sent and before
            /// SYSTEM_PARAMS or GOV_DATA replies arrive, because those paths dereference it.
            /// </summary>
            public void SetMainForm(ref Form1 val_)
            {
                theMainForm = val_;
            }

            /// <summary>
            /// Starts MsgThread as a background thread, so it does not keep the process alive at
            /// exit. Each call creates and starts a further thread.
            /// </summary>
            public void InitThread()
            {
                NforceMsgThread = new Thread(new ThreadStart(MsgThread));
                NforceMsgThread.IsBackground = true;
                NforceMsgThread.Start();
                m_bUnload = false;
            }

            /// <summary>
            /// Only sets the flag and does not wait. The thread leaves at its next loop check,
            /// which comes after the current 1 ms sleep or the send in progress.
            /// </summary>
            public void Unload()
            {
                m_bUnload = true;
            }

            /// <summary>
            /// Frame layout: bytes 0 and 1 are 0x10 0x02, bytes 2 and 3 the big-endian total
            /// length, bytes 4 and 5 the command code, then parameters, then a 2-byte checksum. A
            /// request with no parameters has payloadSize 6, so the length field holds 8. The
            /// checksum covers bytes 0 to 5 and is stored at 6 and 7, and 8 bytes are sent.
            /// </summary>
            private void MsgThread()
            {
                byte uiResponse;

                uint count = 0;
                uint payloadSize = 0;

                // Sized above the largest fixed frame: CPU_MEM_DATA takes 14 bytes of header, bank
                // and page, 512 data bytes and 2 checksum bytes, 528 in all. Only the first
                // payloadSize bytes are sent.
                byte[] Txbuffer = new byte[1024 + 32];
                // Replaced by a new 2- or 4-byte array on every ConvertToBuffer call, so the
                // 4-byte allocation here serves only as a starting value.
                byte[] tempBuf = new byte[4];
                NbrBytesRx = 0;

                cErrorCheck ErrorObj = new cErrorCheck();

                while(true)
                {
                    if(m_bUnload == true)
                    {
                        break;
                    }
                    // With an empty queue the loop sleeps 1 ms and polls again.
                    if(! PullFromBuffer(out uiResponse, MsgBuf) )
                    {
                        System.Threading.Thread.Sleep(1);
                        continue;
                    }

                    // A request pulled while the port is not open is dropped. The code has already
                    // been taken off the ring and is not put back.
                    if (!CheckPort())
                    {
                        System.Threading.Thread.Sleep(1);
                        continue;
                    }


                    // Clearing matters because not every case writes its whole parameter area. For
                    // example, CPU_BAUD_RATE sets payloadSize 12 but fills only bytes 6 to 9, so
                    // bytes 10 and 11 go out as zero.
                    Array.Clear(Txbuffer, 0, Txbuffer.Length);
                    // If Payload has been replaced with an array of another length, it is
                    // reallocated to 4500 bytes with its leading bytes kept. At 4500 already, it
                    // is left as it is.
                    Array.Resize<byte>(ref Payload, 4500);
                    Txbuffer[0] = 0x10;
                    Txbuffer[1] = 0x02;
                    // Each case writes its 16-bit command code at bytes 4 and 5 and sets
                    // payloadSize to the byte count before the checksum. Cases with parameters
                    // append them from Payload or other fields, so those sources must be filled
                    // before the code is pushed.
                    switch(uiResponse)
                    {
                        // Requests that carry only a command code stop at payloadSize 6, which
                        // produces an 8-byte frame.
                        case (byte)CApi.MSG_RSP:
                            ConvertToBuffer16(0xadd0, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RTD_DESC_RSP:
                            ConvertToBuffer16(0xadd1, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.PARAMETER_RESPONSE:
                            ConvertToBuffer16(0xbed0, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        // Adds the flash bank as four big-endian bytes at 6 to 9 and the constant
                        // 64 at 10 to 13, giving payloadSize 14.
                        case (byte)CApi.CPU_MEM_PAYLOAD:
                            ConvertToBuffer16(0xbeec, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(CpuData.flashBank, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            ConvertToBuffer32(64, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 10);
                            payloadSize = 14;
                            break;
                        case (byte)CApi.SITE_STATUS:
                            ConvertToBuffer16(0x7005, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.GOVERNOR_FAULT_DESC:
                            ConvertToBuffer16(0xa004, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        // Bank at bytes 6 to 9 and page at 10 to 13, both big-endian.
                        // CPU_MEM_STORE, NCORDER_PROG and LOG_MEM_PAYLOAD use the same layout with
                        // their own codes.
                        case (byte)CApi.CPU_MEM:
                            ConvertToBuffer16(0xbed1, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(CpuData.flashBank, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            ConvertToBuffer32(CpuData.flashPage, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 10);
                            payloadSize = 14;
                            break;
                        case (byte)CApi.LOG_MEM_PAYLOAD:
                            ConvertToBuffer16(0xbeed, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(CpuData.flashBank, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            ConvertToBuffer32(CpuData.flashPage, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 10);
                            payloadSize = 14;
                            break;
                        case (byte)CApi.CPU_MEM_STORE:
                            ConvertToBuffer16(0xbed2, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(CpuData.flashBank, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            ConvertToBuffer32(CpuData.flashPage, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 10);
                            payloadSize = 14;
                            break;
                        case (byte)CApi.NCORDER_PROG:
                            ConvertToBuffer16(0xbede, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(CpuData.flashBank, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            ConvertToBuffer32(CpuData.flashPage, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 10);
                            payloadSize = 14;
                            break;
                        // Also appends the first 512 bytes of Payload after bank and page, for a
                        // payloadSize of 526 and a 528-byte frame.
                        case (byte)CApi.CPU_MEM_DATA:
                            ConvertToBuffer16(0xbee1, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(CpuData.flashBank, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            ConvertToBuffer32(CpuData.flashPage, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 10);
                            payloadSize = 14;
                            for (int i = 0; i < 512; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        // Carries 115200 as four big-endian bytes (0x00, 0x01, 0xC2, 0x00).
                        // CPU_BAUD_RATE2 uses the same command code with 230400 instead.
                        case (byte)CApi.CPU_BAUD_RATE:
                            ConvertToBuffer16(0xbeee, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(115200, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            payloadSize = 12;
                            break;
                        case (byte)CApi.CPU_BAUD_RATE2:
                            ConvertToBuffer16(0xbeee, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(230400, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            payloadSize = 12;
                            break;
                        // Sends all 42 bytes of EvrParamPayload rather than Payload.
                        case (byte)CApi.SET_EVR_PARAMS:
                            ConvertToBuffer16(0xbed4, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 0; i < 42; i++)
                            {
                                Txbuffer[payloadSize++] = EvrParamPayload[i];
                            }
                            break;
                        // Always copies Marshal.SizeOf(SYSTEM_PARAMETERS) bytes. Unlike
                        // SET_SYSTEM_STATS, there is no V0-size branch.
                        case (byte)CApi.SET_SYSTEM_PARAMS:
                            ConvertToBuffer16(0xbee4, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 0; i < Marshal.SizeOf(typeof(SYSTEM_PARAMETERS)); i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.SET_SYSTEM_STATS:
                            ConvertToBuffer16(0xbee6, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // The byte count follows IsNewMethod on the setup form: SYSTEM_STATS
                            // size when true, SYSTEM_STATS_V0 size otherwise. theMainForm must be
                            // set before this request is queued.
                            if (theMainForm.m_nfSetup.IsNewMethod())
                            {
                                for (int i = 0; i < Marshal.SizeOf(typeof(SYSTEM_STATS)); i++)
                                {
                                    Txbuffer[payloadSize++] = Payload[i];
                                }
                            }
                            else
                            {
                                for (int i = 0; i < Marshal.SizeOf(typeof(SYSTEM_STATS_V0)); i++)
                                {
                                    Txbuffer[payloadSize++] = Payload[i];
                                }
                            }
                            break;
                        // Fixed lengths from Payload: 12 bytes here, 64 for EXC_SETUP_DATA, 40 for
                        // KIT_NUMBER and 7 for EVENT_RECORDER_SETUP.
                        case (byte)CApi.SET_CAL_STATUS:
                            ConvertToBuffer16(0xbee8, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 0; i < 12; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.EXC_SETUP_DATA:
                            ConvertToBuffer16(0x700b, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 0; i < 64; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.EVENT_RECORDER_SIM:
                            ConvertToBuffer16(0x700c, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.KIT_NUMBER:
                            ConvertToBuffer16(0xbee2, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 0; i < 40; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        // Sends Payload[0]. MessageBox.Show is modal and runs on this loop's
                        // thread, so this frame is not sent, and no other queued request is
                        // handled, until the user closes the box.
                        case (byte)CApi.KIT_CHANGED:
                            ConvertToBuffer16(0xbeea, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            Txbuffer[payloadSize++] = Payload[0];
                            MessageBox.Show("NCorder Kit has been changed!\nVerify the 'Spare Signals' and 'Event Recorder Thresholds and Parameters' are correct by using the 'Set' drop down menu.", "Kit Change Alert!", MessageBoxButtons.OK);
                            break;
                        case (byte)CApi.EVENT_RECORDER_SETUP:
                            ConvertToBuffer16(0x8000, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 0; i < 7; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.EVENT_RECORDER_CAL:
                            ConvertToBuffer16(0x8001, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.EVR_PARAMETERS:
                            ConvertToBuffer16(0xbee0, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.EVR_SPARES:
                            ConvertToBuffer16(0xbee3, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.SYSTEM_PARAMS:
                            ConvertToBuffer16(0xbee5, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.NEW_FEATURES:
                            ConvertToBuffer16(0xbef0, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.SYSTEM_STATS:
                            ConvertToBuffer16(0xbee7, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.NEW_STATS:
                            ConvertToBuffer16(0xbef1, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.EVENT_RECORDER_DATA:
                            ConvertToBuffer16(0xbed5, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.EVENT_RECORDER_STATUS:
                            ConvertToBuffer16(0xbed6, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.CLEAR_FAULTS:
                            ConvertToBuffer16(0xbeeb, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RESET_RDU:
                            ConvertToBuffer16(0xbed7, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.READ_KIT_NUMBER:
                            ConvertToBuffer16(0xbed8, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.CPU_FLASH_STATUS:
                            ConvertToBuffer16(0xbed9, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.BACKUP_FILE:
                            ConvertToBuffer16(0xbedd, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        // Sends lastPgDumped, which the CPU_FILE_REC_RESP handler in GetMessage
                        // updates from each reply. CPU_FILE_REC_V2 uses the same command code but
                        // sends iLastPageDumpedIntegratedEVR.
                        case (byte)CApi.CPU_FILE_REC:
                            ConvertToBuffer16(0xbeda, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(CpuData.lastPgDumped, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            payloadSize = 10;
                            break;
                        case (byte)CApi.CPU_FILE_REC_V2:
                            ConvertToBuffer16(0xbeda, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            ConvertToBuffer32(CpuData.iLastPageDumpedIntegratedEVR, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 6);
                            payloadSize = 10;
                            break;
                        case (byte)CApi.CPU_FILE_REC_STATUS:
                            ConvertToBuffer16(0xbedb, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        // Four parameter bytes from Payload, for a payloadSize of 10.
                        case (byte)CApi.SET_RDU_PARAMS:
                            ConvertToBuffer16(0xbedc, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 0; i < 4; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        // The RTD_DESC handler in GetMessage parses its reply body into nine
                        // description tables in a fixed order.
                        case (byte)CApi.RTD_DESC:
                            ConvertToBuffer16(0x5000, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RTD_DIG_IN_DESC:
                            ConvertToBuffer16(0x5001, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RTD_DIG_OUT_DESC:
                            ConvertToBuffer16(0x5002, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RTD_RAW:
                            ConvertToBuffer16(0x5003, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RTD_DATA:
                            ConvertToBuffer16(0x5004, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RTD_DATA2:
                            ConvertToBuffer16(0x5012, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RTD_DATA3:
                            ConvertToBuffer16(0x7004, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.EVENT_DATA:
                            ConvertToBuffer16(0x700a, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RTD_FLAGS:
                            ConvertToBuffer16(0x5005, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RDU_LOG_PARAMS:
                            ConvertToBuffer16(0xbedf, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.POWER_STATS:
                            ConvertToBuffer16(0x5006, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.FAULT_LIST:
                            ConvertToBuffer16(0x5007, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.EVENT_RECORDER_CLEAR:
                            ConvertToBuffer16(0x8403, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RDU_STATUS:
                            ConvertToBuffer16(0x700e, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.ACTIVE_FAULT_SUM:
                            ConvertToBuffer16(0x5013, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.SYSTEM_STATES:
                            ConvertToBuffer16(0x5014, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.FAULT_CODES:
                            ConvertToBuffer16(0x5015, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.ENGINE_DATA:
                            ConvertToBuffer16(0x5016, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // Two bytes from Payload, in index order, after the code.
                            Txbuffer[payloadSize++] = Payload[0];
                            Txbuffer[payloadSize++] = Payload[1];
                            break;
                        case (byte)CApi.CANBUS:
                            ConvertToBuffer16(0x5008, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.CAN_MAILBOX:
                            ConvertToBuffer16(0x5010, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.IDRV:
                            ConvertToBuffer16(0x5009, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.IDLE_LIMITING:
                            ConvertToBuffer16(0x5011, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.FLASH_INFO:
                            ConvertToBuffer16(0x500a, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RESET_ENG_STAT:
                            ConvertToBuffer16(0x5017, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.CUSTOM_DATA:
                            ConvertToBuffer16(0x500b, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.CUSTOM_CODES:
                            ConvertToBuffer16(0x500d, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.CUSTOM_DESC:
                            ConvertToBuffer16(0x500c, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.CUSTOM_STRINGS:
                            ConvertToBuffer16(0x500e, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.COMMANDS:
                            ConvertToBuffer16(0x500f, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RADIO_PARAMS:
                            ConvertToBuffer16(0x5555, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.SET_RADIO_PARAMS:
                            ConvertToBuffer16(0x5556, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // 37 bytes from Payload, for a payloadSize of 43.
                            for (int i = 0; i < 37; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.GPS_DATA:
                            ConvertToBuffer16(0x5557, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RDU_FW_VERSION:
                            ConvertToBuffer16(0x5558, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.RTC_DATA:
                            ConvertToBuffer16(0x5559, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.GPRS_STATUS:
                            ConvertToBuffer16(0x555a, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.NCONNECT_STATUS:
                            ConvertToBuffer16(0x555b, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        // Skips Payload[0] to [2] and sends the 14 bytes at indices 3 to 16, then
                        // TimeZoneOffset low byte then high byte. The total payloadSize is 6 + 14
                        // + 2 = 22.
                        case (byte)CApi.SET_RTC:
                            ConvertToBuffer16(0x6000, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 3; i < 17; i++)      //the first element is always 0x00
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            //add our time zone info
                            Txbuffer[payloadSize++] = (byte) (TimeZoneOffset & 0xff);
                            Txbuffer[payloadSize++] = (byte) ((TimeZoneOffset & 0xff00) >> 8);
                            break;
                        case (byte)CApi.GPS_RESET:
                            ConvertToBuffer16(0x6001, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // Three bytes from Payload indices 3 to 5, for a payloadSize of 9.
                            for (int i = 3; i < 6; i++)
                            {
                                 Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.SET_TM_SIZE:
                            ConvertToBuffer16(0x6006, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // Turns three ASCII digits at Payload[3] to [5] into values 0 to 9 by
                            // subtracting 0x30, so "125" goes out as 1, 2, 5. A non-digit wraps in
                            // the byte cast; a space becomes 0xF0.
                            for (int i = 3; i < 6; i++)
                            {
                                Txbuffer[payloadSize++] = (byte)(Payload[i] - 0x30);
                            }
                            break;
                        case (byte)CApi.NCORDER_DCL:
                            ConvertToBuffer16(0x6002, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // Five bytes from Payload indices 3 to 7. NCORDER_DELAY below instead
                            // takes the three bytes at 4 to 6.
                            for (int i = 3; i < 8; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.NCORDER_DELAY:
                            ConvertToBuffer16(0x6004, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 4; i < 7; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.GPRS_UPLOAD_TIME:
                            ConvertToBuffer16(0x6005, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // Ten bytes from the start of Payload. REF_RADIO_INTERVAL below sends
                            // forty.
                            for (int i = 0; i < 10; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.REF_RADIO_INTERVAL:
                            ConvertToBuffer16(0x6003, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 0; i < 40; i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.SIM_DATA_TX:
                            ConvertToBuffer16(0x7000, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // SIM_DATA_TX, SITE_CONFIG_STORE, SET_EVENT_RECORDER_SIM and
                            // SITE_CONFIG_PAYLOAD each carry just Payload[0].
                            Txbuffer[payloadSize++] = Payload[0];
                            break;
                        case (byte)CApi.SITE_CONFIG_STORE:
                            ConvertToBuffer16(0x7001, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            Txbuffer[payloadSize++] = Payload[0];
                            break;
                        case (byte)CApi.SET_EVENT_RECORDER_SIM:
                            ConvertToBuffer16(0x700d, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            Txbuffer[payloadSize++] = Payload[0];
                            break;
                        case (byte)CApi.SITE_COMMAND:
                            ConvertToBuffer16(0x7006, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.SITE_CONFIG_PAYLOAD:
                            ConvertToBuffer16(0x7007, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            Txbuffer[payloadSize++] = Payload[0];
                            break;
                        case (byte)CApi.SITE_CONFIG_PREPARE:
                            ConvertToBuffer16(0x7008, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.EVR_SYSTEM_FAULTS:
                            ConvertToBuffer16(0x7009, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.FW_VERSION:
                            ConvertToBuffer16(0xfffe, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.INJECTION_CONFIG:
                            ConvertToBuffer16(0x9000, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.INJECTION_CONFIG2:
                            ConvertToBuffer16(0x9001, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.INJECTION_SIG_NAMES:
                            ConvertToBuffer16(0x9002, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.INJECTION_EVENT_NAMES:
                            ConvertToBuffer16(0x9003, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.INJECTION_DATA_NAMES:
                            ConvertToBuffer16(0x9004, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.KIT_CALIBRATION:
                            ConvertToBuffer16(0xbee9, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.GOVERNOR_RESET:
                            ConvertToBuffer16(0x1000, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.GOVERNOR_PID:
                            ConvertToBuffer16(0x1001, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.GOVERNOR_SET_PID:
                            ConvertToBuffer16(0x1002, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // The byte count is the marshaled size of the PID gains struct, so
                            // Payload must hold that struct's bytes in wire order.
                            for (int i = 0; i < Marshal.SizeOf(typeof(CActuator.PID_GAINS)); i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                        case (byte)CApi.GOVERNOR_SETUP:
                            ConvertToBuffer16(0x1004, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.GOVERNOR_SET_OUTPUT:
                            ConvertToBuffer16(0x1005, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // Payload[0] then Payload[1], as for GOVERNOR_SET_MODE.
                            Txbuffer[payloadSize++] = Payload[0];
                            Txbuffer[payloadSize++] = Payload[1];
                            break;
                      case (byte)CApi.GOVERNOR_CONFIG_V2:
                            // Resets the configuration version before asking. The GOV_CONFIG_V2
                            // handler sets it from the second body byte. A value of 2 makes
                            // GOVERNOR_SET_ENG_CONFIG and the GOV_ENG_CONFIG decoder use the
                            // GOV_ENG_CONFIG_2 layout, and any other value, including this 0, uses
                            // the older one.
                            m_Actuator.m_iConfigVersion = 0;
                            ConvertToBuffer16(0x100b, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                     case (byte)CApi.GOVERNOR_ENG_CONFIG:
                            ConvertToBuffer16(0x1009, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                     case (byte)CApi.GOVERNOR_SET_ENG_CONFIG:
                            ConvertToBuffer16(0x100a, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // The byte count follows the configuration version, so Payload must
                            // hold the struct that matches it.
                            if (m_Actuator.m_iConfigVersion == 2)
                            {
                                for (int i = 0; i < Marshal.SizeOf(typeof(CActuator.GOV_ENG_CONFIG_2)); i++)
                                {
                                    Txbuffer[payloadSize++] = Payload[i];
                                }
                            }
                            else
                            {
                                for (int i = 0; i < Marshal.SizeOf(typeof(CActuator.GOV_ENG_CONFIG)); i++)
                                {
                                    Txbuffer[payloadSize++] = Payload[i];
                                }
                            }
                            break;
                       case (byte)CApi.GOVERNOR_DATA:
                            ConvertToBuffer16(0x1003, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                     case (byte)CApi.GOVERNOR_CLEAR_FAULTS:
                            ConvertToBuffer16(0x1006, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                     case (byte)CApi.GOVERNOR_SET_MODE:
                            ConvertToBuffer16(0x1007, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            Txbuffer[payloadSize++] = Payload[0];
                            Txbuffer[payloadSize++] = Payload[1];
                            break;
                     case (byte)CApi.GOVERNOR_SAVE:
                            ConvertToBuffer16(0x1008, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.GOVERNOR_CONFIG:
                            ConvertToBuffer16(0xA000, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                        case (byte)CApi.GOVERNOR_SIGNAL_NAMES:
                            ConvertToBuffer16(0xa001, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                     case (byte)CApi.GOVERNOR_PARAMETERS:
                            ConvertToBuffer16(0xA002, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                     case (byte)CApi.GOVERNOR_DATA_DOWNLOAD:
                            // Marks the serial state as a governor data transfer and enables
                            // download monitoring on the main form's static fields. It then sends
                            // the current page as two big-endian bytes, so page 0x0123 goes out as
                            // 0x01, 0x23, and only its low 16 bits are sent.
                            NALYSIS.GUI.Form1.SerialMsgType = (int) STATE_EVENTS.SERIAL_MSG_GOV_DATA;           
                            NALYSIS.GUI.Form1.MonitorDownload = (int) MONITOR_DOWNLOAD.ENABLE_DOWNLOAD;
                            ConvertToBuffer16(0xA003, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            Txbuffer[payloadSize++] = (byte)(m_DownloadPageInfoActuator.GetCurrentPage() >> 8);
                            Txbuffer[payloadSize++] = (byte)(m_DownloadPageInfoActuator.GetCurrentPage() & 0xff);
                            break;
                     case (byte)CApi.GOVERNOR_SIG_NAMES:
                            ConvertToBuffer16(0x1010, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                       case (byte)CApi.GOVERNOR_PAGE_FAULTS:
                            ConvertToBuffer16(0x1011, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                       case (byte)CApi.GOVERNOR_PAGE_SIG:
                            ConvertToBuffer16(0x1020, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                    case (byte)CApi.GOVERNOR_CONFIG_FILE_STAT_2:
                            ConvertToBuffer16(0x1021, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                     case (byte)CApi.GOVERNOR_CONFIG_FILE:
                            ConvertToBuffer16(0x100c, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                    case (byte)CApi.GOVERNOR_CONFIG_FILE_ELVENO_CONFIG_PAGE:
                            ConvertToBuffer16(0x1022, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                    case (byte)CApi.GOVERNOR_CONFIG_FILE_CONFIG_PAGE:
                            ConvertToBuffer16(0x100e, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            break;
                    case (byte)CApi.GOVERNOR_SET_LR_CONFIG:
                            ConvertToBuffer16(0x100d, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            // The byte counts here come from the marshaled sizes of the LR and
                            // actuator configuration structs.
                            for (int i = 0; i < Marshal.SizeOf(typeof(cActuatorConfig.LR_CONFIG)); i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                    case (byte)CApi.GOVERNOR_SET_ACT_CONFIG:
                            ConvertToBuffer16(0x100f, out tempBuf);
                            tempBuf.CopyTo(Txbuffer, 4);
                            payloadSize = 6;
                            for (int i = 0; i < Marshal.SizeOf(typeof(cActuatorConfig.ACT_CONFIG)); i++)
                            {
                                Txbuffer[payloadSize++] = Payload[i];
                            }
                            break;
                    case (byte)CApi.NO_MSG:
                            break;
                      // An unknown code is sent as that single raw byte, with no header, length or
                      // checksum; payloadSize 1 skips the framing below.
                      default :
                            //just return the response message for errors etc.
                            Txbuffer[0] = uiResponse;
                            payloadSize = 1;
                            break;
                    }

                    //compute the total length of the packet (payload plus checksum)
                    if (payloadSize != 1)
                    {
                        // The length field counts the whole frame including the two checksum
                        // bytes, so a payloadSize of 14 gives 16 (0x00, 0x10). The checksum then
                        // covers bytes 0 to payloadSize - 1, header and length included, and is
                        // stored big-endian.
                        count = payloadSize + 2;
                        Txbuffer[2] = (byte)((count & 0xff00) >> 8);
                        Txbuffer[3] = (byte)(count & 0x00ff);

                        //calcluate the checksum
                        int checkSum = ErrorObj.Xmodem_crc((int)payloadSize, 0xffff, Txbuffer);

                        //put the checksum at the end of the message
                        Txbuffer[payloadSize++] = (byte)((checkSum & 0xff00) >> 8);
                        Txbuffer[payloadSize++] = (byte)(checkSum & 0x00ff);
                    }

                    // payloadSize now includes the checksum, so exactly the frame is passed on.
                    // The send result is not checked, and the loop goes on to the next code.
                    SendNforceCommand(payloadSize, Txbuffer);
                }
            }

            /// <summary>
            /// Replaces the default actuator with the caller's object and marks it connected. From
            /// then on the CPU memory, RDU_FW_VERSION and GOV_SIGNAL_NAMES replies take their
            /// actuator branches.
            /// </summary>
            public void SetActuator(ref CActuator theActuator_)
            {
                m_Actuator = theActuator_;
                m_Actuator.SetConnected(true);            
            }

            public void SetActuatorFaultsFile(ref CActuatorFaultsFile fileActuatorFaults_)
            {
                m_fileActuatorFaults = fileActuatorFaults_;
            }

            ///
            // This method sends the string command specified in the paramter
            ///
            public bool SendNforceCommand(string command)
            {
                // Each ASCII byte goes out in its own SendMessage call followed by a 100 ms pause,
                // so a 10-character command takes about a second. The first failed byte stops the
                // send and returns false, with the earlier bytes already sent.
                byte[] txBuffer = new byte[20];
                if (!CheckPort()) 
                {
                    return false;
                }

                ASCIIEncoding SerializedString = new ASCIIEncoding();
                txBuffer = SerializedString.GetBytes(command);

                for(int j = 0; j < txBuffer.Length; j++)
                {
                    if(!serialFd.SendMessage((int)CPort.COM1, 1, new byte[]{txBuffer[j]} ))
                    {
                        return false;
                    }
                    System.Threading.Thread.Sleep(100);
                }
            
                return true;
            }

            /// <summary>
            /// Sends the first nbrBytes of txBuf in one call and adds no framing. MsgThread passes
            /// its fully framed buffer here.
            /// </summary>
            public bool SendNforceCommand(uint nbrBytes, params byte[] txBuf)
            {
                if(false == serialFd.SendMessage((int) CPort.COM1, nbrBytes, txBuf))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Writes at msgIn, then advances it, wrapping from 49 back to 0. The wrap point comes
            /// from MsgBuf.Length whichever buffer is passed. It always returns true.
            /// </summary>
            public bool PushIntoBuffer(byte theByte, params byte[] bufPtr)
            {
                bufPtr[MsgQue.msgIn] = theByte;
                if (MsgQue.msgIn < MsgBuf.Length - 1) MsgQue.msgIn++;
                else MsgQue.msgIn = 0;
                return true;
            }

            /// <summary>
            /// Returns false with theByte 0 when msgIn equals msgOut. Otherwise it reads at msgOut
            /// and advances with the same wrap, so codes come out in the order pushed.
            /// </summary>
            public bool PullFromBuffer(out byte theByte, params byte[] bufPtr)
            {
                theByte = 0;
                if (MsgQue.msgIn == MsgQue.msgOut) return false;
                theByte = bufPtr[MsgQue.msgOut];
                if (MsgQue.msgOut < MsgBuf.Length - 1) MsgQue.msgOut++;
                else MsgQue.msgOut = 0;
                return true;
            }


            /// <summary>
            /// Big-endian: 0xbed0 gives 0xbe, 0xd0. Bits above the low 16 are dropped.
            /// </summary>
            public void ConvertToBuffer16(int theValue, out byte[] txBufPtr)
            {
                txBufPtr = new byte[2];

                txBufPtr[0] = (byte)((theValue & 0xff00) >> 8);
                txBufPtr[1] = (byte)(theValue & 0xff);
            }

            /// <summary>
            /// Big-endian, most significant byte first: 115200 (0x0001C200) gives 0x00, 0x01, 0xC2,
            /// 0x00. The top-byte mask works on a widened value, so -1 gives four 0xff bytes.
            /// </summary>
            public void ConvertToBuffer32(int theValue, out byte[] txBufPtr)
            {
                txBufPtr = new byte[4];

                txBufPtr[0] = (byte)(((long)(theValue & 0xff000000)) >> 24);
                txBufPtr[1] = (byte)((theValue & 0x00ff0000) >> 16);
                txBufPtr[2] = (byte)((theValue & 0x0000ff00) >> 8);
                txBufPtr[3] = (byte)(theValue & 0xff0000ff);
            }

            /// <summary>
            /// Same byte order for unsigned input: 230400 (0x00038400) gives 0x00, 0x03, 0x84,
            /// 0x00.
            /// </summary>
            public void ConvertToBuffer32(uint theValue, out byte[] txBufPtr)
            {
                txBufPtr = new byte[4];

                txBufPtr[0] = (byte)((theValue & 0xff000000) >> 24);
                txBufPtr[1] = (byte)((theValue & 0x00ff0000) >> 16);
                txBufPtr[2] = (byte)((theValue & 0x0000ff00) >> 8);
                txBufPtr[3] = (byte)(theValue & 0xff0000ff);
            }

            /// <summary>
            /// Passes straight to serialFd.Read on COM1 with the given timeout and returns the
            /// count that call reports.
            /// </summary>
            public uint ReceiveMsg(int timeout, params byte[] rxBuffer)
            {
                return serialFd.Read((int)CPort.COM1, timeout, rxBuffer);
            }

            /// <summary>
            /// Same as ReceiveMsg but through serialFd.ReceiveMessage. GetMessage then decodes
            /// whatever these calls placed in the buffer.
            /// </summary>
            public uint ReceiveMessage(int timeout, params byte[] rxBuffer)
            {
                return serialFd.ReceiveMessage((int)CPort.COM1, timeout, rxBuffer);
            }

            // the buffer is packed in a different byte format than other dates.
            // we need to unpack it appropriatly and verify the validity.
            private bool ShowDate(byte[] buf_, out string sDate_)
            {
                string[] months = new string [] {"Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul",
                      "Aug", "Sep", "Oct", "Nov", "Dec"};
                // Returns true on error, the reverse of GetPageDate. Byte 0 is the day, 1 the
                // month, 2 the two-digit year, 3 the hour, 4 the minute and 5 the second. A 0xff
                // in day, month or year returns true and leaves sDate_ at "No Month".
                bool bErrorOccured = false;
              
                sDate_ = "No Month";
                try
                {
                    if ((buf_[2] == 0xff) || (buf_[1] == 0xff) || (buf_[0] == 0xff))
                    {
                        bErrorOccured = true;
                    }
                    else
                    {
                        // Each byte is printed as two hex digits, so 0x59 reads as "59". The
                        // result has the shape 20yy-Mon-dd hh:mm:ss, with the day at characters 9
                        // and 10 and the hour at 12 and 13, which the GOV_DATA handler cuts out
                        // with Substring.
                        string year = String.Format("{0:X2}", buf_[2]);
                        string month = String.Format("{0:X2}", buf_[1]);
                        string day = String.Format("{0:X2}", buf_[0]);
                        string hour = String.Format("{0:X2}", buf_[3]);
                        string minute = String.Format("{0:X2}", buf_[4]);
                        string second = String.Format("{0:X2}", buf_[5]);
                        // The month text is read as a decimal number, so byte 0x12 gives 12 and
                        // "Dec". "0A" makes Convert.ToInt16 throw, and "00" gives index -1, which
                        // throws at months[index]. Months 13 and above fall back to index 0,
                        // "Jan".
                        int index = Convert.ToInt16(month) - 1;
                        if (index >  (months.Length - 1))
                        {
                            index = 0;
                        }

                       // these times are in UTC so we just output them
                       sDate_ = "20" + year + "-" + months[index] + "-" + day + " " + hour + ":" + minute + ":" + second;
                    }               
                }
                catch (System.Exception e)
                {
                    // Any exception sets "BAD DATE" but still returns false, so callers must
                    // compare the text, as the GOV_DATA handler does.
                    Console.WriteLine("Error found in ShowDate: " + e.Message);
                    sDate_ = "BAD DATE";
                }
                return bErrorOccured;
            }

            /// <summary>
            /// Reads one 8-byte page record at index_: day, month, year and hour, then a
            /// little-endian 32-bit page number in bytes 4 to 7. A true result means the record
            /// should be kept.
            /// </summary>
            private bool GetPageDate(byte[] buf_, int index_, out CDownloadPageInfo.PAGE_REC rec_)
            {
                string[] months = new string [] {"Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul","Aug", "Sep", "Oct", "Nov", "Dec"};

                bool bIsFirstRecord = true;
                rec_.sDateTime = "No Month";
                rec_.iPageNumber = 0;

                try
                {
                    // If the first two bytes are 0x0d and 0xd0 then we know we have reached the end of the data.
                    // The last record is always padded.                   
                    if ((buf_[index_ + 1] == 0xd0) && (buf_[index_] == 0x0d))
                    {
                        bIsFirstRecord = false;
                    }
                    else
                    {
                        string year = String.Format("{0:X2}", buf_[index_ + 2]);
                        string month = String.Format("{0:X2}", buf_[index_ + 1]);
                        string day = String.Format("{0:X2}", buf_[index_]);
                        string hour = String.Format("{0:X2}", buf_[index_ + 3]);
                        // Page bytes 0x05, 0x01, 0x00, 0x00 at offsets 4 to 7 give page 261. A
                        // page number of 0 makes the method return false, so that record is not
                        // kept.
                        rec_.iPageNumber = (uint)(((buf_[index_ + 7] & 0xff) << 24) + ((buf_[index_+ 6] & 0xff) << 16) + ((buf_[index_ + 5] & 0xff) << 8) + (buf_[index_+4] & 0xff));
                        
                        if (rec_.iPageNumber == 0)
                        {
                            bIsFirstRecord = false;
                        }
                        else
                        {
                            // A month "00" gives index -1, which throws at months[index]; the
                            // catch then returns false. The stored text keeps only the hour, with
                            // minutes always shown as ":00".
                            int index = Convert.ToInt16(month) - 1;
                            if (index > (months.Length - 1))
                            {
                                index = 0;
                            }
                         
                            // these times are in UTC so we just output them
                            rec_.sDateTime = months[index] + " " + day + ", 20" + year + " " + hour + ":00";
                        }
                    }
                }
                catch (System.Exception e)
                {
                    Console.WriteLine("NforceMsging::GetPageDate() error with date value: " + e.Message);
                    bIsFirstRecord = false;
                }

                return bIsFirstRecord;
            }

            /// <summary>
            /// Must be set before a CPU_MEM_PAYLOAD reply is decoded, since its value becomes the
            /// page of the closing "End Date" record.
            /// </summary>
            public void SetCurrentPageDownload(uint iVal_)
            {
                m_iCurrentPage = iVal_;
            }

            /// <summary>
            /// Decodes one received frame. Returns false with response 0 when byte 0 isn't 0x10,
            /// byte 1 isn't 0x02, and both are below 0x7f. A checksum mismatch, or such a byte at
            /// 0x7f or above, returns true with response 1 and the caller's buffer cleared.
            /// Otherwise response is the 16-bit code from bytes 4 and 5, the out checksums report
            /// received and computed values, and decoding exceptions are logged while true is still
            /// returned.
            /// </summary>
            public bool GetMessage(out uint response, uint nbrRxBytes,
                out int iCRCActual_, out int iCRCExpected_,
                params byte[] rxBuffer)
            {
                bool Status = false;
                ushort crcReceived = 0;
                
                int page;
                int iDescIndex;

                cErrorCheck ErrorObj = new cErrorCheck();
                int crcCalculated = 0;

                iCRCActual_ = iCRCExpected_ = 0;
                 
                // A buffer matching either header byte goes on to framed decoding.
                if ((rxBuffer[0] != 0x10) && (rxBuffer[1] != 0x02))
                {
                    if (rxBuffer[0] >= 0x7f || rxBuffer[1] >= 0x7f)
                    {
                        response = 1;
                        Array.Clear(rxBuffer, 0, rxBuffer.Length);
                        return true;
                    }
                    response = 0;
                    return false;
                }

                // Zero-filled working copy of the body. Handlers that read fixed record counts
                // past the received data see zeros there.
                byte[] messageBuffer = new byte[32768];
                Array.Clear(messageBuffer, 0, messageBuffer.Length);
                // Cleared on every framed reply, before the checksum test, so a mismatched frame
                // also wipes them.
                Array.Clear(Payload, 0, Payload.Length);
                Array.Clear(RduPayload, 0, RduPayload.Length);

                // Bytes 2 and 3 give the total frame length, header and checksum included, as
                // MsgThread writes it. It is capped at the buffer length and raised to at least 8,
                // the 6-byte header plus 2 checksum bytes. Handlers therefore take payloadSize - 8
                // as the data length, so a length of 20 leaves 12 data bytes.
                payloadSize = (uint)((rxBuffer[2] << 8) + (rxBuffer[3]));
                if (payloadSize > rxBuffer.Length)
                {
                    payloadSize = (uint)rxBuffer.Length;
                }
                if (payloadSize < 8)
                {
                    payloadSize = 8;
                } 
                response = (uint)((rxBuffer[4] << 8) + (rxBuffer[5]));

                // The received checksum is the last two frame bytes, big-endian. The computed one
                // covers everything before them, the same span MsgThread checksums when sending.
                // With length 8, bytes 6 and 7 are compared with the checksum of bytes 0 to 5.
                iCRCActual_ = crcReceived = (ushort)(((ushort)(rxBuffer[payloadSize - 2] << 8 )) + (rxBuffer[payloadSize-1]));
                iCRCExpected_ = crcCalculated = ErrorObj.Xmodem_crc((int)payloadSize - 2, 0xffff, rxBuffer);

                if (crcReceived != crcCalculated)
                {
                    response = 1;
                    Array.Clear(rxBuffer, 0, rxBuffer.Length);
                    return true;
                }

                // Starts after the 6-byte header, so index 0 of messageBuffer is the first data
                // byte. The copy also carries the two checksum bytes, and handlers use payloadSize
                // - 8 when they need only the data.
                Array.Copy(rxBuffer, 6, messageBuffer, 0, payloadSize);                     
                Console.WriteLine(string.Format("Payload = {0}", payloadSize));
                Status = true;
                try
                {
                    // Most cases run StructArray.SwapByteArray16 on the body before decoding.
                    // Cases that skip it, such as RDU_LOG_PARAMS, SPEEDO_SETUP, KIT_CALIBRATION,
                    // the description tables and the injection names, read bytes in the order
                    // received.
                    switch (response)
                    {
                        case cNforce.MSG_RSP:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            break;
                        // Rebuilds downloadPageInfo from 8-byte records in the swapped body,
                        // keeping those GetPageDate accepts, then appends a closing record with
                        // m_iCurrentPage and "End Date". A 44-byte frame leaves 36 data bytes, so
                        // offsets 0, 8, 16, 24 and 32 are examined.
                        case cNforce.CPU_MEM_PAYLOAD:
                            CDownloadPageInfo.PAGE_REC rec;
                            rec = new CDownloadPageInfo.PAGE_REC();
                            downloadPageInfo = new CDownloadPageInfo();
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            for (page = 0; page < (payloadSize - 8); page += 8)
                            {
                                if (GetPageDate(messageBuffer, page, out rec))
                                {
                                    downloadPageInfo.Add(rec);
                                }
                            }
                            rec.iPageNumber = m_iCurrentPage;
                            rec.sDateTime = "End Date";
                            downloadPageInfo.Add(rec);

                            break;
                        case cNforce.CPU_MEM_RESP:
                        case cNforce.CPU_MEM_STORE_RESP:
                        case cNforce.NCORDER_PROG_RESP:
                            {
                                try
                                {
                                    // Body length without the header and checksum.
                                    uint dataLen = payloadSize - 8;
                                 
                                    if (m_Actuator.IsConnected())
                                    {
                                        // The version string is static on the real-time log class
                                        // and set by the RDU_FW_VERSION handler. iFwRevision is
                                        // built from the characters at positions 10 and 11, so '1'
                                        // and '6' give 16. A shorter string or non-digit
                                        // characters throw, and the catch below shows the
                                        // exception without copying.
                                        string sFwVersion = CWinGovRealTimeLog.GetFWVersion();
                                        ushort iFwRevision = Convert.ToUInt16(string.Format("{0}{1}", sFwVersion[10], sFwVersion[11]));
                                        // For the listed firmware strings and revisions, the first
                                        // 4 body bytes are dropped before copying into Payload.
                                        // Every other version, and any reply while no actuator is
                                        // connected, copies the whole body.
                                        if ((iFwRevision > 15 && string.Compare(sFwVersion, 0, "820-0441", 0, 8) == 0) ||
                                            sFwVersion.Contains("820-0583") || sFwVersion.Contains("820-0315") || sFwVersion.Contains("820-0247") ||
                                            (string.Compare(sFwVersion, 0, "820-0441-t", 0, 10) >= 0 && iFwRevision == 15 && sFwVersion.Contains("820-0441")))
                                        {                                        
                                            Array.Copy(messageBuffer, 4, Payload, 0, dataLen - 4);
                                        }
                                        else
                                        {
                                            Array.Copy(messageBuffer, 0, Payload, 0, dataLen);
                                        }
                                    }
                                    else
                                    {
                                        Array.Copy(messageBuffer, 0, Payload, 0, dataLen);
                                    }
                                    // The upload counter grows by dataLen, including any 4 dropped
                                    // bytes, for NCORDER_PROG_RESP or whenever an actuator is
                                    // connected. Other CPU memory replies leave it unchanged.
                                    if ((response == cNforce.NCORDER_PROG_RESP) || m_Actuator.IsConnected())
                                    {
                                        CpuData.bytesUploaded += dataLen;
                                    }
                                }

                                catch (Exception e_)
                                {
                                    MessageBox.Show(e_.ToString(), "Serial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                                }
                                break;
                            }
                        case cNforce.EVENT_RECORDER_RESP:
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            break;
                        case cNforce.KIT_NUMBER:
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            break;
                        case cNforce.CPU_FLASH_STATUS:
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            // flashStatus is the second body byte, read without a byte swap.
                            CpuData.flashStatus = messageBuffer[1];
                            break;
                        case cNforce.CPU_FILE_REC_RESP:
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            // The page number is big-endian in the first two body bytes, so 0x00,
                            // 0x2A gives 42. The next CPU_FILE_REC request sends this value back.
                            CpuData.lastPgDumped = (ushort)((messageBuffer[0] << 8) + messageBuffer[1]);
                            break;
                        case cNforce.SYSTEM_DESCRIPTIONS:
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            break;
                        case cNforce.EVR_PARAMETERS:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            EvrThresholds = (EVR_THRESHOLDS)StructArray.ByteArrayToStruct(typeof(EVR_THRESHOLDS), messageBuffer);
                            break;
                        case cNforce.EVR_SPARES:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            EvrSpareSignals = (EVR_SPARE_SIGNALS)StructArray.ByteArrayToStruct(typeof(EVR_SPARE_SIGNALS), messageBuffer);
                            break;
                        case cNforce.SYSTEM_PARAMS:
                        case cNforce.NEW_FEATURES:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // Both layouts are decoded from the same swapped bytes, and the V0
                            // view's status word sets the setup form's layout choice. theMainForm
                            // must be set before these replies arrive.
                            SystemParameters = (SYSTEM_PARAMETERS)StructArray.ByteArrayToStruct(typeof(SYSTEM_PARAMETERS), messageBuffer);
                            SystemParametersV0 = (SYSTEM_PARAMETERS_V0)StructArray.ByteArrayToStruct(typeof(SYSTEM_PARAMETERS_V0), messageBuffer);
                            theMainForm.m_nfSetup.SetEEPROMNewMethod(SystemParametersV0.other.status);
                            break;
                        case cNforce.SYSTEM_STATS:
                        case cNforce.NEW_STATS:                            
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // Both stats views are refreshed from one reply, whichever layout the
                            // unit actually sent.
                            SystemStats = (SYSTEM_STATS)StructArray.ByteArrayToStruct(typeof(SYSTEM_STATS), messageBuffer);
                            SystemStatsV0 = (SYSTEM_STATS_V0)StructArray.ByteArrayToStruct(typeof(SYSTEM_STATS_V0), messageBuffer);
                            break;
                        case cNforce.RDU_LOG_PARAMS:
                        
                             // Decoded without the 16-bit swap.
                             RduLogData = (RDU_LOG_DATA)StructArray.ByteArrayToStruct(typeof(RDU_LOG_DATA), messageBuffer);
                             break;
                        case cNforce.KIT_CALIBRATION:
                            // Second body byte, read without a swap.
                            CalStatus = messageBuffer[1];
                            break;

                        case cNforce.GOV_CONFIG:   // new on 10/13/2011
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // GovConfig supplies the log pointers that the GOV_PARAMETERS and
                            // GOV_DATA handlers divide into page numbers, so this reply has to be
                            // decoded before them.
                            m_Actuator.GovConfig = (CActuator.GOV_CONFIG)StructArray.ByteArrayToStruct(typeof(CActuator.GOV_CONFIG), messageBuffer);
                            break;
                        case cNforce.GOV_SIGNAL_NAMES:
                           
                        // These firmware builds send 22-byte ELVENO signal records (20-byte name,
                        // 2-byte type). All others send 10-byte records (8-byte name, 2-byte
                        // type).
                        String gwSigNames = CWinGovRealTimeLog.GetFWVersion();
                        if (gwSigNames.Contains("820-0583") || gwSigNames.Contains("820-0315") || gwSigNames.Contains("820-0247"))
                        {
                            if (m_Actuator.IsConnected())
                            {
                                for (int i = 0; i < m_Actuator.ELVENOSigNames.Length; i++)
                                {
                                    // Each 22-byte record is copied, then the rest of the body is
                                    // shifted left 22 bytes so the next record again starts at
                                    // index 0.
                                    Array.Resize(ref m_Actuator.ELVENOSigNames[i].name, 20);
                                    Array.Resize(ref m_Actuator.ELVENOSigNames[i].sigType, 2);
                                    Array.Copy(messageBuffer, 0, m_Actuator.ELVENOSigNames[i].name, 0, 20);
                                    m_Actuator.ELVENOSigNames[i].sigType[0] = messageBuffer[20];
                                    m_Actuator.ELVENOSigNames[i].sigType[1] = messageBuffer[21];
                                    Array.Copy(messageBuffer, 22, messageBuffer, 0, payloadSize - 22);
                                    // The end marker is compared over all 20 name bytes: "END,"
                                    // padded with spaces and ending in two zero bytes. Any other
                                    // name counts as a real entry.
                                    if (System.Text.Encoding.ASCII.GetString(m_Actuator.ELVENOSigNames[i].name) == ("END,              " + (char)0x00 + (char)0x00))
                                    {
                                        // The ELVENO end marker is kept as the last entry (size i +
                                        // 1), while the governor "ENDLST" marker below is dropped
                                        // (size i).
                                        Array.Resize<CActuator.ELVENO_SIG_NAMES>(ref m_Actuator.ELVENOSigNames, i + 1);
                                        break; 
                                    }
                                }
                                // Leaves the case only when the actuator is connected. Otherwise
                                // the ELVENO firmware reply falls through to the 10-byte governor
                                // parsing.
                                break;
                            }
                        }
                            // Reached for other firmware, and for the listed firmware while no
                            // actuator is connected. It loops over the current length of the
                            // governor array.
                            for (int i = 0; i < m_Actuator.GovSigNames.Length; i++)
                            {
                                // Governor records are 10 bytes: 8 name bytes then 2 type bytes.
                                // The body shifts 10 bytes after each one.
                                Array.Resize(ref m_Actuator.GovSigNames[i].name, 8);
                                Array.Resize(ref m_Actuator.GovSigNames[i].sigType, 2);
                                Array.Copy(messageBuffer, 0, m_Actuator.GovSigNames[i].name, 0, 8);
                                m_Actuator.GovSigNames[i].sigType[0] = messageBuffer[8];
                                m_Actuator.GovSigNames[i].sigType[1] = messageBuffer[9];
                                Array.Copy(messageBuffer, 10, messageBuffer, 0, payloadSize - 10);                              
                                // The marker is a space, "ENDLST" and one zero byte. Resizing to i
                                // drops it and every slot after it, so a marker at i = 5 leaves 5
                                // entries, and later replies here fill at most those 5.
                                if (System.Text.Encoding.ASCII.GetString(m_Actuator.GovSigNames[i].name) == (" " + "ENDLST" + (char)0x00))
                                {
                                    Array.Resize<CActuator.GOV_SIG_NAMES>(ref m_Actuator.GovSigNames, i);
                                    break;
                                }
                            }
                            break;

                        case cNforce.GOV_PARAMETERS: // new on 10/13/2011
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // Start and end pages set the download page range. The log pointers
                            // from the earlier GOV_CONFIG reply are divided by 2112 to give page
                            // numbers, so address 4224 is page 2. Clearing the previous hour and
                            // day makes the first GOV_DATA page always recorded, and pushing
                            // GOVERNOR_DATA_DOWNLOAD starts the page-by-page loop.
                            PAGE_REC pageRecord = (PAGE_REC)StructArray.ByteArrayToStruct(typeof(PAGE_REC), messageBuffer);
                            m_DownloadPageInfoActuator.SetPageRange((uint)pageRecord.iStartPage, (uint)pageRecord.iEndPage);
                            m_DownloadPageInfoActuator.SetFlashPageRange(m_Actuator.GovConfig.logPointer.startAddress / 2112, m_Actuator.GovConfig.logPointer.currentAddress / 2112, m_Actuator.GovConfig.logPointer.endAddress / 2112, m_Actuator.GovConfig.logPointer.wrapAddress / 2112);
                            SprevHour = null;
                            SprevDay = null; 

                            PushIntoBuffer((byte)CApi.GOVERNOR_DATA_DOWNLOAD, MsgBuf);
                            break;
                        case cNforce.GOV_DATA:  // new on 10/13/2011
                        {
                            // Each reply is one page of the actuator log download. ShowDate
                            // unpacks the first six swapped body bytes as that page's date.
                            NALYSIS.GUI.Form1.PacketRetryCnt = 0;
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            string sDate;
                            
                            // unpack the date. If an error occured the method returns true.
                            bool bDateErr = ShowDate(messageBuffer, out sDate);

                            // Replies that arrive when no download has been started on the main
                            // form, or after the page counter reports done, end here after the
                            // date unpack. They neither advance the page nor queue another
                            // request.
                            if ((!theMainForm.GetDownloadStartedState()) || (m_DownloadPageInfoActuator.IsDone()))
                                break;

                            CDownloadPageInfo.PAGE_REC pageRec;
                            pageRec = new CDownloadPageInfo.PAGE_REC();
                            bool bDateRecorded = false;

                            if (bDateErr)
                            {
                                // An unreadable date, with 0xff in day, month or year, records the
                                // log's current page from currentAddress / 2112 as "End Date".
                                pageRec.iPageNumber = m_Actuator.GovConfig.logPointer.currentAddress / 2112;
                                pageRec.sDateTime = "End Date";
                            }
                            else
                            {
                                pageRec.iPageNumber = m_DownloadPageInfoActuator.GetCurrentPage();
                                pageRec.sDateTime = sDate;

                                // "BAD DATE" pages are never added and do not update the previous
                                // hour and day.
                                if (sDate.CompareTo("BAD DATE") != 0)
                                {
                                    string hour_ = pageRec.sDateTime.Substring(12, 2);      // hours  yyyy-Mon-dd hh:mm:ss
                                    string day_ = pageRec.sDateTime.Substring(9, 2);        //  days  yyyy-Mon-dd hh:mm:ss

                                    // Only the first page (SprevHour null) or a page whose hour or
                                    // day differs from the previous page's is added, giving about
                                    // one entry per hour of log. Pages at 13:10, 13:40 and 14:05
                                    // on one day add the first and third.
                                    if (hour_ != null && SprevHour != null)
                                    {
                                        // record a new entry whenever the hour or the day changes
                                        if ((String.Compare(hour_, 0, SprevHour, 0, 2) != 0 ) || 
                                            (((String.Compare(hour_, 0, SprevHour, 0, 2)) ==  0) && ((String.Compare(day_,0, SprevDay, 0, 2) != 0))))
                                        {
                                            m_DownloadPageInfoActuator.Add(pageRec);
                                            bDateRecorded = true;
                                        }
                                    }
                                    else
                                    {
                                        m_DownloadPageInfoActuator.Add(pageRec);
                                        bDateRecorded = true;
                                    }
                                    // Updated for every page with a readable date, whether it was
                                    // added or not.
                                    SprevHour = pageRec.sDateTime.Substring(12, 2);
                                    SprevDay = pageRec.sDateTime.Substring(9, 2);
                                }
                                   
                            }
                            
                            // Advancing the page and pushing the next GOVERNOR_DATA_DOWNLOAD keeps
                            // the chain going. MsgThread sends that request with the new current
                            // page.
                            m_DownloadPageInfoActuator.IncrementCurrentPage();

                            // if incrementing the counter is not done yet then continut the download.
                            if (!m_DownloadPageInfoActuator.IsDone())
                            {
                                PushIntoBuffer((byte)CApi.GOVERNOR_DATA_DOWNLOAD, MsgBuf);
                                break;
                            }

                            // if a new date was not recorded then add the remaining.
                            if (bDateRecorded == false)
                            {
                                // Makes sure the last page appears even when its hour matched the
                                // previous entry. A last page that was already added is not added
                                // twice.
                                m_DownloadPageInfoActuator.Add(pageRec);
                            }

                            // Resets the static transfer state set when the download request was
                            // first sent.
                            NALYSIS.GUI.Form1.SerialMsgType = (int) STATE_EVENTS.SERIAL_MSG_COMM_TYPE_NONE;
                            NALYSIS.GUI.Form1.MonitorDownload = (int) MONITOR_DOWNLOAD.DISABLE_DOWNLOAD;
                            NALYSIS.GUI.Form1.PacketRetryCnt = 0;

                            // The modal dialog offers the collected date list. On OK, the chosen
                            // indexes and date strings narrow the page range and are passed to the
                            // main form. Any other result calls CancelProgressInfo.
                            FormDownloadFilter filterForm = new FormDownloadFilter();
                            filterForm.SetDateRange(m_DownloadPageInfoActuator.GetDateRangeList());

                            if (filterForm.ShowDialog() == DialogResult.OK)
                            {
                                uint iStartRange = 0;
                                uint iEndRange = 0;
                                filterForm.GetDateRange(out iStartRange, out iEndRange);
                                String sStartRange = null;
                                String sEndRange = null;
                                filterForm.GetDates(out sStartRange, out sEndRange);

                                m_DownloadPageInfoActuator.SetDateRange(sStartRange, sEndRange);
                                uint uiFirstPage, uiNbrPages;
                                m_DownloadPageInfoActuator.RecalculateDownloadPageRange(iStartRange, iEndRange, out uiFirstPage, out uiNbrPages);
                                theMainForm.SetDownloadRange(iStartRange, iEndRange);
                            }
                            else
                            {
                                theMainForm.CancelProgressInfo();
                            }
                            break;
                        }
                        case cNforce.GOV_FAULT_DESC:
                            // Reads 100 fixed 22-byte descriptions starting at body offset 2 into
                            // the static FaultStringDesc table. Entries past the end of a short
                            // reply come from the zeroed buffer and decode as NUL characters.
                            payloadSize -= 8;
                            for (int i = 0; i < 100; i++)
                            {
                                byte[] faultDesc = new byte[22];
                                Array.Copy(messageBuffer, 2 + i * 22, faultDesc, 0, 22);
                                string sFaultDesc = System.Text.Encoding.ASCII.GetString(faultDesc);
                                CWinGovRealTimeLog.FaultStringDesc[i] = string.Copy(sFaultDesc);
                            }
                            break;
                        case cNforce.RADIO_PARAMS:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            try
                            {
                                // The field is assigned only when the decode succeeds, so a
                                // failure keeps the previous radio parameters.
                                RadioParameters = (RADIO_PARAMETERS)StructArray.ByteArrayToStruct(typeof(RADIO_PARAMETERS), messageBuffer);
                            }
                            catch (Exception e_)
                            {
                                CErrorLog logger = new CErrorLog();
                                logger.Write("NforceMsging::GetMessage Error: " + e_.Message);
                            }
                            break;
                        case cNforce.GPS_DATA:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            try
                            {
                                GpsData = (GPS_DATA)StructArray.ByteArrayToStruct(typeof(GPS_DATA), messageBuffer);
                            }
                            catch (Exception e_)
                            {
                                CErrorLog logger = new CErrorLog();
                                logger.Write("NForceMsging::GetMessage Error: " + e_.Message);
                            }
                            break;
                        case cNforce.RDU_FW_VERSION:
                            // The version text is copied into the 256-byte RduPayload, and a
                            // longer body throws and shows a message box. With an actuator
                            // connected, all 256 bytes are decoded, so the string carries trailing
                            // NUL characters. That string feeds the firmware checks in the CPU
                            // memory and signal-name handlers.
                            RduPayloadsize = payloadSize - 8;
                            try
                            {
                                Array.Copy(messageBuffer, 0, RduPayload, 0, RduPayloadsize);
                                if (m_Actuator.IsConnected())
                                {
                                    string sFwVersion = System.Text.Encoding.ASCII.GetString(RduPayload);
                                    m_Actuator.SetFWVersion(sFwVersion);
                                    CWinGovRealTimeLog.SetFWVersion(sFwVersion);
                                }
                            }
                            catch (Exception e_)
                            {
                                MessageBox.Show(e_.ToString(), "Serial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            break;
                        case cNforce.RTC_DATA:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            try
                            {
                                // Each field arrives as two digit values at even offsets of the
                                // swapped body, with the tens at the higher offset. Month tens at
                                // 6 and units at 4 of 1 and 2 give 12, and the year adds 2000 to
                                // its two digits.
                                RtcData.year = (ushort)(messageBuffer[2] * 10 + messageBuffer[0] + 2000);
                                RtcData.month = (ushort)(messageBuffer[6] * 10 + messageBuffer[4]);
                                RtcData.day = (ushort)(messageBuffer[10] * 10 + messageBuffer[8]);
                                RtcData.hour = (ushort)(messageBuffer[14] * 10 + messageBuffer[12]);
                                RtcData.min = (ushort)(messageBuffer[18] * 10 + messageBuffer[16]);
                                RtcData.sec = (ushort)(messageBuffer[22] * 10 + messageBuffer[20]);
                                RtcData.tenth = messageBuffer[26];
                            }
                            catch (Exception e_)
                            {
                                CErrorLog logger = new CErrorLog();
                                logger.Write("NForceMsging::GetMessage Error: " + e_.Message);
                            }
                            break;
                        case cNforce.GPRS_STATUS:
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            break;
                        case cNforce.NCONNECT_STATUS:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            try
                            {
                                NconnectStatus = (NCONNECT_STATUS)StructArray.ByteArrayToStruct(typeof(NCONNECT_STATUS), messageBuffer);
                            }
                            catch (Exception e_)
                            {
                                CErrorLog logger = new CErrorLog();
                                logger.Write("NForceMsging::GetMessage Error: " + e_.Message);
                            }
                            break;
                        case cNforce.SITE_STATUS:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            break;
                        case cNforce.RDU_STATUS:
                        {
                            // The changed flag is cleared first and set only when the first body
                            // byte differs from the previous reply's. Statuses 0 then 2 set it,
                            // and a following 2 clears it again.
                            m_bRDUStatusChanged = false;
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 6);
                            uint iPrevStatus = m_iRDUStatus;
                            m_iRDUStatus = messageBuffer[0];
                            if (iPrevStatus != m_iRDUStatus)
                            {
                                m_bRDUStatusChanged = true;
                            }
                            break;
                        }
                        case cNforce.RTD_DESC:
                            try
                            {
                                // payloadSize is cut to the data length so the shifts below move
                                // only data. PopulateDescriptions returns the index just past what
                                // it consumed, and each shift brings the next table to index 0, so
                                // the order of calls matters. The third argument is 6 for the
                                // first seven tables and 11 for the last two, and an exception
                                // leaves later tables unchanged.
                                RtdDescPayloadSize = payloadSize - 8;
                                payloadSize -= 8;
                                Array.Copy(messageBuffer, 0, RtdDescPayload, 0, RtdDescPayloadSize);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesDspAnaIn, Nforce.rtdDesDspAnaIn.Length, 6, messageBuffer);
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesDspSpdIn, Nforce.rtdDesDspSpdIn.Length, 6, messageBuffer);
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesDspAnaOut, Nforce.rtdDesDspAnaOut.Length, 6, messageBuffer);
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesIoAnaIn, Nforce.rtdDesIoAnaIn.Length, 6, messageBuffer);
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesPsAnaIn, Nforce.rtdDesPsAnaIn.Length, 6, messageBuffer);
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesPsAnaOut, Nforce.rtdDesPsAnaOut.Length, 6, messageBuffer);
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesSystemAna, Nforce.rtdDesSystemAna.Length, 6, messageBuffer);
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesSystemMsg, Nforce.rtdDesSystemMsg.Length, 11, messageBuffer);
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesFaults, Nforce.rtdDesFaults.Length, 11, messageBuffer);
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                            }
                            catch (Exception e_)
                            {
                                CErrorLog logger = new CErrorLog();
                                logger.Write("NForceMsging::GetMessage Error: " + e_.Message);
                            }
                            break;
                        case cNforce.RTD_DIG_IN_DESC:
                            try
                            {
                                // A single digital input table is parsed from index 0. The raw
                                // data is also kept in RtdDescPayload, and RTD_DIG_OUT_DESC below
                                // follows the same pattern.
                                RtdDescPayloadSize = payloadSize - 8;
                                Array.Copy(messageBuffer, 0, RtdDescPayload, 0, RtdDescPayloadSize);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesIoDigIn, Nforce.rtdDesIoDigIn.Length, 6, messageBuffer);
                            }
                            catch (Exception e_)
                            {
                                MessageBox.Show(e_.Message, "Serial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            break;
                        case cNforce.RTD_DIG_OUT_DESC:
                            try
                            {
                                RtdDescPayloadSize = payloadSize - 8;
                                Array.Copy(messageBuffer, 0, RtdDescPayload, 0, RtdDescPayloadSize);
                                iDescIndex = Nforce.PopulateDescriptions(Nforce.rtdDesIoDigOut, Nforce.rtdDesIoDigOut.Length, 6, messageBuffer);
                            }
                            catch (Exception e_)
                            {
                                MessageBox.Show("Exception: " + e_.Message, "Serial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            break;
                        case cNforce.RTD_RAW:
                            // The data is copied to Payload as it arrived, with no byte swap.
                            payloadSize -= 8;
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize);
                            break;
                        case cNforce.RTD_DATA:
                        case cNforce.RTD_DATA2:
                        case cNforce.RTD_DATA3:
                            // Three response codes share this decoder. The swapped data is kept in
                            // RtdPayload, and PopulateRtd parses it into Nforce.
                            RtdPayloadSize = payloadSize - 8;
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Array.Copy(messageBuffer, 0, RtdPayload, 0, RtdPayloadSize);
                            Nforce.PopulateRtd(1, messageBuffer);
                            break;
                        case cNforce.EVENT_DATA:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            EventRecorder.PopulateEventData(messageBuffer);
                            break;
                        case cNforce.RTD_FLAGS:
                            try
                            {
                                // GetRtdShowFlags runs after this block even if the copy into the
                                // 2000-byte buffer failed.
                                RtdFlagsPayloadSize = payloadSize - 8;
                                messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                                Array.Copy(messageBuffer, 0, RtdFlagsPayload, 0, RtdFlagsPayloadSize);
                            }
                            catch (Exception e_)
                            {
                                MessageBox.Show("Exception RTD Flags " + e_.Message, "Serial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            Nforce.GetRtdShowFlags(messageBuffer);
                            break;
                        case cNforce.POWER_STATS:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Nforce.PopulatePowerStats(messageBuffer);
                            break;
                        case cNforce.FAULT_LIST:
                            // The single excitation description is read first. Its returned end
                            // index, reset to 0 if past the frame length, shifts the rest of the
                            // body to index 0.
                            iDescIndex = Nforce.PopulateDescriptions(Nforce.excitation, 1, 11, messageBuffer);
                            if (iDescIndex > payloadSize)
                            {
                                iDescIndex = 0;
                            }
                            try
                            {
                                Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                            }
                            catch (Exception e_)
                            {
                                MessageBox.Show("Exception Fault List " + e_.Message, "Serial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            // The active-fault count is taken from messageBuffer[payloadSize - 9]
                            // after the shift. A frame longer than count × 32 + 21 bytes only
                            // raises a warning box, so 2 faults allow 85. The fault descriptions
                            // are then read with 26 as the third argument in either case.
                            Nforce.NbrActiveFaults = messageBuffer[payloadSize - 9];
                            if (payloadSize > Nforce.NbrActiveFaults * 32 + 21)
                            {
                                MessageBox.Show("Exception Faults", "Serial", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            iDescIndex = Nforce.PopulateDescriptions(Nforce.faults, Nforce.NbrActiveFaults, 26, messageBuffer);
                            break;
                        case cNforce.ACTIVE_FAULT_SUM :
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            FaultInfo = (FAULT_INFO)StructArray.ByteArrayToStruct(typeof(FAULT_INFO), messageBuffer);
                            break;
                        case cNforce.SYSTEM_STATES:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            SystemStates = (SYSTEM_STATES)StructArray.ByteArrayToStruct(typeof(SYSTEM_STATES), messageBuffer);
                            break;
                        case cNforce.FAULT_CODES:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // Ten fixed 12-byte records. Each is decoded at index 0, then the body
                            // shifts left 12 bytes.
                            for (int i = 0; i < 10; i++)
                            {
                                FaultCodes[i] = (FAULT_CODES)StructArray.ByteArrayToStruct(typeof(FAULT_CODES), messageBuffer);
                                Array.Copy(messageBuffer, 12, messageBuffer, 0, payloadSize - 12);
                            }
                            break;
                        case cNforce.ENGINE_DATA:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            EngineData = (ENGINE_DATA)StructArray.ByteArrayToStruct(typeof(ENGINE_DATA), messageBuffer);
                            break;
                        case cNforce.CANBUS:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Nforce.GetCanbus(messageBuffer);
                            break;
                        case cNforce.CAN_MAILBOX:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Nforce.GetCanMailBox(messageBuffer);
                            break;
                        case cNforce.IDRV:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Nforce.GetIdrv(messageBuffer);
                            break;
                        case cNforce.IDLE_LIMITING:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Nforce.GetIdleLimiting(messageBuffer);
                            break;
                        case cNforce.FLASH_INFO:
                            // Sections are read back to back from index 0, with a shift after
                            // each: 32 bytes for bank 1, 32 for bank 2, 24 for GetFlashOrg and 210
                            // for GetFlashBbTable. The integrated EVR info comes last and is
                            // skipped when m_iNCorderVersion is 249 or 303.
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Nforce.GetBank1Info(messageBuffer);
                            Array.Copy(messageBuffer, 32, messageBuffer, 0, payloadSize - 32);
                            Nforce.GetBank2Info(messageBuffer);
                            Array.Copy(messageBuffer, 32, messageBuffer, 0, payloadSize - 32);
                            Nforce.GetFlashOrg(messageBuffer);
                            Array.Copy(messageBuffer, 24, messageBuffer, 0, payloadSize - 24);
                            Nforce.GetFlashBbTable(messageBuffer);
                            Array.Copy(messageBuffer, 210, messageBuffer, 0, payloadSize - 210);
                            if ((m_iNCorderVersion != 249) && (m_iNCorderVersion != 303))
                            {
                                Nforce.GetIntegratedEVRInfo(messageBuffer);
                            }
                            break;
                        case cNforce.CUSTOM_DATA:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Nforce.PopulateCustomData(messageBuffer);
                            break;
                        case cNforce.CUSTOM_DESC:
                            // Two tables in order: page descriptions with 16 as the third
                            // argument, then descriptions with 6. The shift between them brings
                            // the second table to index 0.
                            iDescIndex = Nforce.PopulateDescriptions(Nforce.customPageDesc, Nforce.customPageDesc.Length, 16, messageBuffer);
                            Array.Copy(messageBuffer, iDescIndex, messageBuffer, 0, payloadSize - iDescIndex);
                            iDescIndex = Nforce.PopulateDescriptions(Nforce.customDesc, Nforce.customDesc.Length, 6, messageBuffer);
                            break;
                        case cNforce.CUSTOM_CODES:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Nforce.PopulateCustomCodes(messageBuffer);
                            break;
                        case cNforce.CUSTOM_STRINGS:
                            // The strings must be loaded before LookUpCustomMessages runs, which
                            // is why the two calls come in this order.
                            iDescIndex = Nforce.PopulateDescriptions(Nforce.customStr, Nforce.customStr.Length, 20, messageBuffer);
                            Nforce.LookUpCustomMessages();
                            break;
                        case cNforce.COMMANDS:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            Nforce.GetCommands(messageBuffer);
                            break;
                        case cNforce.SPEEDO_SETUP:
                            // Decoded from the unswapped body.
                            SpeedSetupData = (SPEEDO_SETUP_DATA)StructArray.ByteArrayToStruct(typeof(SPEEDO_SETUP_DATA), messageBuffer);
                            break;
                        case cNforce.EVR_SYSTEM_FAULTS:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // Sixteen 4-byte entries from the swapped body. Each 16-bit value is
                            // assembled low byte first, so bytes 0x03, 0x00 give 3.
                            for (int i = 0; i < EvrSystemFaults.Length; i++)
                            {
                                EvrSystemFaults[i].active = (ushort)((messageBuffer[i * 4 + 1] << 8) + messageBuffer[i * 4]);
                                EvrSystemFaults[i].code = (ushort)((messageBuffer[i * 4 + 3] << 8) + messageBuffer[i * 4 + 2]);
                            }
                            break;
                        case cNforce.INJECTION_CONFIG:
                        case cNforce.INJECTION_CONFIG2:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // INJECTION_CONFIG and INJECTION_CONFIG2 replies share this packed
                            // 20-byte layout.
                            InjectionConfig = (INJECTION_CONFIG)StructArray.ByteArrayToStruct(typeof(INJECTION_CONFIG), messageBuffer);
                            break;
                        case cNforce.INJECTION_SIG_NAMES:
                            // 100 records of 32 bytes each: 30 name bytes and 2 type bytes.
                            // Array.Resize creates the element arrays on first use, and the body
                            // shifts 32 bytes per record.
                            for (int i = 0; i < InjectionSigNames.Length; i++)
                            {
                                Array.Resize(ref InjectionSigNames[i].name, 30);
                                Array.Resize(ref InjectionSigNames[i].sigType, 2);
                                Array.Copy(messageBuffer, 0, InjectionSigNames[i].name, 0, 30);
                                InjectionSigNames[i].sigType[0] = messageBuffer[30];
                                InjectionSigNames[i].sigType[1] = messageBuffer[31];
                                Array.Copy(messageBuffer, 32, messageBuffer, 0, payloadSize - 32);
                            }
                            break;
                        case cNforce.INJECTION_EVENT_NAMES:
                            // The whole body is also kept in Payload. Each of the 25 records is 22
                            // bytes, with a big-endian id in bytes 20 and 21, so 0x01, 0x02 gives
                            // 258.
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            for (int i = 0; i < InjectionEventNames.Length; i++)
                            {
                                Array.Resize(ref InjectionEventNames[i].name, 20);
                                Array.Copy(messageBuffer, 0, InjectionEventNames[i].name, 0, 20);
                                InjectionEventNames[i].id = (ushort)((messageBuffer[20] << 8) + messageBuffer[21]);
                                Array.Copy(messageBuffer, 22, messageBuffer, 0, payloadSize - 22);
                            }
                            break;
                        case cNforce.INJECTION_DATA_NAMES:
                            // Same 22-byte layout and Payload copy as the event names.
                            Array.Copy(messageBuffer, 0, Payload, 0, payloadSize - 8);
                            for (int i = 0; i < InjectionDataNames.Length; i++)
                            {
                                Array.Resize(ref InjectionDataNames[i].name, 20);
                                Array.Copy(messageBuffer, 0, InjectionDataNames[i].name, 0, 20);
                                InjectionDataNames[i].id = (ushort)((messageBuffer[20] << 8) + messageBuffer[21]);
                                Array.Copy(messageBuffer, 22, messageBuffer, 0, payloadSize - 22);
                            }
                            break;
                        case cNforce.EVENT_RECORDER_SIM:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            EventRecordersimData = (EVENT_RECORDER_SIM_DATA)StructArray.ByteArrayToStruct(typeof(EVENT_RECORDER_SIM_DATA), messageBuffer);
                            break;
                        case cNforce.GOV_PID:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // The PID, real-time data and setup replies below each replace the
                            // matching actuator struct from the swapped body.
                            m_Actuator.GovPidSettings = (CActuator.GOV_PID_SETTINGS)StructArray.ByteArrayToStruct(typeof(CActuator.GOV_PID_SETTINGS), messageBuffer);
                            break;
                        case cNforce.GOV_REAL_TIME_DATA:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            m_Actuator.GovData = (CActuator.GOV_DATA)StructArray.ByteArrayToStruct(typeof(CActuator.GOV_DATA), messageBuffer);
                            break;
                        case cNforce.GOV_SETUP:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            m_Actuator.GovSetup = (CActuator.GOV_SETUP)StructArray.ByteArrayToStruct(typeof(CActuator.GOV_SETUP), messageBuffer);
                            break;
                        case cNforce.GOV_ENG_CONFIG:   // new on 10/13/2011
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // The layout follows the configuration version. After a
                            // GOVERNOR_CONFIG_V2 request, and until the GOV_CONFIG_V2 handler
                            // runs, that version is 0 and the older layout is read.
                            if (m_Actuator.m_iConfigVersion == 2)
                            {
                                m_Actuator.GovEngConfigV2 = (CActuator.GOV_ENG_CONFIG_2)StructArray.ByteArrayToStruct(typeof(CActuator.GOV_ENG_CONFIG_2), messageBuffer);
                            }
                            else
                            {
                                m_Actuator.GovEngConfig = (CActuator.GOV_ENG_CONFIG)StructArray.ByteArrayToStruct(typeof(CActuator.GOV_ENG_CONFIG), messageBuffer);
                            }
                            break;
                        case cNforce.GOV_CONFIG_V2:
                            // Second body byte, read without a swap.
                            m_Actuator.m_iConfigVersion = messageBuffer[1];
                            break;
                        case cNforce.GOV_SIG_NAMES:
                        {
                            // For the listed firmware strings, the reply is parsed into a new
                            // ELVENO fault table; otherwise it goes into a new actuator fault
                            // table. Either way that table is replaced on every reply.
                            string gwFaults = CWinGovRealTimeLog.GetFWVersion();
                            if (gwFaults.Contains("820-0583") || gwFaults.Contains("820-0315") || gwFaults.Contains("820-0247"))
                            {
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            m_ElvenoFaultTable = new cElvenoFaultTable();
                            m_ElvenoFaultTable.Init();
                            // These firmware builds describe faults in the ELVENO table.
                            // m_ActuatorFaultTable is then left unset, and GOV_PAGE_FAULTS links
                            // whatever table it holds.
                            m_ElvenoFaultTable.Parse(messageBuffer, payloadSize);
                            break;
                        }
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            m_ActuatorFaultTable = new cActuatorFaultTable();
                            m_ActuatorFaultTable.Init();
                            m_ActuatorFaultTable.Parse(messageBuffer, payloadSize);
                            break;
                        }
                        case cNforce.GOV_PAGE_FAULTS:
                            // Parses the page of fault records, then gives the faults file and the
                            // faults object the actuator fault table from the last non-ELVENO
                            // GOV_SIG_NAMES reply, so that reply must be decoded first.
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            m_ActuatorFaults = new cActuatorFaults();
                            m_ActuatorFaults.Init();
                            m_ActuatorFaults.Parse(messageBuffer, payloadSize);
                            m_fileActuatorFaults.SetFaultTable(m_ActuatorFaultTable);
                            m_fileActuatorFaults.SetFaults(m_ActuatorFaults);
                            m_ActuatorFaults.SetFaultTable(m_ActuatorFaultTable);
                            break;
                        case cNforce.GOV_PAGE_SIG:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // Must arrive before either statistics page, because those handlers
                            // attach this table to the new statistics object.
                            m_ActuatorStatsTable = new cActuatorStatisticsTable();
                            m_ActuatorStatsTable.Init();
                            m_ActuatorStatsTable.Parse(messageBuffer, payloadSize);
                            break;
                        case cNforce.GOV_CONFIG_FILE_STAT_2:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // GOV_CONFIG_FILE_STAT_2 and GOV_CONFIG_FILE_STAT_2_PAGE are decoded
                            // identically, each replacing m_ActuatorStats.
                            m_ActuatorStats = new cActuatorStatistics();
                            m_ActuatorStats.Init();          
                            m_ActuatorStats.SetStatsTable(m_ActuatorStatsTable);
                            m_ActuatorStats.Parse(messageBuffer, payloadSize);
                            break;
                        case cNforce.GOV_CONFIG_FILE_STAT_2_PAGE:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            m_ActuatorStats = new cActuatorStatistics();
                            m_ActuatorStats.Init();
                            m_ActuatorStats.SetStatsTable(m_ActuatorStatsTable);
                            m_ActuatorStats.Parse(messageBuffer, payloadSize);
                            break;
                        case cNforce.GOV_CONFIG_FILE:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            // The LR page is parsed into m_ActuatorConfig, and its text is later
                            // read by both the log header and WriteActuatorSystemInfo.
                            m_ActuatorConfig.ParseLRConfig(messageBuffer, payloadSize);
                            break;
                        case cNforce.GOV_CONFIG_FILE_CONFIG_PAGE:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            m_ActuatorConfig.ParseActConfig(messageBuffer, payloadSize);

                            // The header is written once per log. The flag is set before any
                            // writing, so if a later step throws, for example because
                            // m_ActuatorFaults is still null, the outer catch logs it and the
                            // header is not attempted again for that log.
                            if (!CProtocolActuatorLog.Getheaderwritestatus())
                            {
                                CProtocolActuatorLog.Setheaderwritestatus(true);

                                int page_Size;

                            // The firmware version goes out as a fixed 12-character field, and
                            // page_Size starts at 16 plus those 12. A comma byte and the assembly
                            // version follow, then zeros up to 2112 bytes close the first page.
                            NALYSIS.GUI.Form1.WriteStringLengthToActuatorLog(m_Actuator.GetFWVersion(), 12);
                            page_Size = 16;
                            page_Size += 12;

                                //Write 8 bit rec type
                                NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x2c);
                                page_Size += 1;

                                //Write UI Software Revision
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog(aboutBox.AssemblyVersion);
                                page_Size += aboutBox.AssemblyVersion.Length;

                                //fill the reset of the page with zeros
                                for (int i = page_Size; i < 2112; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x00);
                                }

                                page_Size = 0;

                                //write labels for faults
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("Faults\n\r");             
                                // Each label's count must equal its character count, "Faults\n\r"
                                // being 8. If page_Size already reaches a section's limit, that
                                // section's padding loop writes nothing.
                                page_Size += 8;
                                for (int i = 0; i < m_ActuatorFaults.GetHeaderCount(); i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(m_ActuatorFaults.GetHeaderDesc(i));
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x2c);
                                    page_Size += m_ActuatorFaults.GetHeaderDesc(i).Length;
                                    page_Size += 1;
                                }

                                //write the fault information
                                for (int j = 0; j < m_ActuatorFaults.GetDataCount(); j++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(m_ActuatorFaults.GetData(j));
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x2c);
                                    page_Size += m_ActuatorFaults.GetData(j).Length;
                                    page_Size += 1;
                                }

                                //fill the reset of the pages with zeros
                                for (int i = page_Size; i < (cNforce.FILE_REC_SIZE_LIMIT * 3); i++)
                                {
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x00);
                                }

                                // The faults section above is padded to three times
                                // cNforce.FILE_REC_SIZE_LIMIT, counting from its label.
                                page_Size = 0;

                                //write labels for timers
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("Stat Timers\n\r");
                                // The statistics page holds timer, counter and date lines, then
                                // PID lines, written without separators and padded to 2112 bytes.
                                page_Size += 13;
                                //write statistics timers
                                List<string> timerData = m_ActuatorStats.GetTimerData();
                                for (int i = 0; i < timerData.Count; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(timerData[i]);
                                    page_Size += timerData[i].Length;
                                }

                                //write labels for counters
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("Stat Counters\n\r");
                                page_Size += 15;
                                //write statistics counters
                                List<string> counterData = m_ActuatorStats.GetCounterData();
                                for (int i = 0; i < counterData.Count; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(counterData[i]);
                                    page_Size += counterData[i].Length;
                                }

                                //write labels for timestamps
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("Stat Dates\n\r");
                                page_Size += 12;
                                //write statistics dates
                                List<string> dateData = m_ActuatorStats.GetDateData();
                                for (int i = 0; i < dateData.Count; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(dateData[i]);
                                    page_Size += dateData[i].Length;
                                }

                                //write labels for PID Settings
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("PID Settings\n\r");
                                page_Size += 14;
                                //write PID Setting Data
                                List<string> pidData = m_Actuator.GetPIDData();
                                for (int i = 0; i < pidData.Count; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(pidData[i]);
                                    page_Size += pidData[i].Length;
                                }
                                //fill the reset of the page with zeros
                                for (int i = page_Size; i < 2112; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x00);
                                }

                                // The last section holds engine, LR and actuator configuration
                                // text, padded to twice FILE_REC_SIZE_LIMIT.
                                page_Size = 0;

                                //write labels for engine configuration
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("Eng Config\n\r");
                                page_Size += 12;
                                //write engine configuration data
                                List<string> engConfigData = m_Actuator.GetEngConfigData();
                                for (int i = 0; i < engConfigData.Count; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(engConfigData[i]);
                                    page_Size += engConfigData[i].Length;
                                }

                                //write labels for lr engine configuration
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("LR Config\n\r");
                                page_Size += 11;
                                //write engine configuration data
                                List<string> lrConfigData = m_ActuatorConfig.GetLRConfigData();
                                for (int i = 0; i < lrConfigData.Count; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(lrConfigData[i]);
                                    page_Size += lrConfigData[i].Length;
                                }

                                //write labels for actuator engine configuration
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("Act Config\n\r");
                                page_Size += 12;
                                //write actuator configuration data
                                List<string> configData = m_ActuatorConfig.GetActConfigData();
                                for (int i = 0; i < configData.Count; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(configData[i]);
                                    page_Size += configData[i].Length;
                                }

                                //fill the reset of the page with zeros
                                for (int i = page_Size; i < (cNforce.FILE_REC_SIZE_LIMIT * 2); i++)
                                {
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x00);
                                }
                            }
                            break;

                        case cNforce.GOV_CONFIG_FILE_ELVENO_CONFIG_PAGE:
                            messageBuffer = StructArray.SwapByteArray16(messageBuffer);
                            m_ActuatorConfig.ParseElvenoConfig(messageBuffer, payloadSize);
                            // ELVENO variant of the summary written above, once per log. It reads
                            // m_ElvenoFaultTable, so the ELVENO GOV_SIG_NAMES reply must already have
                            // arrived.
                            if (!CProtocolActuatorLog.Getheaderwritestatus())
                            {
                                CProtocolActuatorLog.Setheaderwritestatus(true);

                                // The first page matches the non-ELVENO header. The second lists
                                // the ELVENO fault table header and rows, padded to 2112 bytes.
                                // The third holds the ELVENO configuration text, padded to three
                                // times FILE_REC_SIZE_LIMIT.
                                int page_Size;

                                NALYSIS.GUI.Form1.WriteStringLengthToActuatorLog(m_Actuator.GetFWVersion(), 12);
                                page_Size = 16;
                                page_Size += 12;

                                //Write 8 bit rec type
                                NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x2c);
                                page_Size += 1;

                                //Write UI Software Revision
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog(aboutBox.AssemblyVersion);
                                page_Size += aboutBox.AssemblyVersion.Length;

                                //fill the reset of the page with zeros
                                for (int i = page_Size; i < 2112; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x00);
                                }

                                page_Size = 0;

                                //write labels for faults
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("Fault Names\n\r");
                                page_Size += 13;
                                for (int i = 0; i < m_ElvenoFaultTable.GetHeaderCount(); i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(m_ElvenoFaultTable.GetHeaderDesc(i));
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x2c);
                                    page_Size += m_ElvenoFaultTable.GetHeaderDesc(i).Length;
                                    page_Size += 1;
                                }

                                //write the fault information
                                for (int j = 0; j < m_ElvenoFaultTable.GetDataCount(); j++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(m_ElvenoFaultTable.GetData(j));
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x2c);
                                    m_ElvenoFaultTable.GetData(j);
                                    page_Size += m_ElvenoFaultTable.GetData(j).Length;
                                    page_Size += 1;
                                }

                                //fill the reset of the page with zeros
                                for (int i = page_Size; i < 2112; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x00);
                                }

                                page_Size = 0;
       
                                //write labels for elveno configurattion
                                NALYSIS.GUI.Form1.WriteStringToActuatorLog("ELVENO Config\n\r");
                                page_Size += 15;
                                //write engine configuration data
                                List<string> elvenoConfigData = m_ActuatorConfig.GetElvenoConfigData();
                                for (int i = 0; i < elvenoConfigData.Count; i++)
                                {
                                    NALYSIS.GUI.Form1.WriteStringToActuatorLog(elvenoConfigData[i]);
                                    page_Size += elvenoConfigData[i].Length;
                                }

                                //fill the reset of the page with zeros
                                for (int i = page_Size; i < (cNforce.FILE_REC_SIZE_LIMIT * 3); i++)
                                {
                                    NALYSIS.GUI.Form1.WriteByteToActuatorLog(0x00);
                                }
                                
                            }
                            break;
                        // Unknown response codes are ignored, but GetMessage still returns true
                        // for them.
                        default :
                            break;
                    }
                }
               catch(Exception e)
                {
                    // Any handler exception lands here: the frame length goes to the error log,
                    // the exception goes to the console, and the method still returns true.
                    CErrorLog logger = new CErrorLog(); logger.Write("Payload = " + payloadSize);
                    System.Console.WriteLine(e.ToString());
                }           

                return Status;
            }

            public cActuatorConfig GetActuatorConfig() 
            {
                return m_ActuatorConfig;
            }

            /// <summary>
            /// Writes the same sections as the log header as text lines: firmware version, fault
            /// headers joined by commas, one line per fault, then statistics, PID, engine, LR and
            /// actuator configuration, each followed by a blank line. It needs the fault and
            /// statistics replies first. Any exception, including a null reference from a missing
            /// reply, shows the same "Cannot Open" message box.
            /// </summary>
            public void WriteActuatorSystemInfo(string sFilePath_) 
            {
                try 
                {
                    //open document to write as a comma delimeted csv
                    StreamWriter sw = new StreamWriter(sFilePath_, false);

                    // The writer was opened with append false, so any earlier content of the file
                    // is replaced.
                    sw.WriteLine(m_Actuator.GetFWVersion());

                    sw.WriteLine("Faults");
                    //write labels for faults
                    for (int i = 0; i < m_ActuatorFaults.GetHeaderCount(); i++) 
                    {
                        sw.Write(m_ActuatorFaults.GetHeaderDesc(i) + ",");
                    }
                    sw.WriteLine();

                    for (int i = 0; i < m_ActuatorFaults.GetDataCount(); i++) 
                    {
                        string fault = m_ActuatorFaults.GetData(i);
                        sw.WriteLine(fault);
                    }
                    sw.WriteLine();

                    //get measured values
                    List<string> timerData = m_ActuatorStats.GetTimerData();
                    List<string> counterData = m_ActuatorStats.GetCounterData();
                    List<string> dateData = m_ActuatorStats.GetDateData();

                    sw.WriteLine("Stat Timers");
                        //write statistics timers
                        for (int i = 0; i < timerData.Count; i++) 
                        {
                            sw.WriteLine(timerData[i]);
                        }
                        sw.WriteLine();
                        sw.WriteLine("Stat Counters");
                        //write statistics counters
                        for (int i = 0; i < counterData.Count; i++) 
                        {
                            sw.WriteLine(counterData[i]);
                        }
                        sw.WriteLine();
                        sw.WriteLine("Stat Dates");
                        //write statistics dates
                        for (int i = 0; i < dateData.Count; i++) 
                        {
                            sw.WriteLine(dateData[i]);
                        }
                        sw.WriteLine();
                    
                    sw.WriteLine("PID Settings");
                        //write governor data
                        List<string> pidData = m_Actuator.GetPIDData();
                        for (int i = 0; i < pidData.Count; i++) 
                        {
                            sw.WriteLine(pidData[i]);
                        }
                        sw.WriteLine();
                        //write engine configuration data
                        
                    sw.WriteLine("Eng Config");
                        List<string> engConfigData = m_Actuator.GetEngConfigData();
                        for (int i = 0; i < engConfigData.Count; i++) 
                        {
                            sw.WriteLine(engConfigData[i]);
                        }
                        sw.WriteLine();
                        //write engine configuration data
                        
                    sw.WriteLine("LR Config");

                        List<string> lrConfigData = m_ActuatorConfig.GetLRConfigData();
                        for (int i = 0; i < lrConfigData.Count; i++) 
                        {
                            sw.WriteLine(lrConfigData[i]);
                        }
                        sw.WriteLine();
                         //write actuator configuration data
                        
                    sw.WriteLine("Act Config");
                        List<string> configData = m_ActuatorConfig.GetActConfigData();
                        for (int i = 0; i < configData.Count; i++) 
                        {
                            sw.WriteLine(configData[i]);
                        }
                        sw.WriteLine();
                         //close the stream
                    
                    
                    sw.Close();
                }
                catch (Exception e) 
                {
                    MessageBox.Show("Cannot Open " + sFilePath_ + " Please make sure the document exists here. " + e.Message);
                }
            }

            public string GetCOMPort() 
            {
                return m_sCOMNumber;
            }

            public string GetBaudRate() 
            {
                return m_sBaudRate;
            }

            /// <summary>
            /// Both strings are stored before conversion, so GetCOMPort and GetBaudRate report them
            /// even if opening fails. A non-numeric baud string makes Convert.ToInt32 throw to the
            /// caller. The returned string is whatever serialFd.OpenPort reports.
            /// </summary>
            public string OpenPort(string comStr, string baudStr)
            {
                //get the com string, the baud, save the values to the propreties
                
                m_sCOMNumber = comStr;
                m_sBaudRate = baudStr;

                //convert values to int
                int baud = Convert.ToInt32(baudStr);

                return serialFd.OpenPort((int)CSERIAL_BUS.SBUS,  baud, comStr); 
            }

            public void ClosePort()
            {
                serialFd.ClosePort((int)CPort.COM1);
            }

            /// <summary>
            /// MsgThread and the string overload of SendNforceCommand call this before sending.
            /// </summary>
            public bool CheckPort()
            {
                return serialFd.CheckPort((int)CPort.COM1);
            }

            /// <summary>
            /// Decodes a stats block from aBuf without a byte swap, and fills only the layout
            /// selected, leaving the other unchanged. GetMessage, by contrast, fills both.
            /// </summary>
            public void PopulateStats(byte[] aBuf, bool bIsNewMethod_) 
            {
                if (bIsNewMethod_)
                {
                    SystemStats = (SYSTEM_STATS)StructArray.ByteArrayToStruct(typeof(SYSTEM_STATS), aBuf);
                }
                else 
                {
                    SystemStatsV0 = (SYSTEM_STATS_V0)StructArray.ByteArrayToStruct(typeof(SYSTEM_STATS_V0), aBuf);
                }
            }

            /// <summary>
            /// Fills both parameter views from the same unswapped bytes, as GetMessage does after
            /// its swap.
            /// </summary>
            public void PopulateParams(byte[] aBuf)
            {
                SystemParameters = (SYSTEM_PARAMETERS)StructArray.ByteArrayToStruct(typeof(SYSTEM_PARAMETERS), aBuf);
                SystemParametersV0 = (SYSTEM_PARAMETERS_V0)StructArray.ByteArrayToStruct(typeof(SYSTEM_PARAMETERS_V0), aBuf);
            }

            public void SetDownloadPageInfo(ref CDownloadPageInfo val_)
            {
                m_DownloadPageInfo = val_;
            }

            /// <summary>
            /// Returns the date strings stored from the filter dialog at the end of a GOV_DATA
            /// download.
            /// </summary>
            public void GetDownloadDateRange(out String sStartVal_, out String sEndVal_)
            {
                m_DownloadPageInfoActuator.GetDateRange(out sStartVal_, out sEndVal_);
            }

            public CDownloadPageInfoActuator GetActuatorDownloadInfo()
            {
                return m_DownloadPageInfoActuator;
            }
        }
            #endregion
}
