/*
 * Decodes one received frame and applies it to the form. HandleNforceMessage has
 * nforceMsging.GetMessage parse the bytes into its report objects, then switches on the message id
 * to refresh labels, grids and graphs, append data to files, or queue a follow-up request with
 * PushIntoBuffer. Log downloads span many calls: a configuration report sets ReadLocation, ReadEnd
 * and GetFrontEnd and queues the first page request, and each page report then advances flashPage
 * and queues the next. Form fields such as MsgCount, SerialMsgType, DumpAll and DumpInjection
 * carry this state between calls. Controls and modal message boxes are used directly, so calls
 * must arrive on the form's UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Net.Sockets;
using WindowsFormsApplication5;
using NALYSIS;
using NALYSIS.Properties;
using Gigasoft.ProEssentials.Enums;//Special
using Gigasoft.ProEssentials;//ProEssentials
using Gigasoft.ProEssentials.Grids;//Grids
using Timer = System.Windows.Forms.Timer;//Set Timer to Windows Timer.
using NALYSIS.DataAccessLayer;

namespace WindowsFormsApplication5
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns false only when GetMessage rejects the buffer, and then nothing on the form
        /// changes. Every other path returns true, including the early returns that end a download;
        /// those skip the valid-message labels at the bottom. The params modifier lets callers pass
        /// either an array or individual bytes.
        /// </summary>
        private bool HandleNforceMessage(uint nbrRxBytes, params byte[] rxBuffer)
        {
            // Placeholder id; GetMessage overwrites it through its out parameter before the switch
            // reads it.
            uint msgType = 0xFF;
            uint tempSerialNum = 0;
            uint tempSerialReadLocation = 0;
            uint tempSerialReadEnd = 0;
            bool invalidGPS = false;
            // tower2 is reused as the GPS fix time and as the start date in the log-download box;
            // it keeps its default value (year 1) if a date conversion throws before it is
            // assigned.
            DateTime tower2;
            tower2 = new DateTime();

            // today likewise serves as the RSSI sample time, the clock-report time and the end
            // date shown for log downloads.
            DateTime today;
            today = new DateTime();
           
            // A rejected or incomplete buffer returns here, before any UI state or counter is
            // touched.
            if (!nforceMsging.GetMessage(out msgType, nbrRxBytes, rxBuffer))
                return false;

            timer3.Enabled = false; //Disable secondary radio timer if msg comes in

            // Resetting this first clears the id left by an earlier frame; only COMM_FAIL and the
            // default case write an id back.
            label27.Text = "Unknown: ";         // Update UI Unknown Message display
            // Only element 0 is used, as a one-byte marker buffer written ahead of descriptor
            // payloads in the non-sporadic event cases.
            byte[] tempPayLoadSize = new byte[30];
            // Value plotted when the RSSI report is out of range; a valid reading replaces it, so
            // invalid reports still add a point to the real-time graph.
            float rssi = 0.1f;
            double timeRtc;
            // Any accepted message clears the consecutive-message counter, and the connected
            // status text is rebuilt and shown for each accepted frame.
            ConsecutiveMsgCnt = 0;
            string connectStatus = BuildConnectedStatus(true);

            UpdateStatusStrip(connectStatus);
           
            // Most cases end by incrementing MsgCount. PU_RDU_STATUS, FLASH_STATUS_RPT,
            // CALIBRATION_STATUS_RPT, CRC_ERROR_RPT, id 0, unknown ids and the early-return
            // download paths do not, so the valid-message total excludes them.
            switch ((MID_ENUM)msgType)
            {
                //Get Radio Parameter Report
                case MID_ENUM.RADIO_PARAM_RPT:  //0x5555
                    // Both raw values are shown first; the RSSI text is then overwritten with
                    // Error or NA when the value is outside the usable range.
                    RssiTextBox.Text = nforceMsging.RadioParameters.rssi.ToString();
                    NfidTextBox.Text = nforceMsging.RadioParameters.nfid.ToString();
                    RssiTextBox.ForeColor = Color.Red;
                    // The order of tests matters: 99 is the only value shown as NA, anything above
                    // 99 or from 32 to 98 is an error, and only values up to 31 drive the bar and
                    // the graph value.
                    if (nforceMsging.RadioParameters.rssi > 99)
                    {
                        RssiTextBox.Text = "Error";
                        RssiIndicationBar.Value = 0;
                    }
                    else if (nforceMsging.RadioParameters.rssi == 99)
                    {
                        RssiTextBox.Text = "NA";
                        RssiIndicationBar.Value = 0;
                    }
                    else if (nforceMsging.RadioParameters.rssi > 31)
                    {
                        RssiTextBox.Text = "Error";
                        RssiIndicationBar.Value = 0;
                    }
                    else
                    {
                        // Example: a reading of 20 gives (int)64.4 = 64 on the bar; the maximum
                        // usable value 31 gives (int)99.82 = 99.
                        RssiIndicationBar.Value = (int)(3.22f * nforceMsging.RadioParameters.rssi);// 3.22% per count
                        rssi = nforceMsging.RadioParameters.rssi;
                    }
                    // The sample is stamped with the PC clock as an OLE automation date, the
                    // double passed to the graph next.
                    today = DateTime.Now;
                    timeRtc = today.ToOADate();
                   
                    // Each report pushes the RSSI value and its timestamp into the real-time graph
                    // through the library's property-setting call, before the image is rebuilt.
                    Api.PEvsetW(RTGraph.PeSpecial.HObject, 3276, rssi, 1);
                    Api.PEvsetW(RTGraph.PeSpecial.HObject, 3659, timeRtc, 1);

                    // RtDataPt counts plotted points; from the 60th report onward manual X scaling
                    // is switched off on each report.
                    RtDataPt++;
                    if (RtDataPt >= 60)
                    {
                        RTGraph.PeGrid.Configure.ManualScaleControlX = ManualScaleControl.None;
                    }
                    // The image is reinitialized and then repainted so the newly added points
                    // appear.
                    RTGraph.PeFunction.ReinitializeResetImage();
                    RTGraph.Refresh();
                    // An apn of 999 skips the selection entirely, leaving the combo box as it was.
                    if (nforceMsging.RadioParameters.apn != 999)
                    {
                        try
                        {
                            // SelectedIndex throws when the index is outside the list, including a
                            // uint that becomes negative in the cast; the catch keeps the previous
                            // selection.
                            ApnComboBox.SelectedIndex = (int)nforceMsging.RadioParameters.apn;
                        }
                        catch (Exception)
                        {
                            // DisplayOnce limits the warning to the first bad index; later bad
                            // reports fail silently because nothing here resets the flag.
                            if (!DisplayOnce)
                            {
                                DisplayOnce = true;
                                MessageBox.Show("APN index " + nforceMsging.RadioParameters.apn.ToString() + " is not in the list, using blank APN", "FW Version", MessageBoxButtons.OK);
                            }
                        }
                    }
                    // simPresent must be exactly 1 to read Yes; any other value reads No.
                    if (nforceMsging.RadioParameters.simPresent == 1)
                    {
                        SimDetectedTextBox.Text = "Yes";
                    }
                    else
                    {
                        SimDetectedTextBox.Text = "No";
                    }
                    // Radio type codes 1 to 3 map to fixed model names; any other value shows NA.
                    if (nforceMsging.RadioParameters.radioType == 1)
                    {
                        RadioModelBox.Text = "GSM865";                        
                    }
                    else if (nforceMsging.RadioParameters.radioType == 2)
                    {
                        RadioModelBox.Text = "HE910";
                    }
                    else if (nforceMsging.RadioParameters.radioType == 3)
                    {
                        RadioModelBox.Text = "GSM864";                        
                    }
                    else
                    {
                        RadioModelBox.Text = "NA";
                    }
                    switch (nforceMsging.RadioParameters.socketType)
                    {
                        case 0:
                            SocketTypeTextBox.Text = "None";
                            break;
                        case 1:
                            SocketTypeTextBox.Text = "WiFi";
                            break;
                        case 2:
                            SocketTypeTextBox.Text = "Cell TCP";
                            break;
                        case 3:
                            SocketTypeTextBox.Text = "Satellite";
                            break;
                        case 4:
                            SocketTypeTextBox.Text = "Cell FTP";
                            break;
                        default:
                            SocketTypeTextBox.Text = "Unknown";
                            break;
                    }
                    // Clearing first keeps the list at exactly three entries per report instead of
                    // growing with each one.
                    MediumTypeCheckList.Items.Clear();
                    // mediumTypes is a bit mask: bit 0 WiFi, bit 1 Cellular, bit 2 Satellite.
                    // Example: 5 (binary 101) checks WiFi and Satellite and leaves Cellular
                    // unchecked.
                    if ((nforceMsging.RadioParameters.mediumTypes & 1) == 1)
                    {
                        MediumTypeCheckList.Items.Add("WiFi", true);
                    }
                    else
                    {
                        MediumTypeCheckList.Items.Add("WiFi", false);
                    }
                    if ((nforceMsging.RadioParameters.mediumTypes & 2) == 2)
                    {
                        MediumTypeCheckList.Items.Add("Cellular", true);                        
                    }
                    else
                    {
                        MediumTypeCheckList.Items.Add("Cellular", false);
                    }
                    if ((nforceMsging.RadioParameters.mediumTypes & 4) == 4)
                    {
                        MediumTypeCheckList.Items.Add("Satellite", true);
                    }
                    else
                    {
                        MediumTypeCheckList.Items.Add("Satellite", false);
                    }
                    // Only bit 0 of autoApn is examined; the list is rebuilt the same way as the
                    // medium list.
                    AutoApnListBox.Items.Clear();
                    if ((nforceMsging.RadioParameters.autoApn & 1) == 1)
                    {
                        AutoApnListBox.Items.Add("Auto APN", true);
                    }
                    else
                    {
                        AutoApnListBox.Items.Add("Auto APN", false);
                    }
                    // Only bit 0 of ncorderEnable is examined.
                    MiscListBox.Items.Clear();
                    if ((nforceMsging.RadioParameters.ncorderEnable & 1) == 1)
                    {
                        MiscListBox.Items.Add("Ncorder", true);
                    }
                    else
                    {
                        MiscListBox.Items.Add("Ncorder", false);
                    }
                    // States map to numbered progress texts; values with no text (3, 4, 5, 8, 13,
                    // 16 and any unlisted value) leave the label unchanged, so it keeps the last
                    // named step.
                    switch (nforceMsging.RadioParameters.socketState)
                    {
                        case 0:
                            label42.Text = "DISCONNECTED";
                            break;
                        case 1:
                            label42.Text = "1 Check for SIM";
                            break;
                        case 2:
                            label42.Text = "2 Get RSSI";
                            break;
                        case 6:
                            label42.Text = "3 Operator Selection";
                            break;
                        case 7:
                            label42.Text = "4 Serving Cell Information";
                            break;
                        case 9:
                            label42.Text = "5 PDP Context";
                            break;
                        case 10:
                            label42.Text = "6 Network Registration Status";
                            break;
                        case 11:
                            label42.Text = "7 Quality of Service1";
                            break;
                        case 12:
                            label42.Text = "8 Quality of Service2";
                            break;
                        case 14:
                            label42.Text = "9 Context Activation";                           
                            break;
                        case 15:
                            label42.Text = "10 GPRS Network Registration Status";
                            break;
                        case 17:
                            label42.Text = "11 Open Socket";
                            break;
                        case 100:
                            // State 100 shows CONNECTED only when the socket type is 2, shown as
                            // Cell TCP above; for any other socket type the label keeps its
                            // previous text.
                            if (nforceMsging.RadioParameters.socketType == 2)
                                label42.Text = "CONNECTED";
                            break;
                        case 3:
                        case 4:
                        case 5:
                        case 8:
                        case 13:
                        case 16:
                        default:
                            break;
                    }
                    MsgCount++;
                    break;
                case MID_ENUM.RADIO_SETUP_RPT:  //0x5556
                    // The acknowledgement carries no data to display; only a confirmation box is
                    // shown.
                    MessageBox.Show("Radio Parameter Setup Successful", "Serial", MessageBoxButtons.OK);
                    MsgCount++;
                    break;
                //GPS
                case MID_ENUM.GPS_RPT:     //0x5557
                    // Sum and count of usable SNR values, declared once for both the valid and
                    // invalid display branches below.
                    int tempSnr = 0, avgcounter = 0;
                    
                    // Bit 15 of Heading set marks the fix as invalid; position fields then show
                    // NA, but satellite SNR is still plotted.
                    if ((nforceMsging.GpsData.Heading & 0x8000) == 0x8000)
                    {
                        invalidGPS = true;
                    }
                    else
                    {
                        // The DateTime constructor throws for impossible fields such as month 0,
                        // and any throw here sends the report to the invalid-fix display.
                        try
                        {
                            tower2 = new DateTime((int)nforceMsging.GpsData.Time.Year,
                                           (int)nforceMsging.GpsData.Time.Month,
                                           (int)nforceMsging.GpsData.Time.Day,
                                           (int)nforceMsging.GpsData.Time.Hour,
                                           (int)nforceMsging.GpsData.Time.Minute,
                                           (int)nforceMsging.GpsData.Time.Second);
                            // The fix time uses the general date pattern of the fixed nl-BE
                            // culture and is labeled as UTC.
                            TimeLabel.Text = tower2.ToString("G", CultureInfo.CreateSpecificCulture("nl-BE")) + " (UTC)";

                            LatLabel.Text = GetDecimalGps(nforceMsging.GpsData.Lat.Degrees,
                                                          nforceMsging.GpsData.Lat.Minutes,
                                                          nforceMsging.GpsData.Lat.Seconds).ToString();

                            LongLabel.Text = GetDecimalGps(nforceMsging.GpsData.Long.Degrees,
                                                          nforceMsging.GpsData.Long.Minutes,
                                                          nforceMsging.GpsData.Long.Seconds).ToString();

                            SatInViewlabel.Text = nforceMsging.GpsData.SatsInView.ToString() + "      ";
                            // 24 SNR channels are scanned, and slot i is plotted at X = i + 1.
                            for (int i = 0; i < 24; i++)
                            {
                                // Values of 0 or less, above 99, or exactly 2 count as no signal:
                                // they are overwritten with -1 in the shared GpsData array,
                                // plotted as 0, and left out of the average.
                                if ((nforceMsging.GpsData.snr[i] <= 0)
                                 || (nforceMsging.GpsData.snr[i] > 99)
                                 || (nforceMsging.GpsData.snr[i] == 2))
                                {
                                    nforceMsging.GpsData.snr[i] = -1;
                                    SnrGraph.PeData.X[0, i] = (float)(i + 1);
                                    SnrGraph.PeData.Y[0, i] = 0;
                                }
                                else
                                {
                                    SatInViewlabel.Text += nforceMsging.GpsData.snr[i].ToString() + ",";
                                    SnrGraph.PeData.X[0, i] = (float)(i + 1);
                                    SnrGraph.PeData.Y[0, i] = (float)nforceMsging.GpsData.snr[i];
                                    tempSnr += nforceMsging.GpsData.snr[i];
                                    avgcounter++;
                                }
                            }
                            // Integer average over the usable channels. Example: 30, 41 and 45 sum
                            // to 116 and give 116 / 3 = 38. With none usable the sum stays 0 and
                            // no division happens.
                            if (avgcounter != 0)
                            {
                                tempSnr /= avgcounter;
                            }
                            // The label ends up holding the satellites-in-view count, a comma list
                            // of usable SNRs, and the average on a new line.
                            SatInViewlabel.Text += "\n          Average SNR: " + tempSnr.ToString();

                            AltLabel.Text = nforceMsging.GpsData.Altitude.ToString() + "m";
                            SpeedLabel.Text = nforceMsging.GpsData.Speed.ToString() + "km/hr";
                            invalidGPS = false;
                        }
                        catch (System.Exception)
                        {
                            invalidGPS = true;
                        }
                    }
                    // All position fields show NA, but the loop below repeats the SNR handling so
                    // the bars and the average still update without a fix.
                    if (invalidGPS == true)
                    {
                        TimeLabel.Text = "GPS fix unavailable ";
                        LatLabel.Text = "NA";
                        LongLabel.Text = "NA";
                        AltLabel.Text = "NA";
                        SpeedLabel.Text = "NA";
                        SatInViewlabel.Text = "NA          ";
                        for (int i = 0; i < 24; i++)
                        {
                            if ((nforceMsging.GpsData.snr[i] <= 0)
                             || (nforceMsging.GpsData.snr[i] > 99)
                             || (nforceMsging.GpsData.snr[i] == 2))
                            {
                                nforceMsging.GpsData.snr[i] = -1;
                                SnrGraph.PeData.X[0, i] = (float)(i + 1);
                                SnrGraph.PeData.Y[0, i] = 0;
                            }
                            else
                            {
                                SatInViewlabel.Text += nforceMsging.GpsData.snr[i].ToString() + ",";
                                SnrGraph.PeData.X[0, i] = (float)(i + 1);
                                SnrGraph.PeData.Y[0, i] = nforceMsging.GpsData.snr[i];
                                tempSnr += nforceMsging.GpsData.snr[i];
                                avgcounter++;
                            }
                        }
                        if (avgcounter != 0)
                        {
                            tempSnr /= avgcounter;
                        }
                        SatInViewlabel.Text += "\n          Average SNR: " + tempSnr.ToString();
                    }
                    // The graph is refreshed for valid and invalid fixes alike.
                    SatInViewlabel.ForeColor = Color.Black;
                    SnrGraph.PeFunction.ReinitializeResetImage();
                    SnrGraph.Refresh();
                    MsgCount++;
                    break;
                //Version Info
                case MID_ENUM.VERSION_RPT:     //0x5558
                    // The payload is read as ASCII text. It must hold at least 8 characters for
                    // the Substring calls and at least 12 bytes for the digit reads below, or an
                    // exception ends handling.
                    label28.Text = "FW Version: " + System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                    // The first eight characters are the equipment key, stored here and used for
                    // the customer lookup below.
                    m_sNForceVersion = System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload).Substring(0, 8);
                    InitSetupGrid();
                    NForceGeneralGroup.Text = "NFORCE   " + System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                    string strVersion1 = System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                    string strEquip = strVersion1.Substring(0, 8);
                    cCustomerRecord cust1 = m_DAO.GetCustomer(strEquip);
                    // A version string containing -0246 is treated as a standalone RDU and takes
                    // precedence over the customer record; otherwise a found customer (non-null
                    // name) decides the integrated flag. Neither branch sets m_bHasRDU to false,
                    // so a true value from an earlier report persists.
                    if (strVersion1.Contains("-0246"))
                    {
                        m_bIntegratedEVR = false;
                        m_bHasRDU = true;
                        NcorderGroupBox.Text = "RDU " + strVersion1;
                        NALYSIS.Form2.SERIAL_SETTINGS sts = GetSetupInfo();
                        EnableDownloadNCorderItem(m_iActualNCorderVersion, sts.adminEnabled, m_bHasRDU);
                    }
                    else if (cust1.sName != null)
                    {
                        if (cust1.iIntegratedEVR == 1)
                        {
                            m_bHasRDU = true;
                        }
                        m_bIntegratedEVR = (cust1.iIntegratedEVR == 1 ? true : false);
                    }
                    // Integrated units show RDU status code 5, the same fixed code used in the
                    // PU_RDU_STATUS case.
                    if (m_bIntegratedEVR)
                    {
                        DisplayRDUStatus(5);
                    }

                    // EnableRDUButtons runs on every version report with whatever m_bHasRDU now
                    // holds.
                    EnableRDUButtons(m_bHasRDU);
                    // Bytes 10 and 11 are ASCII digits combined into a two-digit number. Example:
                    // '0','3' gives 0 * 10 + 3 = 3.
                    RduVersion = ((int)nforceMsging.RduPayload[10] - '0') * 10 + ((int)nforceMsging.RduPayload[11] - '0');

                    FwVersionLbl.Text = label28.Text;
                    // Bytes 4 to 7 form a four-digit number the same way. Example: '0','2','5','7'
                    // gives 257, which selects the first popup text; 246 selects the second.
                    int iCheck = (Convert.ToInt32(nforceMsging.RduPayload[4]) - '0') * 1000 +
                                  (Convert.ToInt32(nforceMsging.RduPayload[5]) - '0') * 100 +
                                  (Convert.ToInt32(nforceMsging.RduPayload[6]) - '0') * 10 +
                                  (Convert.ToInt32(nforceMsging.RduPayload[7]) - '0');
                    string s;
                    if (iCheck == 257)
                    {
                        s = "Speedometer with Alerter\n\n" + "FW Version: " + System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                    }
                    else if (iCheck == 246)
                    {
                        s = "Remote Download Port\n\n" + "FW Version: " + System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                    }
                    else
                    {
                        // For other units, NCorder major versions 303 and 249 clear the group
                        // title when no RDU is present, and other versions say none is connected.
                        if (NcorderMajorVersion == 303 || NcorderMajorVersion == 249)
                        {
                            if (!m_bHasRDU)
                            {
                                NcorderGroupBox.Text = "";
                            }
                        }
                        else
                        {
                            if (!m_bHasRDU)
                            {
                                NcorderGroupBox.Text = "No RDU connected " ;
                            }
                              
                        }
                        s = "FW Version: " + System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                    }

                    // DisplayFwPopup is one-shot: it is cleared after every version report whether
                    // or not the box was shown, so a box appears only while other code has the
                    // flag set.
                    if (DisplayFwPopup)
                    {
                        MessageBox.Show(s, "FW Version", MessageBoxButtons.OK);
                    }
                    DisplayFwPopup = false;
                    MsgCount++;
                    break;
                //Real Time Clock
                case MID_ENUM.RTC_RPT:   //0x5559
                    // Invalid clock fields throw in the DateTime constructor; the empty catch
                    // keeps the three labels at their previous text.
                    try
                    {
                        today = new DateTime((int)nforceMsging.RtcData.year,
                                       (int)nforceMsging.RtcData.month,
                                       (int)nforceMsging.RtcData.day,
                                       (int)nforceMsging.RtcData.hour,
                                       (int)nforceMsging.RtcData.min,
                                       (int)nforceMsging.RtcData.sec);

                        // One en-US formatted string is copied to three labels so all of them show
                        // the same time.
                        label29.Text = today.ToString("MMM dd, yyyy hh:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                        label45.Text = label29.Text;
                        TestCellTimeLbl.Text = label29.Text;
                    }
                    catch (System.Exception)
                    { }
                    MsgCount++;
                    break;
                //Get Config File
                case MID_ENUM.NCORDER_CONFIG:  //0x555A
                    int i1, xi;
                    // Cells are filled row by row with a 16-byte stride. Example: row 2, column 3
                    // reads Payload[3 + 2 * 16] = Payload[35]. The payload must reach the last
                    // cell's index or indexing throws.
                    for (i1 = 0; i1 < dataGridView.RowCount; i1++)
                    {
                        for (xi = 0; xi < dataGridView.ColumnCount; xi++)
                        {
                            // Each byte is shown as lowercase hex padded to two digits, so 10
                            // becomes 0a.
                            dataGridView[xi, i1].Value = nforceMsging.Payload[xi + (i1 * 16)].ToString("x").PadLeft(2, '0');
                        }
                    }
                    MsgCount++;
                    break;
                //Thread Info
                case MID_ENUM.CHANNEL_INFO:    //SW_PROTOCOL_NCONNECT     //0x555B
                    label31.Text = "CHANNEL STATE:     ";
                    // Channel states other than 0 and 1 leave only the prefix text.
                    switch (nforceMsging.NconnectStatus.chState)
                    {
                        case 0:
                            label31.Text += "FAILURE";
                            break;
                        case 1:
                            label31.Text += "CONNECTED";
                            break;
                    }

                    // The two 16-bit halves form one 32-bit serial number. Example: deviceKey1
                    // 0x0012 and deviceKey2 0x3456 give 0x00123456, which label40 shows as 123456.
                    tempSerialNum = (((uint)nforceMsging.NconnectStatus.deviceKey1 << 16) + (uint)nforceMsging.NconnectStatus.deviceKey2);
                    // Both EPL addresses are rebuilt with the second word as the high half.
                    // Example: EplGetAddress2 1 and EplGetAddress1 0x2000 give 0x12000 = 73728.
                    label36.Text = ((nforceMsging.NconnectStatus.EplGetAddress2 << 16) | nforceMsging.NconnectStatus.EplGetAddress1).ToString();
                    label37.Text = ((nforceMsging.NconnectStatus.EplLogAddress2 << 16) | nforceMsging.NconnectStatus.EplLogAddress1).ToString();
                    label38.Text = (nforceMsging.NconnectStatus.fltQsize).ToString();
                    label39.Text = ("NA");
                    // PadLeft(2) only affects serial numbers below 0x10; longer hex strings are
                    // shown unchanged.
                    label40.Text = ((uint)tempSerialNum).ToString("x").PadLeft(2, '0');
                    FaultReadAddressLbl.Text = (nforceMsging.NconnectStatus.FaultAddress1).ToString();
                    FaultAddressLbl.Text = (nforceMsging.NconnectStatus.FaultAddress2).ToString();
                    MsgCount++;
                    break;
                case MID_ENUM.CPU_DATA:
                    // Same 16-byte-stride hex layout as the configuration case above.
                    int row, x;
                    for (row = 0; row < dataGridView.RowCount; row++)
                    {
                        for (x = 0; x < dataGridView.ColumnCount; x++)
                        {
                            dataGridView[x, row].Value = nforceMsging.Payload[x + (row * 16)].ToString("x").PadLeft(2, '0');
                        }
                    }
                    MsgCount++;

                    break;
                // Page report of an event-recorder or injection download; each page is stored and,
                // while a download is active, triggers the request for the next one.
                case MID_ENUM.NCORDER_DATA:
                 
                    // flashPage is advanced before the range check, so it now names the page to
                    // request next; the payload being handled is the page just received.
                    nforceMsging.CpuData.flashPage++;                   
                    // Once past ReadEnd, either the front segment of a wrapped log starts or the
                    // download finishes.
                    if (nforceMsging.CpuData.flashPage > ReadEnd)
                    {
                        // GetFrontEnd is set by the configuration cases when the range wraps; it
                        // is cleared here so the front segment is entered only once.
                        if (GetFrontEnd)
                        {
                            GetFrontEnd = false;
                            // The front segment starts at page 32 in since-last mode and at the
                            // log's start page otherwise; both end at the log's end page.
                            if (DumpAll == false)
                            {
                                ReadLocation = 32;
                            }
                            else
                            {
                                ReadLocation = eventRecorder.EventRecorderConfig.logPointer.startAddress[2];
                            }
                            ReadEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[2];
                            // For injection dumps the event-recorder range just set is replaced.
                            // Example: start 0 and current 42240 become pages 0 to 20 after the
                            // divisions below.
                            if (DumpInjection)
                            {
                                ReadLocation = nforceMsging.InjectionConfig.logPointer.startAddress;
                                // For injection dumps the front segment runs from the start
                                // address to the current address, both turned into pages.
                                ReadEnd = nforceMsging.InjectionConfig.logPointer.currentAddress;
                                ReadLocation = ReadLocation / 2112;
                                ReadEnd = ReadEnd / 2112;
                            }
                            // Setting flashPage here makes the request queued further down ask for
                            // the first front page rather than ReadEnd + 1.
                            nforceMsging.CpuData.flashPage = (int)ReadLocation;
                        }
                        else
                        {
                            // Finishing path: progress is completed, the last dumped page is
                            // written back, the result is reported and the controls are re-enabled
                            // before returning.
                            StopProgressInfo();
                            updateProgressBar.Value = 100;
                            if (m_bIntegratedEVR)
                            {
                                // The stored value is ReadEnd - 2; example: ReadEnd 500 stores
                                // 498. Integrated units use the int field and message 91, others
                                // the ushort field and message 12.
                                nforceMsging.CpuData.iLastPageDumpedIntegratedEVR = (int)ReadEnd - 2;
                                nforceMsging.PushIntoBuffer(91, nforceMsging.MsgBuf); // Update Dumped pointer to NCORDER
                            }
                            else
                            {
                                nforceMsging.CpuData.lastPgDumped = (ushort)(ReadEnd - 2);
                                nforceMsging.PushIntoBuffer(12, nforceMsging.MsgBuf); // Update Dumped pointer to NCORDER
                            }
                            // Injection and event-recorder completions show different
                            // confirmations; only the event-recorder path writes the buffered
                            // pages through DumpNCorderToFile, after clearing DumpNcorder.
                            if (DumpInjection)
                            {
                                MessageBox.Show("Download Complete\n" + label22.Text, "Injection Recorder Log", MessageBoxButtons.OK);
                            }
                            else if (this.DumpNcorder)
                            {
                                this.DumpNcorder = false;
                                DumpNCorderToFile();
                                if (m_bHasRDU)
                                {
                                    PassThru(false);    // restart recording
                                }
                                MessageBox.Show("Download Complete", "Event Recorder Log", MessageBoxButtons.OK);  
                            }
                            progressBarPanel.Visible = false;
                            EnableNcorderControl();

                            EnableControlButtons(true);

                            // Returning here skips the page store below and the valid-message
                            // labels at the end.
                            return true;
                        }
                    }
                   
                    // Injection pages go straight to the chosen file, opened and closed for each
                    // page; other pages are buffered in m_lstBLIData and written by
                    // DumpNCorderToFile when the download completes.
                    if (this.DumpInjection)
                    {
                            ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                            // 4224 bytes are written per injection page, independent of
                            // FlashPageSize.
                            ErFileHandle.Write(ErStream, 4224, nforceMsging.Payload);
                            ErFileHandle.Close(ErStream);  
                    }
                    else
                    {
                        
                        for (int l = 0; l < FlashPageSize; l++)
                        {
                            m_lstBLIData.Add(nforceMsging.Payload[l]);
                        }

                        
                    }
                    // SerialMsgType becomes non-zero when a download starts; while it is, each
                    // page queues the next request (message 3) and a progress update.
                    if (SerialMsgType != 0)
                    {
                        nforceMsging.CpuData.flashBank = 1;
                        nforceMsging.PushIntoBuffer(3, nforceMsging.MsgBuf);
                        flashAddrText.Text = nforceMsging.CpuData.flashPage.ToString();
                        UpdateProgressInfo(4, false);
                    }
                    // MonitorDownload is zeroed on each page received, as in the other download
                    // cases.
                    MonitorDownload = 0;
                    MsgCount++;
                    break;
              
                case MID_ENUM.INT_EVT_LOG_SECTOR_RPT:
                    {
                        // The sector number is read big-endian from payload bytes 1040 and 1041
                        // and advanced by one. Example: 0x05, 0x5F gives 1375 + 1 = 1376, which is
                        // written and requested; 0x05, 0x60 gives 1377 and ends the download.
                        nforceMsging.CpuData.flashPage = (nforceMsging.Payload[1040] << 8) | (nforceMsging.Payload[1041]);
                        nforceMsging.CpuData.flashPage = nforceMsging.CpuData.flashPage + 1;
                        // The final sector is still appended before progress stops; the early
                        // return skips the next request and the counters.
                        if (nforceMsging.CpuData.flashPage > 1376)
                        {
                            ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                            ErFileHandle.Write(ErStream, FlashPageSize, nforceMsging.Payload);
                            ErFileHandle.Close(ErStream);
                            StopProgressInfo();

                            MessageBox.Show("Download Complete", "Event Recorder Log", MessageBoxButtons.OK);
                            progressBarPanel.Visible = false;
                            return true;
                        }
                        else
                        {
                            ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                            ErFileHandle.Write(ErStream, FlashPageSize, nforceMsging.Payload);
                            ErFileHandle.Close(ErStream);
                        }

                        // Further sectors are requested with message 17 using the page number
                        // computed above.
                        nforceMsging.CpuData.flashBank = 1;
                        nforceMsging.PushIntoBuffer(17, nforceMsging.MsgBuf);
                        flashAddrText.Text = nforceMsging.CpuData.flashPage.ToString();
                        MonitorDownload = 0;
                        MsgCount++;
                    }
                    break;
                case MID_ENUM.INTEGRATED_EVR_CONFIG:
                case MID_ENUM.INTEGRATEDEVR_CONFIG:
                    {
                        // The configuration goes into eventRecorder first because every range
                        // decision below reads its logPointer and date fields.
                        eventRecorder.SetConfigInfo(nforceMsging.Payload);

                        ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                        // Array.Resize replaces the shared Payload array with a 528-byte copy,
                        // truncated or zero-padded, which is written as the file header; later
                        // code sees the resized array.
                        System.Array.Resize<byte>(ref nforceMsging.Payload, 528); //INTEGRATED EVR
                        ErFileHandle.Write(ErStream, (uint)nforceMsging.Payload.Length, nforceMsging.Payload);
                        ErFileHandle.Close(ErStream);
                        // SerialMsgType stays 0 while the range is worked out and becomes 1 once
                        // the first page request is queued, which lets each page report queue the
                        // next.
                        SerialMsgType = 0;
                        this.DumpInjection = false;
                        this.DumpNcorder = true;
                        // Equal start and end pages mean an empty log: the download timer stops
                        // and nothing is requested.
                        if (eventRecorder.EventRecorderConfig.logPointer.startAddress[2] == eventRecorder.EventRecorderConfig.logPointer.endAddress[2])
                        {
                            DownloadTimer.Enabled = false;
                            MessageBox.Show("No Data to Download", "Log Download", MessageBoxButtons.OK);
                            CloseProgressInfo();
                            return true;
                        }
                        // DumpAll false is since-last mode, which needs a non-zero lastPage and
                        // takes its start date from the last dumped page; DumpAll true uses the
                        // log's start date.
                        if (DumpAll == false)
                        {
                            if (eventRecorder.EventRecorderConfig.logPointer.lastPage == 0)
                            {
                                MessageBox.Show("No since last available", "Log Download", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                CloseProgressInfo();
                                return true;
                            }

                            try
                            {
                                cDateUtilities cd1 = new cDateUtilities();
                                bool fValid = cd1.IsValid(
                                    "Start Date",
                                    eventRecorder.EventRecorderConfig.lastPgRtcElement.year,
                                    eventRecorder.EventRecorderConfig.lastPgRtcElement.month,
                                    eventRecorder.EventRecorderConfig.lastPgRtcElement.day,
                                    eventRecorder.EventRecorderConfig.lastPgRtcElement.hour,
                                    eventRecorder.EventRecorderConfig.lastPgRtcElement.min,
                                    eventRecorder.EventRecorderConfig.lastPgRtcElement.sec
                                );
                                if (fValid)
                                {
                                    tower2 = new DateTime((int)eventRecorder.EventRecorderConfig.lastPgRtcElement.year,
                                                    (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.month,
                                                    (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.day,
                                                    (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.hour,
                                                    (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.min,
                                                    (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.sec);
                                }
                                else
                                {
                                    // Dates that fail validation fall back to fixed placeholders
                                    // used only in the information box: 2010 for the start and
                                    // 2099 for the end.
                                    tower2 = new DateTime(2010, 1, 1, 0, 0, 0);
                                }
                            }
                            catch (Exception x1)
                            {
                                // If an exception reaches this catch, tower2 keeps its default
                                // value and the download still goes ahead.
                                MessageBox.Show(x1.ToString(), "Date/Time", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            try
                            {
                                cDateUtilities cd1 = new cDateUtilities();
                                bool fValid = cd1.IsValid(
                                    "Start Date",
                                    eventRecorder.EventRecorderConfig.startRtcElement.year,
                                    eventRecorder.EventRecorderConfig.startRtcElement.month,
                                    eventRecorder.EventRecorderConfig.startRtcElement.day,
                                    eventRecorder.EventRecorderConfig.startRtcElement.hour,
                                    eventRecorder.EventRecorderConfig.startRtcElement.min,
                                    eventRecorder.EventRecorderConfig.startRtcElement.sec
                                );
                                if (fValid)
                                {
                                    tower2 = new DateTime((int)eventRecorder.EventRecorderConfig.startRtcElement.year,
                                                     (int)eventRecorder.EventRecorderConfig.startRtcElement.month,
                                                     (int)eventRecorder.EventRecorderConfig.startRtcElement.day,
                                                     (int)eventRecorder.EventRecorderConfig.startRtcElement.hour,
                                                     (int)eventRecorder.EventRecorderConfig.startRtcElement.min,
                                                     (int)eventRecorder.EventRecorderConfig.startRtcElement.sec);
                                }
                                else
                                {
                                    tower2 = new DateTime(2010, 1, 1, 0, 0, 0);
                                }
                            }
                            catch (Exception x1)
                            {
                                MessageBox.Show(x1.ToString(), "Date/Time", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        try
                        {
                            cDateUtilities cd1 = new cDateUtilities();
                            bool fValid = cd1.IsValid(
                                "End Date",
                                eventRecorder.EventRecorderConfig.endRtcElement.year,
                                eventRecorder.EventRecorderConfig.endRtcElement.month,
                                eventRecorder.EventRecorderConfig.endRtcElement.day,
                                eventRecorder.EventRecorderConfig.endRtcElement.hour,
                                eventRecorder.EventRecorderConfig.endRtcElement.min,
                                eventRecorder.EventRecorderConfig.endRtcElement.sec
                            );
                            if (fValid)
                            {
                                today = new DateTime((int)eventRecorder.EventRecorderConfig.endRtcElement.year,
                                               (int)eventRecorder.EventRecorderConfig.endRtcElement.month,
                                               (int)eventRecorder.EventRecorderConfig.endRtcElement.day,
                                               (int)eventRecorder.EventRecorderConfig.endRtcElement.hour,
                                               (int)eventRecorder.EventRecorderConfig.endRtcElement.min,
                                               (int)eventRecorder.EventRecorderConfig.endRtcElement.sec);
                            }
                            else
                            {
                                today = new DateTime(2099, 1, 1, 0, 0, 0);
                            }                           
                        }
                        catch (Exception x1)
                        {
                            MessageBox.Show(x1.ToString(), "Date/Time", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (DumpAll == false)
                        {
                            // Since-last mode overwrites the configured start page with lastPage,
                            // so the information box below shows that page as the start.
                            eventRecorder.EventRecorderConfig.logPointer.startAddress[2] = (uint)eventRecorder.EventRecorderConfig.logPointer.lastPage;
                            ReadLocation = eventRecorder.EventRecorderConfig.logPointer.startAddress[2];
                            // If lastPage lies before the end page the range is linear; otherwise
                            // it runs from lastPage to the physical end, and the front segment
                            // from page 32 to the end page follows through GetFrontEnd.
                            if (eventRecorder.EventRecorderConfig.logPointer.startAddress[2] < eventRecorder.EventRecorderConfig.logPointer.endAddress[2])
                            {
                                ReadEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[2];
                                GetFrontEnd = false;
                            }
                            else
                            {
                                ReadEnd = eventRecorder.EventRecorderConfig.logPointer.physicalEndAddress[2];
                                GetFrontEnd = true;
                            }

                            // tempSerialNum is reused here as the first segment's page count and
                            // sizes bytesToUpload below. Example: lastPage 100 and end 400 give
                            // 300 pages.
                            tempSerialNum = ReadEnd - ReadLocation;
                        }
                        else
                        {
                            // In full mode a wrap page before the end page means an unwrapped log;
                            // only the newest DumpPercentage percent of it is read, counted back
                            // from the end.
                            if (eventRecorder.EventRecorderConfig.logPointer.wrapAddress[2] < eventRecorder.EventRecorderConfig.logPointer.endAddress[2])
                            {
                                ReadLocation = eventRecorder.EventRecorderConfig.logPointer.startAddress[2];
                                ReadEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[2];
                                // Example: start 100, end 500 and DumpPercentage 25 give (400 *
                                // 25) / 100 = 100 pages, so reading runs from 400 to 500. Integer
                                // division rounds down.
                                tempSerialNum = ((ReadEnd - ReadLocation) * DumpPercentage) / 100;
                                ReadLocation = ReadEnd - tempSerialNum;
                                GetFrontEnd = false;
                            }
                            else
                            {
                                // Wrapped log: the older part runs from the wrap page to one
                                // before the physical end, the newer part from start to end, and
                                // the percentage is taken of their sum.
                                ReadLocation = eventRecorder.EventRecorderConfig.logPointer.wrapAddress[2];
                                ReadEnd = eventRecorder.EventRecorderConfig.logPointer.physicalEndAddress[2] - 1;
                                // Example: wrap 900, physical end 1001 (ReadEnd 1000), start 100,
                                // end 300 and DumpPercentage 50 give ((100 + 200) * 50) / 100 =
                                // 150 pages.
                                tempSerialNum = (((ReadEnd - eventRecorder.EventRecorderConfig.logPointer.wrapAddress[2]) +
                                                (eventRecorder.EventRecorderConfig.logPointer.endAddress[2] - 
                                                    eventRecorder.EventRecorderConfig.logPointer.startAddress[2])) * DumpPercentage) / 100;
                                uint tempSerialLogPages = (eventRecorder.EventRecorderConfig.logPointer.endAddress[2] -
                                                        eventRecorder.EventRecorderConfig.logPointer.startAddress[2]);

                                // If the requested count fits in the newer part, only its tail is
                                // read: with 150 pages and 200 available, pages 150 to 300.
                                // Otherwise the older part's tail is read first and the whole
                                // newer part follows as the front segment.
                                if (tempSerialLogPages > tempSerialNum)
                                {
                                    GetFrontEnd = false;
                                    ReadEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[2];
                                    ReadLocation = ReadEnd - tempSerialNum;
                                }
                                else
                                {
                                    GetFrontEnd = true;
                                    // Example: DumpPercentage 100 gives 300 pages, 300 - 200 = 100
                                    // remaining, so reading starts at 1000 - 100 = 900. The
                                    // tempSerialRead values only feed the second range shown in
                                    // the box below.
                                    NbrPgsRemaining = tempSerialNum - tempSerialLogPages;
                                    ReadLocation = ReadEnd - NbrPgsRemaining;
                                    tempSerialReadLocation = eventRecorder.EventRecorderConfig.logPointer.startAddress[2];
                                    tempSerialReadEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[2];
                                }
                            }
                        }
                        // The modal box shows the computed range before any page is requested; its
                        // second pair stays 0 to 0 unless the wrapped full-mode branch filled it.
                        MessageBox.Show("Log Downloading from\n" + 
                                        "Start Date: " + tower2.ToString("G", CultureInfo.CreateSpecificCulture("nl-BE")) + "\n" +
                                        "End Date:   " + today.ToString("G", CultureInfo.CreateSpecificCulture("nl-BE")) + "\n" +
                                        "Start Page: " + eventRecorder.EventRecorderConfig.logPointer.startAddress[2].ToString() + "\n" +
                                        "End Page:   " + eventRecorder.EventRecorderConfig.logPointer.endAddress[2].ToString() + "\n" +
                                        "Wrap Page:  " + eventRecorder.EventRecorderConfig.logPointer.wrapAddress[2].ToString() + "\n" +
                                        "Download Pages: " + ReadLocation.ToString() + " to " + ReadEnd.ToString() + "   " + tempSerialReadLocation.ToString() + " to " + tempSerialReadEnd.ToString(), "Log Download", MessageBoxButtons.OK);
                        // Expected bytes use 2080 bytes per page for NCorder major versions 303
                        // and 249 with an RDU, and FlashPageSize in every other case.
                        if (NcorderMajorVersion == 303 || NcorderMajorVersion == 249)
                        {
                            if (m_bHasRDU)
                            {
                                nforceMsging.CpuData.bytesToUpload = tempSerialNum * 2080;
                            }
                            else
                            {
                                nforceMsging.CpuData.bytesToUpload = tempSerialNum * FlashPageSize;
                            }
                        }
                        else
                        {
                            nforceMsging.CpuData.bytesToUpload = tempSerialNum * FlashPageSize;
                        }
                    
                        // flashPage is set to the first page before message 3 is queued, the same
                        // request each page report repeats.
                        nforceMsging.CpuData.flashPage = (int)ReadLocation;

                        nforceMsging.PushIntoBuffer(3, nforceMsging.MsgBuf);
                        SerialMsgType = 1;
                        MonitorDownload = 0;
                        MsgCount++;
                    }
                    break;
                case MID_ENUM.INTEGRATEDEVR_INJ_CONFIG:
                case MID_ENUM.INJ_CONFIG:  //0x9000
                    // Injection downloads take their range from the injection log pointer, in
                    // address units that are divided by 2112 to get pages below.
                    this.DumpInjection = true;
                    // A wrap address before the current address reads start to current; otherwise
                    // wrap to end is read first, and GetFrontEnd makes the page case add start to
                    // current afterward.
                    if (nforceMsging.InjectionConfig.logPointer.wrapAddress < nforceMsging.InjectionConfig.logPointer.currentAddress)
                    {
                        ReadLocation = nforceMsging.InjectionConfig.logPointer.startAddress;
                        ReadEnd = nforceMsging.InjectionConfig.logPointer.currentAddress;
                    }
                    else
                    {
                        ReadLocation = nforceMsging.InjectionConfig.logPointer.wrapAddress;
                        ReadEnd = nforceMsging.InjectionConfig.logPointer.endAddress;
                        GetFrontEnd = true;
                    }

                    // bytesToUpload comes from the address span before the page conversion.
                    // Example: start 0 and current 42240 give 84480 bytes and pages 0 to 20.
                    nforceMsging.CpuData.bytesToUpload = (ReadEnd - ReadLocation) * 2;

                    ReadLocation = ReadLocation / 2112; //Injection logger pages are packed in 2112 bytes into 4k Flash pages
                    ReadEnd = ReadEnd / 2112;

                    nforceMsging.CpuData.flashPage = (int)ReadLocation;

                    nforceMsging.PushIntoBuffer(3, nforceMsging.MsgBuf);
                            SerialMsgType = 1;
                            MonitorDownload = 0;

                            MsgCount++;
                    break;
                case MID_ENUM.NCORDER_CHANNEL_ID:
                    // For each of MAX_TERMINAL_MESSAGES signals a 30-byte name and a 2-byte type
                    // are appended, reopening the file each time; message 70 is queued afterward.
                    for (int k = 0; k < MAX_TERMINAL_MESSAGES; k++)
                    {
                        ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                        ErFileHandle.Write(ErStream, 30, nforceMsging.InjectionSigNames[k].name);
                        ErFileHandle.Write(ErStream, 2, nforceMsging.InjectionSigNames[k].sigType);
                        ErFileHandle.Close(ErStream);
                    }
                    nforceMsging.PushIntoBuffer(70, nforceMsging.MsgBuf);
                    MsgCount++;
                    break;
                case MID_ENUM.SETUP_SET_RPT: 
                    // Setup acknowledgement: the real-time timer is stopped before the parameter
                    // table is refreshed and the set button is disabled.
                    this.Cursor = Cursors.Default;
                    StopRealTimeScreenTimer();
                    UpdateParamTable();
                    SetSetupBtn.Enabled = false;
                    MsgCount++;
                    break;
                case MID_ENUM.STATS_UPDATE_RPT:
                    // UpdateStatsTable decides whether anything follows. A pending export runs
                    // after a 200 ms pause on this thread; otherwise the user is asked, and a Yes
                    // sets StatsReceived.
                    if (UpdateStatsTable())
                    {
                        if (m_bExportStatsDelay)
                        {
                            m_bExportStatsDelay = false;
                            System.Threading.Thread.Sleep(200); // give a little time to allow exportStats to copy to the file accurately
                            ExportStats(saveFileDialog1.FileName);
                        }
                        else
                            if ((MessageBox.Show(new Form { TopMost = true }, "Stats received successfully. Do you want to save to bin file?", "STATS", MessageBoxButtons.YesNo)) == DialogResult.Yes)
                            {
                                StatsReceived = true;
                            }
                    }
                    MsgCount++;
                    break;
                case MID_ENUM.SETUP_PARAM_SET_RPT:
                    this.Cursor = Cursors.Default;
                    // SetParamInitiated is cleared and the save timer stopped before the box
                    // opens, so the setup operation counts as finished while the box is still
                    // showing.
                    SetParamInitiated = false;
                    StopSetupSaveTimer();
                    groupBox19.Enabled = true;
                    // A new top-most form is passed as owner so the box opens in front of other
                    // windows.
                    MessageBox.Show(new Form { TopMost = true }, "Setup Set Successfully", "STATS", MessageBoxButtons.OK);
                    if (RealTimeStart)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        nforceMsging.SendNforceCommand("e");//Restart Nforce Realtime
                        // When real-time data was running, the restart command is sent and the UI
                        // thread then blocks for 5 seconds before message 80 is queued.
                        System.Threading.Thread.Sleep(5000);
                    }
                    nforceMsging.PushIntoBuffer(80, nforceMsging.MsgBuf);  // Always query for latest
                    StartRealTimeScreenTimer();
                    MsgCount++;
                    break;
                case MID_ENUM.STATS_SET_RPT:
                    this.Cursor = Cursors.Default;
                    SetStatsInitiated = false;
                    StopSetupSaveTimer();
                    groupBox19.Enabled = true;
                    MessageBox.Show(new Form { TopMost = true }, "Stats Set Successfully", "STATS", MessageBoxButtons.OK);
                    MsgCount++;
                    break;
                case MID_ENUM.SERIAL_STATS_RPT:  //0xBEE8
                    MsgCount++;
                    break;
                case MID_ENUM.CHN_EVT_LOG_SECTOR_RPT:
                    ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                    // Each channel event-log sector is appended with payloadSize minus 8 bytes,
                    // then the next is requested with message 74; no end condition is checked
                    // here.
                    ErFileHandle.Write(ErStream, nforceMsging.payloadSize - 8, nforceMsging.Payload);
                    ErFileHandle.Close(ErStream);
                    nforceMsging.PushIntoBuffer(74, nforceMsging.MsgBuf);
                    SerialMsgType = 1;
                    MonitorDownload = 0;
                    MsgCount++;
                    break;
                case MID_ENUM.INJ_EVT_LOG_SECTOR_RPT:
                    ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                    // Injection event-log sectors follow the same pattern, requesting the next
                    // with message 71.
                    ErFileHandle.Write(ErStream, nforceMsging.payloadSize - 8, nforceMsging.Payload);
                    ErFileHandle.Close(ErStream);
                    nforceMsging.PushIntoBuffer(71, nforceMsging.MsgBuf);
                    SerialMsgType = 1;
                    MonitorDownload = 0;
                    MsgCount++;
                    break;
                case MID_ENUM.PU_RDU_STATUS: 
                    // Integrated units display status 5 instead of the reported m_iRDUStatus; this
                    // report does not increment MsgCount.
                    if (m_bIntegratedEVR)
                    {
                        DisplayRDUStatus(5);
                    }
                    else
                    {
                        DisplayRDUStatus(nforceMsging.m_iRDUStatus);
                    }
                    break;
                case MID_ENUM.FLASH_STATUS_RPT:
                    // Only flash statuses 1 and 3 are acted on; any other status leaves the switch
                    // without counting the message.
                    if ((nforceMsging.CpuData.flashStatus != 1) && (nforceMsging.CpuData.flashStatus != 3))
                        break;
                    this.Cursor = Cursors.Default;
                    StatusTimer.Enabled = false;
                    // Status 3 completes a pending erase. If the RDU status window is hidden, the
                    // user is told and the start and erase buttons are re-enabled; otherwise that
                    // window is notified and an RDU sync starts.
                    if ((nforceMsging.CpuData.flashStatus == 3) && this.m_bEraseNCorderLog)
                    {
                        m_bEraseNCorderLog = false;
                        StopFlashEraseRetryTimer();
                        if (m_frmRDUStatus.Visible == false)
                        {
                            MessageBox.Show("Flash erase operation was successful.", "Flash Operation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            StartRdpBtn.Enabled = true;
                            EraseEventLogBtn.Enabled = true;
                        }
                        else
                        {
                            m_frmRDUStatus.IsErased();
                            SyncRDU();
                            StartRDUSyncTimer();

                        }
                    }
                    // For both status 1 and status 3, message 29 is queued after any erase
                    // handling.
                    nforceMsging.PushIntoBuffer(29, nforceMsging.MsgBuf);
                    break;
                case MID_ENUM.NON_SPORADIC_EVT1:
                case MID_ENUM.NON_SPORADIC_EVT2:
                case MID_ENUM.NON_SPORADIC_EVT3:
                case MID_ENUM.NON_SPORADIC_EVT4:
                    // fs being non-null serves as the recording-active check; the file is reopened
                    // by name for each frame, and the out parameter replaces fs with the opened
                    // stream.
                    if (fs != null)
                    {
                        if (fhandle.Open(RecFileName, out fs, 1))
                        {
                            // A single 0x20 byte is written ahead of each descriptor block; the
                            // flags case below writes its payload without it.
                            tempPayLoadSize[0] = 0x20;

                            fhandle.Write(fs, 1, tempPayLoadSize);
                            fhandle.Write(fs, nforceMsging.RtdDescPayloadSize, nforceMsging.RtdDescPayload);
                            fhandle.Close(fs);
                        }
                    }
                    // RtdDescRxCount counts descriptor and flag frames whether or not a recording
                    // file was written.
                    RtdDescRxCount++;
                    MsgCount++;
                    break;
                case MID_ENUM.RTD_DATA:
                case MID_ENUM.EVT_DATA:
                    DisplayRtdData(out CurrentRow);
                    MsgCount++;
                    break;
             
                case MID_ENUM.EVR_ROUTED_DATA:
                    DisplayRoutedRtdData(); // Desc and Flags stored in recording/playback files on arrival
                    MsgCount++;
                    break;
                case MID_ENUM.EVR_MAILBOX:
                    DisplayEventData();
                    MsgCount++;
                    break;
                case MID_ENUM.RTD_FLAGS:
                    if (fs != null)
                    {
                        if (fhandle.Open(RecFileName, out fs, 1))
                        {
                            fhandle.Write(fs, nforceMsging.RtdFlagsPayloadSize, nforceMsging.RtdFlagsPayload);
                            fhandle.Close(fs);
                        }
                    }
                    RtdDescRxCount++;
                    MsgCount++;
                    break;
                case MID_ENUM.GENERAL_STATS:
                    DisplayGeneralStats();
                    MsgCount++;
                    break;
                case MID_ENUM.SYSTEM_STATES:
                    DisplaySystemStates();
                    MsgCount++;
                    break;
                case MID_ENUM.FAULT_DATA:
                    DisplayFaultCodes();
                    MsgCount++;
                    break;
                case MID_ENUM.ENGINE_DATA:
                    DisplayEngineData();
                    MsgCount++;
                    break;
                case MID_ENUM.DEBUG_MSG:
                    MsgCount++;
                    break;
                case MID_ENUM.EVR_CONFIG:
                    DisplayEvrThresholds();

                    EventLocoIdBox.Text = nforceMsging.EvrThresholds.locoId.ToString();
                    // The wheel diameter is shown divided by 10, and metric mode then replaces
                    // that text with wheelDia * 2.54. Example: 400 shows 40, or 1016 in metric
                    // mode.
                    EventWheelDiaBox.Text = (nforceMsging.EvrThresholds.wheelDia / 10).ToString();
                    EventPprBox.Text = nforceMsging.EvrThresholds.ppr.ToString();
                    byte[] tempCustomerId = new byte[6];
                    // customerId is copied into a fixed 6-byte buffer, so it must have at most 6
                    // entries; shorter ids leave zero bytes that decode as NUL characters in the
                    // text.
                    for (int i = 0; i < nforceMsging.EvrThresholds.customerId.Length; i++)
                    {
                        tempCustomerId[i] = (byte)nforceMsging.EvrThresholds.customerId[i];
                    }
                    EventCustIdBox.Text = System.Text.Encoding.ASCII.GetString(tempCustomerId);
                    if (EvrMetric == true)
                    {
                        EventWheelDiaBox.Text = ((float)nforceMsging.EvrThresholds.wheelDia * 2.54).ToString();
                    }
                    MsgCount++;
                    break;
                case MID_ENUM.EVT_FAULT:
                    // Fault frames go to the event-recorder list only in the NCorder application
                    // with a major version other than 249 and 303; every other case uses the
                    // general fault list.
                    if ((ApplicationSelected == global::NALYSIS.MdiParentForm.APPLICATION.NCORDER) && (NcorderMajorVersion != 249) && (NcorderMajorVersion != 303))
                    {
                        DisplayFaults(EvrFaultListBox);
                    }
                    else
                    {
                        DisplayFaults(FaultListBox);
                    }
                    MsgCount++;
                    break;
                case MID_ENUM.CAN_DATA:
                    DisplayCanData();
                    MsgCount++;
                    break;
                case MID_ENUM.CAN_MAILBOX:
                    DisplayCanMailBox();
                    MsgCount++;
                    break;
                case MID_ENUM.IDRV_TIMES:
                    DisplayIdrvData();
                    MsgCount++;
                    break;
                case MID_ENUM.IDLE_LIMITS:
                    DisplayIdleLimiting();
                    MsgCount++;
                    break;
                case MID_ENUM.CUST_DATA:
                    DisplayCustomData(0);
                    MsgCount++;
                    break;
                case MID_ENUM.CUST_SETTINGS:
                    // Description slots 1 to 4 label screen buttons 1, 2, 5 and 6; slot 0 is not
                    // used here.
                    Screen1RadioBtn.Text = nforceMsging.Nforce.customPageDesc[1];
                    Screen2RadioBtn.Text = nforceMsging.Nforce.customPageDesc[2];
                    Screen5RadioBtn.Text = nforceMsging.Nforce.customPageDesc[3];
                    Screen6RadioBtn.Text = nforceMsging.Nforce.customPageDesc[4];
                    MsgCount++;
                    break;
                case MID_ENUM.CUST_LIST:
                    DisplayCustomList();
                    MsgCount++;
                    break;
                case MID_ENUM.FLASH_INFO_RPT://From WriteFlashInfo()                  
                    DisplayFlashInfo();
                    // The RDU time-to-sync display is one-shot: the flag is cleared, then the
                    // estimate is computed after DisplayFlashInfo has run.
                    if (m_bShowRDUTimeToSync)
                    {
                        m_bShowRDUTimeToSync = false;
                        uint uiTimeToSync = CalculateRDUTimeToSync();
                        ShowRDUTimeToSync(uiTimeToSync);
                    }
                    MsgCount++;
                    break;
                case MID_ENUM.FLASH_PAGE_INFO_RPT:
                    DisplayRduLogInfo(true);
                    MsgCount++;
                    break;
                case MID_ENUM.EVR_ALL_DATA:
                    DisplayEvrFaults();
                    MsgCount++;
                    break;
                case MID_ENUM.NCORDER_SPARE_SIGNALS:
                    // Both spare-name lists are rebuilt on each report before anything indexes
                    // into them.
                    eventRecorder.PopulateAnalogInSpareList();
                    eventRecorder.PopulateDigitalInSpareList();
                    try
                    {
                        // Labels are filled only while m_lstDigitalInputSignals is empty.
                        if (m_lstDigitalInputSignals.Count < 1)
                        {
                            // NCorder 303 also renames fault entries 0, 3 and 5 when the analog
                            // list holds more than two names.
                            if (NcorderMajorVersion == 303 && eventRecorder.AnalogInSpareList.Count > 2)
                            {
                                m_lstFaultArray1[0].sDesc = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[0]];
                                m_lstFaultArray1[3].sDesc = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[1]];
                                m_lstFaultArray1[5].sDesc = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[2]];
                            }
                            // Analog indices are not range-checked; an index past the list throws
                            // into the catch below, which reports the list as uninitialized and
                            // leaves the later labels unchanged.
                            labelAnaIn9.Text = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[0]];
                            labelAnaIn10.Text = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[1]];
                            labelAnaIn11.Text = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[2]];
                            labelAnaIn6.Text = "TMC(A)";

                            Label[] dig_spare_lbl = new Label[] { DigInSpare1Lbl, DigInSpare2Lbl, DigInSpare3Lbl,
                          DigInSpare4Lbl, DigInSpare5Lbl, DigInSpare6Lbl, DigInSpare7Lbl, DigInSpare8Lbl, DigInSpare9Lbl,
                          DigInSpare10Lbl, DigInSpare11Lbl, DigInSpare12Lbl, DigInSpare13Lbl, DigInSpare14Lbl, DigInSpare15Lbl,
                          DigInSpare16Lbl, DigInSpare17Lbl, DigInSpare18Lbl };

                            for (int k = 0; k < 18; k++)
                            {
                                // Digital indices are checked, so an out-of-range descriptor just
                                // keeps that label's previous text.
                                if (nforceMsging.EvrSpareSignals.digInDesc[k] < eventRecorder.DigitalInSpareList.Count)
                                {
                                    dig_spare_lbl[k].Text = eventRecorder.DigitalInSpareList[(int)nforceMsging.EvrSpareSignals.digInDesc[k]];
                                }
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show("Spare Signal List is not initialized.", "Signals", MessageBoxButtons.OK);
                    }
                    MsgCount++;
                    break;
                case MID_ENUM.COMM_FAIL:
                    byte byte1 = nforceMsging.Payload[0];
                    byte byte2 = nforceMsging.Payload[1];
                    ComFailCounter++;
                    CommFailCnt.Text = "Comm Fail Count: " + ComFailCounter.ToString();
                    // Communication failures increment ComFailCounter and show the message id in
                    // hex on the unknown-message label, which the top of the handler had just
                    // reset.
                    label27.Text = "Unknown: 0x" + msgType.ToString("x").PadLeft(2, '0');
                    MsgCount++;
                    break;
                //No processing for the following messages but are unhandled by default.
                case MID_ENUM.NCORDER_TIMES:
                case MID_ENUM.DISTANCE_WINDOW:
                case MID_ENUM.PU_FAULT_STATUS:
                case MID_ENUM.PU_UPGRADE_RESPONSE:
                case MID_ENUM.PU_UPGRADE_PROGRESS:
                case MID_ENUM.PU_SYNC_STATUS:
                case MID_ENUM.PU_SYNC_PROGRESS:
                    // These ids are recognized but only counted.
                    MsgCount++;
                    break;
                case MID_ENUM.WHEEL_DIA_RPT:
                    MsgCount++;
                    // Set acknowledgements stop timer1 before confirming;
                    // SERIAL_GET_FLASH_INFO_RPT stops it without a box.
                    timer1.Enabled = false;
                    MessageBox.Show("Wheel Diameter Set", "Wheel Diameter", MessageBoxButtons.OK);
                    
                    break;
                case MID_ENUM.LOCO_ID_RPT:
                    MsgCount++;
                    timer1.Enabled = false;
                    MessageBox.Show("Loco ID Set", "Loco ID", MessageBoxButtons.OK);
                   
                    break;
                case MID_ENUM.SET_RTC_RPT:
                    MsgCount++;
                    timer1.Enabled = false;
                    MessageBox.Show("Clock Set", "RTC", MessageBoxButtons.OK);
                   
                    break;
                case MID_ENUM.SERIAL_GET_FLASH_INFO_RPT:
                    MsgCount++;
                    timer1.Enabled = false;
                    break;
                case MID_ENUM.CALIBRATION_STATUS_RPT:
                    // A CalStatus of 0 means nothing was repaired, and any other value is reported
                    // as repaired. Flash info is then requested again through the button handler,
                    // called with a null sender and null arguments.
                    if (nforceMsging.CalStatus == 0)
                    {
                        MessageBox.Show("Calibration is OK, nothing to repair", "Calibration", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Calibration repaired", "Calibration", MessageBoxButtons.OK);
                    }
                    buttonGetFlashInfo_Click(null, null);
                    break;
                case MID_ENUM.CRC_ERROR_RPT:
                    // CRC errors are counted on label22 and not in MsgCount.
                    CrcCount++;
                    label22.Text = "CRC ERR: " + CrcCount.ToString();
                    break;
                // Id 0 is ignored without counting it or touching the unknown-message label.
                case 0:
                    break;
                default:
                    // Unlisted ids are shown in lowercase hex; example: 0x5600 shows as Unknown:
                    // 0x5600. PadLeft(2) matters only for ids below 0x10.
                    label27.Text = "Unknown: 0x" + msgType.ToString("x").PadLeft(2, '0');
                    break;
            }
            // Both labels show the same running total; the early returns in the download cases
            // skip this update.
            label24.Text = "Valid Msg: " + MsgCount.ToString();
            label117.Text = label24.Text; 
            return true;
        }
    }
}
