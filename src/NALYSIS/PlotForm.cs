/*
 * Turns event-recorder channel numbers into display names, counts the channels enabled in the
 * recorder configuration, and drives the chart's point-click and page-back actions for the plot
 * form. The name lookups read the spare-channel descriptors in eventRecorder.EventRecorderConfig
 * and, for the short names, branch on NcorderMajorVersion. LookupDigitalSignalName also appends
 * one flag to FraDigSignal on every call, so that list's contents depend on how often and in what
 * order it is called. A double-click on a plotted point fills dataListingGrid and the f2 dialog
 * with the points around it; a single click moves the markers. The previous-page button moves
 * EventRecorderFilePointer back and reloads through button1_Click_1.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;

namespace NALYSIS
{
    /// <summary>
    /// plot form class
    /// </summary>
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Returns the long display name for digital channel signalNbr and, as a side effect,
        /// appends exactly one entry to FraDigSignal on every call, including for unknown numbers.
        /// Position n of FraDigSignal therefore belongs to the n-th call. Channels 5, 6, 15, 16, 17
        /// and 31 add 1; every other channel, including the default case, adds 0.
        /// </summary>
        private string LookupDigitalSignalName(int signalNbr)
        {
            string txt = "";
            // Fixed channels get a literal name. Spare channels look up a user-chosen description:
            // digInDesc[k] is an index into DigitalInSpareList, used only when it is below
            // MAX_DIGITAL_INPUTS, otherwise a generic "Spare Dn" label is used.
            switch (signalNbr)
            {
                case 0:
                    txt = "AV 15T";
                    // The value added here is the channel's FraDigSignal flag; it must be added in
                    // every branch so the list keeps one entry per looked-up signal.
                    FraDigSignal.Add(0);
                    break;

                case 1:
                    txt = "BV 12T";
                    FraDigSignal.Add(0);
                    break;

                case 2:
                    txt = "CV 7T";
                    FraDigSignal.Add(0);
                    break;

                case 3:
                    txt = "DV 3T";
                    FraDigSignal.Add(0);
                    break;

                case 4:
                    txt = "GF 6T";
                    FraDigSignal.Add(0);
                    break;

                case 5:
                    txt = "Forward 8T";
                    // Forward, Reverse, PCS, EIE, Horn and MVAL Out are the only channels that add
                    // 1 instead of 0.
                    FraDigSignal.Add(1);
                    break;

                case 6:
                    txt = "Reverse 9T";
                    FraDigSignal.Add(1);
                    break;

                case 7:
                    txt = "DB Control 17T";
                    FraDigSignal.Add(0);
                    break;

                case 8:
                    txt = "IS";
                    FraDigSignal.Add(0);
                    break;

                case 9:
                    txt = "DB Interlock 21T";
                    FraDigSignal.Add(0);
                    break;

                case 10:
                    // Channel 10 is the first spare input and reads descriptor slot 0; if
                    // digInDesc[0] is not a valid list index, the fallback "Spare D1" is returned.
                    if (eventRecorder.EventRecorderConfig.digInDesc[0] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[0]];
                    else
                        txt = "Spare D1";
                    FraDigSignal.Add(0);
                    break;

                case 11:
                    txt = "Lead(Low)/Trail(High)";
                    FraDigSignal.Add(0);
                    break;

                case 12:
                    txt = "Electric Horn";
                    FraDigSignal.Add(0);
                    break;

                case 13:
                    // Channel 13 is the second spare and uses descriptor slot 1, so spare slots
                    // are not tied to consecutive channel numbers.
                    if (eventRecorder.EventRecorderConfig.digInDesc[1] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[1]];
                    else
                        txt = "Spare D2";
                    FraDigSignal.Add(0);
                    break;

                case 14:
                    txt = "MVAL In";
                    FraDigSignal.Add(0);
                    break;

                case 15:
                    txt = "PCS";
                    FraDigSignal.Add(1);
                    break;

                case 16:
                    txt = "EIE";
                    FraDigSignal.Add(1);
                    break;

                case 17:
                    txt = "Horn";
                    FraDigSignal.Add(1);
                    break;

                case 18:
                    txt = "Act Pipe";
                    FraDigSignal.Add(0);
                    break;

                case 19:
                    txt = "Vigilance Reset";
                    FraDigSignal.Add(0);
                    break;

                case 20:
                    // Channels 20 through 28 use descriptor slots 2 through 10 (slot = channel −
                    // 18). For example, channel 24 reads digInDesc[6] and falls back to "Spare
                    // D7".
                    if (eventRecorder.EventRecorderConfig.digInDesc[2] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[2]];
                    else
                        txt = "Spare D3";
                    FraDigSignal.Add(0);
                    break;

                case 21:
                    if (eventRecorder.EventRecorderConfig.digInDesc[3] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[3]];
                    else
                        txt = "Spare D4";
                    FraDigSignal.Add(0);
                    break;

                case 22:
                    if (eventRecorder.EventRecorderConfig.digInDesc[4] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[4]];
                    else
                        txt = "Spare D5";
                    FraDigSignal.Add(0);
                    break;

                case 23:
                    if (eventRecorder.EventRecorderConfig.digInDesc[5] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[5]];
                    else
                        txt = "Spare D6";
                    FraDigSignal.Add(0);
                    break;

                case 24:
                    if (eventRecorder.EventRecorderConfig.digInDesc[6] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[6]];
                    else
                        txt = "Spare D7";
                    FraDigSignal.Add(0);
                    break;

                case 25:
                    if (eventRecorder.EventRecorderConfig.digInDesc[7] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[7]];
                    else
                        txt = "Spare D8";
                    FraDigSignal.Add(0);
                    break;

                case 26:
                    if (eventRecorder.EventRecorderConfig.digInDesc[8] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[8]];
                    else
                        txt = "Spare D9";
                    FraDigSignal.Add(0);
                    break;

                case 27:
                    if (eventRecorder.EventRecorderConfig.digInDesc[9] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[9]];
                    else
                        txt = "Spare D10";
                    FraDigSignal.Add(0);
                    break;

                case 28:
                    if (eventRecorder.EventRecorderConfig.digInDesc[10] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[10]];
                    else
                        txt = "Spare D11";
                    FraDigSignal.Add(0);
                    break;

                case 29:
                    txt = "Vigilance Alerter";
                    FraDigSignal.Add(0);
                    break;

                case 30:
                    txt = "Vigilance Buzzer";
                    FraDigSignal.Add(0);
                    break;

                case 31:
                    txt = "MVAL Out";
                    FraDigSignal.Add(1);
                    break;

                case 32:
                    txt = "R F Comm Status";
                    FraDigSignal.Add(0);
                    break;

                case 33:
                    txt = "Low Battery Volts";
                    FraDigSignal.Add(0);
                    break;

                case 34:
                    txt = "Dead Battery";
                    FraDigSignal.Add(0);
                    break;

                case 35:
                    txt = "HVM";
                    FraDigSignal.Add(0);
                    break;

                case 36:
                    txt = "End in Motion";
                    FraDigSignal.Add(0);
                    break;

                case 37:
                    txt = "Marker Battery Status";
                    FraDigSignal.Add(0);
                    break;

                case 38:
                    txt = "Emerg. Command Status";
                    FraDigSignal.Add(0);
                    break;

                case 39:
                    txt = "F R Comm Status";
                    FraDigSignal.Add(0);
                    break;

                case 40:
                    txt = "Arming Status";
                    FraDigSignal.Add(0);
                    break;

                case 41:
                    txt = "Valve Status";
                    FraDigSignal.Add(0);
                    break;

                case 42:
                    txt = "Move Direction";
                    FraDigSignal.Add(0);
                    break;

                case 43:
                    // Channels 43 through 49 use descriptor slots 11 through 17 (slot = channel −
                    // 32). For example, channel 45 reads digInDesc[13] and falls back to "Spare
                    // D14".
                    if (eventRecorder.EventRecorderConfig.digInDesc[11] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[11]];
                    else
                        txt = "Spare D12";
                    FraDigSignal.Add(0);
                    break;

                case 44:
                    if (eventRecorder.EventRecorderConfig.digInDesc[12] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[12]];
                    else
                        txt = "Spare D13";
                    FraDigSignal.Add(0);
                    break;

                case 45:
                    if (eventRecorder.EventRecorderConfig.digInDesc[13] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[13]];
                    else
                        txt = "Spare D14";
                    FraDigSignal.Add(0);
                    break;

                case 46:
                    if (eventRecorder.EventRecorderConfig.digInDesc[14] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[14]];
                    else
                        txt = "Spare D15";
                    FraDigSignal.Add(0);
                    break;

                case 47:
                    if (eventRecorder.EventRecorderConfig.digInDesc[15] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[15]];
                    else
                        txt = "Spare D16";
                    FraDigSignal.Add(0);
                    break;

                case 48:
                    if (eventRecorder.EventRecorderConfig.digInDesc[16] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[16]];
                    else
                        txt = "Spare D17";
                    FraDigSignal.Add(0);
                    break;

                case 49:
                    if (eventRecorder.EventRecorderConfig.digInDesc[17] < MAX_DIGITAL_INPUTS)
                        txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[17]];
                    else
                        txt = "Spare D18";
                    FraDigSignal.Add(0);
                    break;

                default:
                    // Any number outside 0–49 still gets a name and still adds a 0 flag, so the
                    // FraDigSignal count stays equal to the number of calls.
                    txt = "Unknown Digital";
                    FraDigSignal.Add(0);
                    break;
            }

            return txt;
        }

        /// <summary>
        /// Reports whether a signal name contains one of six fixed phrases. The test is
        /// case-insensitive and matches substrings anywhere in the name, so a name only has to
        /// include the phrase, not equal it.
        /// </summary>
        private bool CheckIfDefaultSignal(string aStr)
        {
            // Lower-casing first is what allows the lowercase literals below to match names such
            // as "Forward 8T" or "MVAL Out" from LookupDigitalSignalName.
            aStr = aStr.ToLower().Trim();
            // Contains matching means longer names also qualify. For example, "Electric Horn"
            // lowercases to "electric horn", which contains "horn" and returns true, just as
            // "Horn" does.
            if (aStr.Contains("forward 8t")
                || aStr.Contains("reverse 9t")
                || aStr.Contains("lead(low)/trail(high)")
                || aStr.Contains("eie")
                || aStr.Contains("horn")
                || aStr.Contains("mval out"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a short, space-padded analog channel name for the recorder format given by
        /// NcorderMajorVersion. Version 1 has channels 0–7. Any other version has channels 0–16,
        /// and some of those names depend on whether the version is exactly 3. Unknown numbers give
        /// "Unknown Analog". Names taken from AnalogInSpareList are returned as stored and are not
        /// trimmed or padded.
        /// </summary>
        private string GetEvrAnalogSignalName(int signalNbr)
        {
            string txt = "";
            // Version 1 layout: eight channels, only channel 2 configurable.
            if (NcorderMajorVersion == 1)
            {
                switch (signalNbr)
                {
                    case 0:
                        txt = "BPPres ";
                        break;

                    case 1:
                        txt = "BCPres ";
                        break;

                    case 2:
                        // anaInDesc[0] indexes AnalogInSpareList and is used only below 8;
                        // otherwise the fixed label "S A1" with padding is returned.
                        if (eventRecorder.EventRecorderConfig.anaInDesc[0] < 8)
                            txt = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[0]];
                        else
                            txt = "S A1   ";
                        break;

                    case 3:
                        txt = "DBV    ";
                        break;

                    case 4:
                        txt = "EOT BP ";
                        break;

                    case 5:
                        txt = "TMC    ";
                        break;

                    case 6:
                        txt = "Thr    ";
                        break;

                    case 7:
                        txt = "BatV   ";
                        break;

                    default:
                        txt = "Unknown Analog";
                        break;
                }
            }
            else
            {
                // Every version other than 1 uses this larger table; the version-3 checks inside
                // it pick between spare-list names and fixed names.
                switch (signalNbr)
                {
                    case 0:
                        txt = "BPPres ";
                        break;

                    case 1:
                        txt = "BCPres ";
                        break;

                    case 2:
                        if (eventRecorder.EventRecorderConfig.anaInDesc[0] < 8)
                            txt = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[0]];
                        else
                            txt = "S A1   ";
                        break;

                    case 3:
                        txt = "DBV    ";
                        break;

                    case 4:
                        txt = "EOT BP ";
                        break;

                    case 5:
                        txt = "TMC    ";
                        break;

                    case 6:
                        // Channel 6 reads descriptor slot 1. When the slot is below 8, version 3
                        // takes the spare-list name and other versions show the fixed "Thr" label.
                        // When the slot is 8 or more, the branch below runs.
                        if (eventRecorder.EventRecorderConfig.anaInDesc[1] < 8)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[1]];
                            else
                                txt = "Thr    ";
                        }
                        else
                        {
                            // An out-of-range descriptor gives "SpareA2" whatever the version;
                            // channel 7 does the same with slot 2 and "SpareA3".
                            txt = "SpareA2";
                        }

                        break;

                    case 7:
                        if (eventRecorder.EventRecorderConfig.anaInDesc[2] < 8)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.AnalogInSpareList[eventRecorder.EventRecorderConfig.anaInDesc[2]];
                            else
                                txt = "BatV   ";
                        }
                        else
                        {
                            txt = "SpareA3";
                        }

                        break;

                    case 8:
                        // Channels 8, 9 and 10 have one fixed name for version 3 and a different
                        // fixed name for all other non-1 versions; no descriptor is read.
                        if (NcorderMajorVersion == 3)
                            txt = "ERP    ";
                        else
                            txt = "Brd T  ";
                        break;

                    case 9:
                        if (NcorderMajorVersion == 3)
                            txt = "Air Flow";
                        else
                            txt = "Thr     ";
                        break;

                    case 10:
                        if (NcorderMajorVersion == 3)
                            txt = "FdValPr";
                        else
                            txt = "BatV   ";
                        break;

                    case 11:
                        // Channels 11 through 16 have the same name for every non-1 version.
                        txt = "FaultAr1";
                        break;

                    case 12:
                        txt = "FaultAr2";
                        break;

                    case 13:
                        txt = "Brd T  ";
                        break;

                    case 14:
                        txt = "Thr    ";
                        break;

                    case 15:
                        txt = "BatV   ";
                        break;

                    case 16:
                        txt = "Eng Run";
                        break;

                    default:
                        // Out-of-table numbers get this label, which is longer than the padded
                        // names above.
                        txt = "Unknown Analog";
                        break;
                }
            }

            return txt;
        }

        /// <summary>
        /// Returns an abbreviated digital channel name of at most five characters, for the recorder
        /// format in NcorderMajorVersion. It follows the same channel numbering as
        /// LookupDigitalSignalName but does not touch FraDigSignal.
        /// </summary>
        private string GetEvrDigitalSignalName(int signalNbr)
        {
            string txt = "";
            // Version 1 has fixed names for channels 0–33 and reads no spare descriptors.
            if (NcorderMajorVersion == 1)
            {
                switch (signalNbr)
                {
                    case 0:
                        txt = "15T  ";
                        break;

                    case 1:
                        txt = "12T  ";
                        break;

                    case 2:
                        txt = " 7T  ";
                        break;

                    case 3:
                        txt = " 3T  ";
                        break;

                    case 4:
                        txt = " 6T  ";
                        break;

                    case 5:
                        txt = " FWD ";
                        break;

                    case 6:
                        txt = " REV ";
                        break;

                    case 7:
                        txt = "MU17 ";
                        break;

                    case 8:
                        txt = "IS   ";
                        break;

                    case 9:
                        txt = "MU21 ";
                        break;

                    case 10:
                        txt = "S D1 ";
                        break;

                    case 11:
                        txt = "Null ";
                        break;

                    case 12:
                        txt = "E HRN";
                        break;

                    case 13:
                        txt = "S D2 ";
                        break;

                    case 14:
                        txt = "MVLIN";
                        break;

                    case 15:
                        txt = "PCS  ";
                        break;

                    case 16:
                        txt = "EIE  ";
                        break;

                    case 17:
                        txt = "HORN ";
                        break;

                    case 18:
                        txt = "ACT P";
                        break;

                    case 19:
                        txt = "VGRST";
                        break;

                    case 20:
                        txt = "VIG A";
                        break;

                    case 21:
                        txt = "VIG B";
                        break;

                    case 22:
                        txt = "MVALO";
                        break;

                    case 23:
                        txt = "OTWay";
                        break;

                    case 24:
                        txt = "RPres";
                        break;

                    case 25:
                        txt = "L BAT";
                        break;

                    case 26:
                        txt = "HVM ";
                        break;

                    case 27:
                        txt = "END M";
                        break;

                    case 28:
                        txt = "MRKBS";
                        break;

                    case 29:
                        txt = "ECS  ";
                        break;

                    case 30:
                        txt = "FRCS ";
                        break;

                    case 31:
                        txt = "ARM  ";
                        break;

                    case 32:
                        txt = "VLVES";
                        break;

                    case 33:
                        txt = "D BAT";
                        break;

                    default:
                        txt = "Unknown Digital";
                        break;
                }
            }
            else
            {
                // For every other version, channels 0–19 and 33–42 are fixed, 20–28 depend on both
                // the descriptor and version 3, 29–32 depend only on version 3, and 43–49 read
                // descriptors for any version.
                switch (signalNbr)
                {
                    case 0:
                        txt = "15T  ";
                        break;

                    case 1:
                        txt = "12T  ";
                        break;

                    case 2:
                        txt = " 7T  ";
                        break;

                    case 3:
                        txt = " 3T  ";
                        break;

                    case 4:
                        txt = " 6T  ";
                        break;

                    case 5:
                        txt = " FWD ";
                        break;

                    case 6:
                        txt = " REV ";
                        break;

                    case 7:
                        txt = "MU17 ";
                        break;

                    case 8:
                        txt = "IS   ";
                        break;

                    case 9:
                        txt = "MU21 ";
                        break;

                    case 10:
                        txt = "S D1 ";
                        break;

                    case 11:
                        txt = "Null ";
                        break;

                    case 12:
                        txt = "E HRN";
                        break;

                    case 13:
                        txt = "S D2 ";
                        break;

                    case 14:
                        txt = "MVLIN";
                        break;

                    case 15:
                        txt = "PCS  ";
                        break;

                    case 16:
                        txt = "EIE  ";
                        break;

                    case 17:
                        txt = "HORN ";
                        break;

                    case 18:
                        txt = "ACT P";
                        break;

                    case 19:
                        txt = "VGRST";
                        break;

                    case 20:
                        // For channels 20–28 the spare-list name is used only when both conditions
                        // hold: the descriptor slot (channel − 18) is below MAX_DIGITAL_INPUTS and
                        // the version is 3. An in-range slot on another version shows a fixed
                        // abbreviation, and an out-of-range slot shows "S Dn" on any version.
                        if (eventRecorder.EventRecorderConfig.digInDesc[2] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[2]];
                            else
                                txt = "VGALT";
                        }
                        else
                        {
                            txt = "S D3 ";
                        }
                        break;

                    case 21:
                        if (eventRecorder.EventRecorderConfig.digInDesc[3] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[3]];
                            else
                                txt = "VGBZZ";
                        }
                        else
                        {
                            txt = "S D4 ";
                        }
                        break;

                    case 22:
                        if (eventRecorder.EventRecorderConfig.digInDesc[4] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[4]];
                            else
                                txt = "MVOUT";
                        }
                        else
                        {
                            txt = "S D5 ";
                        }
                        break;

                    case 23:
                        if (eventRecorder.EventRecorderConfig.digInDesc[5] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[5]];
                            else
                                txt = "RFCOM";
                        }
                        else
                        {
                            txt = "S D6 ";
                        }
                        break;

                    case 24:
                        if (eventRecorder.EventRecorderConfig.digInDesc[6] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[6]];
                            else
                                txt = "RPres";
                        }
                        else
                        {
                            txt = "S D7 ";
                        }
                        break;

                    case 25:
                        if (eventRecorder.EventRecorderConfig.digInDesc[7] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[7]];
                            else
                                txt = "L BAT";
                        }
                        else
                        {
                            txt = "S D8 ";
                        }
                        break;

                    case 26:
                        if (eventRecorder.EventRecorderConfig.digInDesc[8] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[8]];
                            else
                                txt = "HVM ";
                        }
                        else
                        {
                            txt = "S D9 ";
                        }
                        break;

                    case 27:
                        if (eventRecorder.EventRecorderConfig.digInDesc[9] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[9]];
                            else
                                txt = "END M";
                        }
                        else
                        {
                            txt = "S D10";
                        }
                        break;

                    case 28:
                        if (eventRecorder.EventRecorderConfig.digInDesc[10] < MAX_DIGITAL_INPUTS)
                        {
                            if (NcorderMajorVersion == 3)
                                txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[10]];
                            else
                                txt = "MRKBS";
                        }
                        else
                        {
                            txt = "S D11";
                        }
                        break;

                    case 29:
                        // Channels 29–32 read no descriptor and only swap between two fixed names
                        // on the version-3 test.
                        if (NcorderMajorVersion == 3)
                            txt = "VIG A";
                        else
                            txt = "ECS  ";
                        break;

                    case 30:
                        if (NcorderMajorVersion == 3)
                            txt = "VIG B";
                        else
                            txt = "FRCS ";
                        break;

                    case 31:
                        if (NcorderMajorVersion == 3)
                            txt = "MVALO";
                        else
                            txt = "ARM  ";
                        break;

                    case 32:
                        if (NcorderMajorVersion == 3)
                            txt = "RFCOM";
                        else
                            txt = "VLVES";
                        break;

                    case 33:
                        txt = "D BAT";
                        break;

                    case 34:
                        txt = "L BAT";
                        break;

                    case 35:
                        txt = "HVM ";
                        break;

                    case 36:
                        txt = "END M";
                        break;

                    case 37:
                        txt = "MRKBS";
                        break;

                    case 38:
                        txt = "ECS  ";
                        break;

                    case 39:
                        txt = "FRCS ";
                        break;

                    case 40:
                        txt = "ARM  ";
                        break;

                    case 41:
                        txt = "VLVES";
                        break;

                    case 42:
                        txt = "MVDIR";
                        break;

                    case 43:
                        // Channels 43–48 use slots 11–16 from the spare list for any non-1
                        // version, as in LookupDigitalSignalName.
                        if (eventRecorder.EventRecorderConfig.digInDesc[11] < MAX_DIGITAL_INPUTS)
                            txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[11]];
                        else
                            txt = "S D12";
                        break;

                    case 44:
                        if (eventRecorder.EventRecorderConfig.digInDesc[12] < MAX_DIGITAL_INPUTS)
                            txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[12]];
                        else
                            txt = "S D13";
                        break;

                    case 45:
                        if (eventRecorder.EventRecorderConfig.digInDesc[13] < MAX_DIGITAL_INPUTS)
                            txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[13]];
                        else
                            txt = "S D14";
                        break;

                    case 46:
                        if (eventRecorder.EventRecorderConfig.digInDesc[14] < MAX_DIGITAL_INPUTS)
                            txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[14]];
                        else
                            txt = "S D15";
                        break;

                    case 47:
                        if (eventRecorder.EventRecorderConfig.digInDesc[15] < MAX_DIGITAL_INPUTS)
                            txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[15]];
                        else
                            txt = "S D16";
                        break;

                    case 48:
                        if (eventRecorder.EventRecorderConfig.digInDesc[16] < MAX_DIGITAL_INPUTS)
                            txt = eventRecorder.DigitalInSpareList[eventRecorder.EventRecorderConfig.digInDesc[16]];
                        else
                            txt = "S D17";
                        break;

                    case 49:
                        if (eventRecorder.EventRecorderConfig.digInDesc[17] < MAX_DIGITAL_INPUTS)
                            txt = "TK2BC";
                        else
                            txt = "S D18";
                        break;

                    default:
                        txt = "Unknown Digital";
                        break;
                }
            }

            // The cut to five characters also shortens spare-list names and the default label. For
            // example, "Unknown Digital" comes back as "Unkno", while "HVM " stays four characters
            // because no padding is added.
            if (txt.Length > 5)
                txt = txt.Substring(0, 5);
            return txt;
        }

        /// <summary>
        /// Maps a throttle code to text. Codes 2–9 are notches 1–8, so the notch number is the code
        /// minus one: for example, code 5 gives "NOTCH4". Code 10 is "LOW IDLE" and anything above
        /// 10 gives "Unknown". Most labels are padded to six characters; the last two are not.
        /// </summary>
        private string GetThrottleText(ushort throttle)
        {
            string txt = "";
            switch (throttle)
            {
                case 0:
                    txt = "STOP  ";
                    break;

                case 1:
                    txt = "IDLE  ";
                    break;

                case 2:
                    txt = "NOTCH1";
                    break;

                case 3:
                    txt = "NOTCH2";
                    break;

                case 4:
                    txt = "NOTCH3";
                    break;

                case 5:
                    txt = "NOTCH4";
                    break;

                case 6:
                    txt = "NOTCH5";
                    break;

                case 7:
                    txt = "NOTCH6";
                    break;

                case 8:
                    txt = "NOTCH7";
                    break;

                case 9:
                    txt = "NOTCH8";
                    break;

                case 10:
                    // Code 10 sits after the notch range rather than next to code 1 for idle, so
                    // codes do not increase with power past 9.
                    txt = "LOW IDLE";
                    break;

                default:
                    txt = "Unknown";
                    break;
            }

            return txt;
        }

        /// <summary>
        /// Counts enabled analog channels as the number of set bits among bits 0–15 of
        /// analogArray[0] and analogArray[1]. The result is at most 32, which fits the byte return
        /// type. For example, analogArray = {0x0003, 0x8000} gives 2 + 1 = 3.
        /// </summary>
        private byte GetNumberAnalogSignals()
        {
            byte aUInt8 = 0;
            for (int aUInt16b = 0; aUInt16b < 2; aUInt16b++)
            {
                for (int aUInt16a = 0; aUInt16a < 16; aUInt16a++)
                {
                    // Bits above 15 of an element are never tested, so only the low 16 bits of
                    // each word count.
                    if ((eventRecorder.EventRecorderConfig.analogArray[aUInt16b] & (1 << aUInt16a)) != 0)
                        aUInt8++;
                }
            }

            return aUInt8;
        }

        /// <summary>
        /// Same bit count over the low 16 bits of digArray[0] through digArray[4]. The result is at
        /// most 80, so the byte counter cannot overflow. For example, five words each equal to
        /// 0x00FF give 40.
        /// </summary>
        private byte GetNumberDigitalSignals()
        {
            byte aUInt8 = 0;
            for (int aUInt16b = 0; aUInt16b < 5; aUInt16b++)
            {
                for (int aUInt16a = 0; aUInt16a < 16; aUInt16a++)
                {
                    if ((eventRecorder.EventRecorderConfig.digArray[aUInt16b] & (1 << aUInt16a)) != 0)
                        aUInt8++;
                }
            }

            return aUInt8;
        }

        /// <summary>
        /// Handles a click on a plotted point. A double-click fills a window of rows around the
        /// point in dataListingGrid and in f2, then shows f2 modally. Any other click only moves
        /// the markers to the clicked point index. Grid row PLOT_MAX_TEMP always holds the clicked
        /// point, earlier points go to the rows above it and later points to the rows below.
        /// </summary>
        private void PESGraph_PeDataHotSpot(object sender, DataHotSpotEventArgs e)
        {
            // This event occurs when you click on a hot spot
            // Refer to the Docs for more info about generating a data hot spot

            // Clicking on hot spot subsets: ie subsetLabels[*] and XAxis Labels
            // Clicking on hot spot points: ie the actual point data
            if (e.DoubleClick)
            {
                // The dialog title comes from the label of the clicked subset, so it follows
                // whatever SubsetLabels holds at click time.
                f2.SetSignalName(PESGraph.PeString.SubsetLabels[e.SubsetIndex]);

                double ecgDateTemp;

                // Plot previous 10 points
                for (int i = 0; i < PLOT_MAX_TEMP + 1; i++)
                {
                    // Rows before the first point of the data are blanked rather than read. For
                    // example, with PointIndex 3, i = 0..3 fill rows PLOT_MAX_TEMP down to
                    // PLOT_MAX_TEMP − 3, and every larger i clears its row.
                    if (e.PointIndex >= i)
                    {
                        // Xii holds the X values as OLE Automation dates, which FromOADate turns
                        // back into DateTime for display with hundredths of a second.
                        ecgDateTemp = PESGraph.PeData.Xii[e.SubsetIndex, e.PointIndex - i];
                        DateTime PointIndx_plus_i_Time = DateTime.FromOADate(ecgDateTemp);
                        dataListingGrid[0, PLOT_MAX_TEMP - i].Value = string.Format("{0:d/M/yyyy  HH:mm:ss.ff}",
                            PointIndx_plus_i_Time);
                        // The local grid shows the raw Y value, while f2 receives aYAxisVal, which
                        // may be inverted below, so the two listings can differ for digital
                        // subsets.
                        dataListingGrid[1, PLOT_MAX_TEMP - i].Value =
                            PESGraph.PeData.Y[e.SubsetIndex, e.PointIndex - i];
                        double aYAxisVal;
                        // Subsets from FirstDigSubset on, except subset 15, are treated as
                        // two-state: a stored 1 is passed to f2 as 0 and any other value as 1.
                        // Analog subsets and subset 15 pass Y unchanged.
                        if (e.SubsetIndex >= FirstDigSubset && e.SubsetIndex != 15)
                        {
                            if (PESGraph.PeData.Y[e.SubsetIndex, e.PointIndex - i] == 1)
                                aYAxisVal = 0;
                            else
                                aYAxisVal = 1;
                        }
                        else
                        {
                            aYAxisVal = PESGraph.PeData.Y[e.SubsetIndex, e.PointIndex - i];
                        }

                        f2.PopulateDataListGrid(PLOT_MAX_TEMP - i, PointIndx_plus_i_Time, aYAxisVal,
                            DistanceY1[e.PointIndex - i]);
                    }
                    else
                    {
                        // Blank rows are cleared in both listings so values from an earlier click
                        // near the start of the data do not remain.
                        dataListingGrid[0, PLOT_MAX_TEMP - i].Value = "";
                        dataListingGrid[1, PLOT_MAX_TEMP - i].Value = "";
                        f2.ClearDataListRow(PLOT_MAX_TEMP - i);
                    }
                }

                // Plot next 10 points
                for (int i = 0; i < PLOT_MAX_TEMP + 1; i++)
                {
                    // This loop starts at i = 0, so the clicked point is read and written to row
                    // PLOT_MAX_TEMP a second time with the same values.
                    ecgDateTemp = PESGraph.PeData.Xii[e.SubsetIndex, i + e.PointIndex];
                    // A zero X value, or a point index reaching 3600, ends the valid data for that
                    // row. The row is then cleared, which blanks the tail when the click is near
                    // the end of a page.
                    if (ecgDateTemp != 0 && i + e.PointIndex < 3600)
                    {
                        DateTime PointIndx_plus_i_Time = DateTime.FromOADate(ecgDateTemp);
                        dataListingGrid[0, PLOT_MAX_TEMP + i].Value = string.Format("{0:d/M/yyyy  HH:mm:ss.ff}",
                            PointIndx_plus_i_Time);
                        dataListingGrid[1, PLOT_MAX_TEMP + i].Value =
                            PESGraph.PeData.Y[e.SubsetIndex, i + e.PointIndex];
                        double aYAxisVal;
                        if (e.SubsetIndex >= FirstDigSubset && e.SubsetIndex != 15)
                        {
                            if (PESGraph.PeData.Y[e.SubsetIndex, i + e.PointIndex] == 1)
                                aYAxisVal = 0;
                            else
                                aYAxisVal = 1;
                        }
                        else
                        {
                            aYAxisVal = PESGraph.PeData.Y[e.SubsetIndex, i + e.PointIndex];
                        }

                        f2.PopulateDataListGrid(PLOT_MAX_TEMP + i, PointIndx_plus_i_Time, aYAxisVal,
                            DistanceY1[e.PointIndex + i]);
                    }
                    else
                    {
                        dataListingGrid[0, PLOT_MAX_TEMP + i].Value = "";
                        dataListingGrid[1, PLOT_MAX_TEMP + i].Value = "";
                        f2.ClearDataListRow(PLOT_MAX_TEMP + i);
                    }
                }

                // The centre row, the clicked point, is highlighted and made current so it stands
                // out among the surrounding rows.
                dataListingGrid[0, PLOT_MAX_TEMP].Style.BackColor = System.Drawing.Color.SkyBlue;
                dataListingGrid[1, PLOT_MAX_TEMP].Style.BackColor = System.Drawing.Color.SkyBlue;
                dataListingGrid.CurrentCell = dataListingGrid[0, PLOT_MAX_TEMP];

                f2.HighlightDataListPoint();
                // ShowDialog blocks until f2 is closed, so the highlight call above must come
                // before it.
                f2.ShowDialog();
            }
            else
            {
                // A single click only repositions the markers; the grid and the dialog are left as
                // they were.
                SetMarkers(e.PointIndex, true);
            }
        }

        /// <summary>
        /// Hides the data listing panel without clearing its rows; the next double-click refills
        /// them.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            DataListingBox.Visible = false;
        }

        /// <summary>
        /// Steps the file view back one page by moving EventRecorderFilePointer and reusing the
        /// load handler.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            // Process prev button
            int aNbrBytes = 0;

            // Bytes per record are 26 + 2 per analog + 1 per digital + 17 further bytes, times
            // 3600 records per page. For example, 8 analogs and 50 digitals give (26 + 16 + 50 +
            // 17) × 3600 = 109 × 3600 = 392400.
            aNbrBytes = (26 + PlotParameters.nbrAnalogs * 2 + PlotParameters.nbrDigitals + 2 + 4 + 2 + 2 + 5 + 2) * 3600;
            // The span is doubled, so the pointer moves back two pages' worth of bytes; continuing
            // the example, 392400 becomes 784800.
            aNbrBytes *= 2;
            // A pointer closer to the start than the doubled span would go negative or into the
            // header, so it is set to the header size instead and the user is told the start was
            // reached.
            if (EventRecorderFilePointer < aNbrBytes)
            {
                MessageBox.Show("Start of File", "File Process", MessageBoxButtons.OK);
                EventRecorderFilePointer = 546; //Header Size
            }
            else
            {
                EventRecorderFilePointer -= aNbrBytes;
            }

            // Reloads from the new pointer by calling the other button's handler directly; null
            // sender and null arguments are passed, so that handler must not use them.
            button1_Click_1(null, null);
        }

        /// <summary>
        /// Resets the plot item list to 110 generic entries, "S0" through "S109", all checked,
        /// discarding any earlier items and check states.
        /// </summary>
        private void PopulateDefautlList()
        {
            PlotItemCheckedListBox.Items.Clear();

            for (int i = 0; i < 110; i++)
            {
                // Each item is added already checked, so every default entry starts selected.
                PlotItemCheckedListBox.Items.Add("S" + i.ToString(), true);
            }
        }
    }
}
