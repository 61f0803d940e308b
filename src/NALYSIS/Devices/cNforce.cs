/*
 * Decodes byte buffers from an nForce unit into the public structs, arrays and display strings
 * that the rest of the program reads. The Get methods rebuild a whole struct from a buffer through
 * StructArray. The Populate methods call them first and then re-read chosen fields byte by byte,
 * building each value least significant byte first. The LookUp methods turn numeric codes into the
 * string fields NlimitStr, ThrottleStr, EngineStr, ExcitationStr and customStr. The fault section
 * keeps static code and file-position tables shared by all instances: GetFaultStrings or
 * GetParsefileFaultStrings has to fill them before GetFaultDescription can find anything.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using NALYSIS.FileIO;
using STRUCTARRAY;

namespace NALYSIS.Devices
{
    public partial class cNforce
    {
        #region Constants

        public const int SETUP_SPARES = 3;

        /// <summary>
        /// Overspeed bounds; the default sits at the upper bound, 73.
        /// </summary>
        public const int MIN_OVERSPEED = 5;
        public const int MAX_OVERSPEED = 73;
        public const int DEFAULT_OVERSPEED = 73;
		
		/// <summary>
		/// Idle limit timer bounds; the default of 9000 lies inside the 3000 to 72000 range.
		/// </summary>
		public const int MIN_IDLE_LIMIT_TIMER = 3000;
        public const int MAX_IDLE_LIMIT_TIMER = 72000;
        public const int DEFAULT_IDLE_LIMIT_TIMER = 9000;
        #endregion

        /// <summary>
        /// Two fixed 32-entry counter tables; the SizeConst values give the struct a fixed
        /// marshalled size, so the buffer given to GetCanbus has to cover both arrays.
        /// </summary>
        public struct NFORCE_CANBUS_ACCESS
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] faultCnt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] okCnt;
        };

        /// <summary>
        /// Filled field by field by GetCanMailBox rather than by marshalling, from 10 bytes per
        /// entry: 2 for stdmSgid, then 4 for mdh, then 4 for mdl.
        /// </summary>
        public struct NFORCE_CANBUS_MAILBOX
        {
            public ushort stdmSgid;
            public uint mdh;
            public uint mdl;
        };

        /// <summary>
        /// Four ushort words followed by eight valid/value feedback pairs, filled as one block by
        /// GetCommands.
        /// </summary>
        public struct NFORCE_COMMANDS
        {
            public ushort btnPress;
            public ushort currentPage;
            public ushort spare1;
            public ushort spare2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public NFORCE_FEEDBACK[] feedback;

        };

        /// <summary>
        /// Filled by PopulateCustomCodes from 6 bytes per entry; txtCode indexes the message list
        /// that LookUpCustomMessages uses.
        /// </summary>
        public struct NFORCE_CUSTOM_CODES
        {
            public ushort condition;
            public ushort dataType;
            public ushort page;
            public ushort txtCode;
        };

        /// <summary>
        /// Filled by PopulateCustomData, which unpacks page, dataType and condition from one 32-bit
        /// header word and then sign- or zero-extends data according to dataType.
        /// </summary>
        public struct NFORCE_CUSTOM_DATA
        {
            public ushort condition;
            public ushort dataType;
            public uint page;
            public int data;
        };

        public struct NFORCE_FEEDBACK
        {
            public ushort valid;
            public ushort value;
        };

        public struct NFORCE_FLASH_INFO
        {
            public ushort bankMarkerID;
            public ushort bankDeviceID;
            public ushort bankStatus;
            public ushort bankReady;
            public ushort bankUpperFailID;
            public ushort bankUpperFailStatus;
            public ushort bankUpperWriteProtectOff;
            public ushort bankLowerFailID;
            public ushort bankLowerFailStatus;
            public ushort bankLowerWriteProtectOff;
            public ushort bankBadBlockIndex;
            public ushort bankPageIndex0;
            public ushort bankPageIndex1;
            public ushort bankEnabled;
            public ushort bankStart;
            public ushort bankEnd;
            public ushort currentOp;
            public ushort opStatus;
            public ushort opFlag;
        };

        public struct NFORCE_FLASH_ORG_INFO
        {
            public ushort deviceId;
            public ushort makerId;
            public ushort nbrDevices;
            public ushort pgsPerBlock;
            public ushort blockPerDevice;
            public ushort bytesPerPg;
            public ushort addrClockCycles;
            public ushort status;
            public uint bytesPerBlock;
            public uint bytesPerDevice;
        };

        /// <summary>
        /// The three char-typed arrays hold one character per ushort element, so fwVer takes 20
        /// bytes of the buffer, not 10.
        /// </summary>
        public struct NFORCE_GENERAL_STATS	// offset: 0x700
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] fwVer;			// type: char                                                                    
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] locoId;			// type: char
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public ushort[] customerId;		// type: char
            public ushort wheelDia;		// type: unsigned short
            public uint moduleRunTime;	// type: unsigned long
            public ushort isolateIn;		// type: unsigned short
            public ushort throttle;		// type: unsigned short
            public int wattTenthSeconds;	// type: long
            public uint shortParallelKWH;	// type: unsigned long
            public ushort shortN8ParallelMinPower;
            public ushort shortN8ParallelMaxPower;
            public uint lifeParallelKWH;
            public ushort lifeN8ParallelMinPower;
            public ushort lifeN8ParallelMaxPower;
        };

        public struct NFORCE_IDLE_LIMIT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public ushort[] violations;		// type: unsigned short	9 to 14                                                            
            public ushort SystemState;		// type: unsigned short	STANDBY = 0, PRESHUT, SHUTDOWN, RESTART, DISABLED  = 4
            public ushort RclActive;		// type: unsigned short
            public ushort Fwdmu8TIn;		// type: unsigned short
            public ushort FPCRIn;		// type: unsigned short
            public ushort Revmu9TIn;		// type: unsigned short
            public ushort GFmu6TIn;		// type: unsigned short
            public ushort IsolateIn;		// type: unsigned short
            public ushort Throttle;		// type: unsigned short
            public ushort Buzzer;		// type: unsigned short
            public ushort LSCOut;		// type: unsigned short
            public ushort AcReset_In;		// type: unsigned short
            public ushort LoadShed_In;		// type: unsigned short                                                           
            public int MRpressure;		// type: short
            public int BCpressure;		// type: short
            public int CTD_In;			// type: short
            public int AmbAirTemp;		// type: short
            public int BatteryVolts;		// type: short
            public uint IdleTimer;		// type: long
        };

        public struct NFORCE_IDRV
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public uint[] analogInput;	// type: unsigned long
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public uint[] iIn;		// type: unsigned long
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public ushort[] iInFault;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public uint[] offset;		// type: unsigned long
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public uint[] m1;		// type: unsigned long
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public uint[] m2;		// type: unsigned long
        };

        public struct NFORCE_LOG_INFO	// offset: 0x1200
        {
            public uint wrapAddr;	// type: unsigned long
            public uint address;		// type: unsigned long
            public ushort logReady;	// type: unsigned short
            public ushort logErase;	// type: unsigned short
            public uint logEnd;		// type: unsigned long
            public uint logStart;	// type: unsigned long
            public ushort packetSize;	// type: unsigned short
            public ushort logType;	// type: unsigned short
            public ushort machState;	// type: unsigned short
            public uint stats;	// type: unsigned long
        };

        /// <summary>
        /// The array lengths set here are the loop bounds PopulateRtd uses for type 1 buffers; the
        /// other buffer type fills shorter prefixes of the same arrays.
        /// </summary>
        public struct NFORCE_RTD	// offset: 0x440
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public ushort[] rtcStamp;	// type: unsigned short
            public uint systemStamp;	// type: unsigned long
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public short[] dspAnaIn;	// type: short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] dspSpdIn;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] dspAnaOut;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public uint[] ioDigIn;	// type: unsigned long
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public ushort[] ioDigOut;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public short[] ioAnaIn;	// type: int
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public short[] psAnaIn;	// type: int
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] psAnaOut;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] systemMessages;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] activeFaults;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public short[] systemAna;	// type: int
            public short queIn;		// type: short
            public short queOut;		// type: short
        };

        /// <summary>
        /// Per-channel flags for the matching arrays of NFORCE_RTD; ioDigIn has 32 × 12 = 384
        /// entries, which is 32 for each of the 12 uint words of NFORCE_RTD.ioDigIn, and ioDigOut
        /// has 16 for each of its 12 ushort words.
        /// </summary>
        public struct NFORCE_RTD_FLAGS
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public ushort[] dspAnaIn;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] dspSpdIn;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] dspAnaOut;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (32 * 12))]
            public ushort[] ioDigIn;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (16 * 12))]
            public ushort[] ioDigOut;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public ushort[] ioAnaIn;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public ushort[] psAnaIn;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] psAnaOut;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ushort[] sysMsg;		// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] sysFaults;	// type: unsigned short
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public ushort[] sysAna;		// type: unsigned short
            public short units;			// type: unsigned short
        };

        /// <summary>
        /// Up to 99 bad block numbers, followed by the count and the key and driver words.
        /// </summary>
        public struct FLASH_BAD_BLOCK_TABLE
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
            public ushort[] blockNbr;	// type: unsigned short
            public ushort nbrBadBlocks;	// type: unsigned short
            public ushort key1;		// type: unsigned short
            public ushort key2;		// type: unsigned short
            public ushort flashDriverLm;	// type: unsigned short
            public ushort flashDriverFd;	// type: unsigned short
            public ushort flashDriverHi;	// type: unsigned short
        };
        #region EXCITATION STATES



        /// <summary>
        /// The members take consecutive values from 0, so EXC_LIMIT_SS is 19, EXC_LIMIT_WS_TMI_5 is
        /// 25 and NUM_EXC_LIMITS is 45; LookUpExcitationStates compares the incoming code against
        /// these values cast to ushort.
        /// </summary>
        private enum EXCITATION_STATES
        {
            EXC_LIMIT_NONE = 0,
            EXC_LIMIT_TMI,
            EXC_LIMIT_TKW,
            EXC_LIMIT_WS_TMI_1,
            EXC_LIMIT_WS_TMI_2,
            EXC_LIMIT_WS_TMI_3,
            EXC_LIMIT_WS_TMI_4,
            EXC_LIMIT_WS_TMV_1,
            EXC_LIMIT_WS_TMV_2,
            EXC_LIMIT_WS_TMV_3,
            EXC_LIMIT_TMV,
            EXC_LIMIT_RPM1,
            EXC_LIMIT_RPM2,
            EXC_LIMIT_MGV,
            EXC_LIMIT_MGA,
            EXC_LIMIT_MGFA,
            EXC_LIMIT_WSLIDE,
            EXC_LIMIT_WSYNCH,
            EXC_LIMIT_GRID_I,
            EXC_LIMIT_SS,		// 19
            EXC_LIMIT_WSMGV,
            EXC_LIMIT_WSTMI,
            EXC_LIMIT_WSDBSPRD,
            EXC_LIMIT_OVERSPEED,
            EXC_LIMIT_MR,
            EXC_LIMIT_WS_TMI_5,	// 25
            EXC_LIMIT_BARO1,
            EXC_LIMIT_BARO2,
            EXC_LIMIT_BARO3,
            EXC_LIMIT_BARO4,
            EXC_LIMIT_VSPRD,		// 30
            EXC_LIMIT_DESAT,
            EXC_LIMIT_RPM3,
            EXC_LIMIT_CTF,
            EXC_LIMIT_ACC,		// 34
            EXC_LIMIT_BHP1,		// 35
            EXC_LIMIT_BHP2,
            EXC_LIMIT_BHP3,
            EXC_LIMIT_WS8,
            EXC_LIMIT_WS_TMI_6,		// 39
            EXC_LIMIT_WSYNCH1,
            EXC_LIMIT_WSYNCH2,
            EXC_LIMIT_WSYNCH3,
            EXC_LIMIT_WSYNCH4,
            EXC_LIMIT_WSYNCH5,		// 44
            NUM_EXC_LIMITS
        };
        #endregion EXCITATION STATES

        /// <summary>
        /// 32 entries; GetCanMailBox loops over this Length at 10 bytes each, so it reads 320 bytes
        /// of its buffer.
        /// </summary>
        public cNforce.NFORCE_CANBUS_MAILBOX[] canbusMailbox = new cNforce.NFORCE_CANBUS_MAILBOX[32];
        /// <summary>
        /// 200 entries at 8 bytes each, so PopulateCustomData reads 1600 bytes.
        /// </summary>
        public cNforce.NFORCE_CUSTOM_DATA[] customData = new cNforce.NFORCE_CUSTOM_DATA[200];
        /// <summary>
        /// 200 entries at 6 bytes each, so PopulateCustomCodes reads 1200 bytes.
        /// </summary>
        public cNforce.NFORCE_CUSTOM_CODES[] customCodes = new cNforce.NFORCE_CUSTOM_CODES[200];
        public cNforce.NFORCE_COMMANDS commands;
        public cNforce.NFORCE_RTD rtd;
        /// <summary>
        /// LookUpNlimtStates reads sysMsg from this struct, so GetRtdShowFlags has to fill it
        /// first; before that the array is null.
        /// </summary>
        public cNforce.NFORCE_RTD_FLAGS rtdShowFlags;
        public cNforce.NFORCE_GENERAL_STATS generalStats;
        public cNforce.NFORCE_CANBUS_ACCESS canbusAccess;
        public cNforce.NFORCE_IDRV idrv;
        public cNforce.NFORCE_IDLE_LIMIT idleLimit;
        public cNforce.NFORCE_FLASH_INFO bank1FlashInfo;
        public cNforce.NFORCE_FLASH_INFO bank2FlashInfo;
        public cNforce.NFORCE_LOG_INFO FaultLogInfo;
        public cNforce.NFORCE_LOG_INFO EplLogInfo;
        public cNforce.NFORCE_FLASH_ORG_INFO FlashOrganization;
        public cNforce.FLASH_BAD_BLOCK_TABLE FlashBbTable;
        public cNforce.NFORCE_LOG_INFO IntegratedEVRInfo;
        /// <summary>
        /// Description strings sized to match the RTD arrays of the same names;
        /// PopulateDescriptions can fill such an array from a NUL-separated buffer.
        /// </summary>
        public string[] rtdDesDspAnaIn = new string[100];
        public string[] rtdDesDspSpdIn = new string[4];
        public string[] rtdDesDspAnaOut = new string[10];
        public string[] rtdDesIoAnaIn = new string[24];
        public string[] rtdDesPsAnaIn = new string[16];
        public string[] rtdDesPsAnaOut = new string[10];
        public string[] rtdDesSystemAna = new string[16];
        public string[] rtdDesSystemMsg = new string[10];
        public string[] rtdDesFaults = new string[5];
        /// <summary>
        /// 32 × 8 = 256 entries, fewer than the 384 flags in rtdShowFlags.ioDigIn.
        /// </summary>
        public string[] rtdDesIoDigIn = new string[32 * 8];
        public string[] rtdDesIoDigOut = new string[16 * 12];
        public string[] excitation = new string[5];
        public string[] faults = new string[20];
        public string[] customPageDesc = new string[8];
        public string[] customDesc = new string[200];
        /// <summary>
        /// Display text for each custom code; LookUpCustomMessages fills only entries that hold an
        /// empty string.
        /// </summary>
        public string[] customStr = new string[200];
        public string NlimitStr;
        public string ThrottleStr;
        public string EngineStr;
        public string ExcitationStr;
        public int NbrActiveFaults;
        /// <summary>
        /// Indexed directly by NFORCE_CUSTOM_CODES.txtCode, so the order of the Add calls in
        /// PopulateList fixes which code gives which text.
        /// </summary>
        private List<string> MsgList = new List<string>();
        /// <summary>
        /// Clearing first keeps the list at 18 entries however often it is called, so valid text
        /// codes stay 0 to 17.
        /// </summary>
        private void PopulateList()
        {
            MsgList.Clear();
            MsgList.Add("ENGINE WATER TEMPERATURE IS TOO HIGH");
            MsgList.Add("PUT ISOLATION SWITCH IN ISOLATE");
            MsgList.Add("PLACE THROTTLE IN 1 WITH GF SWITCH UP");
            MsgList.Add("PCS IS NOT READY");
            MsgList.Add("ENGINE MUST BE RUNNING");
            MsgList.Add("LOCOMOTIVE IS MOVING");
            MsgList.Add("ALL MOTORS MUST BE CUTIN");
            MsgList.Add("PLACE REVERSER IN NEUTRAL POSITION");
            MsgList.Add("CORRECT NFORCE SYSTEM BOARD FAULTS");
            MsgList.Add("PUT ISOLATION SWITCH IN RUN POSITION ");
            MsgList.Add("THROTTLE IS NOT IN IDLE");
            MsgList.Add("POWER CONTACTORS MUST BE DROPPED");
            MsgList.Add("SHUT DOWN ENGINE");
            MsgList.Add("PLACE REVERSER IN FORWARD POSITION");
            MsgList.Add("ALTERNATE TEST ALREADY IN PROGRESS");
            MsgList.Add("LOAD TEST SWITCH MUST BE TURNED ON");
            MsgList.Add("PLEASE APPLY SPRING PARK BRAKES");
            MsgList.Add("TEST IS NOT AVAILABLE IN THIS APPLICATION");
        }

        #region GET FUNCTIONS

        // Function to get RTD
        public void GetRtd(params byte[] tempBuf)
        {
            // Replaces the whole rtd struct, arrays included; PopulateRtd relies on this call to
            // create the arrays before it writes into them.
            rtd = (NFORCE_RTD)StructArray.ByteArrayToStruct(typeof(NFORCE_RTD), tempBuf);
        }
        // Function to get RTD Description flags
        public void GetRtdShowFlags(params byte[] tempBuf)
        {
            // Must run before LookUpNlimtStates, which reads sysMsg[2] from the result.
            rtdShowFlags = (NFORCE_RTD_FLAGS)StructArray.ByteArrayToStruct(
                typeof(NFORCE_RTD_FLAGS), tempBuf);
        }
        // Function to get General Control Area: Fw Ver, parallel kWh
        public void GetGeneralStats(params byte[] tempBuf)
        {
            generalStats = (NFORCE_GENERAL_STATS)StructArray.ByteArrayToStruct(
                  typeof(NFORCE_GENERAL_STATS), tempBuf);
        }
        // Function to get CanBus statistics
        public void GetCanbus(params byte[] tempBuf)
        {
            canbusAccess = (NFORCE_CANBUS_ACCESS)StructArray.ByteArrayToStruct(
                 typeof(NFORCE_CANBUS_ACCESS), tempBuf);
        }
        // Function to get CanBus mailbox
        public void GetCanMailBox(params byte[] tempBuf)
        {
            // Entry i takes bytes i*10 to i*10+9. For entry 1, bytes 10 and 11 holding 0x34 and
            // 0x12 give stdmSgid 0x1234, so the buffer needs at least 320 bytes or an
            // IndexOutOfRangeException is thrown.
            for (int i = 0; i < canbusMailbox.Length; i++)
            {
                canbusMailbox[i].stdmSgid = (ushort)((tempBuf[1 + (i * 10)] << 8) | tempBuf[0 + (i * 10)]);
                // mdh comes from bytes 2 to 5 of the entry, with byte 5 most significant: bytes 78
                // 56 34 12 give 0x12345678. The shifts happen on int, and the cast to uint keeps
                // the bit pattern when byte 5 has its top bit set.
                canbusMailbox[i].mdh = (uint)((tempBuf[5 + (i * 10)] << 24) | (tempBuf[4 + (i * 10)] << 16) | (tempBuf[3 + (i * 10)] << 8) | (tempBuf[2 + (i * 10)] << 0));
                canbusMailbox[i].mdl = (uint)((tempBuf[9 + (i * 10)] << 24) | (tempBuf[8 + (i * 10)] << 16) | (tempBuf[7 + (i * 10)] << 8) | (tempBuf[6 + (i * 10)] << 0));
            }
        }
        // Function to get Integrated Drive
        public void GetIdrv(params byte[] tempBuf)
        {
            idrv = (NFORCE_IDRV)StructArray.ByteArrayToStruct(
                typeof(NFORCE_IDRV), tempBuf);
        }
        // Function to get Idle Timer status
        public void GetIdleLimiting(params byte[] tempBuf)
        {
            idleLimit = (NFORCE_IDLE_LIMIT)StructArray.ByteArrayToStruct(
                typeof(NFORCE_IDLE_LIMIT), tempBuf);
        }
        // Function to get General Commands
        public void GetCommands(params byte[] tempBuf)
        {
            commands = (NFORCE_COMMANDS)StructArray.ByteArrayToStruct(
                typeof(NFORCE_COMMANDS), tempBuf);
        }
        // Function to get Bank 1 info for Fault Log
        public void GetBank1Info(params byte[] tempBuf)
        {
            // The buffer fills FaultLogInfo; bank1FlashInfo is not changed by this method.
            FaultLogInfo = (NFORCE_LOG_INFO)StructArray.ByteArrayToStruct(
                typeof(NFORCE_LOG_INFO), tempBuf);
        }
        // Function to get Bank 2 info for Fault Log
        public void GetBank2Info(params byte[] tempBuf)
        {
            // The buffer fills EplLogInfo; bank2FlashInfo is not changed by this method.
            EplLogInfo = (NFORCE_LOG_INFO)StructArray.ByteArrayToStruct(
                typeof(NFORCE_LOG_INFO), tempBuf);
        }
        // Function to get Deal and Flash Organization
        public void GetFlashOrg(params byte[] tempBuf)
        {
            FlashOrganization = (NFORCE_FLASH_ORG_INFO)StructArray.ByteArrayToStruct(
                typeof(NFORCE_FLASH_ORG_INFO), tempBuf);
        }
        // Function to get Flash bad block table
        public void GetFlashBbTable(params byte[] tempBuf)
        {
            FlashBbTable = (FLASH_BAD_BLOCK_TABLE)StructArray.ByteArrayToStruct(
                typeof(FLASH_BAD_BLOCK_TABLE), tempBuf);
        }
        // Function to get Integrated EVR Info
        public void GetIntegratedEVRInfo(params byte[] tempBuf)
        {
            IntegratedEVRInfo = (NFORCE_LOG_INFO)StructArray.ByteArrayToStruct(
                typeof(NFORCE_LOG_INFO), tempBuf);
        }
        #endregion GET FUNCTIONS

        #region POPULATE FUNCTIONS

        // Function to populate RTD Values: In/Out analogs, digitals, system
        public void PopulateRtd(ushort type, params byte[] rxBuffer)
        {
            // After the block conversion, every field is read again from offset 0 as packed
            // little-endian values in declared order, so the values written below replace what
            // GetRtd produced.
            GetRtd(rxBuffer);

            // tempIndex is the running byte offset into rxBuffer; each loop advances it by the
            // size of the element it reads.
            int tempIndex = 0;
            int j = 0;

            // 13 words take bytes 0 to 25, then systemStamp takes bytes 26 to 29, leaving
            // tempIndex at 30 for both buffer types.
            for (j = 0; j < rtd.rtcStamp.Length; j++)
            {
                rtd.rtcStamp[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                    (rxBuffer[tempIndex]));
                tempIndex += 2;
            }
            rtd.systemStamp = (uint)(
                ((uint)rxBuffer[tempIndex + 3] << 24) | ((uint)rxBuffer[tempIndex + 2] << 16) |
                ((uint)rxBuffer[tempIndex + 1] << 8) | ((uint)rxBuffer[tempIndex + 0]));
            tempIndex += 4;

            // Type 1 reads every array at full length: 30 + 200 + 8 + 20 + 48 + 24 + 48 + 32 + 20
            // + 20 + 10 + 32 puts queIn at byte 492 and queOut at 494, so 496 bytes are needed.
            // Any other type reads a shorter packed layout with fixed counts.
            if (type == 1)		// RCDR Type
            {
                for (j = 0; j < rtd.dspAnaIn.Length; j++)
                {
                    // Casting to short makes words with the top bit set negative: bytes 0xFE, 0xFF
                    // give -2.
                    rtd.dspAnaIn[j] = (short)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < rtd.dspSpdIn.Length; j++)
                {
                    rtd.dspSpdIn[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < rtd.dspAnaOut.Length; j++)
                {
                    rtd.dspAnaOut[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < rtd.ioDigIn.Length; j++)
                {
                    // Four bytes per word, least significant first, cast to uint before shifting
                    // so that byte 3 can set bit 31.
                    rtd.ioDigIn[j] = (uint)(((uint)rxBuffer[tempIndex + 3] << 24) | ((uint)rxBuffer[tempIndex + 2] << 16) |
                        ((uint)rxBuffer[tempIndex + 1] << 8) | ((uint)rxBuffer[tempIndex + 0] << 0));
                    tempIndex += 4;
                }
                for (j = 0; j < rtd.ioDigOut.Length; j++)
                {
                    rtd.ioDigOut[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < rtd.ioAnaIn.Length; j++)
                {
                    rtd.ioAnaIn[j] = (short)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }

                for (j = 0; j < rtd.psAnaIn.Length; j++)
                {
                    rtd.psAnaIn[j] = (short)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < rtd.psAnaOut.Length; j++)
                {
                    rtd.psAnaOut[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < rtd.systemMessages.Length; j++)
                {
                    rtd.systemMessages[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < rtd.activeFaults.Length; j++)
                {
                    rtd.activeFaults[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < rtd.systemAna.Length; j++)
                {
                    rtd.systemAna[j] = (short)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
            }
            else		// must be KD or KF Type
            {
                // Here only the first 70 of the 100 dspAnaIn entries are read; the unread tail of
                // each array keeps the value GetRtd gave it. The counts below put queIn at byte
                // 334 and queOut at 336, so this layout needs 338 bytes.
                for (j = 0; j < 70; j++)
                {
                    rtd.dspAnaIn[j] = (short)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < 1; j++)
                {
                    rtd.dspSpdIn[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < 6; j++)
                {
                    rtd.dspAnaOut[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < 8; j++)
                {
                    rtd.ioDigIn[j] = (uint)((rxBuffer[tempIndex + 3] << 24) | (rxBuffer[tempIndex + 2] << 16) |
                        (rxBuffer[tempIndex + 1] << 8) | (rxBuffer[tempIndex]));
                    // The value kept is the one from this second assignment, which places bytes 1,
                    // 0, 3, 2 from most to least significant: bytes 01 02 03 04 give 0x02010403.
                    rtd.ioDigIn[j] = (uint)(((uint)rxBuffer[tempIndex + 3] << 8) | ((uint)rxBuffer[tempIndex + 2] << 0) |
                        ((uint)rxBuffer[tempIndex + 1] << 24) | ((uint)rxBuffer[tempIndex + 0] << 16));
                    tempIndex += 4;
                }
                for (j = 0; j < 8; j++)
                {
                    rtd.ioDigOut[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < 16; j++)
                {
                    rtd.ioAnaIn[j] = (short)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }

                for (j = 0; j < 8; j++)
                {
                    rtd.psAnaIn[j] = (short)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < 5; j++)
                {
                    rtd.psAnaOut[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < 7; j++)
                {
                    rtd.systemMessages[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                // activeFaults is read at its full length of 5 in both layouts.
                for (j = 0; j < rtd.activeFaults.Length; j++)
                {
                    rtd.activeFaults[j] = (ushort)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
                for (j = 0; j < 10; j++)
                {
                    rtd.systemAna[j] = (short)((rxBuffer[tempIndex + 1] << 8) |
                        (rxBuffer[tempIndex]));
                    tempIndex += 2;
                }
            }
            // queIn and queOut are the last two words of either layout; tempIndex is not advanced
            // past queOut because nothing follows it.
            rtd.queIn = (short)((rxBuffer[tempIndex + 1] << 8) | (rxBuffer[tempIndex]));
            tempIndex += 2;
            rtd.queOut = (short)((rxBuffer[tempIndex + 1] << 8) | (rxBuffer[tempIndex]));
        }	// End Function PopulateRtd

        // Function to populate Power Stats: isolate in, throttle, KWH data
        public void PopulatePowerStats(params byte[] rxBuffer)
        {
            // Runs the block conversion first, then overwrites four fields from fixed byte
            // offsets, so the buffer needs at least 190 bytes.
            GetGeneralStats(rxBuffer);
            // Bytes 174 and 175, low byte first: 0x01 at 174 and 0x00 at 175 give isolateIn 1.
            generalStats.isolateIn = (ushort)((rxBuffer[175] << 8) | (rxBuffer[174]));
            generalStats.throttle = (ushort)((rxBuffer[177] << 8) | (rxBuffer[176]));

            // Calculate short parallel kWh
            generalStats.shortParallelKWH = (uint)((rxBuffer[185] << 24) | (rxBuffer[184] << 16) |
                (rxBuffer[183] << 8) | (rxBuffer[182]));

            // Calculate life parallel kWh
            generalStats.lifeParallelKWH = (uint)((rxBuffer[189] << 24) | (rxBuffer[188] << 16) |
                (rxBuffer[187] << 8) | (rxBuffer[186]));
        }

        // Function to populate Descriptions: In/Out analogs, system analogs
        public int PopulateDescriptions(string[] aStr, int length, int descLength, params byte[] rxBuffer)
        {
            // The whole buffer is decoded as ASCII and cut at NULs. For "MR PSI\0BC PSI\0" with
            // length 5, the first NUL is at index 6, so aStr[0] is "MR PSI" and nbrBytes is 7.
            // Then aStr[1] is "BC PSI", nbrBytes is 14, no NUL remains, and 14 is returned.
            string as1;
            int tempIndex = 0;
            int j = 0;
            int nbrBytes = 0;


            // aStr has to hold at least length entries, and whenever a NUL is present aStr[0] is
            // written before length is checked, even when length is 0.
            as1 = Encoding.ASCII.GetString(rxBuffer);
            // Text after the last NUL never becomes an entry; the loop ends once no NUL remains.
            tempIndex = as1.IndexOf("\0");
            while (tempIndex != -1)
            {
                // nbrBytes counts each string plus its NUL terminator, so the return value is the
                // number of bytes the stored strings took.
                nbrBytes += tempIndex + 1;
                // FilterString yields the text before the first NUL, so removing its length plus
                // one drops exactly one string and its terminator. The text passed in must be at
                // least six characters long, because FilterString removes six characters from it.
                FilterString(as1, out aStr[j]);
                as1 = as1.Remove(0, aStr[j++].Length + 1);
                tempIndex = as1.IndexOf("\0");
                // Stops after length strings, even if more NUL-terminated text follows.
                if (j >= length)
                    break;
            }
            return (nbrBytes);
        }

        // Function to populate Custom Data
        public void PopulateCustomData(params byte[] rxBuffer)
        {
            int idx;

            for (idx = 0; idx < customData.Length; idx++)
            {
                uint temp;
                // The first four bytes of each 8-byte entry form a header word. Bits 0 to 20 hold
                // page, bits 21 to 25 dataType and bits 26 to 27 condition; bits 28 to 31 are not
                // used. Header 0x04400010 gives page 16, dataType 2 and condition 1.
                temp = (uint)((rxBuffer[(idx * 8) + 3] << 24) | (rxBuffer[(idx * 8) + 2] << 16) |
                            (rxBuffer[(idx * 8) + 1] << 8) | (rxBuffer[(idx * 8) + 0]));
                customData[idx].page = temp & 0x1FFFFF;
                customData[idx].dataType = (ushort)((temp & 0x03E00000) >> 21);
                customData[idx].condition = (ushort)((temp & 0x0C000000) >> 26);
                // data takes bytes 4 to 7 with byte 7 most significant; the dataType checks below
                // then narrow or extend it.
                customData[idx].data = (int)(rxBuffer[(idx * 8) + 5] << 8 | rxBuffer[(idx * 8) + 4] |
                    rxBuffer[(idx * 8) + 7] << 24 | rxBuffer[(idx * 8) + 6] << 16);

                // extend the sign
                if (customData[idx].dataType == 0x01)
                {	// Unsigned Word
                    // Type 1 keeps the low 16 bits without sign: 0x1234FFFF becomes 65535.
                    customData[idx].data = (ushort)(customData[idx].data & 0x0000FFFF);
                }
                else if (customData[idx].dataType == 0x02)
                {	// Signed Word
                    // Type 2 keeps the high 16 bits with sign: 0xFFFE0000 becomes 0xFFFE after the
                    // shift and -2 after the short cast.
                    customData[idx].data = (short)((customData[idx].data & 0xFFFF0000L) >> 16);
                }
                else if (customData[idx].dataType == 0x06 ||
                    customData[idx].dataType == 0x07)
                {	// Signed Dword i.e FP1, FP2
                    // Types 6 and 7 keep the low 16 bits with sign: 0x0001FFFF becomes -1.
                    customData[idx].data = (short)(customData[idx].data);
                }
                else if (customData[idx].dataType == 0x08)
                {	// Bit i.e KeepEvr, Carbond Brush wear
                    // Type 8 is narrowed like type 1; any other dataType keeps the full 32-bit
                    // value.
                    customData[idx].data = (ushort)(customData[idx].data & 0x0000FFFF);
                }
            }
        }

        // Function to populate Custom Codes: Text Code Index, data type, condition, page
        public void PopulateCustomCodes(params byte[] rxBuffer)
        {
            int idx;

            for (idx = 0; idx < customCodes.Length; idx++)
            {
                // Six bytes per entry: page in bytes 0 and 1, a flags word in bytes 2 and 3, and
                // txtCode in bytes 4 and 5.
                customCodes[idx].page = (ushort)((rxBuffer[idx * 6 + 1] << 8) | (rxBuffer[idx * 6] + 0));
                // dataType is the low three bits of the flags word, while condition keeps bits 3
                // and 4 in place without shifting, so it can be 0, 8, 16 or 24: flags 0x001A give
                // dataType 2 and condition 24.
                customCodes[idx].dataType = (ushort)(((rxBuffer[idx * 6 + 3] << 8) | (rxBuffer[(idx * 6) + 2])) & 0x07);
                customCodes[idx].condition = (ushort)(((rxBuffer[idx * 6 + 3] << 8) | (rxBuffer[(idx * 6) + 2])) & 0x18);
                customCodes[idx].txtCode = (ushort)((rxBuffer[idx * 6 + 5] << 8) | (rxBuffer[(idx * 6) + 4]));
            }
        }

        // Function to create the "Custom String" to be displayed
        public void LookUpCustomMessages()
        {
            int idx;

            // Rebuilding the list on each call guarantees the 18 messages exist before they are
            // indexed.
            PopulateList();							// Let's make sure message list is built
            for (idx = 0; idx < customCodes.Length; idx++)
            {
                // Entries that are null or already hold text are left unchanged, so a string is
                // built only where a caller has set the entry to an empty string.
                if (customStr[idx] == "")			// No!, Let's build the string
                {
                    // With 18 messages the highest valid code is 17, so txtCode 18 or more yields
                    // "UNKNOWN TEXT CODE" instead of an out-of-range index.
                    if (customCodes[idx].txtCode > (MsgList.Count - 1))
                        customStr[idx] = "UNKNOWN TEXT CODE";	// Catch Bad Translation
                    else customStr[idx] = MsgList[customCodes[idx].txtCode];	// pass the message
                }
            }
        }

        // Function to decode nLimit states from data reeived from Nforce
        public void LookUpNlimtStates(ushort code)
        {
            // Not in a COR
            if (rtdShowFlags.sysMsg[2] == 0x00)
            {						// disable
                // When the flag word is zero the incoming code is ignored and the result is "NA".
                code = 5;
            }
            // Codes 0 to 5 map to fixed labels; any other code gives "????".
            switch (code)
            {
                case 0: NlimitStr = "STANDBY"; break;
                case 1: NlimitStr = "PRE S/D"; break;
                case 2: NlimitStr = "SHUTDOWN"; break;
                case 3: NlimitStr = "RESTART"; break;
                case 4: NlimitStr = "DISABLED"; break;
                case 5: NlimitStr = "NA"; break;
                default: NlimitStr = "????"; break;
            }
        }

        // Function to decode throttle states from data reeived from Nforce
        public void LookUpThrottleStates(ushort code)
        {
            // Accepts both numeric codes and ASCII characters; the numeric values 0 to 10 all lie
            // below the character codes used, so the two sets of cases cannot collide.
            switch (code)
            {
                case 0:		// STOP
                case 'S':	// 0x53
                    ThrottleStr = "STOP"; break;

                case 1:		// IDLE
                case 'I':	// 0x49
                    ThrottleStr = "IDLE"; break;

                case 2:		// NOTCH1
                case 3:		// NOTCH2
                case 4:		// NOTCH3
                case 5:		// NOTCH4
                case 6:		// NOTCH5
                case 7:		// NOTCH6
                case 8:		// NOTCH7
                case 9:		// NOTCH8
                    // Numeric notches are offset by one from their label: code 4 gives "NOTCH3".
                    ThrottleStr = "NOTCH" + (code - 1).ToString(); break;

                case '1':	// NOTCH1
                case '2':	// NOTCH2
                case '3':	// NOTCH3
                case '4':	// NOTCH4
                case '5':	// NOTCH5
                case '6':	// NOTCH6
                case '7':	// NOTCH7
                case '8':	// NOTCH8
                    // Subtracting 48, the code of '0', turns the digit character into its number:
                    // '4' (52) gives "NOTCH4".
                    ThrottleStr = "NOTCH" + (code - 48).ToString(); break;

                case 10:	// LOW IDLE
                case 'L':	// 0x4C
                    ThrottleStr = "LOW IDLE"; break;

                default: ThrottleStr = "????"; break;
            }
        }

        // Function to decode engine states from data reeived from Nforce (RCDR ONLY)
        public void LookUpEngineStates(ushort code)
        {
            // Codes 0 to 6 map to engine labels; any other code gives "????".
            switch (code)
            {
                case 0: EngineStr = "SHUTDOWN"; break;
                case 1: EngineStr = "PRIMING"; break;
                case 2: EngineStr = "GOV ASSIST"; break;
                case 3: EngineStr = "CRANKING"; break;
                case 4: EngineStr = "RUNNING"; break;
                case 5: EngineStr = "DISABLED"; break;
                case 6: EngineStr = "CRANK FAIL"; break;

                default: EngineStr = "????"; break;
            }
        }

        // Function to calculate alternator excitation limit status
        public void LookUpExcitationStates(ushort code)
        {
            // Each value from 0 to 44 has a case. For example, code 25 gives "WS TMI 5" and 19
            // gives "SLOW SPEED", while 45 or more gives "unknown". Some labels differ from member
            // names, such as EXC_LIMIT_MGFA giving "BFA".
            switch (code)
            {
                case (ushort)EXCITATION_STATES.EXC_LIMIT_NONE:
                    ExcitationStr = "none";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_TMI:
                    ExcitationStr = "TM CURRENT";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_TKW:
                    ExcitationStr = "TRAC POWER";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS_TMI_1:
                    ExcitationStr = "WS TMI 1";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS_TMI_2:
                    ExcitationStr = "WS TMI 2";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS_TMI_3:
                    ExcitationStr = "WS TMI 3";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS_TMI_4:
                    ExcitationStr = "WS TMI 4";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS_TMI_5:
                    ExcitationStr = "WS TMI 5";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS_TMI_6:
                    ExcitationStr = "WS TMI 6";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS_TMV_1:
                    ExcitationStr = "WS TMV 1";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS_TMV_2:
                    ExcitationStr = "WS TMV 2";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS_TMV_3:
                    ExcitationStr = "WS TMV 3";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_TMV:
                    ExcitationStr = "TM VOLTAGE";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_RPM1:
                    ExcitationStr = "ENG RPM 1";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_RPM2:
                    ExcitationStr = "ENG RPM 2";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_MGV:
                    ExcitationStr = "MGV";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_MGA:
                    ExcitationStr = "MGA";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_MGFA:
                    ExcitationStr = "BFA";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSLIDE:
                    ExcitationStr = "WS SLIDE";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSYNCH:
                    ExcitationStr = "WS TMV";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_GRID_I:
                    ExcitationStr = "GRID I";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_SS:
                    ExcitationStr = "SLOW SPEED";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSMGV:
                    ExcitationStr = "WS MGV";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSTMI:
                    ExcitationStr = "WS TMI AVG";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSDBSPRD:
                    ExcitationStr = "WS DB SPRD";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_OVERSPEED:
                    ExcitationStr = "OVERSPEED";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_MR:
                    ExcitationStr = "MR PSI";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_BARO1:
                    ExcitationStr = "ALTITUDE 1";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_BARO2:
                    ExcitationStr = "ALTITUDE 2";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_BARO3:
                    ExcitationStr = "ALTITUDE 3";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_BARO4:
                    ExcitationStr = "ALTITUDE 4";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_VSPRD:
                    ExcitationStr = "TMV SPREAD";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_DESAT:
                    ExcitationStr = "CHPR DSAT";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_RPM3:
                    ExcitationStr = "RPM3";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_CTF:
                    ExcitationStr = "DC BUS I";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_ACC:
                    ExcitationStr = "WS AA";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_BHP1:
                    ExcitationStr = "BHP GS 1";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_BHP2:
                    ExcitationStr = "BHP GS 2";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_BHP3:
                    ExcitationStr = "BHP GS 3";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WS8:
                    ExcitationStr = "ISPREADMAX";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSYNCH1:
                    ExcitationStr = "WSYNCH 1";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSYNCH2:
                    ExcitationStr = "WSYNCH 2";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSYNCH3:
                    ExcitationStr = "WSYNCH 3";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSYNCH4:
                    ExcitationStr = "WSYNCH 4";
                    break;

                case (ushort)EXCITATION_STATES.EXC_LIMIT_WSYNCH5:
                    ExcitationStr = "WSYNCH 5";
                    break;

                default: ExcitationStr = "unknown"; break;
            }
        }

        // Function to strip the newLine character off the string so it can get
        // compared
        private void FilterString(string source, out string dest)
        {
            // dest becomes the text before the first NUL in source. source must contain a NUL, or
            // Substring(0, -1) throws ArgumentOutOfRangeException, and it must be at least six
            // characters long, or Remove throws.
            int index = 0;
            index = source.IndexOf("\0");
            dest = source;
            index = dest.IndexOf("\0");
            dest = dest.Substring(0, index);

            // fast forward past the next part of the string
            source = source.Remove(0, 6);
            index = source.IndexOf("\0");
        }
        #endregion POPULATE FUNCTIONS

        #region FAULTS
        /// <summary>
        /// Static, so every instance shares the file name and both tables; GetFaultDescription
        /// opens whichever file the last loader named.
        /// </summary>
        private static string FaultDescFileName = "";
        /// <summary>
        /// Parallel tables: slot i holds a fault code and the stream position just after its four
        /// digits. Up to 5000 codes fit, and slots not filled by a loader hold zero.
        /// </summary>
        private static ushort[] FaultCode = new ushort[5000];
        private static uint[] FaultFileIndex = new uint[5000];

        // Function to get the fault strings for our fault decoder

        public bool GetFaultStrings(ushort language)
        {
            // index counts the codes loaded so far and is the slot the next code goes into.
            ushort index = 0;
            byte[] readCnt = new byte[100];
            byte[] dStr = new byte[5];
            string a = "";

            cFileHandle fileHandle = new cFileHandle();

            // Select language
            switch (language)
            {
                // Language 0, 1 and 2 pick a file; any other value falls back to the English file.
                case 0: FaultDescFileName = @"C:\nalysis\languages\EnglishFaults.txt"; break;
                case 1: FaultDescFileName = @"C:\nalysis\languages\SpanishFaults.txt"; break;
                case 2: FaultDescFileName = @"C:\nalysis\languages\FrenchFaults.txt"; break;
                default: FaultDescFileName = @"C:\nalysis\languages\EnglishFaults.txt"; break;
            }
            FileStream stream;
            if (!fileHandle.Open(FaultDescFileName, out stream, FileMode.Open))
                return (false);

            // Each pass reads 100 bytes, looks for the first carriage return, then reads the
            // four-digit code that starts the next line and breaks out, so the next pass begins
            // just after that code.
            while (stream.Position < stream.Length)	// read file until EOF
            {
                fileHandle.Read(stream, 100, readCnt);
                for (int i = 0; i < 100; i++)
                {
                    if (readCnt[i] == '\r')
                    {
                        // Chunk offsets are relative to where the chunk was read, which is the
                        // position just after the previous code, so that position is added to i.
                        // For the first code the chunk starts at 0, so i is already absolute.
                        if (index > 0)
                            fileHandle.Seek(stream, i + FaultFileIndex[index - 1]);
                        else fileHandle.Seek(stream, i);
                        // Skips the whole run of CR and LF bytes. The read that ends the loop
                        // consumes the first digit, so the seek below steps back one byte to it.
                        fileHandle.Read(stream, 1, dStr);
                        while (dStr[0] == '\n' || dStr[0] == '\r')
                            fileHandle.Read(stream, 1, dStr);
                        fileHandle.Seek(stream, stream.Position - 1);
                        // For "HEADER\r\n0101 TEXT", the carriage return is at 6, the loop stops
                        // after reading the '0' at 8, the seek returns to 8, and "0101" is read,
                        // giving code 101 with the stored position 12.
                        fileHandle.Read(stream, 4, dStr);
                        a = Encoding.ASCII.GetString(dStr);
                        try
                        {
                            FaultCode[index] = Convert.ToUInt16(a);
                            // The position after the four digits is stored, and
                            // GetFaultDescription later seeks four bytes back from it to reach the
                            // code.
                            FaultFileIndex[index] = (uint)stream.Position;

                            // This is the last string in list of faults
                            if (FaultCode[index] == 9999)
                                stream.Position = stream.Length;
                            index++;
                        }
                        catch (Exception e)
                        {
                            // A code that does not convert is logged, and the method returns false
                            // with the entries stored before it kept.
                            CErrorLog clog = new CErrorLog();
                            clog.Write("Nforce::GetFaultStrings Error: " + e.Message);
                            return false;
                        }
                        break;
                    }
                }
            }
            fileHandle.Close(stream);
            return true;
        }	// End function GetFaultStrings

        // Function to get the fault strings for our fault decoder
        public bool GetParsefileFaultStrings(string fileName)
        {
            ushort index = 0;
            byte[] readCnt = new byte[100];
            byte[] dStr = new byte[5];
            string a = "";

            cFileHandle fileHandle = new cFileHandle();

            // Replaces the shared file name, so later GetFaultDescription calls read descriptions
            // from this file.
            FaultDescFileName = fileName;

            FileStream stream;
            if (!fileHandle.Open(FaultDescFileName, out stream, FileMode.Open))
                return (false);

            // First phase: reads one byte at a time until a '/' is followed, within the next 10
            // bytes, by "START FA". For "//START FAULT", the first '/' is read, the next 10 bytes
            // are "/START FAU", and the match at index 1 ends the loop.
            int offset = -1;
            int count = 0;

            // iterate over the file until we find the first "//START FAULT DESCRIPTIONS "
            while (offset == -1)
            {
                fileHandle.Read(stream, 1, readCnt);
                if (readCnt[0] == '/')
                {
                    fileHandle.Read(stream, 10, readCnt);
                    offset = Encoding.ASCII.GetString(readCnt).IndexOf("START FA");
                    count = 0;
                }
                // count restarts at each '/', so the search gives up after more than 10000
                // single-byte reads without a '/'.
                if (count++ > 10000)	// no faults found for this page
                {
                    return false;
                }
            }
            // Now iterate until we find the first "NO_FAULTS" or similar
            offset = -1;
            // The search then looks for "NO FAULTS" within 100-byte blocks. A full block without it
            // is followed by one that starts 8 bytes back, so a marker split between two blocks is
            // found in the next; at the end of the file the search gives up.
            int read = 0;
            while (offset == -1)
            {
                // Read returns how many bytes it got; zero means the end of the file was reached
                // without finding the marker, so the file is closed and false is returned.
                if ((read = fileHandle.Read(stream, 100, readCnt)) == 0)
                {
                    fileHandle.Close(stream);
                    return false;
                }
                // Decoding only the bytes read this time keeps leftover bytes from a longer
                // earlier read out of the match.
                offset = Encoding.ASCII.GetString(readCnt, 0, read).IndexOf("NO FAULTS");
                if (offset == -1 && read == 100)
                    fileHandle.Seek(stream, stream.Position - 8);
            }
            // we found "NO_FAULTS" so let's rewind stream to skip this 1, not parsed
            fileHandle.Seek(stream, stream.Position - read + offset);
            // The position now sits at the "NO FAULTS" text, so the first newline found ends that
            // line and its own code is not read.
            while (stream.Position < stream.Length)	// read file until EOF
            {
                // Reads up to 100 single bytes per pass looking for a newline, then breaks after
                // one code; if no newline turns up within 100 bytes, the outer loop starts another
                // pass.
                for (int i = 0; i < 100; i++)
                {
                    fileHandle.Read(stream, 1, readCnt);
                    if (readCnt[0] == '\n')
                    {
                        // The four bytes right after the newline are taken as the fault code;
                        // FaultFileIndex then records the position after them.
                        fileHandle.Read(stream, 4, dStr);
                        for (int j = 0; j < 4; j++)	// Make sure we have digits
                        {
                            // Non-digit bytes in the code field are replaced with NUL bytes before
                            // conversion.
                            if (dStr[j] > '9' || dStr[j] < '0')
                                dStr[j] = 0;
                        }
                        a = Encoding.ASCII.GetString(dStr);
                        try
                        {
                            FaultCode[index] = Convert.ToUInt16(a);
                            FaultFileIndex[index] = (uint)stream.Position;

                            // This is the last string in list of faults
                            if (FaultCode[index] == 9999)
                                stream.Position = stream.Length;
                            index++;
                        }
                        catch (Exception e)
                        {
                            // A code that does not convert is logged, but this method returns
                            // true, keeping the entries loaded up to that point.
                            CErrorLog clog = new CErrorLog();
                            clog.Write("Nforce::GetParseFaultStrings Error: " + e.Message);
                            return true;
                        }
                        break;
                    }
                }
            }
            fileHandle.Close(stream);
            return true;

        }	// End function GetParsefileFaultStrings

        // Function to search through the faults text file and return
        // the description associated with the desired fault.
        public bool GetFaultDescription(ushort faultAsDecimal, params byte[] pData)
        {
            cFileHandle fileHandle = new cFileHandle();
            FileStream stream;

            // Linear search over all 5000 slots; the first slot whose code matches wins, and false
            // is returned with pData unchanged if none matches.
            for (int i = 0; i < 5000; i++)
            {
                if (faultAsDecimal == FaultCode[i])
                {
                    fileHandle.Open(FaultDescFileName, out stream, FileMode.Open);
                    // Stepping back four bytes from the stored position lands on the code digits,
                    // so the 32 bytes read begin with the code and then its description.
                    fileHandle.Seek(stream, FaultFileIndex[i] - 4);
                    fileHandle.Read(stream, 32, pData);

                    // make sure it's in range
                    pData[31] = 0;
                    // Index 32 is written, so pData must hold at least 33 bytes.
                    pData[32] = 0;
                    // Filter through the string
                    for (int j = 0; j < 32; j++)
                    {
                        // Commas become spaces and CR or LF become NUL, so the text ends at the
                        // first line break: "0101,MR LOW\r\n" becomes "0101 MR LOW" followed by
                        // NUL bytes.
                        if (pData[j] == ',')
                            pData[j] = (byte)' ';
                        if (pData[j] == '\n' || pData[j] == '\r')
                            pData[j] = 0;
                    }
                    fileHandle.Close(stream);
                    return (true);
                }
            }
            return (false);
        }
        #endregion FAULTS
    }
}
