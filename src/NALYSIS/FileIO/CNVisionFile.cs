/*
 * Converts binary event-recorder dumps into comma-separated text, and loads firmware-specific
 * parse tables into a database. SetNV3File must be called first. Parse and Process then read the
 * firmware version from the file header and call GetParseData. GetParseData fills the shared
 * header, fault and system-message lists that SearchFault, WriteHeaderLine and the record decoders
 * read, so it must run before any record is written. Parse walks the file byte by byte and sizes
 * each EPL field from the RTD table, while Process unmarshals fixed FAULT_RECORD and EPL_RECORD
 * structs. MakeDatabaseImportFiles splits a sectioned text parse file into three import files
 * under c:\temp and inserts them through cNVisionParseDAO.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

using STRUCTARRAY;
using NALYSIS.Devices;
using NALYSIS.DataAccessLayer;
using NALYSIS.GUI;

namespace NALYSIS.FileIO
{
	/// <summary>
	/// Parse tables are kept per instance between calls, and Parse and Process reload them through
	/// GetParseData after reading each file's header.
	/// </summary>
	public class CNVisionFile
	{
		/// <summary>
		/// A record starts with the RECORD_HEADER marker followed by a type word equal to
		/// FAULT_DATA_REC or EPL_DATA_REC; any other type word is skipped and the scan goes on.
		/// </summary>
		private const ushort RECORD_HEADER = 36;
		private const ushort FAULT_DATA_REC = 49;
		private const ushort EPL_DATA_REC = 50;
		private const int MAX_BUFFER_SIZE = 248;
		/// <summary>
		/// Byte lengths of the record bodies that follow the type word, and of the RTC block inside
		/// them.
		/// </summary>
		private const int FAULT_REC_SIZE = 36;
		private const int EPL_REC_SIZE = 338;
		private const int RTC_REC_SIZE = 26;
		private const int DIGITAL_OUTPUT_SIZE = 2;
		private const int DIGITAL_INPUT_SIZE = 4;
		/// <summary>
		/// Expected values of the two trailing words of every record; a mismatch tags the output
		/// line as corrupted.
		/// </summary>
		private const int REC_EOF1 = 36;
		private const int REC_EOF2 = 32;
		/// <summary>
		/// Header description text that marks a column to leave out of the output.
		/// </summary>
		private const string BLANK = "*";
		/// <summary>
		/// The comma in this format splits each timestamp into the DATE and TIME columns written by
		/// WriteHeaderLine.
		/// </summary>
		private const string EXCEL_DATE_TIME_FORMAT = "yyyy/MM/dd, HH:mm:ss.f";
		/// <summary>
		/// A 16-byte packet is skipped and a 528-byte block is unmarshalled as
		/// EVENT_RECORDER_CONFIG, so records are searched for from byte 544 on.
		/// </summary>
		private const int PACKET_SIZE = 16;
		private const int HEADER_SIZE = 528;
		/// <summary>
		/// Number of system-message tables, numbered SM1 to SM10 in the parse data and 0 to 9 in
		/// the arrays.
		/// </summary>
		private const int SM_COUNT = 10;

		/// <summary>
		/// Optional; when it is null no progress is shown, and Parse closes it when it finishes.
		/// </summary>
		private NALYSIS.GUI.FormProgress m_frmProgress = null;

		/***********************************************************************
			* GetDateTime
			* Given the Event Recorder record RTC time, will get the datetime
			* string and return
			*
			***********************************************************************/
		private DateTime GetDateTime(cEventRecorder.RTC_DATA dt_)
		{
			// Fallback for fields that form no valid date; callers treat year 1999 as a failed
			// decode and retry with the other byte order.
			DateTime myDate = new DateTime(1999, 12, 31, 23, 59, 59, 99);// Default

			try
			{
				// Each field is held as a tens digit plus a units digit: hour 1 with hourLo 4
				// gives 14, and year 2 with yearLo 3 gives 2023. Tenths are scaled to
				// milliseconds, so 5 becomes 500.
				dt_.hour = (ushort)(dt_.hour * 10 + dt_.hourLo);
				dt_.min = (ushort)(dt_.min * 10 + dt_.minLo);
				dt_.sec = (ushort)(dt_.sec * 10 + dt_.secLo);
				dt_.year = (ushort)(dt_.year * 10 + dt_.yearLo + 2000);
				dt_.month = (ushort)(dt_.month * 10 + dt_.monthLo);
				dt_.day = (ushort)(dt_.day * 10 + dt_.dayLo);
				dt_.tenth *= 100;
				// An out-of-range field such as month 0 or day 32 makes the constructor throw,
				// which leaves the fallback in place.
				myDate = new DateTime(dt_.year, dt_.month, dt_.day,
					dt_.hour, dt_.min, dt_.sec, dt_.tenth);
			}
			catch (Exception e)
			{
				Console.WriteLine("Error in CNVision::GetDateTime(): " + e.Message);
			}

			return myDate;
		}

		/// <summary>
		/// Path of the sectioned text file read by WriteParsedDataForDatabase.
		/// </summary>
		public void SetParseFile(string sVal_)
		{
			m_sParseFile = sVal_;
		}

		/// <summary>
		/// Path of the binary dump read by Parse and Process; the output .txt name is derived from
		/// it.
		/// </summary>
		public void SetNV3File(string sVal_)
		{
			m_sNV3File = sVal_;
		}

		/// <summary>
		/// Loads the fault, RTD and system-message tables for a firmware version, then clears and
		/// refills the header, fault and message lists from them.
		/// </summary>
		private void GetParseData(string sFWVersion_)
		{
			cNVisionParseDAO dbDAO = new cNVisionParseDAO();
			List<cNVisionFaultRecord> lstFaultList;
			List<String> lstLanguages = new List<String>();
			String sLanguage = "E";

			// Determine if there are two languages
			lstLanguages = dbDAO.GetFaultParseLanguages(sFWVersion_);

			// With three or more languages it warns and keeps English, with exactly two it asks
			// the user, and with one or none it uses English without asking.
			if (lstLanguages.Count > 2)
			{
				MessageBox.Show("Three languages have been detected.  Only Spanish and English are " +
					"currently handled.  Defaulting to English.",
					"Language Detection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if (lstLanguages.Count > 1)
			{
				if (MessageBox.Show("Choose 'yes' for English and 'no' for Spanish.",
						"Language Detection", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					sLanguage = "S";
				}
			}

			lstFaultList = dbDAO.GetFaultParseData(sFWVersion_, sLanguage);

			// An unknown version falls back to a default parse version. The RTD and message
			// queries below also use that fallback, because sFWVersion_ is reassigned.
			if (lstFaultList.Count < 1)
			{
				MessageBox.Show("Firmware version, " + sFWVersion_ +
					", does not exist in parse tables.  Defaulting...",
					"FW Version Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);

				sFWVersion_ = "820-9999";
				lstFaultList = dbDAO.GetFaultParseData(sFWVersion_, sLanguage);
			}

			// RTD
			m_lstRTD = dbDAO.GetRTDParseData(sFWVersion_, sLanguage);

			// System Messages
			List<cNVisionSMRecord>[] lstSMList = new List<cNVisionSMRecord>[SM_COUNT];

			for (int ii = 0; ii < SM_COUNT; ii++)
			{
				// Table numbers are 1-based in the database, so slot ii holds table SM(ii+1).
				lstSMList[ii] = dbDAO.GetSMParseData(sFWVersion_, ii + 1, sLanguage);
			}

			// Parse RTD data into headers and system messages
			m_lstHeaderDesc.Clear();

			// Fresh lists on each call keep message entries from a previous file from being
			// appended again.
			for (int ii = 0; ii < SM_COUNT; ii++)
			{
				m_lstArrSMDesc[ii] = new List<SYSTEM_MESSAGE_REC>();
			}

			// Parse fault data
			m_lstFaultDesc.Clear();

			// RTD Parse process
			String[] sArrSMString = new string[SM_COUNT];
			for (int ii = 0; ii < SM_COUNT; ii++)
			{
				sArrSMString[ii] = "sm" + (ii + 1);
			}

			for (int ii = 0; ii < m_lstRTD.Count; ii++)
			{
				string sDesc = m_lstRTD[ii].sDesc;

				// RTD rows 0 to 12 are not output columns; Parse also starts its field walk at row
				// 13, so both must keep the same offset.
				if (ii > 12)
				{
					string[] sLine = sDesc.Split(',');

					// A first field containing '@' names one column per packed bit, so 'A@B@*'
					// adds three header entries. WriteHeaderLine later drops the '*' entry, but
					// Process still counts it when indexing.
					if (sLine[0].Contains("@"))
					{
						string[] sSMData = sLine[0].Split('@');

						for (int jj = 0; jj < sSMData.Length; jj++)
						{
							m_lstHeaderDesc.Add(sSMData[jj].Trim());
						}
					}
					else
					{
						// A row whose sub-resource is smN stores its description as the column
						// title of table N, which Process matches against header text to choose
						// the lookup table.
						for (int jj = 0; jj < SM_COUNT; jj++)
						{
							if (m_lstRTD[ii].sub.ToLower() == sArrSMString[jj])
							{
								m_sArrSMDesc[jj] = m_lstRTD[ii].sDesc;
							}
						}
						m_lstHeaderDesc.Add(sLine[0].Trim());
					}
				}
			}

			//
			// System Messages list
			//
			SYSTEM_MESSAGE_REC sysMsgRec = new SYSTEM_MESSAGE_REC();
			// SYSTEM_MESSAGE_REC is a struct, so each Add stores a copy, and reusing one variable
			// does not alias the stored entries.
			for (int ii = 0; ii < SM_COUNT; ii++)
			{
				for (int jj = 0; jj < lstSMList[ii].Count; jj++)
				{
					sysMsgRec.ID = lstSMList[ii][jj].iIndex;
					sysMsgRec.sDesc = lstSMList[ii][jj].sDesc;
					m_lstArrSMDesc[ii].Add(sysMsgRec);
				}
			}

			//
			// Fault Descriptions list
			//
			FAULT_DESC_REC faultDescRec = new FAULT_DESC_REC();
			// Same copy-on-Add reuse; entries keep the query order, which decides the result of
			// SearchFault when IDs repeat.
			for (int ii = 0; ii < lstFaultList.Count; ii++)
			{
				faultDescRec.ID = lstFaultList[ii].ID;
				faultDescRec.sDesc = lstFaultList[ii].sDesc;
				m_lstFaultDesc.Add(faultDescRec);
			}
		}

		/// <summary>
		/// Linear search that returns the first description with a matching ID, or an empty string,
		/// so an unknown fault ID leaves the description column empty.
		/// </summary>
		private string SearchFault(int ID_)
		{
			string sRetVal = "";

			for (int ii = 0; ii < m_lstFaultDesc.Count; ii++)
			{
				if (m_lstFaultDesc[ii].ID == ID_)
				{
					sRetVal = m_lstFaultDesc[ii].sDesc;
					break;
				}
			}

			return sRetVal;
		}

		/// <summary>
		/// Splits the parse file into three import files, each line prefixed with the firmware
		/// version. Sections are delimited by START and END marker lines and tracked line by line
		/// with one flag per section.
		/// </summary>
		private void WriteParsedDataForDatabase(out string sFWVersion_,
			out string sFaultFileName_, out string sRTDFileName_, out string sSMFileName_)
		{
			string sFW = "820-0000";
			StreamReader sr = new StreamReader(m_sParseFile);
			string line = sr.ReadLine();
			// Characters 2 to 4 of the first line form the version, so a first line 'xx123...'
			// gives '820-0123'; a first line shorter than five characters throws.
			string trunk = line.Substring(2, 3);
			sFWVersion_ = sFW = "820-0" + trunk;
			// Fixed paths: MakeDatabaseImportFiles creates c:\temp before this runs, and files
			// that already exist are overwritten.
			sFaultFileName_ = "c:\\temp\\tblNVisionFaultParse" + sFW + ".txt";
			sRTDFileName_ = "c:\\temp\\tblNVisionRTDParse" + sFW + ".txt";
			sSMFileName_ = "c:\\temp\\tblNVisionSMParse" + sFW + ".txt";
			StreamWriter swFault = new StreamWriter(sFaultFileName_);
			StreamWriter swRTD = new StreamWriter(sRTDFileName_);
			StreamWriter swSM = new StreamWriter(sSMFileName_);
			bool bFault = false;
			bool bRTD = false;
			bool[] bArrSM = new bool[SM_COUNT];

			for (int ii = 0; ii < SM_COUNT; ii++)
			{
				bArrSM[ii] = false;
			}

			// RTD rows are numbered in file order from 1 within each RTD section.
			int iRTDIndex = 0;
			m_lstFaultDesc.Clear();

			while (sr.Peek() >= 0)
			{
				line = sr.ReadLine();

				// Content is handled before the START checks below, so a START marker line is
				// never written to an output file.
				if (bRTD == true)
				{
					// The column-title row and blank lines are skipped without using up an index.
					if ((line.Length > 0) && (line.Contains("Header Desc,") == false))
					{
						if (line.Contains("END RTD_PARSE"))
						{
							bRTD = false;
							continue;
						}
						else
						{
							swRTD.WriteLine(sFW + "," + iRTDIndex + "," + line);
							iRTDIndex++;
						}
					}
				}

				if (bFault == true)
				{
					if (line.Length > 0)
					{
						FAULT_DESC_REC rec;

						// Only rows whose first field parses as an integer are kept, which drops
						// titles, blank fields and the END FAULT_DESC line itself.
						if (Int32.TryParse(line.Split(',')[0], out rec.ID) == true)
						{
							swFault.WriteLine(sFW + "," + line);
						}
					}
				}

				for (int ii = 0; ii < SM_COUNT; ii++)
				{
					if (bArrSM[ii] == true)
					{
						// SM lines are written with the table number 1 to 10 after the version,
						// using the same integer filter as fault rows.
						if (line.Contains("END SM" + (ii + 1)))
						{
							bArrSM[ii] = false;
						}
						else if (line.Length > 0)
						{
							string[] sLine = line.Split(',');
							int iTemp = 0;

							if (Int32.TryParse(sLine[0], out iTemp) == true)
							{
								swSM.WriteLine(sFW + "," + (ii + 1) + "," + line);
							}
						}
					}
				}

				if (bRTD == false)
				{
					// Opening a section resets the index, so a second RTD section is numbered from
					// 1 again.
					if (line.Contains("START RTD_PARSE") == true)
					{
						bRTD = true;
						iRTDIndex = 1;
					}
				}
				else if (line.Contains("END RTD_PARSE") == true)
				{
					bRTD = false;
				}

				if (bFault == false)
				{
					if (line.Contains("START FAULT_DESC") == true)
					{
						bFault = true;
					}
				}
				else if (line.Contains("END FAULT_DESC") == true)
				{
					bFault = false;
				}

				for (int ii = 0; ii < SM_COUNT; ii++)
				{
					if (bArrSM[ii] == false)
					{
						// 'START SM1' is also a substring of 'START SM10', so the second test
						// keeps an SM10 marker from opening table 1 as well.
						if ((line.Contains("START SM" + (ii + 1)) == true) &&
							(line.Contains("START SM" + (ii + 1) + "0") == false))
						{
							bArrSM[ii] = true;
						}
					}
				}
			}

			sr.Close();
			swFault.Close();
			swRTD.Close();
			swSM.Close();
		}

		/// <summary>
		/// Writes a blank line, then the column titles with '*' entries left out. TYPE holds 'data'
		/// or the fault text.
		/// </summary>
		private void WriteHeaderLine(ref StreamWriter sw_)
		{
			sw_.Write(("\r\nDATE,TIME,TYPE,"));
			for (int ii = 0; ii < m_lstHeaderDesc.Count; ii++)
			{
				if (m_lstHeaderDesc[ii] != BLANK)
				{
					sw_.Write(m_lstHeaderDesc[ii]);
					sw_.Write(",");
				}
			}
			sw_.Write("\r\n");
		}

		/// <summary>
		/// All three inserts are attempted even if an earlier one fails; the result is true only
		/// when all three report success.
		/// </summary>
		public bool MakeDatabaseImportFiles(string sDBName_, string sFileName_, string sLanguage_)
		{
			bool bRetVal = false;

			// Make sure the parsing directory is there
			Directory.CreateDirectory("c:\\temp");

			SetParseFile(sFileName_);
			string sFirmware, sFaultFile, sRTDFile, sSMFile;
			WriteParsedDataForDatabase(out sFirmware, out sFaultFile, out sRTDFile, out sSMFile);

			cNVisionParseDAO dbDAO = new cNVisionParseDAO();
			bool bFault = dbDAO.InsertFaultParseData(sDBName_, sFirmware, sLanguage_, sFaultFile);
			bool bRTD = dbDAO.InsertRTDParseData(sDBName_, sFirmware, sLanguage_, sRTDFile);
			bool bSM = dbDAO.InsertSMParseData(sDBName_, sFirmware, sLanguage_, sSMFile);

			if (bFault && bRTD && bSM)
			{
				bRetVal = true;
			}

			return bRetVal;
		}

		/// <summary>
		/// Asks for the database, parse file and language, then makes the import files.
		/// </summary>
		public bool MakeDatabaseImportFiles()
		{
			GUI.FormImportNVisionParseFile frm = new GUI.FormImportNVisionParseFile();
			if (frm.ShowDialog() != DialogResult.OK)
				return false;

			string sDBName, sFileName, sLanguage;
			frm.GetFields(out sDBName, out sFileName, out sLanguage);
			return MakeDatabaseImportFiles(sDBName, sFileName, sLanguage);
		}

		public void SetProgressForm(ref NALYSIS.GUI.FormProgress frm_)
		{
			m_frmProgress = frm_;
		}

		/// <summary>
		/// Layout unmarshalled by Process from a 36-byte buffer: the fault ID, the RTC block, a
		/// two-word system stamp, and the two trailer words checked against REC_EOF1 and REC_EOF2.
		/// </summary>
		public struct FAULT_RECORD
		{
			public UInt16 iFaultID;
			public cEventRecorder.RTC_DATA rtcData;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public UInt16[] uiSystemStamp;
			public UInt16 EOF1;
			public UInt16 EOF2;
		}

		/// <summary>
		/// With a 26-byte RTC block the fields add up to 26+4+140+2+12+32+16+32+16+10+14+10+20+2+2
		/// = 338 bytes, matching EPL_REC_SIZE. Process writes columns in field order, which needs
		/// 512 header entries: 70, 1, 6, 256 input bits, 128 output bits, 16, 8, 5, 7, 5 and 10.
		/// </summary>
		public struct EPL_RECORD
		{
			public cEventRecorder.RTC_DATA rtcData;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public UInt16[] uiSystemStamp;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 70)]
			public Int16[] iDSPAnaIn;
			public UInt16 uiSpeed;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
			public UInt16[] iDSPAnaOut;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public UInt32[] uiIOIn;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public UInt16[] uiIOOut;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public Int16[] iIOAnaIn;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public Int16[] iPSAnaIn;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
			public UInt16[] iPSAnaOut;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
			public UInt16[] iSysMsgs;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
			public UInt16[] iACTFault;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
			public Int16[] iSysAna;
			public UInt16 EOF1;
			public UInt16 EOF2;
		}

		/// <summary>
		/// Pairs an ID or message value with its text; being a struct, each list element holds its
		/// own value.
		/// </summary>
		private struct FAULT_DESC_REC
		{
			public int ID;
			public string sDesc;
		}

		private struct SYSTEM_MESSAGE_REC
		{
			public int ID;
			public string sDesc;
		}

		private string m_sParseFile = "";
		private string m_sNV3File = "";
		/// <summary>
		/// m_sArrSMDesc[n] is the RTD column title for table SM(n+1) and stays null until an smN
		/// row is seen; m_lstArrSMDesc[n] holds that table's value-to-text pairs.
		/// </summary>
		private string[] m_sArrSMDesc = new string[SM_COUNT];
		private List<FAULT_DESC_REC> m_lstFaultDesc = new List<FAULT_DESC_REC>();
		/// <summary>
		/// One entry per output column after the first 13 RTD rows, including '*' placeholders;
		/// Process indexes it by field position.
		/// </summary>
		private List<string> m_lstHeaderDesc = new List<string>();
		private List<SYSTEM_MESSAGE_REC>[] m_lstArrSMDesc = new List<SYSTEM_MESSAGE_REC>[SM_COUNT];
		private List<cNVisionRTDRecord> m_lstRTD = new List<cNVisionRTDRecord>();

		/// <summary>
		/// Scans byte by byte for the record marker and sizes each EPL field from its RTD row.
		/// Returns false on any corruption tag or any exception other than end of stream. The text
		/// file is opened only if a fault or EPL type word was seen.
		/// </summary>
		public bool Parse()
		{
			bool bRetVal = true;
			cEventRecorder.RTC_DATA RTCDate;
			DateTime dTime;
			string sFW = "820-0000";
			StreamWriter rwFaultNV3;

			//
			// TXT
			//
			string sFileName = "";
			// 'Log.NV3' has no lowercase '.nv3' and lowercases to 'log.nv3' with no '.bin' to
			// replace; it equals the input ignoring case, so it becomes 'Log.NV3.txt'. Otherwise
			// the whole path is lowercased, so 'Run.nv3' gives 'run.txt'.
			if (m_sNV3File.Contains(".nv3"))
			{
				sFileName = m_sNV3File.ToLower().Replace(".nv3", ".txt");
			}
			else
			{
				sFileName = m_sNV3File.ToLower().Replace(".bin", ".txt");
			}
			if (String.Compare(sFileName, m_sNV3File, true) == 0)
			{
				sFileName = m_sNV3File + ".txt";
			}

			// Created before the binary is opened, so an existing text file is truncated even if
			// reading then fails.
			rwFaultNV3 = new StreamWriter(sFileName, false);
			bool bClose = false;

			//
			// BIN
			//
			using (BinaryReader br = new BinaryReader(File.Open(m_sNV3File, FileMode.Open)))
			{
				try
				{
					StructArray sa = new StructArray();
					int iEndPos = (int)br.BaseStream.Length;
					int iPos = 0;

					//
					// Packet is for 16

					byte[] bPacket = new byte[PACKET_SIZE];
					br.Read(bPacket, 0, PACKET_SIZE);
					iPos += PACKET_SIZE;

					// Header is for 528 bytes

					byte[] bHeader = new byte[HEADER_SIZE];
					br.Read(bHeader, 0, HEADER_SIZE);
					iPos += HEADER_SIZE;
					cEventRecorder.EVENT_RECORDER_CONFIG config =
						(cEventRecorder.EVENT_RECORDER_CONFIG)
						StructArray.ByteArrayToStruct(
							typeof(cEventRecorder.EVENT_RECORDER_CONFIG), bHeader);

					// The first four version characters select the parse tables; the next four are
					// appended below only for the trailer line written at the end.
					sFW = String.Format("{0}{1}{2}{3}",
						(char)config.fwVersion[0], (char)config.fwVersion[1],
						(char)config.fwVersion[2], (char)config.fwVersion[3]);
					sFW = "820-" + sFW;

					//
					// Parse Thru
					//
					GetParseData(sFW);

					//
					// Fault part
					sFW += String.Format("{0}{1}{2}{3}",
						(char)config.fwVersion[4], (char)config.fwVersion[5],
						(char)config.fwVersion[6], (char)config.fwVersion[7]);
					WriteHeaderLine(ref rwFaultNV3);

					if (m_frmProgress != null)
					{
						m_frmProgress.SetInfo("Convert Binary to Text",
							"Converting...Target file name is: " + sFileName);
						m_frmProgress.SetThresholds(0, iEndPos);
					}

					// Advances one byte at a time, so a marker byte inside data is tried as a
					// record start; an unknown type word resumes the scan after the three bytes
					// just read.
					while (br.BaseStream.Position != br.BaseStream.Length)
					{
						byte bt = br.ReadByte();
						iPos++;
						bool bFault = true;

						if (bt == (byte)RECORD_HEADER)
						{
							// BinaryReader reads little-endian, and the swap takes the word in the
							// opposite byte order.
							UInt16 u = br.ReadUInt16();
							sa.SwapBytes16(out u, u);
							iPos += 2;

							if (u == FAULT_DATA_REC)
							{
								bFault = true;
							}
							else if (u == EPL_DATA_REC)
							{
								bFault = false;
							}
							else
							{
								continue;
							}

							// Any recognised type word, even for a record the size guard then
							// skips, makes Parse open the text file at the end.
							bClose = true;

							if (bFault)
							{
								// Records that would run past the end of the file are skipped,
								// and a record that ends exactly at EOF is still read.
								// If this guard is left out, a truncated tail throws
								// EndOfStreamException.
								if (iPos + FAULT_REC_SIZE <= iEndPos)
								{
									// The body advances iPos by 2 + 26 + 4 + 2 + 2 = 36, the size
									// checked by the guard above.
									UInt16 iFaultID = br.ReadUInt16();
									sa.SwapBytes16(out iFaultID, iFaultID);
									iPos += 2;
									byte[] bDate = new byte[RTC_REC_SIZE];

									for (int ii = 0; ii < RTC_REC_SIZE; ii++)
									{
										bDate[ii] = br.ReadByte();
									}
									iPos += RTC_REC_SIZE;

									// The RTC block is decoded with its 16-bit words swapped
									// first. If that yields the 1999 fallback, the unswapped order
									// is tried; a second failure marks the record corrupt but
									// still writes the fallback timestamp.
									bDate = StructArray.SwapByteArray16(bDate);

									RTCDate = (cEventRecorder.RTC_DATA)StructArray.ByteArrayToStruct(
										typeof(cEventRecorder.RTC_DATA), bDate);

									dTime = GetDateTime(RTCDate);
									bool bCorruption = false;

									if (dTime.Year == 1999)
									{
										bDate = StructArray.SwapByteArray16(bDate);

										RTCDate = (cEventRecorder.RTC_DATA)StructArray.ByteArrayToStruct(
											typeof(cEventRecorder.RTC_DATA), bDate);

										dTime = GetDateTime(RTCDate);

										if (dTime.Year == 1999)
										{
											bCorruption = true;
										}
									}

									rwFaultNV3.Write(dTime.ToString(CNVisionFile.EXCEL_DATE_TIME_FORMAT));
									rwFaultNV3.Write(",");

									string sFault = SearchFault((int)iFaultID);
									rwFaultNV3.Write(sFault);

									// Skips the two-word system stamp between the RTC block and
									// the trailer.
									br.ReadInt32();// Must advance to EOF markers
									iPos += 4;

									UInt16 uiEOF1_1 = br.ReadUInt16();
									sa.SwapBytes16(out uiEOF1_1, uiEOF1_1);
									iPos += 2;

									UInt16 uiEOF1_2 = br.ReadUInt16();
									sa.SwapBytes16(out uiEOF1_2, uiEOF1_2);
									iPos += 2;

									// Tag for Corruption
									if ((uiEOF1_1 != REC_EOF1) ||
										(uiEOF1_2 != REC_EOF2) ||
										(bCorruption == true))
									{
										bRetVal = false;
										rwFaultNV3.Write(",Corruption found in Fault record.");
									}

									rwFaultNV3.Write("\r\n");
								}
							}
							else
							{
								// iIndex starts at 13 to skip the RTD rows that GetParseData also
								// leaves out of the headers.
								int iIndex = 0;
								byte[] bDate = new byte[RTC_REC_SIZE];

								for (int ii = 0; ii < RTC_REC_SIZE; ii++)
								{
									bDate[ii] = br.ReadByte();
								}
								iPos += RTC_REC_SIZE;
								iIndex += 13;

								bDate = StructArray.SwapByteArray16(bDate);

								RTCDate = (cEventRecorder.RTC_DATA)StructArray.ByteArrayToStruct(
									typeof(cEventRecorder.RTC_DATA), bDate);

								dTime = GetDateTime(RTCDate);
								bool bCorruption = false;

								if (dTime.Year == 1999)
								{
									bDate = StructArray.SwapByteArray16(bDate);

									RTCDate = (cEventRecorder.RTC_DATA)StructArray.ByteArrayToStruct(
										typeof(cEventRecorder.RTC_DATA), bDate);

									dTime = GetDateTime(RTCDate);

									if (dTime.Year == 1999)
									{
										bCorruption = true;
									}
								}

								rwFaultNV3.Write(dTime.ToString(CNVisionFile.EXCEL_DATE_TIME_FORMAT));
								rwFaultNV3.Write(",data,");

								br.ReadInt32();// Must advance to EOF markers
								iPos += 4;

								// From row 13 on, each RTD row decides how many bytes the next
								// field takes. The walk ends at the first row of another type or
								// at the end of the table, and the two trailer words are read
								// next.
								while (iIndex < m_lstRTD.Count)
								{
									// Word fields take two bytes each and are read even for '*'
									// placeholder columns, which keeps the byte position in step
									// with the table.
									if (m_lstRTD[iIndex].sHexBits == "10"
										|| m_lstRTD[iIndex].sHexBits == "S16"
										|| m_lstRTD[iIndex].sHexBits == "U16")
									{
										string sTemp = m_lstRTD[iIndex].sDesc.Trim();
										string sSubResourceTmp = m_lstRTD[iIndex].sub.Trim();
										string sInputBitType = m_lstRTD[iIndex].sHexBits;
										UInt16 uiValue = br.ReadUInt16();
										iPos += 2;
										iIndex++;

										if (sTemp.Contains("*"))
										{
											//Nothing.
											continue;
										}
										else
										{
											// S16 values are swapped as signed. Others are swapped
											// unsigned and, for an SM sub-resource, replaced by
											// the matching message text.
											if (sInputBitType == "S16")
											{
												Int16 swapI = 0;
												sa.SwapBytesSigned16(out swapI, uiValue);
												rwFaultNV3.Write(swapI);
											}
											else
											{
												sa.SwapBytes16(out uiValue, uiValue);

												if (sSubResourceTmp.Contains("SM"))
												{
													int iSMNumber = 0;

													// Takes the one or two digits after "SM", so
													// sub-resources SM1 to SM10 are looked up. A
													// non-digit there makes TryParse fail, and the raw
													// value is printed instead.
													if (Int32.TryParse(sSubResourceTmp.Substring(2,
														(sSubResourceTmp.Length > 3 && Char.IsDigit(sSubResourceTmp[3])) ? 2 : 1),
														out iSMNumber))
													{
														// Needs a table number of at least 1, so 'SM0'
														// prints 'Unknown SM Index'; a value with no entry
														// in the table prints the same prefix with the raw
														// value.
														if ((iSMNumber - 1) > (-1))
														{
															bool bMatch = false;
															for (int ii = 0;
																ii < m_lstArrSMDesc[iSMNumber - 1].Count;
																ii++)
															{
																if (m_lstArrSMDesc[iSMNumber - 1][ii].ID ==
																	uiValue)
																{
																	bMatch = true;
																	rwFaultNV3.Write((m_lstArrSMDesc[iSMNumber - 1][ii].sDesc));
																	break;
																}
															}

															if (bMatch == false)
															{
																rwFaultNV3.Write("Unknown SM Index " + uiValue);
															}
														}
														else
														{
															rwFaultNV3.Write("Unknown SM Index " + uiValue);
														}
													}
													else
													{
														rwFaultNV3.Write(uiValue);
													}
												}
												else
												{
													rwFaultNV3.Write(uiValue);
												}
											}

											rwFaultNV3.Write(",");
										}
									}
									else if (m_lstRTD[iIndex].sHexBits == "16")
									{
										// Two packed bytes cover two consecutive RTD rows, one
										// byte per row.
										int[] iHexBits = new int[2];
										string[] sHexBits = new string[2];
										for (int ii = 0; ii < 2; ii++)
										{
											iHexBits[ii] = br.ReadByte();
											iPos++;

											// The three masked swaps reverse the bit order, so
											// 0x01 becomes 0x80. After padding to eight digits,
											// character k is bit k of the byte read, so 0x01
											// prints as 'HLLLLLLL'.
											iHexBits[ii] = ((iHexBits[ii] & 0xf0) >> 4) | ((iHexBits[ii] & 0x0f) << 4);
											iHexBits[ii] = ((iHexBits[ii] & 0xcc) >> 2) | ((iHexBits[ii] & 0x33) << 2);
											iHexBits[ii] = ((iHexBits[ii] & 0xaa) >> 1) | ((iHexBits[ii] & 0x55) << 1);

											sHexBits[ii] = Convert.ToString(iHexBits[ii], 2);
											int iLen = 8 - sHexBits[ii].Length;
											if (iLen > 0)
											{
												for (; iLen > 0; iLen--)
												{
													sHexBits[ii] = "0" + sHexBits[ii];
												}
											}
											sHexBits[ii] = sHexBits[ii].Replace('0', 'L');
											sHexBits[ii] = sHexBits[ii].Replace('1', 'H');
										}

										// The first row takes the second byte (sHexBits[1 - ii]).
										// Each non-'*' field of its '@' list takes the character
										// at its own position, so skipped '*' fields do not shift
										// the others.
										for (int ii = 0; ii < 2; ii++)
										{
											string[] sDesc = m_lstRTD[iIndex].sDesc.Split('@');
											for (int jj2 = 0; jj2 < sDesc.Length; jj2++)
											{
												if (sDesc[jj2].Contains("*"))
												{
													continue;
												}
												rwFaultNV3.Write(
													sHexBits[1 - ii][jj2]);
												rwFaultNV3.Write(",");
											}
											// iIndex moves to the next row between bytes and once
											// more after the loop, so both rows are consumed.
											if (ii < 1)
											{
												iIndex++;
											}
										}
										iIndex++;
									}
									else if (m_lstRTD[iIndex].sHexBits == "32")
									{
										// Four packed bytes over four rows, mapped in reverse as
										// in the two-byte case, so the first row takes byte 3.
										int[] iHexBits = new int[4];
										string[] sHexBits = new string[4];
										for (int ii = 0; ii < 4; ii++)
										{
											iHexBits[ii] = br.ReadByte();
											iPos++;

											iHexBits[ii] = ((iHexBits[ii] & 0xf0) >> 4) | ((iHexBits[ii] & 0x0f) << 4);
											iHexBits[ii] = ((iHexBits[ii] & 0xcc) >> 2) | ((iHexBits[ii] & 0x33) << 2);
											iHexBits[ii] = ((iHexBits[ii] & 0xaa) >> 1) | ((iHexBits[ii] & 0x55) << 1);

											sHexBits[ii] = Convert.ToString(iHexBits[ii], 2);
											int iLen = 8 - sHexBits[ii].Length;
											if (iLen > 0)
											{
												for (; iLen > 0; iLen--)
												{
													sHexBits[ii] = "0" + sHexBits[ii];
												}
											}
											sHexBits[ii] = sHexBits[ii].Replace('0', 'L');
											sHexBits[ii] = sHexBits[ii].Replace('1', 'H');
										}

										for (int ii = 0; ii < 4; ii++)
										{
											string[] sDesc = m_lstRTD[iIndex].sDesc.Split('@');
											for (int jj2 = 0; jj2 < sDesc.Length; jj2++)
											{
												if (sDesc[jj2].Contains("*"))
												{
													continue;
												}
												rwFaultNV3.Write(
													sHexBits[3 - ii][jj2]);
												rwFaultNV3.Write(",");
											}
											if (ii < 3)
											{
												iIndex++;
											}
										}
										iIndex++;
									}
									else
									{
										// An unrecognised type ends the field walk, and the next
										// four bytes are then read as the trailer words.
										break;
									}
								}

								UInt16 uiEOF1_1 = br.ReadUInt16();
								sa.SwapBytes16(out uiEOF1_1, uiEOF1_1);
								iPos += 2;

								UInt16 uiEOF1_2 = br.ReadUInt16();
								sa.SwapBytes16(out uiEOF1_2, uiEOF1_2);
								iPos += 2;

								// Tag for Corruption
								if ((uiEOF1_1 != REC_EOF1) ||
									(uiEOF1_2 != REC_EOF2) ||
									(bCorruption == true))
								{
									bRetVal = false;
									rwFaultNV3.Write("Corruption found in EPL record.");
								}
								rwFaultNV3.Write("\r\n");

								// Progress advances only after EPL records.
								if (m_frmProgress != null)
								{
									m_frmProgress.SetProgress(iPos);
								}
							}
						}
					}
				}
				catch (EndOfStreamException eose)
				{
					// Running out of data counts as the end of the file: it is logged, and the
					// result keeps whatever corruption state was reached.
					Console.WriteLine(eose.ToString());
				}
				catch (Exception ex)
				{
					// Any other failure makes the result false and is shown to the user.
					bRetVal = false;
					MessageBox.Show(
						"CNVisionFile::Parse() error: " + ex.ToString(),
						"Process NV3, Fault, or EPL binary File",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			if (m_frmProgress != null)
			{
				m_frmProgress.Close();
			}

			// Parse part is done
			rwFaultNV3.WriteLine(sFW);
			rwFaultNV3.Close();

			if (bClose == true)
			{
				// Starting a .txt path through the shell opens it in its associated application.
				System.Diagnostics.Process.Start(sFileName);
			}

			return bRetVal;
		}

		/// <summary>
		/// Reads 16-bit words and unmarshals each record body as a fixed struct, then writes EPL
		/// fields by position against m_lstHeaderDesc. It shows no progress, does not open the
		/// output and writes no version trailer.
		/// </summary>
		public bool Process()
		{
			bool bRetVal = true;
			DateTime dTime;
			StreamWriter rwFaultNV3;

			//
			// TXT
			//
			string sFileName = "";
			// Same output-name rule as Parse.
			if (m_sNV3File.Contains(".nv3"))
			{
				sFileName = m_sNV3File.ToLower().Replace(".nv3", ".txt");
			}
			else
			{
				sFileName = m_sNV3File.ToLower().Replace(".bin", ".txt");
			}
			if (String.Compare(sFileName, m_sNV3File, true) == 0)
			{
				sFileName = m_sNV3File + ".txt";
			}

			rwFaultNV3 = new StreamWriter(sFileName, false);
			string sLogError = "";

			//
			// BIN
			//
			using (BinaryReader br = new BinaryReader(File.Open(m_sNV3File, FileMode.Open)))
			{
				try
				{
					StructArray sa = new StructArray();
					int iEndPos = (int)br.BaseStream.Length;
					int iPos = 0;

					//
					// Packet is for 16

					byte[] bPacket = new byte[PACKET_SIZE];
					br.Read(bPacket, 0, PACKET_SIZE);
					iPos += PACKET_SIZE;

					// Header is for 528 bytes

					byte[] bHeader = new byte[HEADER_SIZE];
					br.Read(bHeader, 0, HEADER_SIZE);
					iPos += HEADER_SIZE;
					cEventRecorder.EVENT_RECORDER_CONFIG config =
						(cEventRecorder.EVENT_RECORDER_CONFIG)
						StructArray.ByteArrayToStruct(
							typeof(cEventRecorder.EVENT_RECORDER_CONFIG), bHeader);

					string sFW = String.Format("{0}{1}{2}{3}",
					(char)config.fwVersion[0], (char)config.fwVersion[1],
					(char)config.fwVersion[2], (char)config.fwVersion[3]);
					sFW = "820-" + sFW;

					//
					// Parse Thru
					//
					GetParseData(sFW);

					//
					// Fault part
					WriteHeaderLine(ref rwFaultNV3);

					byte[] bFaultBuffer = new byte[FAULT_REC_SIZE];
					byte[] bEPLBuffer = new byte[EPL_REC_SIZE];

					// Steps two bytes at a time, so a record marker at an odd offset is not found.
					while (iPos < iEndPos)
					{
						UInt16 u = br.ReadUInt16();
						sa.SwapBytes16(out u, u);
						iPos += 2;
						bool bFault = true;

						if (u == RECORD_HEADER)
						{
							UInt16 uiRecordType = br.ReadUInt16();
							sa.SwapBytes16(out uiRecordType, uiRecordType);
							iPos += 2;

							if (uiRecordType == FAULT_DATA_REC)
							{
								bFault = true;
							}
							else if (uiRecordType == EPL_DATA_REC)
							{
								bFault = false;
							}
							else
							{
								continue;
							}

							if (bFault)
							{
								// A record that ends exactly at EOF is still read.
								if (iPos + FAULT_REC_SIZE <= iEndPos)
								{
									for (int ii = 0; ii < FAULT_REC_SIZE; ii++)
									{
										bFaultBuffer[ii] = br.ReadByte();
									}
									iPos += FAULT_REC_SIZE;

									// Every 16-bit word is swapped before unmarshalling, so the
									// struct fields take the file's byte order.
									bFaultBuffer = StructArray.SwapByteArray16(bFaultBuffer);
									FAULT_RECORD faultRecord = (FAULT_RECORD)StructArray.ByteArrayToStruct(
										typeof(FAULT_RECORD), bFaultBuffer);

									// If structure is not properly aligned due to missing
									// start bytes, will need a sliding window approach.
									dTime = GetDateTime(faultRecord.rtcData);

									rwFaultNV3.Write(dTime.ToString(CNVisionFile.EXCEL_DATE_TIME_FORMAT));
									rwFaultNV3.Write(",");

									string sFault = SearchFault((int)faultRecord.iFaultID);
									rwFaultNV3.Write(sFault);

									// A trailer mismatch here only tags the fault line; unlike EPL
									// records, it leaves the return value unchanged.
									if ((faultRecord.EOF1 != REC_EOF1) ||
										(faultRecord.EOF2 != REC_EOF2))
									{
										rwFaultNV3.Write(",Corruption found in record.");
									}

									rwFaultNV3.Write("\r\n");
								}
							}
							else
							{
								if (iPos + EPL_REC_SIZE <= iEndPos)
								{
									for (int ii = 0; ii < EPL_REC_SIZE; ii++)
									{
										bEPLBuffer[ii] = br.ReadByte();
									}
									iPos += EPL_REC_SIZE;

									bEPLBuffer = StructArray.SwapByteArray16(bEPLBuffer);
									EPL_RECORD eplRecord = (EPL_RECORD)StructArray.ByteArrayToStruct(
										typeof(EPL_RECORD), bEPLBuffer);

									// If structure is not properly aligned due to missing
									// start bytes, will need a sliding window approach.
									dTime = GetDateTime(eplRecord.rtcData);

									// Check to see if struct is aligned properly
									if (dTime.Year == 1999)
									{
										// A 1999 year swaps the buffer back and decodes again
										// without flagging corruption, and the second result is
										// written even if it is the fallback too.
										bEPLBuffer = StructArray.SwapByteArray16(bEPLBuffer);
										eplRecord = (EPL_RECORD)StructArray.ByteArrayToStruct(
											typeof(EPL_RECORD), bEPLBuffer);
										dTime = GetDateTime(eplRecord.rtcData);
									}

									rwFaultNV3.Write(dTime.ToString(CNVisionFile.EXCEL_DATE_TIME_FORMAT));
									rwFaultNV3.Write(",data,");

									// index is the m_lstHeaderDesc position of the next field and
									// advances by each field's full width, '*' columns included. A
									// header list shorter than 512 entries throws, and the catch
									// reports the section named in sLogError.
									int index = 0;
									sLogError = "DSP Analog In";
									for (int ii = 0; ii < eplRecord.iDSPAnaIn.Length; ii++)
									{
										if (m_lstHeaderDesc[index + ii] == BLANK)
										{
											continue;
										}
										rwFaultNV3.Write((int)eplRecord.iDSPAnaIn[ii]);
										rwFaultNV3.Write(",");
									}
									index += eplRecord.iDSPAnaIn.Length;

									if (m_lstHeaderDesc[index] != BLANK)
									{
										rwFaultNV3.Write(
											(int)eplRecord.uiSpeed);
										rwFaultNV3.Write(",");
									}
									index++;

									sLogError = "DSP Analog Out";
									for (int ii = 0; ii < eplRecord.iDSPAnaOut.Length; ii++)
									{
										if (m_lstHeaderDesc[index + ii] == BLANK)
										{
											continue;
										}
										rwFaultNV3.Write((int)eplRecord.iDSPAnaOut[ii]);
										rwFaultNV3.Write(",");
									}
									index += eplRecord.iDSPAnaOut.Length;

									sLogError = "IO In";
									for (int ii = 0; ii < eplRecord.uiIOIn.Length; ii++)
									{
										// Each 32-bit input word is also swapped as a whole, then
										// bits are written from bit 0 up, one column per bit.
										sa.SwapBytes32(out eplRecord.uiIOIn[ii], eplRecord.uiIOIn[ii]);
										for (int jj = 0; jj < 32; jj++)
										{
											if (m_lstHeaderDesc[index] != BLANK)
											{
												// The long cast keeps the bit-31 test positive: int
												// 1 << 31 widens to 0xFFFFFFFF80000000, and the AND
												// with the word leaves 0x80000000.
												string sTmp = (((long)eplRecord.uiIOIn[ii] & (1 << jj)) > 0) ? "H" : "L";
												rwFaultNV3.Write(sTmp);
												rwFaultNV3.Write(",");
											}
											index++;
										}
									}

									sLogError = "IO Out";
									for (int ii = 0; ii < eplRecord.uiIOOut.Length; ii++)
									{
										// One column per bit of each 16-bit output word.
										for (int jj = 0; jj < 16; jj++)
										{
											if (m_lstHeaderDesc[index] != BLANK)
											{
												string sTmp = ((eplRecord.uiIOOut[ii] & (1 << jj)) > 0) ? "H" : "L";
												rwFaultNV3.Write(sTmp);
												rwFaultNV3.Write(",");
											}
											index++;
										}
									}

									sLogError = "IO Analog In";
									for (int ii = 0; ii < eplRecord.iIOAnaIn.Length; ii++)
									{
										if (m_lstHeaderDesc[index + ii] == BLANK)
										{
											continue;
										}
										rwFaultNV3.Write((int)eplRecord.iIOAnaIn[ii]);
										rwFaultNV3.Write(",");
									}
									index += eplRecord.iIOAnaIn.Length;

									sLogError = "PS Analog In";
									for (int ii = 0; ii < eplRecord.iPSAnaIn.Length; ii++)
									{
										if (m_lstHeaderDesc[index + ii] == BLANK)
										{
											continue;
										}
										rwFaultNV3.Write((int)eplRecord.iPSAnaIn[ii]);
										rwFaultNV3.Write(",");
									}
									index += eplRecord.iPSAnaIn.Length;

									sLogError = "PS Analog Out";
									for (int ii = 0; ii < eplRecord.iPSAnaOut.Length; ii++)
									{
										if (m_lstHeaderDesc[index + ii] == BLANK)
										{
											continue;
										}
										rwFaultNV3.Write((int)eplRecord.iPSAnaOut[ii]);
										rwFaultNV3.Write(",");
									}
									index += eplRecord.iPSAnaOut.Length;

									sLogError = "System Messages";
									for (int ii = 0; ii < eplRecord.iSysMsgs.Length; ii++)
									{
										if (m_lstHeaderDesc[index + ii] == BLANK)
										{
											continue;
										}

										// The column title picks the table: the first table whose
										// RTD title matches has the value looked up, with the raw
										// number as a fallback. bFind is then set so the number is
										// not written a second time.
										bool bFind = false;
										for (int jj = 0; jj < SM_COUNT; jj++)
										{
											if ((m_sArrSMDesc[jj] != null) &&
												(m_lstHeaderDesc[index + ii].Trim() ==
													m_sArrSMDesc[jj].Trim()))
											{
												for (int kk = 0; kk < m_lstArrSMDesc[jj].Count; kk++)
												{
													if (eplRecord.iSysMsgs[ii] ==
														m_lstArrSMDesc[jj][kk].ID)
													{
														bFind = true;
														rwFaultNV3.Write(m_lstArrSMDesc[jj][kk].sDesc);
														break;
													}
												}
												if (bFind == false)
												{
													rwFaultNV3.Write(eplRecord.iSysMsgs[ii].ToString());
												}
												bFind = true;
												break;
											}
										}
										if (bFind == false)
										{
											rwFaultNV3.Write((int)eplRecord.iSysMsgs[ii]);
										}
										rwFaultNV3.Write(",");
									}
									index += eplRecord.iSysMsgs.Length;

									sLogError = "ACT Fault";
									for (int ii = 0; ii < eplRecord.iACTFault.Length; ii++)
									{
										if (m_lstHeaderDesc[index + ii] == BLANK)
										{
											continue;
										}
										rwFaultNV3.Write((int)eplRecord.iACTFault[ii]);
										rwFaultNV3.Write(",");
									}
									index += eplRecord.iACTFault.Length;

									sLogError = "System Analog";
									for (int ii = 0; ii < eplRecord.iSysAna.Length; ii++)
									{
										if (m_lstHeaderDesc[index + ii] == BLANK)
										{
											continue;
										}
										rwFaultNV3.Write((int)eplRecord.iSysAna[ii]);
										rwFaultNV3.Write(",");
									}
									index += eplRecord.iSysAna.Length;

									// A trailer mismatch in an EPL record makes the whole result
									// false.
									if ((eplRecord.EOF1 != REC_EOF1) ||
										(eplRecord.EOF2 != REC_EOF2))
									{
										bRetVal = false;
										rwFaultNV3.Write(",Corruption found in record.");
									}

									rwFaultNV3.Write("\r\n");
								}
							}
						}
					}
				}
				catch (EndOfStreamException ee)
				{
					// End of data is only logged and keeps the current result.
					Console.WriteLine(ee.ToString());
				}
				catch (Exception ex)
				{
					bRetVal = false;
					MessageBox.Show(
						"CNVisionFile::Process() error right after " + sLogError + " data structure. Error is: "
						+ ex.ToString(),
						"Process NV3, Fault, or EPL binary File",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Closed after the reader's using block, so the text written before an exception is
			// kept.
			rwFaultNV3.Close();

			return bRetVal;
		}

	}
}
