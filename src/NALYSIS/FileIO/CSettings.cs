/*
 * Keeps application settings as public properties and stores them in setup.dat, at a fixed path,
 * as the binary image of a SERIAL_SETTINGS struct. Save copies the properties into the cached
 * struct (Assign), converts it to bytes and rewrites the file. Load reads the bytes back into the
 * struct and copies them out to the properties (Set). When the file cannot be opened for reading,
 * Load creates it and writes the current property values instead.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace NALYSIS.FileIO
{
    class CSettings
    {
        /// <summary>
        /// Cached struct image; property changes reach it only when Save runs Assign.
        /// </summary>
        private Constants.SERIAL_SETTINGS m_serialSettings;
        public int BaudRate { get; set; }
        public int ComPort { get; set; }
        public int ConnectStatus { get; set; }
        public uint LicenseKey { get; set; }
        public bool Spare1 { get; set; }
        public bool AdminEnabled { get; set; }
        public bool EvrMetric { get; set; }
        public byte Language { get; set; }
        public byte PressureUnits { get; set; }
        public int Spare5 { get; set; }
        public int Spare6 { get; set; }

        private void Assign()
        {
            m_serialSettings.baudRate = BaudRate;
            m_serialSettings.comport = ComPort;
            m_serialSettings.connectStatus = ConnectStatus;
            m_serialSettings.licenceKey = LicenseKey;
            m_serialSettings.spare1 = Spare1;
            m_serialSettings.adminEnabled = AdminEnabled;
            m_serialSettings.evrMetric = EvrMetric;
            m_serialSettings.language = Language;
            m_serialSettings.pressUnits = PressureUnits;
            m_serialSettings.spare5 = Spare5;
            m_serialSettings.spare6 = Spare6;
        }

        /// <summary>
        /// Copies the cached struct's fields into the matching properties; Load calls it after the
        /// struct has been filled from the file.
        /// </summary>
        private void Set(Constants.SERIAL_SETTINGS val_)
        {
            this.BaudRate = m_serialSettings.baudRate;
            this.ComPort = m_serialSettings.comport;
            this.ConnectStatus = m_serialSettings.connectStatus;
            this.LicenseKey = m_serialSettings.licenceKey;
            this.Spare1 = m_serialSettings.spare1;
            this.AdminEnabled = m_serialSettings.adminEnabled;
            this.EvrMetric = m_serialSettings.evrMetric;
            this.Language = m_serialSettings.language;
            this.PressureUnits = m_serialSettings.pressUnits;
            this.Spare5 = m_serialSettings.spare5;
            this.Spare6 = m_serialSettings.spare6;
        }

        public void Load()
        {
            FileStream fs;
            cFileHandle fh = new cFileHandle();

            // Mode 2 opens read-only; mode 0 creates or truncates the file, so a missing file ends
            // up holding the bytes Save writes from the current properties.
            if (!fh.Open("C:\\NAlysisV2\\setup.dat", out fs, 2))
            {
                if (fh.Open("C:\\NAlysisV2\\setup.dat", out fs, 0))
                    fh.Close(fs);
                Save();
                return;
            }

            ASCIIEncoding asciiObj = new ASCIIEncoding();

            // Cleared before the read so that, if conversion throws before the assignment below,
            // the cached struct keeps adminEnabled false.
            m_serialSettings.adminEnabled = false;

            try
            {
                // The buffer is sized to the struct's marshalled size; if the file is shorter,
                // Read stops at end of file and the remaining bytes stay zero.
                byte[] buff = new byte[Marshal.SizeOf(m_serialSettings)];
                fh.Read(fs, buff.Length, buff);
                m_serialSettings =
                    (Constants.SERIAL_SETTINGS)STRUCTARRAY.StructArray.ByteArrayToStruct(
                    typeof(Constants.SERIAL_SETTINGS), buff);
                this.Set(m_serialSettings);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in CSettings::Load(): " + e.Message);
            }

            fh.Close(fs);
        }

        public void Save()
        {
            // Must run first so the bytes written reflect the current properties rather than the
            // last loaded struct.
            this.Assign();

            FileStream fs;
            byte[] buff = new byte[100];
            try
            {
                buff = STRUCTARRAY.StructArray.StructToByteArray(
                                                    m_serialSettings);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in CSettings::Save(): " + e.Message);
            }

            try
            {
                cFileHandle fh = new cFileHandle();
                fh.Open("C:\\NAlysisV2\\setup.dat", out fs, 0);

                fh.Write(fs, (uint)buff.Length, buff);
                fh.Close(fs);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in CSettings::Save() : " + e.Message);
            }

        }

        public string GetLanguage()
        {
            // Reads the language byte from the cached struct, not the Language property, so a
            // changed property shows here only after Save.
            return this.GetLanguage(m_serialSettings.language);
        }

        public string GetLanguage(byte byteLanguage_)
        {
            string strLanguage = "";

            // Codes 0, 1 and 2 map to English, Spanish and French; any other code, such as 7, also
            // yields English.
            switch (byteLanguage_)
            {
                case 0:
                    strLanguage = "English";
                    break;
                case 1:
                    strLanguage = "Spanish";
                    break;
                case 2:
                    strLanguage = "French";
                    break;
                default:
                    strLanguage = "English";
                    break;
            }

            return strLanguage;
        }

    }
}
