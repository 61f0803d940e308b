/*
 * Turns each serial frame from the connected unit into updates on the form. HandleNforceMessage
 * asks nforceMsging to parse the raw bytes into a message id and decoded fields. It then switches
 * on the id to update controls, graphs and log files, to advance page-by-page flash downloads, and
 * to acknowledge whichever protocol object is waiting for that reply (fault log, NCorder log,
 * actuator log, setup stats, thresholds or baud rate). Download cases keep their position in
 * shared form fields such as ReadLocation, ReadEnd, flashPage, EndPage and the Dump flags, and
 * queue the next request with PushIntoBuffer, so each reply drives the next request. The method
 * returns false only when no message could be parsed, and true otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using STRUCTARRAY;
using NALYSIS.FileIO;
using NALYSIS.DataAccessLayer;
using NALYSIS.ProtocolLayer;

namespace NALYSIS.GUI
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// nbrRxBytes is the count of valid bytes in rxBuffer. Besides passing it to GetMessage,
        /// several download cases read rxBuffer directly: raw bytes 6 to 9 carry a big-endian page
        /// number or address. The result is false only when GetMessage fails. Every parsed message
        /// gives true, including the early returns that finish a download, and those early returns
        /// skip the label update at the end.
        /// </summary>
        private bool HandleNforceMessage(uint nbrRxBytes, params byte[] rxBuffer)
        {
            // 20483 is 0x5003, so this id is handled in the same case as the descriptor ids 0x5000
            // to 0x5002 further down.
            const int RTD_DESC_TYPE_3 = 20483;
            // msgId starts at 255 but is always replaced through GetMessage's out parameter before
            // the switch reads it.
            uint msgId = 255;
            uint calibration = 0;
            // savePgsRemaining and tempStartTime come out of GetMessage and are passed unchanged
            // to UpdateProgressInfo in the download cases.
            int savePgsRemaining = 0;
            int tempStartTime = 0;
            // tempStart and tempEnd stay 0 unless the wrapped partial-dump path of 0x7005/0xBED0
            // sets them. They only appear in that case's summary message box, where "0 to 0" means
            // there is no second range.
            uint tempStart = 0;
            uint tempEnd = 0;
            uint payloadIndex;
            Constants.SERIAL_SETTINGS setupInfo;

            // startIndex and nRow are reused as column and row counters by every case that fills
            // dataGridView with a hex page view.
            int startIndex = 0;
            int nRow = 0;
            string fw_version = null;
            // payload is a 1056-byte scratch buffer. Only the 0x1003 case replaces it, with the
            // serialized GovData, before writing it to the real-time log file.
            byte[] payload = new byte[1056];

            // First get the message
            if (!nforceMsging.GetMessage(out msgId, nbrRxBytes, out savePgsRemaining, out tempStartTime, rxBuffer))
            {
                // A failed parse can still carry data. While the fault log is waiting for a reply
                // in ASCII download mode and is not yet done, every received byte is handed to it
                // one at a time, so that stream is captured even though GetMessage produced no
                // message.
                if (m_ProtocolFaultLog.IsWaitingForResponse() && m_ProtocolFaultLog.IsASCIIDownload() && !m_ProtocolFaultLog.IsDoneDownloading())
                {
                    for (int i = 0; i < nbrRxBytes; i++)
                    {
                        m_ProtocolFaultLog.Add(rxBuffer[i]);
                    }
                    Application.DoEvents(); // let faultlog.add complete !!!         
                }
                // false tells the caller that no framed message was handled, even when the bytes
                // were consumed by the ASCII fault log above.
                return (false);
            }

            // tDT and tDT2 hold the start and end dates shown in the 0x7005/0xBED0 download
            // summary. The 0x5555 case reuses tDT as the time stamp for its RSSI graph point.
            DateTime tDT = default(DateTime);
            DateTime tDT2 = default(DateTime);

            // Any valid message stops timer3 and clears the "Unknown" label; only the default and
            // 0xB5D5 branches set it again. This runs on the receive thread, so timer3 (a UI
            // thread timer) is stopped through the UI thread.
            BeginInvoke((Action)(() => timer3.Enabled = false));
            label27.Text = "Unknown: ";
            // ag is a scratch buffer. Only its first byte is used, as the single space written
            // before each RTD descriptor.
            byte[] ag = new byte[30];
            // rssiVal stays at 0.1 when the reported RSSI is out of range or 99. Those samples
            // still add a point to the RSSI graph, at 0.1.
            float rssiVal = 0.1f;
            double timeVal;
            uint nbrPgs = 0;
            // ConsecutiveMsgCnt is reset on every successfully parsed message, whatever its id.
            ConsecutiveMsgCnt = 0;

            // Now, I have a valid message. Return true so the serial buffers can be cleared
            switch (msgId)
            {
                // Radio status. It shows RSSI and NFID, plots RSSI against wall-clock time, and
                // fills the APN, SIM, radio model, socket type, medium, auto-APN, Ncorder and
                // connection-step fields from nforceMsging.RadioParameters.
                case 0x5555: // Radio Parameters
                    {
                        // The raw rssi number is written first and replaced by "Error" or "NA"
                        // below when out of range. The text colour is set to red on every message.
                        RssiTextBox.Text = nforceMsging.RadioParameters.rssi.ToString();
                        NfidTextBox.Text = nforceMsging.RadioParameters.nfid.ToString();
                        RssiTextBox.ForeColor = Color.Red;
                        // RSSI ranges: above 99 shows "Error", exactly 99 shows "NA", 32 to 98
                        // shows "Error", and 0 to 31 are valid. A valid value scales the bar by
                        // 3.22, so 31 gives (int)99.82 = 99 and 15 gives (int)48.3 = 48.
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
                            RssiIndicationBar.Value = (int)(3.22f * nforceMsging.RadioParameters.rssi);
                            rssiVal = nforceMsging.RadioParameters.rssi;
                        }

                        // The sample's x value is the current local time as an OLE Automation
                        // date, a double counting days. It is written to RTGraph with PEvsetW
                        // together with rssiVal, and RtDataPt counts the points added.
                        tDT = DateTime.Now;
                        timeVal = tDT.ToOADate();
                        Gigasoft.ProEssentials.Api.PEvsetW(RTGraph.PeSpecial.HObject, 3276, rssiVal, 1);
                        Gigasoft.ProEssentials.Api.PEvsetW(RTGraph.PeSpecial.HObject, 3659, timeVal, 1);
                        RtDataPt++;

                        // Once 60 points have been added, manual X-axis scaling is switched to
                        // None, so the graph scales its X axis itself from then on. Below 60
                        // points the existing manual setting is left as it is.
                        if (RtDataPt >= 60)
                        {
                            RTGraph.PeGrid.Configure.ManualScaleControlX = Gigasoft.ProEssentials.Enums.ManualScaleControl.None;
                        }
                        // ReinitializeResetImage followed by Refresh redraws the graph with the
                        // new point.
                        RTGraph.PeFunction.ReinitializeResetImage();
                        RTGraph.Refresh();

                        // An apn value of 999 leaves the APN combo box untouched. Any other value
                        // is used directly as the item index.
                        if (nforceMsging.RadioParameters.apn != 999)
                        {
                            try
                            {
                                // An index outside the combo box's items throws, and the exception
                                // is caught. The message box appears only while DisplayOnce is
                                // still false; DisplayOnce then stays true, so later bad indexes
                                // are silent.
                                ApnComboBox.SelectedIndex = (int)nforceMsging.RadioParameters.apn;
                            }
                            catch (Exception errorException)
                            {
                                if (!DisplayOnce)
                                {
                                    DisplayOnce = true;
                                    MessageBox.Show("APN index " + nforceMsging.RadioParameters.apn.ToString() + " is not in the list, using blank APN. " + errorException.Message, "FW Version", System.Windows.Forms.MessageBoxButtons.OK);
                                }
                            }
                        }
                        // simPresent must equal exactly 1 to show "Yes". Every other value,
                        // including other nonzero ones, shows "No".
                        if (nforceMsging.RadioParameters.simPresent == 1)
                        {
                            SimDetectedTextBox.Text = "Yes";
                        }
                        else
                        {
                            SimDetectedTextBox.Text = "No";
                        }
                        // radioType 1 to 4 map to model names and anything else shows "NA". Type 4
                        // also selects the longer connection-step table further down.
                        if (nforceMsging.RadioParameters.radioType == 1) //US
                        {
                            RadioModelBox.Text = "GSM865";
                        }
                        else if (nforceMsging.RadioParameters.radioType == 2) //Euro
                        {
                            RadioModelBox.Text = "HE910";
                        }
                        else if (nforceMsging.RadioParameters.radioType == 3)
                        {
                            RadioModelBox.Text = "GSM864";
                        }
                        else if (nforceMsging.RadioParameters.radioType == 4)
                        {
                            RadioModelBox.Text = "LTE910";
                        }
                        else
                        {
                            RadioModelBox.Text = "NA";
                        }
                        // socketType also decides below whether socket states 47 and 100 count as
                        // connected: only types 2, 5 and 6 do.
                        switch (nforceMsging.RadioParameters.socketType)
                        {
                            case 0:
                                SocketTypeTextBox.Text = "None";
                                break;
                            case 1:
                                SocketTypeTextBox.Text = "WiFi";
                                break;
                            case 2:
                                SocketTypeTextBox.Text = "Cell 3G";
                                break;
                            case 3:
                                SocketTypeTextBox.Text = "Satellite";
                                break;
                            case 4:
                                SocketTypeTextBox.Text = "Cell FTP";
                                break;
                            case 5:
                                SocketTypeTextBox.Text = "Cell 4G";
                                break;
                            case 6:
                                SocketTypeTextBox.Text = "Cell NO REG"; // fault is cnx, but unwilling to reregister
                                break;
                            default:
                                SocketTypeTextBox.Text = "Unknown";
                                break;
                        }
                        // Only bit 1 (0x02) of mediumTypes is tested, and it drives the first item
                        // of MediumTypeCheckList.
                        if ((nforceMsging.RadioParameters.mediumTypes & 0x02) == 0x02)
                        {
                            MediumTypeCheckList.SetItemChecked(0, true);
                        }
                        else
                        {
                            MediumTypeCheckList.SetItemChecked(0, false);
                        }
                        // The auto-APN and misc lists are cleared and rebuilt with one item each
                        // on every radio message. Their check state therefore always mirrors bit 0
                        // of the latest autoApn and ncorderEnable values.
                        AutoApnListBox.Items.Clear();
                        if ((nforceMsging.RadioParameters.autoApn & 0x01) == 0x01)
                        {
                            AutoApnListBox.Items.Add("Auto APN", true);
                        }
                        else
                        {
                            AutoApnListBox.Items.Add("Auto APN", false);
                        }

                        MiscListBox.Items.Clear();
                        if ((nforceMsging.RadioParameters.ncorderEnable & 0x01) == 0x01)
                        {
                            MiscListBox.Items.Add("Ncorder", true);
                        }
                        else
                        {
                            MiscListBox.Items.Add("Ncorder", false);
                        }
                        // socketState is mapped to a connection-step label, and radioType 4 uses
                        // its own table. Several states share one label; for example, states 1 to
                        // 5 all show "1 Check for SIM". The number at the front of each label is
                        // the displayed step, not the state value.
                        if (nforceMsging.RadioParameters.radioType == 4)
                        {
                            switch (nforceMsging.RadioParameters.socketState)
                            {

                                case 0: label42.Text = "DISCONNECTED"; break;
                                case 1: label42.Text = "1 Check for SIM"; break;
                                case 2: label42.Text = "1 Check for SIM"; break;
                                case 3: label42.Text = "1 Check for SIM"; break;
                                case 4: label42.Text = "1 Check for SIM"; break;
                                case 5: label42.Text = "1 Check for SIM"; break;
                                case 6: label42.Text = "2 Get RSSI"; break;
                                case 7: label42.Text = "3 Get CCID"; break;
                                case 8: label42.Text = "4 Get SIM#"; break;
                                case 9: label42.Text = "5 Get PHONE#"; break;
                                case 10: label42.Text = "6 Get Operator Info"; break;
                                case 11: label42.Text = "7 Serving Cell Information"; break;
                                case 13: label42.Text = "8 PDP Context"; break;
                                case 14: label42.Text = "9 Get Authentication"; break;
                                case 15: label42.Text = "10 Set IoT Technology"; break;
                                case 16: label42.Text = "11 Force Network Detach"; break;
                                case 17: label42.Text = "13 Check Network Reg Status"; break;
                                case 18: label42.Text = "13 Check Network Reg Status"; break;
                                case 19: label42.Text = "13 Check Network Reg Status"; break;
                                case 20: label42.Text = "13 Check Network Reg Status"; break;
                                case 21: label42.Text = "14 Verify Network Registration"; break;
                                case 22: label42.Text = "14 Verify Network Registration"; break;
                                case 23: label42.Text = "15 Configure GPS"; break;
                                case 24: label42.Text = "15 Configure GPS"; break;
                                case 25: label42.Text = "16 Force Network Attach"; break;
                                case 26: label42.Text = "17 Deactivate PDP Context"; break;
                                case 27: label42.Text = "17 Deactivate PDP Context"; break;
                                case 28: label42.Text = "17 Suspend PDP Context"; break;
                                case 29: label42.Text = "18 Check Context Closure"; break;
                                case 30: label42.Text = "19 Close PDP Context"; break;
                                case 31: label42.Text = "20 Activate PDP Context"; break;
                                case 32: label42.Text = "21 Get IMSI#"; break;
                                case 33: label42.Text = "22 Configure PDP Socket"; break;
                                case 34: label42.Text = "24 Open Socket"; break;
                                case 35: label42.Text = "25 Socket Open"; break;
                                // States 47 and 100 show "CONNECTED" only for socket types 2, 5
                                // and 6; for any other socket type label42 keeps its previous
                                // text. Unlisted states, such as 12 or 36, show the raw state
                                // number.
                                case 47:
                                case 100:
                                    if ((nforceMsging.RadioParameters.socketType == 2) ||
                                        (nforceMsging.RadioParameters.socketType == 5) ||
                                        (nforceMsging.RadioParameters.socketType == 6))
                                    { label42.Text = "CONNECTED"; }
                                    break;
                                default: label42.Text = nforceMsging.RadioParameters.socketState.ToString(); break;

                            }
                        }
                        else
                        {
                            // In this table, the states with empty cases (3, 4, 5, 8, 13 and 16)
                            // and any unlisted state leave label42 unchanged, so the previous
                            // step's text stays on screen.
                            switch (nforceMsging.RadioParameters.socketState)
                            {
                                case 0: label42.Text = "DISCONNECTED"; break;
                                case 1: label42.Text = "1 Check for SIM"; break;
                                case 2: label42.Text = "2 Get RSSI"; break;
                                case 3: break;
                                case 4: break;
                                case 5: break;
                                case 6: label42.Text = "3 Operator Selection"; break;
                                case 7: label42.Text = "4 Serving Cell Information"; break;
                                case 8: break;
                                case 9: label42.Text = "5 PDP Context"; break;
                                case 10: label42.Text = "6 Network Registration Status"; break;
                                case 11: label42.Text = "7 Quality of Service1"; break;
                                case 12: label42.Text = "8 Quality of Service2"; break;
                                case 13: break;
                                case 14: label42.Text = "9 Context Activation"; break;
                                case 15: label42.Text = "10 GPRS Network Registration Status"; break;
                                case 16: break;
                                case 17: label42.Text = "11 Open Socket"; break;
                                case 47:
                                case 100:
                                    if ((nforceMsging.RadioParameters.socketType == 2) ||
                                   (nforceMsging.RadioParameters.socketType == 5) ||
                                   (nforceMsging.RadioParameters.socketType == 6))
                                    { label42.Text = "CONNECTED"; }
                                    break;
                            }
                        }

                        // MsgCount counts handled messages and is shown in label24 and label117
                        // after the switch. Cases that do not increment it are not counted.
                        MsgCount++;
                        break;//case 0x5555:
                    }
                case 0x5556:
                    {
                        // 0x5556 confirms a radio parameter setup. The modal message box holds
                        // this handler until it is dismissed.
                        MessageBox.Show("Radio Parameter Setup Successful", "Serial", System.Windows.Forms.MessageBoxButtons.OK);
                        MsgCount++;
                        break;//case 0x5556:
                    }
                // GPS data. Bit 15 of Heading selects the path. When it is set, gpsFixAvailable
                // becomes true, and the fields show "NA" with only the SNR list and graph updated.
                // When it is clear, time, position, altitude and speed are shown as well.
                case 0x5557:
                    {
                        bool gpsFixAvailable = false;
                        int snrSum = 0;
                        int qtySnr = 0;

                        if ((nforceMsging.GpsData.Heading & 0x8000) == 0x8000)
                    {
                        gpsFixAvailable = true;
                    }
                    else
                    {
                        try
                        {
                            TimeLabel.Text = System.DateTime.Now.ToString();
                            LatLabel.Text = GetDecimalGps(nforceMsging.GpsData.Lat.Degrees, nforceMsging.GpsData.Lat.Minutes, nforceMsging.GpsData.Lat.Seconds).ToString();
                            LongLabel.Text = GetDecimalGps(nforceMsging.GpsData.Long.Degrees, nforceMsging.GpsData.Long.Minutes, nforceMsging.GpsData.Long.Seconds).ToString();

                            SatInViewlabel.Text = nforceMsging.GpsData.SatsInView.ToString() + "      ";
                            // Each of the 24 SNR slots gets a graph point at x = slot + 1. Values
                            // of 0 or less, above 99, or exactly 2 are rewritten to -1 in GpsData
                            // and plotted as 0; the others are listed in the label and summed.
                            // Example: valid SNRs 30, 40 and 41 sum to 111, and integer division
                            // gives an average of 111 / 3 = 37.
                            for (int i = 0; i < 24; i++)
                            {
                                if ((nforceMsging.GpsData.snr[i] <= 0) ||
                                     (nforceMsging.GpsData.snr[i] > 99) ||
                                     (nforceMsging.GpsData.snr[i] == 2)) // apparently GSV sometimes returns 2 as a snr
                                {
                                    nforceMsging.GpsData.snr[i] = -1;

                                    SnrGraph.PeData.X[0, i] = i + 1;
                                    SnrGraph.PeData.Y[0, i] = 0;
                                }
                                else
                                {
                                    SatInViewlabel.Text += nforceMsging.GpsData.snr[i].ToString() + ",";

                                    SnrGraph.PeData.X[0, i] = i + 1;
                                    SnrGraph.PeData.Y[0, i] = nforceMsging.GpsData.snr[i];
                                    snrSum += nforceMsging.GpsData.snr[i];
                                    qtySnr++;
                                }
                            }

                            // With no valid SNR the division is skipped, and the average shows 0.
                            if (qtySnr != 0)
                            {
                                snrSum /= qtySnr;
                            }

                            SatInViewlabel.Text += "\n          Average SNR: " + snrSum.ToString();
                            AltLabel.Text = nforceMsging.GpsData.Altitude.ToString() + "m";
                            SpeedLabel.Text = nforceMsging.GpsData.Speed.ToString() + "km/hr";
                            // A normal display leaves gpsFixAvailable false. An exception anywhere
                            // in the try block sets it to true instead, so after the error is
                            // logged the "GPS fix unavailable" block below runs.
                            gpsFixAvailable = false;

                        }
                        catch (Exception err)
                        {
                            gpsFixAvailable = true;
                            NALYSIS.FileIO.CErrorLog errlog = new NALYSIS.FileIO.CErrorLog();
                            errlog.Write("WinForm::HandleNforce Error: " + err.Message);
                        }


                    }

                    // Shows "NA" in the position fields, then rebuilds the SNR list and graph
                    // using the same filtering rules as the pass above.
                    if (gpsFixAvailable)
                    {
                        TimeLabel.Text = "GPS fix unavailable ";
                        LatLabel.Text = "NA";
                        LongLabel.Text = "NA";
                        AltLabel.Text = "NA";
                        SpeedLabel.Text = "NA";
                        SatInViewlabel.Text = "NA          ";
                        for (int i = 0; i < 24; i++)
                        {
                            if ((nforceMsging.GpsData.snr[i] <= 0) ||
                                (nforceMsging.GpsData.snr[i] > 99) ||
                                (nforceMsging.GpsData.snr[i] == 2)) // apparently GSV sometimes returns 2 as a snr
                            {

                                nforceMsging.GpsData.snr[i] = -1;

                                SnrGraph.PeData.X[0, i] = i + 1;
                                SnrGraph.PeData.Y[0, i] = 0;
                            }
                            else
                            {
                                SatInViewlabel.Text += nforceMsging.GpsData.snr[i].ToString() + ",";

                                SnrGraph.PeData.X[0, i] = i + 1;
                                SnrGraph.PeData.Y[0, i] = nforceMsging.GpsData.snr[i];

                                snrSum += nforceMsging.GpsData.snr[i];
                                qtySnr++;
                            }
                        }

                        if (qtySnr != 0)
                        {
                            snrSum /= qtySnr;
                        }

                        SatInViewlabel.Text += "\n          Average SNR: " + snrSum.ToString();
                    }
                    // The satellite label's colour is reset to black on every GPS message, and the
                    // SNR graph is redrawn with the 24 points set above.
                    SatInViewlabel.ForeColor = Color.Black;

                    SnrGraph.PeFunction.ReinitializeResetImage();
                    SnrGraph.Refresh();
                    MsgCount++;
                    break;//case 0x5557:
                }
                case 0x5558:
                    {
                        // Firmware version reply. The settings file is loaded again on each reply
                        // to get the language shown in the status strip beside the port and baud
                        // rate.
                        NALYSIS.FileIO.CSettings settings = new NALYSIS.FileIO.CSettings();
                        settings.Load();
                        string strLanguage = settings.GetLanguage();
                        UpdateStatusStrip(nforceMsging.GetCOMPort() + ", " + nforceMsging.GetBaudRate() + " bps, " + strLanguage);
                        // RduPayload is decoded as ASCII text. Which fields and which waiting
                        // protocols receive the version depends on ApplicationSelected and on the
                        // protocol states, and several of the checks below can apply to the same
                        // reply.
                        if (ApplicationSelected == MdiParentForm.APPLICATION.NCOMPASS)
                        {
                            label28.Text = "FW Version: " + System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                        }
                        if (ApplicationSelected == MdiParentForm.APPLICATION.NFORCE)
                        {
                            // For NFORCE, the first 12 characters are stored as m_sNForceVersion
                            // and the full string titles the general group. This is skipped while
                            // the fault log is waiting for a reply.
                            if (!m_ProtocolFaultLog.IsWaitingForResponse())
                            {
                                m_sNForceVersion = System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload).Substring(0, 12);
                                NForceGeneralGroup.Text = "NFORCE   " + System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                            }
                        }
                        // For WINGOV with the actuator log waiting in GET_FW_VERSION, the first 12
                        // characters become m_sEgovVersion. The fault log is handed
                        // m_sNForceVersion, the NFORCE version stored earlier, before the actuator
                        // log is acknowledged.
                        if ((ApplicationSelected == MdiParentForm.APPLICATION.WINGOV) && m_ProtocolActuatorLog.IsWaitingForResponse() && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_FW_VERSION))
                        {
                            m_sEgovVersion = System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload).Substring(0, 12);
                            m_ProtocolFaultLog.SetFWVersion(m_sNForceVersion);
                            m_ProtocolActuatorLog.HasResponded();
                        }

                        // The fault log receives the first 12 characters as its firmware version
                        // only in its GET_FW_VERSION state, and is then told it has responded.
                        if (m_ProtocolFaultLog.IsWaitingForResponse() && (m_ProtocolFaultLog.GetState() == CProtocolFaultLog.STATE.GET_FW_VERSION))
                        {
                            m_ProtocolFaultLog.SetFWVersion(System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload).Substring(0, 12));
                            m_ProtocolFaultLog.HasResponded();
                        }
                        // For NCORDER, a version containing "-0246" marks an RDU connection. RDU
                        // is set on, integrated EVR off, and the group box title records the
                        // version. The else branch checks that title, so a later non-RDU reply
                        // does not clear the RDU flag in the NCorder protocol.
                        if (ApplicationSelected == MdiParentForm.APPLICATION.NCORDER)
                        {
                            string strFullFw = System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                            string strMinFw = strFullFw.Substring(0, 8); // trim
                            if (strFullFw.Contains("-0246"))
                            {
                                m_bIntegratedEVR = false;
                                m_bHasRDU = true;
                                m_ProtocolNCorderLog.SetHasRDU(true);

                                NcorderGroupBox.Text = "RDU " + strFullFw;
                                setupInfo = GetSetupInfo();
                                EnableDownloadNCorderItem(m_iActualNCorderVersion, setupInfo.adminEnabled, m_bHasRDU);
                            }
                            else
                            {
                                // strMinFw, the first 8 characters, keys the customer lookup. When
                                // a customer with a name is found, iIntegratedEVR == 1 sets both
                                // m_bIntegratedEVR and m_bHasRDU. Any other value clears
                                // m_bIntegratedEVR and leaves m_bHasRDU as it was. With no name
                                // found, neither flag changes.
                                if (!NcorderGroupBox.Text.Contains("-0246")) // ie. doesn't get locked into RDU mode
                                {
                                    m_ProtocolNCorderLog.SetHasRDU(false);
                                }
                                cNCorderSignalDAO signalContainer = new cNCorderSignalDAO();
                                m_sFWVersion = strMinFw;
                                m_recCustomer = signalContainer.GetCustomer(strMinFw); // this could break if we dont find fw
                                if (m_recCustomer.sName != null)
                                {
                                    if (m_recCustomer.iIntegratedEVR == 1)
                                    {
                                        m_bHasRDU = true;
                                    }
                                    m_bIntegratedEVR = (m_recCustomer.iIntegratedEVR == 1 ? true : false);
                                }
                                // WheelDiamResolution is derived from the full version string. It
                                // later scales the wheel diameter in 0xBEE0, and FlashPageSize is
                                // refreshed right after it.
                                WheelDiamResolution = GetWheelDiamResolution(strFullFw);
                            }
                            FlashPageSize = GetFlashPageSize();
                            if (m_bIntegratedEVR)
                            {
                                DisplayRDUStatus(5);
                            }
                            // EnableRDUButtons is queued to the window thread with BeginInvoke,
                            // using the m_bHasRDU value it reads when it runs, rather than being
                            // called directly here.
                            BeginInvoke((Action)(() => EnableRDUButtons(m_bHasRDU))); // only enables if they are, otherwise it doesns't do anything

                            // RduVersion reads payload characters 10 and 11 as ASCII digits;
                            // subtracting 48 (the code of '0') turns "07" into 0 * 10 + 7 = 7.
                            RduVersion = ((Convert.ToInt32(nforceMsging.RduPayload[10]) - 48) * 10) + (Convert.ToInt32(nforceMsging.RduPayload[11]) - 48);
                        }
                        FwVersionLbl.Text = this.label28.Text;
                        // part reads payload characters 4 to 7 as a four-digit decimal number. For
                        // a version with "0257" in those places, part = 0 + 200 + 50 + 7 = 257,
                        // which selects the speedometer text below. A non-digit character gives an
                        // unrelated number, not an exception.
                        int part = ((Convert.ToInt32(nforceMsging.RduPayload[4]) - 48) * 1000) + ((Convert.ToInt32(nforceMsging.RduPayload[5]) - 48) * 100) + ((Convert.ToInt32(nforceMsging.RduPayload[6]) - 48) * 10) + (Convert.ToInt32(nforceMsging.RduPayload[7]) - 48);
                        string allFirmwareVer;
                        if (part == 257)
                        {
                            allFirmwareVer = "Speedometer with Alerter"
                                    + "\n\nFW Version: " + Encoding.ASCII.GetString(nforceMsging.RduPayload);
                        }
                        else if (part == 246)
                        {
                            allFirmwareVer = "Remote Download Port"
                                    + "\n\nFW Version: " + Encoding.ASCII.GetString(nforceMsging.RduPayload);
                        }
                        else
                        {
                            // For any other part number, when no RDU is known, the NCorder group
                            // box is cleared for major versions 303 and 249 and otherwise reads
                            // "No RDU connected".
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
                                    NcorderGroupBox.Text = "No RDU connected ";
                                }
                            }

                            allFirmwareVer = "FW Version: " + System.Text.Encoding.ASCII.GetString(nforceMsging.RduPayload);
                        }
                        // The NCorder log is acknowledged only in GET_FW_HW_VERSION, after the
                        // RDU, EVR and page-size fields above have already been updated.
                        if (m_ProtocolNCorderLog.IsWaitingForResponse() && (m_ProtocolNCorderLog.GetState() == CProtocolNCorderLog.STATE.GET_FW_HW_VERSION))
                        {
                            m_ProtocolNCorderLog.HasResponded();
                        }
                        // DisplayFwPopup is a one-shot flag. The version dialog appears only when
                        // it was set, and the flag is cleared after every version reply.
                        if (DisplayFwPopup)
                        {
                            MessageBox.Show(allFirmwareVer, "FW Version", System.Windows.Forms.MessageBoxButtons.OK);
                        }
                        DisplayFwPopup = false;
                        MsgCount++;
                        break;//case 0x5558:
                    }
                case 0x5559:
                    {
                        try
                        {
                            // Clock reply. The DateTime constructor throws for an impossible date
                            // or time, such as month 0 or hour 24. That error is only logged, and
                            // the three labels keep their old text. Formatting with en-US keeps
                            // the month abbreviation in English whatever the PC's culture.
                            DateTime st = new DateTime((int)nforceMsging.RtcData.year, (int)nforceMsging.RtcData.month, (int)nforceMsging.RtcData.day, (int)nforceMsging.RtcData.hour, (int)nforceMsging.RtcData.min, (int)nforceMsging.RtcData.sec);
                            label29.Text = st.ToString("MMM dd, yyyy hh:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            label45.Text = label29.Text;
                            TestCellTimeLbl.Text = label29.Text;
                        }
                        catch (Exception err)
                        {
                            NALYSIS.FileIO.CErrorLog errlog = new NALYSIS.FileIO.CErrorLog();
                            errlog.Write("WinForm::HandleNforce Error: " + err.Message);
                        }
                        MsgCount++;
                        break;//case 0x5559
                    }
                case 0x555A:
                    {
                        // Raw page view. The cell at column c, row r shows Payload[c + r * 16] as
                        // two lowercase hex digits; for example, byte 10 becomes "0a". The index
                        // uses 16 bytes per row whatever the grid's column count, and the grid's
                        // size decides how much of the payload is read.
                        for (nRow = 0; nRow < dataGridView.RowCount; nRow++)
                        {
                            for (startIndex = 0; startIndex < dataGridView.ColumnCount; startIndex++)
                            {
                                dataGridView[startIndex, nRow].Value = nforceMsging.Payload[startIndex + nRow * 16].ToString("x").PadLeft(2, '0');
                            }
                        }
                        MsgCount++;
                        break;//case 0x555A:
                    }
                case 0x555B:
                    {
                        // chState 0 appends FAILURE and 1 appends CONNECTED. Any other value
                        // leaves just the prefix.
                        label31.Text = "CHANNEL STATE:     ";
                        switch (nforceMsging.NconnectStatus.chState)
                        {
                            case 0:
                                label31.Text += "FAILURE";
                                break;
                            case 1:
                                label31.Text += "CONNECTED";
                                break;
                        }

                        // 32-bit values are rebuilt from 16-bit halves. For deviceKey, word 1 is
                        // the upper half: 0x0012 and 0x3456 give 0x123456, shown as "123456". For
                        // the two EPL address pairs it is the other way round, and the word
                        // numbered 2 is the upper half.
                        uint deviceKeyVal = (uint)((nforceMsging.NconnectStatus.deviceKey1 << 16) + nforceMsging.NconnectStatus.deviceKey2);
                        label36.Text = ((nforceMsging.NconnectStatus.EplGetAddress2 << 16) | nforceMsging.NconnectStatus.EplGetAddress1).ToString();
                        label37.Text = ((nforceMsging.NconnectStatus.EplLogAddress2 << 16) | nforceMsging.NconnectStatus.EplLogAddress1).ToString();
                        label38.Text = nforceMsging.NconnectStatus.fltQsize.ToString();
                        label39.Text = "NA";
                        label40.Text = deviceKeyVal.ToString("x").PadLeft(2, '0');
                        FaultReadAddressLbl.Text = nforceMsging.NconnectStatus.FaultAddress1.ToString();
                        FaultAddressLbl.Text = nforceMsging.NconnectStatus.FaultAddress2.ToString();
                        MsgCount++;
                        break;//case 0x555B:
                    }
                case 0xBED1:
                    {
                        // Actuator flash page (0xBED1) under WINGOV. The firmware string from
                        // CWinGovRealTimeLog picks the download scheme. gen_number is the two
                        // characters at indices 10 and 11 read as a number; for example, "16"
                        // there gives 16.
                        if (ApplicationSelected == MdiParentForm.APPLICATION.WINGOV)
                        {
                            fw_version = CWinGovRealTimeLog.GetFWVersion(); // estimate of software ver. 
                            UInt16 gen_number = System.Convert.ToUInt16(string.Format("{0}{1}", fw_version[10], fw_version[11]));
                            calibration = 0x00000000;
                            uint actualAddress = 0x00000000;
                            // The address-checked scheme covers four cases: 820-0441 above
                            // generation 15; any 820-0583, 820-0315 or 820-0247; or 820-0441 at
                            // generation 15 whose string sorts at or after "820-0441-t". For
                            // these, raw bytes 6 to 9 form a big-endian page number (0x00 0x00
                            // 0x01 0x2C gives 300), which is compared with the page being
                            // requested.
                            if (((gen_number > 15) && (string.Compare(fw_version, 0, "820-0441", 0, 8) == 0))
                                    || (false != fw_version.Contains("820-0583")) || (false != fw_version.Contains("820-0315")) || (false != fw_version.Contains("820-0247"))
                                    || ((string.Compare(fw_version, 0, "820-0441-t", 0, 10) >= 0) && (gen_number == 15) && (false != fw_version.Contains("820-0441"))))
                            {

                                for (payloadIndex = 0; payloadIndex < 4; payloadIndex++)
                                    calibration |= (uint)(rxBuffer[6 + payloadIndex] << ((3 - (int)payloadIndex) * 8));
                                actualAddress = Actuator.CpuData.flashPage;
                            }
                            // Before a download has started, the page is only shown in the grid.
                            // The break leaves the switch without counting the message in
                            // MsgCount.
                            if (Actuator.CpuData.downloadStarted == false)
                            {
                                for (nRow = 0; nRow < dataGridView.RowCount; nRow++)
                                {
                                    for (startIndex = 0; startIndex < dataGridView.ColumnCount; startIndex++)
                                    {
                                        dataGridView[startIndex, nRow].Value = nforceMsging.Payload[startIndex + (nRow * 16)].ToString("x").PadLeft(2, '0');
                                    }
                                }
                                break;
                            }
                            if (((gen_number > 15) && (string.Compare(fw_version, 0, "820-0441", 0, 8) == 0))
                                    || (false != fw_version.Contains("820-0583")) || (false != fw_version.Contains("820-0315")) || (false != fw_version.Contains("820-0247"))
                                    || ((string.Compare(fw_version, 0, "820-0441-t", 0, 10) >= 0) && (gen_number == 15) && (false != fw_version.Contains("820-0441"))))
                            {
                                // In the address-checked scheme, a page is written to the log file
                                // and the page counter advanced only when the echoed page equals
                                // the expected one and the file is open. Otherwise the page is
                                // dropped, and flashPage stays the same for the next request.
                                if (ActuatorFileOpen && (calibration == actualAddress))
                                {
                                    for (payloadIndex = 0; payloadIndex < nforceMsging.payloadSize; payloadIndex++)
                                    {
                                        m_fsActuatorLog.WriteByte(nforceMsging.Payload[payloadIndex]);
                                    }
                                    Actuator.CpuData.flashPage += 1;
                                    PacketReceivedCnt++;
                                    MonitorDownload = 0;
                                }
                            }
                            else
                            {
                                // In the other scheme every page is accepted without an address
                                // check: it is written when the file is open, and flashPage always
                                // advances by one.
                                MonitorDownload = 0;
                                if (ActuatorFileOpen)
                                {
                                    for (payloadIndex = 0; payloadIndex < nforceMsging.payloadSize; payloadIndex++)
                                    {
                                        m_fsActuatorLog.WriteByte(nforceMsging.Payload[payloadIndex]);
                                    }
                                }
                                Actuator.CpuData.flashPage += 1;
                            }

                            // Past EndPage with DumpWrap false, the download ends. Progress stops,
                            // the log is dumped to file, the progress form closes, and newer
                            // 820-0441 firmware is told to return to 115200 baud. With DumpWrap
                            // true, a second pass starts at the log's start page and runs to
                            // either the current write address or RangeEndPage, and DumpWrap is
                            // cleared so the next pass ends normally.
                            if (Actuator.CpuData.flashPage > EndPage)
                            {
                                if (DumpWrap == false)
                                {
                                    StopProgressInfo();
                                    DumpActuatorLogToFile();
                                    if (m_frmProgress != null)
                                    {
                                        m_frmProgress.Dispose();
                                        m_frmProgress.Close();
                                        m_frmProgress = null;
                                    }
                                    progressBarPanel.Visible = false;
                                    if (((gen_number > 15) && (string.Compare(fw_version, 0, "820-0441", 0, 8) == 0))
                                        || ((string.Compare(fw_version, 0, "820-0441-t", 0, 10) >= 0) && (gen_number == 15) && (false != fw_version.Contains("820-0441"))))
                                    {
                                        m_ProtocolActuatorLog.SetTargetBaudRate(115200);
                                        m_ProtocolActuatorLog.SetState(CProtocolActuatorLog.STATE.LOWER_BAUD_RATE);
                                        m_ProtocolActuatorLog.SendMessage();

                                    }
                                    return (true);
                                }
                                // Dividing the addresses by 2112 gives the page numbers used for
                                // flashPage and EndPage; for example, a start address of 211200 is
                                // page 100. downLoadType 0 ends at the current write address's
                                // page, and any other type ends at RangeEndPage.
                                Actuator.CpuData.flashPage = Actuator.GovConfig.logPointer.startAddress / 2112;
                                if (Actuator.CpuData.downLoadType == 0)
                                {
                                    EndPage = Actuator.GovConfig.logPointer.currentAddress / 2112;
                                }
                                else
                                {
                                    EndPage = RangeEndPage;
                                }
                                DumpWrap = false;
                            }
                            // The page counter is copied into nforceMsging.CpuData before the next
                            // request is queued with PushIntoBuffer(2). When SerialMsgType is 0 or
                            // the file is closed, nothing is queued from here, and ErStream is
                            // closed instead.
                            nforceMsging.CpuData.flashPage = (int)Actuator.CpuData.flashPage;
                            if ((SerialMsgType != 0) && ActuatorFileOpen)
                            {
                                UpdateProgressInfo(4, false, savePgsRemaining, tempStartTime, PageRetryCnt);
                                PageRetryCnt = 0;
                                nforceMsging.PushIntoBuffer(2, nforceMsging.MsgBuf);
                                PacketRequestSent++;
                            }
                            else
                            {
                                ErFileHandle.Close(ErStream);
                            }
                            break;
                        }
                        // Outside WINGOV, the page is only shown in the grid, in the same
                        // 16-bytes-per-row layout as 0x555A.
                        for (nRow = 0; nRow < dataGridView.RowCount; nRow++)
                        {
                            for (startIndex = 0; startIndex < dataGridView.ColumnCount; startIndex++)
                            {
                                dataGridView[startIndex, nRow].Value = nforceMsging.Payload[startIndex + (nRow * 16)].ToString("x").PadLeft(2, '0');
                            }
                        }

                        MsgCount++;
                        break;//case 0xBED1:
                    }
                case 0xBED2:
                case 0xBEED:
                    {
                        // Fault or EPL log page (0xBED2/0xBEED). While a fault log download is
                        // running and not done, a payload longer than 12 bytes carries page data,
                        // and raw bytes 6 to 9 hold its page number, big-endian.
                        if (m_ProtocolFaultLog.IsWaitingForResponse() && !m_ProtocolFaultLog.IsDoneDownloading())
                        {
                            // bytes 6-9 are timeout error value... ignore as payload size will be 12?, just need data
                            if (nforceMsging.payloadSize > 12)
                            {
                                // optimize for datarate
                                UInt32 actualAddress = 0;
                                for (payloadIndex = 0; payloadIndex < 4; payloadIndex++)
                                {
                                    actualAddress |= (uint)(rxBuffer[6 + payloadIndex] << ((3 - (int)payloadIndex) * 8));
                                }

                                UInt32 faultPage = m_ProtocolFaultLog.GetCurrentPage();
                                // Only the page the fault log expects is taken. Progress advances
                                // by 1056 bytes, HasResponded is called before the data is added,
                                // and the raw frame from index 0 up to payloadSize bytes is passed
                                // to the fault log. A frame for any other page is ignored apart
                                // from the message pump below.
                                if (actualAddress == faultPage)
                                {
                                    PacketReceivedCnt++;
                                    nforceMsging.CpuData.bytesUploaded += 1056;
                                    nforceMsging.CpuData.flashPage = (int)faultPage;
                                    UpdateProgressInfo(4, false, savePgsRemaining, tempStartTime, PageRetryCnt);
                                    PacketRequestSent++;

                                    m_ProtocolFaultLog.HasResponded();
                                    for (payloadIndex = 0; payloadIndex < nforceMsging.payloadSize; payloadIndex++)
                                    {
                                        m_ProtocolFaultLog.Add(rxBuffer[payloadIndex]);
                                    }
                                }
                                Application.DoEvents(); // let faultlog.add complete !!!         
                            }
                        }

                        // NCorder dump. With flash page size version 1, every page is accepted.
                        // Version 2 and above accept a page only if the big-endian number in raw
                        // bytes 6 to 9 equals flashPage. Any other version accepts no page.
                        if (DumpNcorder)
                        {
                            bool addressesMatch = false;
                            if (m_iFlashPageSizeVersion == 1)
                            {
                                addressesMatch = true;
                            }
                            else if (m_iFlashPageSizeVersion >= 2)
                            {
                                uint uiMsgStreamAddress = 0;
                                for (payloadIndex = 0; payloadIndex < 4; payloadIndex++)
                                {
                                    uiMsgStreamAddress |= (uint)(rxBuffer[6 + payloadIndex] << ((3 - (int)payloadIndex) * 8));
                                }
                                // if message index corresponds to message for next flash index, we have correct message
                                if (uiMsgStreamAddress == nforceMsging.CpuData.flashPage)
                                {
                                    addressesMatch = true;
                                }
                            }

                            if (addressesMatch)
                            {
                                // Accepted pages add FlashPageSize to bytesUploaded. flashPage is
                                // incremented before it is compared, so with ReadEnd 500, the
                                // reply that moves it to 501 triggers either the switch to the
                                // next range or the end of the dump.
                                nforceMsging.CpuData.bytesUploaded += FlashPageSize;
                                if (++nforceMsging.CpuData.flashPage > ReadEnd) // feedback 2, 20060721 for crc detection
                                {
                                    bool bRetBaudYet = true;
                                    // A date-range download reads its back range first. If the
                                    // page info's front-end flag is set, the front range's start
                                    // and end pages are loaded and the dump continues; if not, the
                                    // dump finishes. Without a date range, GetFrontEnd moves
                                    // reading to EVR_FIRST_LOG_ADDRESS for a partial dump, or to
                                    // the log's start address for a full one, up to the log's end
                                    // address.
                                    if (m_bDownloadNCorderByDates) // date range is prioritized whether front/back end
                                    {
                                        m_bDownloadNCorderByDates = false;
                                        if (m_PageInfoNCorder.GetFrontEndFlag())
                                        {
                                            m_PageInfoNCorder.SetFrontEndFlag(false);
                                            ReadLocation = m_PageInfoNCorder.GetFrontEndStartPage();
                                            ReadEnd = m_PageInfoNCorder.GetFrontEndEndPage();
                                            nforceMsging.CpuData.flashPage = (int)ReadLocation;
                                            bRetBaudYet = false;
                                        }
                                    }

                                    else if (GetFrontEnd)			// determine if area must be wrapped for dump
                                    {
                                        GetFrontEnd = false;
                                        //flashpage 0 reserved for config
                                        if (!DumpAll)
                                        {
                                            ReadLocation = EVR_FIRST_LOG_ADDRESS; // 32 reserved pages
                                        }
                                        else
                                        {
                                            ReadLocation = eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX];
                                        }
                                        ReadEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX];
                                        nforceMsging.CpuData.flashPage = (int)ReadLocation;
                                        bRetBaudYet = false;
                                    }
                                    // Finishing: the last dumped page (ReadEnd - 2) is stored in
                                    // the integrated-EVR or plain field, and message 93 or 12 is
                                    // queued to match. Progress is set to 100, the collected data
                                    // is written by DumpNCorderToFile, PassThru(false) is called
                                    // when an RDU is present, and the baud rate goes back to
                                    // 115200.
                                    if (bRetBaudYet)
                                    {
                                        if (m_bIntegratedEVR)
                                        {
                                            nforceMsging.CpuData.iLastPageDumpedIntegratedEVR = (int)ReadEnd - 2; // for now, the program will reserved flash pages 0 and 1
                                            nforceMsging.PushIntoBuffer(93, nforceMsging.MsgBuf);
                                        }
                                        else
                                        {
                                            nforceMsging.CpuData.lastPgDumped = (ushort)(ReadEnd - 2); // for now, the program will reserved flash pages 0 and 1
                                            nforceMsging.PushIntoBuffer(12, nforceMsging.MsgBuf);
                                        }

                                        StopProgressInfo();
                                        updateProgressBar.Value = 100;
                                        DumpNcorder = false;

                                        DumpNCorderToFile();

                                        if (m_bHasRDU)
                                        {
                                            PassThru(false);
                                        }

                                        MessageBox.Show("Download Complete", "Event Recorder Log", System.Windows.Forms.MessageBoxButtons.OK);
                                        ChangeBaudRate(96, 115200); // for interpreter program
                                        progressBarPanel.Visible = false;
                                        EnableNcorderControl();
                                        EnableControlButtons(true);

                                        return true;
                                    }
                                }
                                // Exactly FlashPageSize bytes are copied, after the page number that
                                // version 2 and above put in front. The payload must hold that many.
                                for (int i = 0; i < FlashPageSize; i++) // copy datastream to variable for NCorder Log output
                                {
                                    m_lstBLIData.Add(nforceMsging.Payload[i + (m_iFlashPageSizeVersion >= 2 ? 4 : 0)]);
                                }
                            }
                        }

                        // A nonzero SerialMsgType queues message 3 after flashPage has been
                        // updated above. This also runs for fault log frames, and it resets the
                        // retry count because the request is a fresh one.
                        if (SerialMsgType != 0) // 95% load
                        {
                            nforceMsging.CpuData.flashBank = 1;
                            PageRetryCnt = 0; // need to reset to 0, for single page being retried.
                            nforceMsging.PushIntoBuffer(3, nforceMsging.MsgBuf);
                            flashAddrText.Text = nforceMsging.CpuData.flashPage.ToString();
                            PacketRequestSent++;
                            UpdateProgressInfo(4, false, savePgsRemaining, tempStartTime, PageRetryCnt);
                        }
                        // MonitorDownload is reset by every page reply. The other download cases
                        // clear it in the same way.
                        MonitorDownload = 0;
                        MsgCount++;
                        break; //case 0xBED2:
                    }
                case 0xBEDE:
                    {
                        // Event recorder page (0xBEDE). The page number comes from payload bytes
                        // 1040 and 1041, big-endian; for example, 0x05 0x5F gives 1375. Each page
                        // is appended to the save file, which is opened and closed per page. After
                        // page 1376 is stored, the counter reaches 1377 and the download ends.
                        nforceMsging.CpuData.flashPage = ((nforceMsging.Payload[1040] << 8) | nforceMsging.Payload[1041]);
                        ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                        ErFileHandle.Write(ErStream, FlashPageSize, nforceMsging.Payload); // write full page
                        ErFileHandle.Close(ErStream);
                        if (++nforceMsging.CpuData.flashPage > 1376)
                        {
                            StopProgressInfo();
                            MessageBox.Show("Download Complete", "Event Recorder Log", System.Windows.Forms.MessageBoxButtons.OK);
                            progressBarPanel.Visible = false;
                            return (true);
                        }

                        nforceMsging.CpuData.flashBank = 1;
                        nforceMsging.PushIntoBuffer(17, nforceMsging.MsgBuf);
                        flashAddrText.Text = nforceMsging.CpuData.flashPage.ToString();
                        MonitorDownload = 0;
                        MsgCount++;
                        break;//case 0xBEDE:
                    }
                // Baud-rate change acknowledged (0xBEEE). The target rate defaults to
                // m_iTargetBaudRate and is replaced by each protocol that is waiting for this
                // reply. They are checked in the order NCorder, fault log, actuator, so the
                // actuator's rate wins if several are waiting.
                case 0xBEEE:
                    {
                        if (m_ProtocolManualBaudRate.IsWaitingForResponse())
                        {
                            m_ProtocolManualBaudRate.HasResponded();
                        }

                        string strTargetSerialBus = m_iTargetBaudRate.ToString();
                        if (m_ProtocolNCorderLog.IsWaitingForResponse() && (m_ProtocolNCorderLog.GetState() == CProtocolNCorderLog.STATE.RAISE_BAUD_RATE))
                        {
                            uint iTargetBaudRate = m_ProtocolNCorderLog.GetTargetBaudRate();
                            strTargetSerialBus = iTargetBaudRate.ToString();
                            m_ProtocolNCorderLog.HasResponded();
                        }
                        if (m_ProtocolFaultLog.IsWaitingForResponse() && (m_ProtocolFaultLog.GetState() == CProtocolFaultLog.STATE.RAISE_BAUD_RATE))
                        {
                            uint iTargetBaudRate = m_ProtocolFaultLog.GetTargetBaudRate();
                            strTargetSerialBus = iTargetBaudRate.ToString();
                            m_ProtocolFaultLog.HasResponded();
                        }
                        if (m_ProtocolActuatorLog.IsWaitingForResponse())
                        {
                            if (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.RAISE_BAUD_RATE || m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.LOWER_BAUD_RATE)
                            {
                                uint iTargetBaudRate = m_ProtocolActuatorLog.GetTargetBaudRate();
                                strTargetSerialBus = iTargetBaudRate.ToString();
                                m_ProtocolActuatorLog.HasResponded();
                            }
                        }
                        NALYSIS.FileIO.CSettings settings = new NALYSIS.FileIO.CSettings();
                        settings.Load();
                        string strLanguage = settings.GetLanguage();

                        // The port is closed and reopened at the new rate up to three times,
                        // stopping at the first "OK". The status strip shows the new rate even if
                        // all three attempts fail.
                        for (int i = 0; i < 3; ++i)
                        {
                            nforceMsging.ClosePort();
                            if (nforceMsging.OpenPort(nforceMsging.GetCOMPort(), strTargetSerialBus) == "OK")
                            {
                                break;
                            }
                        }
                        UpdateStatusStrip(nforceMsging.GetCOMPort() + ", " + strTargetSerialBus + " bps, " + strLanguage);
                        break;
                    }
                case 0xBEEC:
                    {
                        // Date range selection (0xBEEC). The fault log and the NCorder log each
                        // open FormDownloadFilter with the page dates the unit reported. For the
                        // fault log, OK narrows the flash pages to the chosen dates, gives the
                        // back and front ranges to the protocol, and sets up the progress form.
                        // Cancel ends the fault log download.
                        if (m_ProtocolFaultLog.IsWaitingForResponse())
                        {
                            m_ProtocolFaultLog.SetDateRangeWindow(true);
                            FormDownloadFilter dlgDownload = new FormDownloadFilter();
                            dlgDownload.SetDateRange(nforceMsging.downloadPageInfo.GetDateRangeList());
                            if (dlgDownload.ShowDialog() == DialogResult.OK)
                            {
                                m_PageInfoFault = nforceMsging.downloadPageInfo;
                                uint backFirst = 0;
                                uint backEnd = 0;
                                uint frontFirst = 0;
                                uint frontEnd = 0;
                                m_ProtocolFaultLog.GetFlashPages(out backFirst, out backEnd, out frontFirst, out frontEnd);

                                m_PageInfoFault.SetFlashPageRange(backFirst, backEnd, frontFirst, frontEnd);

                                UInt32 lowerSearchValue;
                                UInt32 upperSearchValue;
                                UInt32 backEndStart;
                                UInt32 frontEndEnd;
                                // Uses system library
                                dlgDownload.GetDateRange(out lowerSearchValue, out upperSearchValue);
                                string strStartRangeDate = "";
                                string strEndRangeDate = "";
                                dlgDownload.GetDates(out strStartRangeDate, out strEndRangeDate);
                                m_PageInfoFault.RecalculateDownloadPageRange(lowerSearchValue, upperSearchValue, out backEndStart, out frontEndEnd);

                                m_ProtocolFaultLog.SetPages(m_PageInfoFault.GetBackEndStartPage(), m_PageInfoFault.GetBackEndEndPage(),
                                    m_PageInfoFault.GetFrontEndStartPage(), m_PageInfoFault.GetFrontEndEndPage(), m_PageInfoFault.GetFrontEndFlag());
                                UInt32 totalPages = m_PageInfoFault.GetNbrDownloadPages();
                                // Progress is counted at 1056 bytes per page: 250 pages give
                                // 264000 bytes. The result is stored in both the nforceMsging and
                                // the Actuator counters.
                                nforceMsging.CpuData.bytesToUpload = Actuator.CpuData.bytesToUpload = totalPages * 1056;
                                /* 20150322 bandwidth optimizer*/
                                m_frmProgress.SetThresholds(0, 100);
                                m_frmProgress.ShowFlashWidgets(true);

                                if (m_ProtocolFaultLog.IsEPL())
                                {
                                    m_frmProgress.SetInfo("Download EP Log", m_ProtocolFaultLog.GetInfo());
                                    m_frmProgress.SetFlashRange(FlashPageSize + "\r\n" + strStartRangeDate + "\r\n" + strEndRangeDate + "\r\n" + m_PageInfoFault.GetBackEndStartPage().ToString() + " to " + m_PageInfoFault.GetBackEndEndPage().ToString() + " and " + m_PageInfoFault.GetFrontEndStartPage().ToString() + " to " + m_PageInfoFault.GetFrontEndEndPage().ToString());

                                }
                                else
                                {
                                    m_frmProgress.SetInfo( "Download Fault Log", m_ProtocolFaultLog.GetInfo());
                                }
                                m_ProtocolFaultLog.HasResponded();
                            }
                            else
                            {
                                m_ProtocolFaultLog.End();
                                FaultOrEPLDownloadCompleted();
                            }
                        }


                        // For the NCorder log, OK sets ReadLocation and ReadEnd from the
                        // recalculated range. It turns on DumpNcorder with the by-dates flag, so
                        // the back/front switching in 0xBED2 applies, and requests the first page.
                        // SerialMsgType is 0 during setup and 1 afterwards, so each page reply
                        // queues the next request. Cancel restores the controls and the 115200
                        // baud rate. In both cases the protocol is acknowledged.
                        if (m_ProtocolNCorderLog.IsWaitingForResponse())
                        {
                            m_ProtocolNCorderLog.SetDateRangeWindow(true);
                            FormDownloadFilter dlgDownload = new FormDownloadFilter();
                            dlgDownload.SetDateRange(nforceMsging.downloadPageInfo.GetDateRangeList());
                            if (dlgDownload.ShowDialog() == DialogResult.OK)
                            {
                                m_PageInfoNCorder = nforceMsging.downloadPageInfo;
                                uint backFirst = 0;
                                uint backEnd = 0;
                                uint frontFirst = 0;
                                uint frontEnd = 0;
                                m_ProtocolNCorderLog.GetPages(out backFirst, out backEnd, out frontFirst, out frontEnd);
                                m_PageInfoNCorder.SetFlashPageRange(backFirst, backEnd, frontFirst, frontEnd);

                                UInt32 lowerSearchValue;
                                UInt32 upperSearchValue;
                                // Uses system library
                                dlgDownload.GetDateRange(out lowerSearchValue, out upperSearchValue);

                                UInt32 frontEndEnd;
                                m_PageInfoNCorder.RecalculateDownloadPageRange(lowerSearchValue, upperSearchValue, out ReadLocation, out frontEndEnd);
                                ReadEnd = frontEndEnd;
                                SerialMsgType = 0;
                                DumpNcorder = true;
                                m_bDownloadNCorderByDates = true;

                                UInt32 numPgs = m_PageInfoNCorder.GetNbrDownloadPages();
                                // Here progress uses FlashPageSize bytes per page, not the fixed
                                // 1056 used for the fault log.
                                nforceMsging.CpuData.bytesToUpload = numPgs * FlashPageSize;
                                nforceMsging.CpuData.flashPage = (int)ReadLocation;
                                nforceMsging.PushIntoBuffer(3, nforceMsging.MsgBuf);
                                PacketRequestSent++;
                                SerialMsgType = 1;
                                MonitorDownload = 0;
                                MsgCount++;
                            }
                            else
                            {
                                StopProgressInfo();
                                progressBarPanel.Visible = false;
                                EnableNcorderControl();
                                EnableControlButtons(true);
                                ChangeBaudRate(96, 115200); // for interpreter
                            }
                            m_ProtocolNCorderLog.HasResponded();
                        }
                        break;
                    }
                case 0x7005: // identical messages with different time
                case 0xBED0:
                    {
                        // Event recorder config header (0x7005/0xBED0). It is ignored while the
                        // NCorder log is in PAGE_RANGE or PAGE_DATES, and that break also skips
                        // MsgCount.
                        if (m_ProtocolNCorderLog.GetState() == CProtocolNCorderLog.STATE.PAGE_RANGE || m_ProtocolNCorderLog.GetState() == CProtocolNCorderLog.STATE.PAGE_DATES)
                        {
                            break;
                        }
                        eventRecorder.SetConfigInfo(nforceMsging.Payload);
                        // resize the array from 514 to exactly 528 for the header
                        System.Array.Resize(ref nforceMsging.Payload, 528);
                        // Array.Resize copies what fits into a new 528-byte array and zero-fills
                        // the rest, so the copy below always reads 528 bytes.
                        // m_byteArrNCorderLogHeader must hold at least that many.
                        for (int i = 0; i < 528; i++)
                        {
                            m_byteArrNCorderLogHeader[i] = nforceMsging.Payload[i];
                        }
                        // With SerialMsgType 0, the dump is armed but page replies queue nothing,
                        // until the first request below sets SerialMsgType to 1.
                        SerialMsgType = 0;
                        DumpNcorder = true;
                        m_ProtocolNCorderLog.HasResponded();
                        // Equal start and end addresses mean an empty log. The download timer
                        // stops; a start address of 0 returns silently, and any other value tells
                        // the user there is no data.
                        if (eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX] == eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX])
                        {
                            DownloadTimer.Enabled = false;
                            if (eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX] == 0)
                            {
                                return true;
                            }
                            else
                            {
                                MessageBox.Show("No Data to Download", "Log Download", System.Windows.Forms.MessageBoxButtons.OK);
                                CloseProgressInfo();
                                return (true);
                            }
                        }
                        // DumpPercentage 99 needs lastPage. Without it the download is abandoned
                        // and the baud rate is set back to 115200. Its start date comes from
                        // lastPgRtcElement, while other percentages use startRtcElement. Invalid
                        // dates fall back to 1 Jan 2010 for the start and 1 Jan 2099 for the end,
                        // and these dates only appear in the summary box.
                        if (DumpPercentage == 99)
                        {
                            if (eventRecorder.EventRecorderConfig.logPointer.lastPage == 0)
                            {
                                MessageBox.Show("No since last available", "Log Download", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                CloseProgressInfo();
                                m_iTargetBaudRate = 115200;
                                m_ProtocolManualBaudRate.SendMessage(115200);
                                return true;
                            }
                            else
                            {
                                try
                                {
                                    cDateUtilities dateUtility = new cDateUtilities();
                                    if (dateUtility.IsValid("Start Date",
                                        eventRecorder.EventRecorderConfig.lastPgRtcElement.year,
                                        eventRecorder.EventRecorderConfig.lastPgRtcElement.month,
                                        eventRecorder.EventRecorderConfig.lastPgRtcElement.day,
                                        eventRecorder.EventRecorderConfig.lastPgRtcElement.hour,
                                        eventRecorder.EventRecorderConfig.lastPgRtcElement.min,
                                        eventRecorder.EventRecorderConfig.lastPgRtcElement.sec))
                                    {
                                        tDT = new DateTime((int)eventRecorder.EventRecorderConfig.lastPgRtcElement.year,
                                        (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.month,
                                        (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.day,
                                        (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.hour,
                                        (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.min,
                                        (int)eventRecorder.EventRecorderConfig.lastPgRtcElement.sec);
                                    }
                                    else
                                    {
                                        tDT = new DateTime(2010, 1, 1, 0, 0, 0);
                                    }
                                }
                                catch (Exception err)
                                {
                                    MessageBox.Show(err.ToString(), "Date/Time", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                cDateUtilities dateUtility = new cDateUtilities();
                                if (dateUtility.IsValid("Start Date", eventRecorder.EventRecorderConfig.startRtcElement.year,
                                        eventRecorder.EventRecorderConfig.startRtcElement.month,
                                        eventRecorder.EventRecorderConfig.startRtcElement.day,
                                        eventRecorder.EventRecorderConfig.startRtcElement.hour,
                                        eventRecorder.EventRecorderConfig.startRtcElement.min,
                                        eventRecorder.EventRecorderConfig.startRtcElement.sec))
                                {
                                    tDT = new DateTime((int)eventRecorder.EventRecorderConfig.startRtcElement.year,
                                        (int)eventRecorder.EventRecorderConfig.startRtcElement.month,
                                        (int)eventRecorder.EventRecorderConfig.startRtcElement.day,
                                        (int)eventRecorder.EventRecorderConfig.startRtcElement.hour,
                                        (int)eventRecorder.EventRecorderConfig.startRtcElement.min,
                                        (int)eventRecorder.EventRecorderConfig.startRtcElement.sec);
                                }
                                else
                                {
                                    tDT = new DateTime(2010, 1, 1, 0, 0, 0);
                                }
                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.ToString(), "Date/Time", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            }
                        }

                        try
                        {
                            cDateUtilities dateUtility = new cDateUtilities();
                            if (dateUtility.IsValid("End Date", eventRecorder.EventRecorderConfig.endRtcElement.year,
                                eventRecorder.EventRecorderConfig.endRtcElement.month,
                                eventRecorder.EventRecorderConfig.endRtcElement.day,
                                eventRecorder.EventRecorderConfig.endRtcElement.hour,
                                eventRecorder.EventRecorderConfig.endRtcElement.min,
                                eventRecorder.EventRecorderConfig.endRtcElement.sec))
                            {
                                tDT2 = new DateTime((int)eventRecorder.EventRecorderConfig.endRtcElement.year,
                                (int)eventRecorder.EventRecorderConfig.endRtcElement.month,
                                (int)eventRecorder.EventRecorderConfig.endRtcElement.day,
                                (int)eventRecorder.EventRecorderConfig.endRtcElement.hour,
                                (int)eventRecorder.EventRecorderConfig.endRtcElement.min,
                                (int)eventRecorder.EventRecorderConfig.endRtcElement.sec);
                            }
                            else
                            {
                                tDT2 = new DateTime(2099, 1, 1, 0, 0, 0);
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.ToString(), "Date/Time", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }

                        // Partial dump (DumpAll false). Reading starts at lastPage, which is also
                        // written back as the start address. Below the end address, one range up
                        // to the end address is read. Otherwise reading runs to the physical end,
                        // and GetFrontEnd makes 0xBED2 continue at EVR_FIRST_LOG_ADDRESS. nbrPgs
                        // counts only the first range.
                        if (!DumpAll)
                        {
                            eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX] = eventRecorder.EventRecorderConfig.logPointer.lastPage;

                            ReadLocation = eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX];
                            if (eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX] < eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX])
                            {
                                ReadEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX];
                                GetFrontEnd = false;
                            }
                            else
                            {
                                ReadEnd = eventRecorder.EventRecorderConfig.logPointer.physicalEndAddress[EDR_REC_INDEX];
                                GetFrontEnd = true;
                            }
                            nbrPgs = ReadEnd - ReadLocation;
                        }
                        else
                        {
                            // Full dump with the wrap address below the end address: the last
                            // DumpPercentage percent of start..end is read. For example, start
                            // 100, end 500 and 50 percent give nbrPgs = 400 * 50 / 100 = 200 and
                            // ReadLocation = 300.
                            if (eventRecorder.EventRecorderConfig.logPointer.wrapAddress[EDR_REC_INDEX] < eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX])
                            {
                                ReadLocation = eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX];
                                ReadEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX];

                                // Bandwidth Optimizer
                                nbrPgs = (ReadEnd - ReadLocation) * DumpPercentage / 100;

                                // Bandwidth Optimizer
                                ReadLocation = ReadEnd - nbrPgs;

                                GetFrontEnd = false;
                            }
                            else
                            {
                                // Otherwise the total is the tail from wrapAddress to the physical
                                // end plus the back section start..end. Example: start 32, end
                                // 300, wrap 700, physical end 1001 gives ReadEnd = 1000 and
                                // backEndCount = 268. At 50 percent, nbrPgs = (300 + 268) * 50 /
                                // 100 = 284.
                                ReadLocation = eventRecorder.EventRecorderConfig.logPointer.wrapAddress[EDR_REC_INDEX];
                                ReadEnd = eventRecorder.EventRecorderConfig.logPointer.physicalEndAddress[EDR_REC_INDEX] - 1;

                                // Bandwidth Optimizer
                                // Get the entire back up count
                                uint backEndCount = (eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX] - eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX]);
                                // Subtract the back end page count from the total number of pages dumped
                                nbrPgs = (ReadEnd - eventRecorder.EventRecorderConfig.logPointer.wrapAddress[EDR_REC_INDEX] + backEndCount) * DumpPercentage / 100;
                                // When the back section alone exceeds nbrPgs, only its last nbrPgs
                                // pages are read. In the example it does not (268 < 284), so 16
                                // pages come from the tail starting at ReadLocation 984, and
                                // GetFrontEnd then reads the back section 32 to 300.
                                if (backEndCount > nbrPgs)
                                {
                                    GetFrontEnd = false;

                                    ReadEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX];
                                    ReadLocation = ReadEnd - nbrPgs;
                                }
                                else
                                {
                                    // pages remaining to point of wrap. add this to difference of end and start address
                                    GetFrontEnd = true;
                                    NbrPgsRemaining = nbrPgs - backEndCount;
                                    ReadLocation = ReadEnd - NbrPgsRemaining;
                                    tempStart = eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX];
                                    tempEnd = eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX];
                                }
                            }
                        }

                        // DumpPercentage 1 turns off the front-end pass, the summary box and the
                        // first page request. The header is still stored, and the protocol is
                        // acknowledged if it is in CONFIG_INFO.
                        if (DumpPercentage == 1)
                        {
                            GetFrontEnd = false;
                        }
                        if (DumpPercentage != 1)
                        {

                            // The summary shows the dates in the nl-BE culture's general format
                            // rather than the PC's own. The tempStart and tempEnd pair is only
                            // nonzero for a wrapped full dump that needs the back section too.
                            MessageBox.Show("Log Downloading from\nStart Date: " + tDT.ToString("G",
                            System.Globalization.CultureInfo.CreateSpecificCulture("nl-BE")) + "\nEnd Date:   " + tDT2.ToString("G",
                            System.Globalization.CultureInfo.CreateSpecificCulture("nl-BE")) + "\nStart Page: "
                                + eventRecorder.EventRecorderConfig.logPointer.startAddress[EDR_REC_INDEX].ToString()
                                + "\nEnd Page:   " + eventRecorder.EventRecorderConfig.logPointer.endAddress[EDR_REC_INDEX].ToString()
                                + "\nWrap Page:  " + eventRecorder.EventRecorderConfig.logPointer.wrapAddress[EDR_REC_INDEX].ToString()
                                + "\nDownload Pages: " + ReadLocation.ToString() + " to " + ReadEnd.ToString()
                                + "   " + tempStart.ToString() + " to " + tempEnd.ToString()
                                + "\nFlash Page Size: " + FlashPageSize.ToString()
                                , "Log Download", System.Windows.Forms.MessageBoxButtons.OK);
                        }

                        // bytesToUpload is nbrPgs pages of FlashPageSize bytes each. For a partial
                        // dump that wraps, nbrPgs counts only the first range.
                        nforceMsging.CpuData.bytesToUpload = nbrPgs * FlashPageSize;
                        nforceMsging.CpuData.flashPage = (int)ReadLocation;



                        if (DumpPercentage != 1)
                        {

                            nforceMsging.PushIntoBuffer(3, nforceMsging.MsgBuf);
                            PacketRequestSent++;
                            SerialMsgType = 1; // Get pages of data from FLASH
                            MonitorDownload = 0;
                        }

                        if (m_ProtocolNCorderLog.IsWaitingForResponse() && (m_ProtocolNCorderLog.GetState() == CProtocolNCorderLog.STATE.CONFIG_INFO))
                        {
                            m_ProtocolNCorderLog.HasResponded();
                        }
                        MsgCount++;
                        break;
                    }
                case 0x9002:
                    {
                        // Signal names (0x9002). Each of the 100 entries appends a 30-byte name
                        // and a 2-byte type to the save file, which is reopened and closed for
                        // every entry. Message 70 is then queued.
                        for (int i = 0; i < 100; i++)
                        {
                            ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                            ErFileHandle.Write(ErStream, 30, nforceMsging.InjectionSigNames[i].name);
                            ErFileHandle.Write(ErStream, 2, nforceMsging.InjectionSigNames[i].sigType);
                            ErFileHandle.Close(ErStream);
                        }
                        nforceMsging.PushIntoBuffer(70, nforceMsging.MsgBuf);
                        MsgCount++;
                        break;
                    }



                case 0xBEE5:
                case 0xBEF0:
                    {
                        // Setup reply. When CheckNForceStatus succeeds, the parameter table is
                        // updated on the window thread through Invoke, which waits for it to
                        // finish. 0xBEE5 then queues message 82, and 0xBEF0 queues message 84.
                        bool hasBeenConfigured = false;
                        bool isNewMethod = false;
                        if (CheckNForceStatus(out hasBeenConfigured, out isNewMethod, false))
                        {
                            Invoke((Action)(() => UpdateParamTable(hasBeenConfigured, false)));
                            if (msgId == 0xBEE5)
                            {
                                nforceMsging.PushIntoBuffer(82, nforceMsging.MsgBuf);
                            }
                            else
                            {
                                nforceMsging.PushIntoBuffer(84, nforceMsging.MsgBuf);
                            }
                        }
                        MsgCount++;
                        break;
                    }
                case 0xBEE7:
                case 0xBEF1:
                    {
                        // Stats reply. The status word decides the EEPROM method. The stats count
                        // as configured when the state text is "ACCUMULATING EEPROM STATS" or when
                        // the older method is in use.
                        bool isNewMethod = m_nfSetup.SetEEPROMNewMethod(nforceMsging.SystemParameters.other.status);
                        bool hasBeenConfigured = (m_nfSetup.GetState(nforceMsging.SystemParameters.other.status) == "ACCUMULATING EEPROM STATS") || (!isNewMethod);

                        // possible to check setup, get stats, then save to file #500520 
                        labelStatFileSaved.Text = "Stats files are automatically saved when Get Data button is successful.";
                        // UpdateStatsTable runs on the window thread, and its bool result decides
                        // whether the rest runs. Only 0xBEE7 with configured stats writes an
                        // auto-save file. A pending export waits 200 ms and then writes to
                        // saveFileDialog1's file name.
                        if ((bool)Invoke((Func<bool>)(() => UpdateStatsTable(hasBeenConfigured, isNewMethod)))) // if correctly configured
                        {
                            if ((hasBeenConfigured) && (msgId == 0xBEE7))
                            {
                                string strNFSName = "";
                                if (m_nfSetup.WriteToFile(nforceMsging.SystemParameters, nforceMsging.SystemStats, out strNFSName))
                                {
                                    labelStatFileSaved.Text = "Auto-saved: " + strNFSName;
                                }
                            }

                            if (m_bExportStatsDelay)
                            {
                                m_bExportStatsDelay = false;
                                Thread.Sleep(200);
                                ExportStats(saveFileDialog1.FileName);
                            }

                        }

                        MsgCount++;
                        break;
                    }
                case 0xBEE4:
                    {

                        // Setup saved to flash (0xBEE4). In SAVE_SETUP_TO_FLASH, if the stats
                        // table reads back, the payload is cleared and replaced by the serialized
                        // SystemStats, and any error is only logged. The status form is then told
                        // the setup is saved, and the protocol is acknowledged.
                        m_ProtocolNForceSetupStats.SetNewMethod(m_nfSetup.IsNewMethod());
                        if (m_ProtocolNForceSetupStats.IsWaitingForResponse() && (m_ProtocolNForceSetupStats.GetState() == CProtocolNForceSetupStats.STATE.SAVE_SETUP_TO_FLASH))
                        {
                            if (GetStatsTable(m_nfSetup.IsNewMethod()))
                            {
                                try
                                {
                                    Array.Clear(nforceMsging.Payload, 0, nforceMsging.Payload.Length);
                                    nforceMsging.Payload = STRUCTARRAY.StructArray.StructToByteArray(nforceMsging.SystemStats);
                                }
                                catch (Exception err)
                                {
                                    NALYSIS.FileIO.CErrorLog errlog = new NALYSIS.FileIO.CErrorLog();
                                    errlog.Write("WinForm::button34 Error: " + err.Message);
                                }
                            }
                            m_frmNForceSetupStatus.SetupSavedToFlash();
                            m_ProtocolNForceSetupStats.HasResponded();
                        }
                        // During real time, the "e" command is sent under a wait cursor, and this
                        // thread sleeps 5 seconds before the handler continues.
                        if (RealTimeStart)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            nforceMsging.SendNforceCommand("e");
                            Thread.Sleep(5000);
                        }
                        MsgCount++;
                        break;
                    }
                case 0xBED4:
                    {
                        // 0xBED4 is ignored unless the thresholds protocol is waiting. When it is,
                        // the protocol is acknowledged, success is reported, and the thresholds
                        // form opened by 0xBEE0 is closed and disposed. Neither path counts in
                        // MsgCount.
                        if (!m_ProtocolEVRThresholds.IsWaitingForResponse())
                        {
                            break;
                        }
                        m_ProtocolEVRThresholds.HasResponded();
                        MessageBox.Show("Successfully saved thresholds and parameters.", "Saving Thresholds and Parameters", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        frmEVRThresholds.Close();
                        frmEVRThresholds.Dispose();
                        break;
                    }
                case 0xBEE6:
                    {
                        // Stats saved to flash. The status form is told first, and the protocol is
                        // acknowledged 200 ms later.
                        if (m_ProtocolNForceSetupStats.IsWaitingForResponse() && (m_ProtocolNForceSetupStats.GetState() == CProtocolNForceSetupStats.STATE.SAVE_STATS_TO_FLASH))
                        {
                            m_frmNForceSetupStatus.StatsSavedToFlash();
                            System.Threading.Thread.Sleep(200);
                            m_ProtocolNForceSetupStats.HasResponded();
                        }
                        MsgCount++;
                        break;
                    }
                case 0xBEE8:
                    {
                        MsgCount++;
                        break;
                    }
                //****** BEGIN RDU VERSION RELATED CODE ******
                case 0x9003:
                    {
                        // RDU version data. 0x9003 and 0x9004 each append payloadSize - 8 payload
                        // bytes to the save file. They then queue message 0x4A or 0x47
                        // respectively, with SerialMsgType set to 1 and the monitor count reset.
                        ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                        ErFileHandle.Write(ErStream, nforceMsging.payloadSize - 8, nforceMsging.Payload);
                        ErFileHandle.Close(ErStream);
                        nforceMsging.PushIntoBuffer(0x004A, nforceMsging.MsgBuf);
                        SerialMsgType = 1;
                        MonitorDownload = 0;
                        MsgCount++;
                        break;
                    }
                case 0x9004:
                    {
                        ErFileHandle.Open(saveFileDialog1.FileName, out ErStream, 1);
                        ErFileHandle.Write(ErStream, nforceMsging.payloadSize - 8, nforceMsging.Payload);
                        ErFileHandle.Close(ErStream);
                        nforceMsging.PushIntoBuffer(0x0047, nforceMsging.MsgBuf);
                        SerialMsgType = 1;
                        MonitorDownload = 0;
                        MsgCount++;
                        break;
                    }
                case 0x700E:
                    {
                        // With an integrated EVR, status 5 is shown whatever status the unit
                        // reported.
                        if (m_bIntegratedEVR)
                        {
                            DisplayRDUStatus(5);
                        }
                        else
                        {
                            DisplayRDUStatus(nforceMsging.m_iRDUStatus);
                        }
                        break;
                    }
                case 0xBED9: // this can be generated automatically (instead of via 1234F command) by a power cycle, thus break criteria is more limited
                    {
                        // Flash status (0xBED9). Only statuses 1 and 3 act, and both restore the
                        // cursor, stop StatusTimer and finally queue message 0x1D. Status 3 with
                        // an NCorder erase pending ends that erase. Without the RDU status form,
                        // the user is told and the two buttons are re-enabled. With it, message
                        // 0x45 is queued and an RDU sync starts, right away for an integrated EVR
                        // or with a counter of 1000 otherwise.
                        if (nforceMsging.CpuData.flashStatus == 1 || nforceMsging.CpuData.flashStatus == 3)
                        {
                            this.Cursor = Cursors.Default;
                            StatusTimer.Enabled = false;
                            if (nforceMsging.CpuData.flashStatus == 3)
                            {
                                if (m_bEraseNCorderLog)
                                {
                                    m_bEraseNCorderLog = false;
                                    StopFlashEraseRetryTimer();
                                    if (!m_frmRDUStatus.Visible)
                                    {
                                        MessageBox.Show("Flash erase operation was successful.", "Flash Operation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        StartRdpBtn.Enabled = true;
                                        EraseEventLogBtn.Enabled = true;
                                    }
                                    else
                                    {
                                        m_frmRDUStatus.IsErased();
                                        SyncRDU();

                                        if (m_bIntegratedEVR)
                                        {
                                            m_iSynchRDUCounter = 0; //don't wait, just go!
                                        }
                                        else
                                        {
                                            m_iSynchRDUCounter = 1000;
                                        }
                                        nforceMsging.PushIntoBuffer(0x0045, nforceMsging.MsgBuf);

                                        StartRDUSyncTimer();
                                    }
                                }

                            }
                            nforceMsging.PushIntoBuffer(0x001d, nforceMsging.MsgBuf);

                        }
                        break;
                    }
                //****** END RDU VERSION RELATED CODE ******
                case 0x5000:
                case 0x5001:
                case 0x5002:
                case RTD_DESC_TYPE_3:
                    {
                        // RTD descriptors. Only when a record stream exists, the file is reopened
                        // by name and receives one space byte (0x20) followed by the descriptor
                        // payload. RtdDescRxCount counts every descriptor, even when nothing is
                        // written.
                        if (fs != null)
                        {
                            if (fhandle.Open(RecFileName, out fs, 1))
                            {
                                ag[0] = 0x20; //IEEE_32_SPACE
                                fhandle.Write(fs, 1, ag);
                                fhandle.Write(fs, nforceMsging.RtdDescPayloadSize, nforceMsging.RtdDescPayload);
                                fhandle.Close(fs);
                            }
                        }
                        RtdDescRxCount++;
                        MsgCount++;
                        break;
                    }
                    case 0x5004:
                    case 0x5012:
                        {
                            // DisplayRtdData reports the row it filled through CurrentRow.
                            DisplayRtdData(out CurrentRow);
                            MsgCount++;
                            break;
                        }
                case 0x7004:
                    {
                        DisplayRoutedRtdData();

                        MsgCount++;
                        break;
                    }
                case 0x700A:
                    {
                        DisplayEventData();
                        MsgCount++;
                        break;
                    }
                case 0x5005:
                    {
                        // RTD flags follow the same pattern without the leading space byte, and
                        // also count in RtdDescRxCount.
                        if (fs != null)
                        {
                            if (fhandle.Open(RecFileName, out fs, 1))
                            {
                                long pos = fs.Position;
                                fhandle.Write(fs, nforceMsging.RtdFlagsPayloadSize, nforceMsging.RtdFlagsPayload);
                                fhandle.Close(fs);
                            }
                        }
                        RtdDescRxCount++;
                        MsgCount++;
                        break;
                    }
                case 0x5006:
                    {
                        DisplayGeneralStats();
                        MsgCount++;
                        break;
                    }
                case 0x5014:
                    {
                        DisplaySystemStates();
                        MsgCount++;
                        break;
                    }
                case 0x5015:
                    {
                        DisplayFaultCodes();
                        MsgCount++;
                        break;
                    }
                case 0x5016:
                    {
                        DisplayEngineData();
                        MsgCount++;
                        break;
                    }
                case 0x6005: // received identical messages from both
                    {
                        MsgCount++;
                        break;
                    }

                case 0xBEE0:
                    {
                        // Event recorder thresholds. wheelDia divided by WheelDiamResolution gives
                        // inches, and multiplying by 25.4 gives millimetres. Example: wheelDia
                        // 40000 at resolution 1000 shows 40.000, or 1016.0 when the unit label
                        // contains "mm". Other resolutions show the inch value with one decimal.
                        EventLocoIdBox.Text = nforceMsging.EvrThresholds.locoId.ToString();
                        if (WheelDiamResolution == 1000)
                        {
                            if (label104.Text.ToLower().Contains("mm"))
                            {
                                EventWheelDiaBox.Text = (nforceMsging.EvrThresholds.wheelDia * 25.4f / WheelDiamResolution).ToString("0.0"); // 39.37 * 0.0254 = 1
                            }
                            else
                            {
                                EventWheelDiaBox.Text = ((float)((float)nforceMsging.EvrThresholds.wheelDia / (float)WheelDiamResolution)).ToString("0.000");
                            }
                        }
                        else
                        {
                            if (label104.Text.ToLower().Contains("mm"))
                            {
                                EventWheelDiaBox.Text = ((nforceMsging.EvrThresholds.wheelDia * 25.4f / WheelDiamResolution)).ToString("0.0"); // 39.37 * 0.0254 = 1
                            }
                            else
                            {
                                EventWheelDiaBox.Text = ((float)((float)nforceMsging.EvrThresholds.wheelDia / (float)WheelDiamResolution)).ToString("0.0");
                            }
                        }
                        EventPprBox.Text = nforceMsging.EvrThresholds.ppr.ToString();
                        // The buffer is 50 bytes long. customerId
                        // must not be longer than that, and unused bytes decode as NUL characters.
                        byte[] tempCustId = new byte[50];
                        // Each customerId character is cast to a byte, so only its low 8 bits
                        // reach the text box.
                        for (int i = 0; i < nforceMsging.EvrThresholds.customerId.Length; i++)
                        {
                            tempCustId[i] = (byte)nforceMsging.EvrThresholds.customerId[i];
                        }
                        EventCustIdBox.Text = System.Text.Encoding.ASCII.GetString(tempCustId);
                        setupInfo = GetSetupInfo();
                        // The edit dialog is shown only when the thresholds protocol is waiting.
                        // Metric mode comes from the wheel unit label when the speed exists in the
                        // database, and otherwise from the setup's evrMetric. On OK, the edited
                        // data becomes the payload for message 6 and the protocol moves to
                        // SET_THRESHOLDS with SetNoResponse. The 0xBED4 reply is later
                        // acknowledged with HasResponded.
                        if (m_ProtocolEVRThresholds.IsWaitingForResponse())
                        {
                            m_ProtocolEVRThresholds.HasResponded();
                            frmEVRThresholds = new FormEVRThresholds();
                            if (m_bSpeedExistsInDatabase)
                            {
                                if (label104.Text.ToLower().Contains("mm"))
                                {
                                    frmEVRThresholds.SetMetric();
                                }
                            }
                            else
                            {
                                if (setupInfo.evrMetric)
                                {
                                    frmEVRThresholds.SetMetric();
                                }
                            }
                            frmEVRThresholds.SetWheelResolution(WheelDiamResolution);
                            frmEVRThresholds.SetActualVersion(m_iActualNCorderVersion);
                            frmEVRThresholds.SetMajorVersion(NcorderMajorVersion);
                            frmEVRThresholds.IsChamberTest(ChamberTestStart);
                            frmEVRThresholds.Set(nforceMsging.EvrThresholds);
                            frmEVRThresholds.SetFWVersion(this.NcorderMajorVersion, m_iActualNCorderVersion, m_sPartNumber, m_sDualOrSingle);
                            if (frmEVRThresholds.ShowDialog() == DialogResult.OK)
                            {
                                nforceMsging.EvrParamPayload = frmEVRThresholds.GetDataToSave();
                                m_ProtocolEVRThresholds.SetPayload(frmEVRThresholds.GetDataToSave());
                                int xMissSet = ((nforceMsging.EvrParamPayload[0] << 8) & 0xFF00) + nforceMsging.EvrParamPayload[1];
                                nforceMsging.PushIntoBuffer(0x0006, nforceMsging.MsgBuf);
                                m_ProtocolEVRThresholds.SetState(CProtocolEVRThresholds.STATE.SET_THRESHOLDS);
                                m_ProtocolEVRThresholds.SetNoResponse();
                            }
                        }
                        MsgCount++;
                        break;
                    }
                case 0x5007: // fault information
                    {
                        // Faults go to the EVR fault list for NCORDER, except major versions 303
                        // and 249. Every other case uses the general fault list.
                        if (ApplicationSelected == MdiParentForm.APPLICATION.NCORDER && NcorderMajorVersion != 303 && NcorderMajorVersion != 249)
                        {
                            DisplayFaults(EvrFaultListBox);
                        }
                        else
                        {
                            DisplayFaults(FaultListBox);
                        }
                        MsgCount++;
                        break;
                    }
                case 0x5008:
                    {
                        DisplayCanData();
                        MsgCount++;
                        break;
                    }
                case 0x5010:
                    {
                        DisplayCanMailBox();
                        MsgCount++;
                        break;
                    }
                case 0x5009:
                    {
                        DisplayIdrvData();
                        MsgCount++;
                        break;
                    }
                case 0x5011:
                    {
                        DisplayIdleLimiting();
                        MsgCount++;
                        break;
                    }
                case 0x500B:
                    {
                        DisplayCustomData(0);
                        MsgCount++;
                        break;
                    }
                case 0x500C:
                    {
                        // The custom page descriptions at indices 1 to 4 label four screen
                        // buttons; index 0 is not used here.
                        Screen1RadioBtn.Text = nforceMsging.Nforce.customPageDesc[1];
                        Screen2RadioBtn.Text = nforceMsging.Nforce.customPageDesc[2];
                        Screen5RadioBtn.Text = nforceMsging.Nforce.customPageDesc[3];
                        Screen6RadioBtn.Text = nforceMsging.Nforce.customPageDesc[4];
                        MsgCount++;
                        break;
                    }
                case 0x500E:
                    {
                        DisplayCustomList();

                        MsgCount++;
                        break;
                    }
                case 0x500A:
                    {
                        DisplayFlashInfo();
                        // A pending RDU time-to-sync display is shown once, after the flash info,
                        // and its flag is cleared. The transfer-rate timer starts and progress is
                        // cleared on every flash info reply.
                        if (m_bShowRDUTimeToSync)
                        {
                            m_bShowRDUTimeToSync = false;
                            uint time = CalculateRDUTimeToSync();
                            ShowRDUTimeToSync(time);
                        }
                        StartTransferRateTimer();
                        ClearProgressInfo();
                        MsgCount++;
                        break;
                    }
                case 0xBEDF:
                    {
                        DisplayRduLogInfo(true);
                        MsgCount++;
                        break;
                    }
                case 0x8001:
                    {
                        // Shown by the window thread, inside the Set dialog that asked, whose modal loop would
                        // otherwise leave this dialog disabled.
                        Invoke((Action)(() =>
                        {
                        // On OK, the dialog's data becomes the payload and message 54 is queued.
                        // This id is not counted in MsgCount.
                        FormSpeedIndicator speedIndicatorDlg = new FormSpeedIndicator();
                        speedIndicatorDlg.Set(nforceMsging.SpeedSetupData);
                        if (speedIndicatorDlg.ShowDialog(this) == DialogResult.OK)
                        {
                            nforceMsging.Payload = speedIndicatorDlg.GetData();
                            nforceMsging.PushIntoBuffer(54, nforceMsging.MsgBuf);
                        }
                        }));
                        break;
                    }

                case 0x7009:
                    {
                        DisplayEvrFaults();
                        MsgCount++;
                        break;
                    }

                case 0xBEE3:
                    {
                        // Spare signals. The lookup lists are rebuilt first, and the labels are
                        // filled only while no digital input signals are loaded. For major version
                        // 303 with enough entries, three fault descriptions also take the analogue
                        // spare names. Each anaInDesc and digInDesc value indexes those lists. A
                        // digital index beyond its list leaves that label unchanged; any
                        // exception, such as from an analogue index, shows the message below.
                        eventRecorder.PopulateAnalogInSpareList();
                        eventRecorder.PopulateDigitalInSpareList();
                        try
                        {
                            if (m_lstDigitalInputSignals.Count < 1) // will always be populated when power is cycled, data may not populate
                            {
                                if ((NcorderMajorVersion == 303) &&
                                    (eventRecorder.AnalogInSpareList.Count > 2) && (m_lstFaultArray1.Count > 4))
                                {
                                    m_lstFaultArray1[0].sDesc = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[0]];
                                    m_lstFaultArray1[3].sDesc = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[1]];
                                    m_lstFaultArray1[5].sDesc = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[2]];
                                }

                                labelAnaIn9.Text = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[0]];
                                labelAnaIn10.Text = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[1]];
                                labelAnaIn11.Text = eventRecorder.AnalogInSpareList[(int)nforceMsging.EvrSpareSignals.anaInDesc[2]];
                                labelAnaIn6.Text = "TMC(A)";
                                Label[] digInLabels = new Label[] { DigInSpare1Lbl, DigInSpare2Lbl, DigInSpare3Lbl, DigInSpare4Lbl, DigInSpare5Lbl, DigInSpare6Lbl, DigInSpare7Lbl, DigInSpare8Lbl, DigInSpare9Lbl, DigInSpare10Lbl, DigInSpare11Lbl, DigInSpare12Lbl, DigInSpare13Lbl, DigInSpare14Lbl, DigInSpare15Lbl, DigInSpare16Lbl, DigInSpare17Lbl, DigInSpare18Lbl };
                                for (int i = 0; i < 18; i++)
                                {
                                    if (nforceMsging.EvrSpareSignals.digInDesc[i] < eventRecorder.DigitalInSpareList.Count)
                                    {
                                        digInLabels[i].Text = eventRecorder.DigitalInSpareList[(int)nforceMsging.EvrSpareSignals.digInDesc[i]];
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            System.Windows.Forms.MessageBox.Show("Spare Signal List is not initialized.", "Signals", System.Windows.Forms.MessageBoxButtons.OK);
                        }
                        MsgCount++;
                        break;
                    }
                case 0xB5D5:
                    {
                        // Communication failure report. The failure counter is raised and shown,
                        // and label27 shows the id in hex as "Unknown: 0xb5d5".
                        uint exceptionCode = nforceMsging.Payload[0];
                        uint faultNumber = nforceMsging.Payload[1];
                        ComFailCounter++;
                        CommFailCnt.Text = "Comm Fail Count: " + ComFailCounter.ToString();
                        label27.Text = "Unknown: 0x" + msgId.ToString("x").PadLeft(2, '0');
                        MsgCount++;
                        break;
                    }
                case 0x500D:
                case 0x500F:
                case 0x6003:
                case 0x7000:
                case 0x7001:
                case 0xBED5:
                case 0xBEDA:
                    {
                        MsgCount++;
                        break;
                    }
                case 0x6001:
                    {
                        // wheel diameter set?
                        MsgCount++;
                        // The set confirmations (0x6001, 0x6002, 0x6000 and 0x5013) stop timer1
                        // before any confirmation box blocks the handler.
                        timer1.Enabled = false;
                        MessageBox.Show("Wheel Diameter Set", "Wheel Diameter", System.Windows.Forms.MessageBoxButtons.OK);
                        break;
                    }
                case 0x6002:
                    {
                        // loco Id set?
                        MsgCount++;
                        timer1.Enabled = false;
                        MessageBox.Show("Loco ID Set", "Loco ID", System.Windows.Forms.MessageBoxButtons.OK);
                        break;
                    }
                case 0x6000:
                    {
                        // RTC Set
                        MsgCount++;
                        timer1.Enabled = false;
                        MessageBox.Show("Clock Set", "RTC", System.Windows.Forms.MessageBoxButtons.OK);
                        break;
                    }
                case 0x5013:
                    {
                        // order set
                        MsgCount++;
                        timer1.Enabled = false;
                        break;

                    }
                case 0xBEE9:
                    {
                        // CalStatus 0 means nothing needed repair, and any other value reports a
                        // repair. buttonGetFlashInfo_Click then runs with a null sender and null
                        // arguments.
                        if (nforceMsging.CalStatus == 0)
                        {
                            MessageBox.Show("Calibration is OK, nothing to repair", "Calibration", System.Windows.Forms.MessageBoxButtons.OK);
                        }
                        else
                        {
                            MessageBox.Show("Calibration repaired", "Calibration", System.Windows.Forms.MessageBoxButtons.OK);
                        }
                        // attempt to fix misalignment, reset flag
                        buttonGetFlashInfo_Click(null, null);
                        break;
                    }
                case 0x0001:
                    {
                        // 0x0001 reports a CRC error. The count is shown, and MsgCount is not
                        // incremented.
                        CrcCount++;
                        label22.Text = "CRC ERR: " + CrcCount.ToString();
                        break;
                    }

                // Actuator Control
                case 0x1001:
                    {
                        // PID gains are shown multiplied by 1000; for example, a kp of 0.0125
                        // shows as 12.5.
                        PgainTextBox.Text = (Actuator.GovPidSettings.gains.kp * 1000f).ToString("0.0");
                        IgainTextBox.Text = (Actuator.GovPidSettings.gains.ki * 1000f).ToString("0.00");
                        DgainTextBox.Text = (Actuator.GovPidSettings.gains.kd * 1000f).ToString("0.0");
                        AdjustRateTextBox.Text = Actuator.GovPidSettings.adjustFreq.ToString();
                        RpmSetpointTextBox.Text = Actuator.GovPidSettings.setPoint.ToString();
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_SETUP))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        break;
                    }
                case 0x1003:
                    {
                        if ((m_ProtocolActuatorRT.IsWaitingForResponse()))
                        {
                            m_ProtocolActuatorRT.HasResponded();
                        }
                        // While real-time logging is on, each GovData sample is serialized and
                        // appended to the save file, which is opened and closed for every sample.
                        if (RealTimeLogStart)
                        {
                            try
                            {
                                //Create the file
                                payload = STRUCTARRAY.StructArray.StructToByteArray(Actuator.GovData);
                            }
                            catch (Exception err)
                            {
                                NALYSIS.FileIO.CErrorLog errlog = new NALYSIS.FileIO.CErrorLog();
                                errlog.Write("WinForm::HandleNforceMessage Error: " + err.Message);
                            }
                            fhandle = new NALYSIS.FileIO.cFileHandle();
                            fhandle.Open(saveFileDialog1.FileName, out fs, 1);
                            fhandle.Write(fs, (UInt32)payload.Length, payload);
                            fhandle.Close(fs);
                        }
                        RpmSetpointTextBox.Text = Actuator.GovData.setPoint.ToString();
                        TemperatureTextBox.Text = Actuator.GovData.temperature.ToString("0.0");
                        OilPressTextBox.Text = Actuator.GovData.oilPressure.ToString("0.0");
                        AirPressTextBox.Text = Actuator.GovData.airPressure.ToString("0.0");
                        LrVoltageFeedbackBox.Text = Actuator.GovData.loadRegfbV.ToString("0.0");
                        ActualRpmTextBox.Text = Actuator.GovData.actualRpm.ToString();
                        ResolverPosTextBox.Text = Actuator.GovData.resolverPos.ToString();
                        FuelRackPosTextBox.Text = Actuator.GovData.fuelRackPos.ToString("0.000");
                        // The temperature box turns crimson when temperature / 1000 exceeds 100.
                        // Bit 6 (0x40) of systemStatus turns the oil pressure box crimson.
                        if (Actuator.GovData.temperature / 1000f > 100)
                        {
                            TemperatureTextBox.BackColor = System.Drawing.Color.Crimson;
                        }
                        else
                        {
                            TemperatureTextBox.BackColor = System.Drawing.Color.LightGray;
                        }
                        if ((Actuator.GovData.systemStatus & 0x40) == 0x40) //bit 6, low oil alarm
                        {
                            OilPressTextBox.BackColor = System.Drawing.Color.Crimson;
                        }
                        else
                        {
                            OilPressTextBox.BackColor = System.Drawing.Color.LightGray;
                        }
                        // Shutdown reasons are checked in the order of bits 0, 3, 4 and 5, and
                        // only the first set bit is shown. For example, status 0x18 has bits 3 and
                        // 4 set and shows "ENGINE FUEL CUTOFF".
                        labelActuatorShutDownReasons.ForeColor = Color.Crimson;
                        if ((Actuator.GovData.systemStatus & 0x01) == 0x01)
                        {
                            labelActuatorShutDownReasons.Text = "ENGINE OVERSPEED";
                        }
                        else if ((Actuator.GovData.systemStatus & 0x08) == 0x08)
                        {
                            labelActuatorShutDownReasons.Text = "ENGINE FUEL CUTOFF";
                        }
                        else if ((Actuator.GovData.systemStatus & 0x10) == 0x10)
                        {
                            labelActuatorShutDownReasons.Text = "ENGINE LOW OIL PRESSURE";
                        }
                        else if ((Actuator.GovData.systemStatus & 0x20) == 0x20)
                        {
                            labelActuatorShutDownReasons.Text = "ESD";
                        }
                        else
                        {
                            labelActuatorShutDownReasons.ForeColor = Color.Black;
                            labelActuatorShutDownReasons.Text = "NO SHUTDOWN CONDITIONS";
                        }
                        try
                        {
                            // The fuel rack gauge shows the position minus 62. An exception from
                            // any of these assignments, such as a track bar value outside its
                            // Minimum to Maximum, is logged and the remaining assignments are
                            // skipped.
                            RpmGauge.Value = (double)Actuator.GovData.actualRpm;
                            ResolverPosGauge.Value = (double)Actuator.GovData.resolverPos;
                            FuelRackPosGauge.Value = (double)(Actuator.GovData.fuelRackPos - 62f);
                            FuelRackPosTrackBar.Value = (int)Actuator.GovData.fuelRackPos;
                        }
                        catch (Exception err)
                        {
                            NALYSIS.FileIO.CErrorLog errlog = new NALYSIS.FileIO.CErrorLog();
                            errlog.Write("WinForm::HandleNforceMessage Error: " + err.Message);
                        }
                        PopulateDigIn();
                        PlotGovData();
                        PopulateControl();
                        break;

                    }

                case 0x1004:
                    {
                        fw_version = CWinGovRealTimeLog.GetFWVersion();
                        // Engine config version reply. Only for firmware parts 820-0583, 820-0315
                        // and 820-0247, and only in the checked states, the ELVENO configuration
                        // from the form is serialized into the payload when
                        // PopulateActConfigStruct succeeds.
                        if ((m_ProtocolActuatorConfig.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_ENG_CONFIG_VERSION)
                                && ((fw_version.Contains("820-0583")) || (fw_version.Contains("820-0315")) || (fw_version.Contains("820-0247"))))
                        {
                            cActuatorConfig tempData = nforceMsging.GetActuatorConfig();
                            if (PopulateActConfigStruct(ref tempData))
                            {
                                nforceMsging.Payload = StructArray.StructToByteArray(tempData.m_elvenoConfig);
                            }
                            m_ProtocolActuatorConfig.HasResponded();
                        }
                        break;
                    }
                case 0x100B:
                    {
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_ENG_CONFIG_VERSION))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        break;
                    }
                case 0xA000:
                    {
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GOV_LOG1_INFO))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        if (Actuator.CpuData.downLoadType == 0)
                        {
                            // Actuator log info for downLoadType 0. Addresses divided by 2112 give
                            // pages. When wrap equals start, one range from start to current is
                            // shown. When wrap lies between start and current, the range shown is
                            // start to end. Otherwise two ranges are shown, wrap to end and then
                            // start to current.
                            SetDownloadRange(Actuator.GovConfig.logPointer.wrapAddress / 2112, Actuator.GovConfig.logPointer.currentAddress / 2112);
                            if (Actuator.GovConfig.logPointer.wrapAddress == Actuator.GovConfig.logPointer.startAddress)
                            {
                                m_frmProgress.SetFlashRange(FlashPageSize + "\r\nNA\r\nNA\r\n" + Actuator.GovConfig.logPointer.startAddress / 2112 + " to " + Actuator.GovConfig.logPointer.currentAddress / 2112);
                            }
                            else if (Actuator.GovConfig.logPointer.wrapAddress != Actuator.GovConfig.logPointer.startAddress && Actuator.GovConfig.logPointer.wrapAddress < Actuator.GovConfig.logPointer.currentAddress)
                            {
                                m_frmProgress.SetFlashRange(FlashPageSize + "\r\nNA\r\nNA\r\n" + Actuator.GovConfig.logPointer.startAddress / 2112 + " to " + Actuator.GovConfig.logPointer.endAddress / 2112);
                            }
                            else
                            {
                                m_frmProgress.SetFlashRange(FlashPageSize + "\r\nNA\r\nNA\r\n" + Actuator.GovConfig.logPointer.wrapAddress / 2112 + " to " + Actuator.GovConfig.logPointer.endAddress / 2112 + " and " + Actuator.GovConfig.logPointer.startAddress / 2112 + " to " + Actuator.GovConfig.logPointer.currentAddress / 2112);
                            }
                        }
                        break;
                    }
                case 0xA001:
                    {
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GOV_LOG1_NAMES))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        fw_version = CWinGovRealTimeLog.GetFWVersion();
                        if ((false != fw_version.Contains("820-0583")) || (false != fw_version.Contains("820-0315")) || (false != fw_version.Contains("820-0247")))
                        {
                            // The signal-name table written to the log header depends on the
                            // firmware part: the ELVENO table for the listed parts, the governor
                            // table for the rest.
                            for (int i = 0; i < Actuator.ELVENOSigNames.Length; i++)
                            {
                                // Each entry's name bytes and then its type bytes are written back
                                // to back, in table order, straight into the actuator log stream.
                                for (int j = 0; j < Actuator.ELVENOSigNames[i].name.Length; j++)
                                {
                                    m_fsActuatorLog.WriteByte(Actuator.ELVENOSigNames[i].name[j]);
                                }
                                for (int j = 0; j < Actuator.ELVENOSigNames[i].sigType.Length; j++)
                                {
                                    m_fsActuatorLog.WriteByte(Actuator.ELVENOSigNames[i].sigType[j]);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < Actuator.GovSigNames.Length; i++)
                            {
                                for (int j = 0; j < Actuator.GovSigNames[i].name.Length; j++)
                                {
                                    m_fsActuatorLog.WriteByte(Actuator.GovSigNames[i].name[j]);
                                }
                                for (int j = 0; j < Actuator.GovSigNames[i].sigType.Length; j++)
                                {
                                    m_fsActuatorLog.WriteByte(Actuator.GovSigNames[i].sigType[j]);
                                }
                            }
                        }
                        break;
                    }
                case 0xA004:
                    {
                        // 0xA004 only queues message 2.
                        nforceMsging.PushIntoBuffer(2, nforceMsging.MsgBuf);
                        break;
                    }
                // These ids are accepted with no action and are not counted in MsgCount.
                case 0x0000:
                case 0x1005:
                case 0x1007:
                case 0x700D:
                case 0x9000:
                case 0x9001:
                    {
                        break;
                    }
                case 0x1009:
                    {
                        // The engine config table is filled for the configuration version the
                        // actuator reports. The log is acknowledged only in GET_ENG_CONFIG.
                        PopulateEngConfigTable(Actuator.GetConfigVersion());
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_ENG_CONFIG))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        break;
                    }
                case 0x1002:
                    {
                        // Confirms the PID settings. The config protocol is acknowledged only in
                        // SET_PID_SETTINGS.
                        if ((m_ProtocolActuatorConfig.IsWaitingForResponse()) && (m_ProtocolActuatorConfig.GetState() == CProtocolActuatorConfig.STATE.SET_PID_SETTINGS))
                        {
                            m_ProtocolActuatorConfig.HasResponded();
                        }
                        break;
                    }
                case 0x100A:
                    {
                        // In SET_ENG_CONFIG, the load-regulator config from the form is serialized
                        // into the payload when PopulateLRConfigStruct succeeds, and the protocol
                        // is then acknowledged.
                        if ((m_ProtocolActuatorConfig.IsWaitingForResponse()) && (m_ProtocolActuatorConfig.GetState() == CProtocolActuatorConfig.STATE.SET_ENG_CONFIG))
                        {
                            cActuatorConfig tempData = nforceMsging.GetActuatorConfig();
                            if (PopulateLRConfigStruct(ref tempData))
                            {
                                nforceMsging.Payload = StructArray.StructToByteArray(tempData.m_lrConfig);
                            }
                            m_ProtocolActuatorConfig.HasResponded();
                        }
                        break;
                    }
                case 0xA003:
                    {
                        string startRange = null;
                        string endRange = null;
                        // A null start date means no range is available, and nothing is shown.
                        // Otherwise the flash range text lists the page size, the two dates, and
                        // either one back range or, when the log has wrapped, back and front
                        // ranges.
                        nforceMsging.GetDownloadDateRange(out startRange, out endRange);
                        if (startRange == null)
                        {
                            break;
                        }

                        CDownloadPageInfoActuator dlgActuator = nforceMsging.GetActuatorDownloadInfo();
                        if (dlgActuator.HasWrapped())
                        {
                            UInt32 backEndFirst;
                            UInt32 backEndEnd;
                            dlgActuator.GetBackEndRange(out backEndFirst, out backEndEnd);
                            UInt32 frontEndFirst;
                            UInt32 frontEndEnd;
                            dlgActuator.GetFrontEndRange(out frontEndFirst, out frontEndEnd);
                            m_frmProgress.SetFlashRange(FlashPageSize + "\r\n" + startRange + "\r\n" + endRange + "\r\n" + backEndFirst.ToString() + " to " + backEndEnd.ToString() + "   " + frontEndFirst.ToString() + " to " + frontEndEnd.ToString());
                        }
                        else
                        {
                            UInt32 backEndFirst;
                            UInt32 backEndEnd;
                            dlgActuator.GetBackEndRange(out backEndFirst, out backEndEnd);
                            m_frmProgress.SetFlashRange(FlashPageSize + "\r\n" + startRange + "\r\n" + endRange + "\r\n" + backEndFirst.ToString() + " to " + backEndEnd.ToString());
                        }
                        break;
                    }

                case 0x1010:
                    {
                        // 0x1010, 0x1011, 0x1020 and 0x1021 only acknowledge the actuator log when
                        // it is in the matching state.
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_FAULT_TABLE))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        break;
                    }
                case 0x1011:
                    {
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_FAULTS))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        break;
                    }
                case 0x1020:
                    {
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_STATS_TABLE))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        break;
                    }
                case 0x1021:
                    {
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_STATS))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        break;
                    }
                case 0x100C:
                    {
                        // The load-regulator fields are filled on every 0x100C reply, whether or
                        // not the log was waiting.
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_LR_CONFIG))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                        }
                        PopulateLRFields(nforceMsging.GetActuatorConfig());
                        break;
                    }
                case 0x1022:
                    {
                        // ELVENO config reply in GET_ELVENO_CONFIG. When the protocol is
                        // downloading data, a date-range download asks for the page range first
                        // through GetPageRange; otherwise the download starts with message 110.
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_ELVENO_CONFIG))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                            if (m_ProtocolActuatorLog.IsDownloadData())
                            {
                                if (m_ProtocolActuatorLog.IsDateRange())
                                {
                                    GetPageRange();
                                }
                                else
                                {
                                    nforceMsging.PushIntoBuffer(110, nforceMsging.MsgBuf);
                                }
                            }
                            StartTransferRateTimer();
                            ClearProgressInfo();
                        }
                        break;
                    }
                case 0x100E:
                    {
                        // 0x100E does the same for GET_ACT_CONFIG, but it starts the transfer
                        // timer, clears progress and fills the actuator fields even when the log
                        // was not waiting.
                        if ((m_ProtocolActuatorLog.IsWaitingForResponse()) && (m_ProtocolActuatorLog.GetState() == CProtocolActuatorLog.STATE.GET_ACT_CONFIG))
                        {
                            m_ProtocolActuatorLog.HasResponded();
                            if (m_ProtocolActuatorLog.IsDownloadData())
                            {
                                if (m_ProtocolActuatorLog.IsDateRange())
                                {
                                    GetPageRange();
                                }
                                else
                                {
                                    nforceMsging.PushIntoBuffer(110, nforceMsging.MsgBuf);
                                }
                            }
                        }
                        StartTransferRateTimer();
                        ClearProgressInfo();
                        PopulateActFields(nforceMsging.GetActuatorConfig());
                        break;
                    }
                case 0x100D:
                    {
                        // In SET_LR_CONFIG, the actuator config from the form is serialized into
                        // the payload when PopulateActConfigStruct succeeds.
                        if ((m_ProtocolActuatorConfig.IsWaitingForResponse()) && (m_ProtocolActuatorConfig.GetState() == CProtocolActuatorConfig.STATE.SET_LR_CONFIG))
                        {
                            cActuatorConfig tempData = nforceMsging.GetActuatorConfig();
                            if (PopulateActConfigStruct(ref tempData))
                            {
                                nforceMsging.Payload = StructArray.StructToByteArray(tempData.m_actConfig);
                            }
                            m_ProtocolActuatorConfig.HasResponded();
                        }
                        break;
                    }
                case 0x100F:
                    {
                        // In SET_ACT_CONFIG, the PID gains are serialized into the payload when
                        // PopulatePidSettingsStruct succeeds.
                        if ((m_ProtocolActuatorConfig.IsWaitingForResponse()) && (m_ProtocolActuatorConfig.GetState() == CProtocolActuatorConfig.STATE.SET_ACT_CONFIG))
                        {
                            if (PopulatePidSettingsStruct())
                            {
                                nforceMsging.Payload = StructArray.StructToByteArray(Actuator.GovPidSettings.gains);
                            }
                            m_ProtocolActuatorConfig.HasResponded();
                        }
                        break;
                    }
                default:
                    {
                        // Unknown ids show in lowercase hex, so 0x1abc gives "Unknown: 0x1abc",
                        // and they are not counted in MsgCount.
                        label27.Text = "Unknown: 0x" + msgId.ToString("x").PadLeft(2, '0');
                        break;
                    }
            }
            // Both labels show MsgCount after each message that reaches the end of the switch. The
            // early returns in the download cases skip this update.
            label24.Text = "Valid Msg: " + MsgCount.ToString();
            label117.Text = label24.Text;
            return (true);
        }
    }
}
