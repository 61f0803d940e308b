using NALYSIS.GUI;
using System;
using System.Collections.Generic;

namespace NALYSIS.ProtocolLayer
{
    /// <summary>
    /// This class tracks page number progress to completion
    /// during the downloading process.
    /// </summary>
    public class CDownloadPageInfoActuator
    {
        /// <summary>
        /// Holds the page records added during a date-range search; SetFlashPageRange and Init both
        /// clear it, so records do not survive a new flash range.
        /// </summary>
        private List<CDownloadPageInfo.PAGE_REC> m_lstPageRec = new List<CDownloadPageInfo.PAGE_REC>();
        private uint m_iStartPage;
        private uint m_iEndPage;
        private uint m_iCurrentPage;
        bool WrapCompleted;
        private bool m_bFlashwrapped;
        private uint m_iFlashStartPage;
        private uint m_iFlashEndPage;
        private uint m_iFlashCurrentPage;
        private uint m_iFlashWrapPage;
        private bool m_bGetFrontEnd;
        private uint m_iFrontendStartingPage;
        private uint m_iFrontendEndingPage;
        private uint m_iBackendStartingPage;
        private uint m_iBackendEndingPage;
        private string m_sStartDate;
        private string m_sEndDate;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CDownloadPageInfoActuator()
        {
        }

        /// <summary>
        /// Resets the page record list, the page range and the date range.
        /// </summary>
        public void Init()
        {
            m_lstPageRec.Clear();

            m_bFlashwrapped = false;

            m_iStartPage = 0;
            m_iEndPage = 0;
            m_iCurrentPage = 0;

            m_sStartDate = "";
            m_sEndDate = "";
        }

        /// <summary>
        /// Sets the page end and start values to track if a full download
        /// was desired.
        /// </summary>
        /// <param name="iStartPage_">uint: The start page value.</param>
        /// <param name="iEndPage_">uint: The end page value.</param>
        public void SetPageRange(uint iStartPage_, uint iEndPage_)
        {
            // The current page starts at the start page, so a full download begins there unless
            // SetFlashPageRange later moves it to the wrap page.
            m_iCurrentPage = m_iStartPage = iStartPage_;
            m_iEndPage = iEndPage_;
        }

        /// <summary>
        /// Sets the page start and end date to make comparisons
        /// during downloading.
        /// </summary>
        /// <param name="sStartVal_">string: The start date desired.</param>
        /// <param name="sEndVal_">string: The end date desired.</param>
        public void SetDateRange(string sStartVal_, string sEndVal_)
        {
            m_sStartDate = sStartVal_;
            m_sEndDate = sEndVal_;
        }

        /// <summary>
        /// Gets the start and end date that was used to try and download.
        /// </summary>
        /// <param name="sStartVal_">string: The start date value.</param>
        /// <param name="sEndVal_">string: The end date value.</param>
        public void GetDateRange(out string sStartVal_, out string sEndVal_)
        {
            sStartVal_ = m_sStartDate;
            sEndVal_ = m_sEndDate;
        }

        /// <summary>
        /// If the flash has wrapped, it checks back end of the log.
        /// </summary>
        /// <returns>bool: true if wrapped, false if not.</returns>
        public bool HasWrapped()
        {
            return m_bGetFrontEnd;
        }

        /// <summary>
        /// Gets the back end of the log range.
        /// </summary>
        /// <param name="iStart_">uint: Start page.</param>
        /// <param name="iEnd_">uint: End page.</param>
        public void GetBackEndRange(out uint iStart_, out uint iEnd_)
        {
            iStart_ = m_iBackendStartingPage;
            iEnd_ = m_iBackendEndingPage;
        }

        /// <summary>
        /// Gets the front end of the log range.
        /// </summary>
        /// <param name="iStart_">uint: Start page.</param>
        /// <param name="iEnd_">uint: End page.</param>
        public void GetFrontEndRange(out uint iStart_, out uint iEnd_)
        {
            iStart_ = m_iFrontendStartingPage;
            iEnd_ = m_iFrontendEndingPage;
        }

        /// <summary>
        /// Sets the NAND flash sequential page starting and ending addresses.
        /// </summary>
        /// <param name="iStart_">uint: The starting page.</param>
        /// <param name="iCurrent_">uint: The current page.</param>
        /// <param name="iEnd_">uint: The ending page.</param>
        /// <param name="iWrap_">uint: The start page of NAND flash circular buffer.</param>
        public void SetFlashPageRange(uint iStart_, uint iCurrent_, uint iEnd_, uint iWrap_)
        {
            m_lstPageRec.Clear();

            m_bFlashwrapped = false;

            m_iFlashStartPage = iStart_;
            m_iFlashCurrentPage = iCurrent_;
            m_iFlashEndPage = iEnd_;
            m_iFlashWrapPage = iWrap_;

            // A wrap page that differs from the start page means the circular log has wrapped. The
            // newer half, from the wrap page to the end page, is then walked first, and
            // IncrementCurrentPage switches to the start-to-wrap half afterwards.
            if (m_iFlashWrapPage != m_iFlashStartPage)
            {
                m_bFlashwrapped = true;

                m_iCurrentPage = m_iFlashWrapPage;
                m_iEndPage = m_iFlashEndPage;
            }
        }

        /// <summary>
        /// Adds the desired record to the current list.
        /// </summary>
        /// <param name="val_"></param>
        public void Add(CDownloadPageInfo.PAGE_REC val_)
        {
            m_lstPageRec.Add(val_);
        }

        /// <summary>
        /// Gets the starting page to download.
        /// </summary>
        /// <returns>uint: The page to start from.</returns>
        public uint GetStartPage()
        {
            return m_iStartPage;
        }

        /// <summary>
        /// Gets the page to end the download.
        /// </summary>
        /// <returns>uint: The page to end the download on.</returns>
        public uint GetEndPage()
        {
            return m_iEndPage;
        }

        /// <summary>
        /// Gets the current page that is being downloaded.
        /// </summary>
        /// <returns>uint</returns>
        public uint GetCurrentPage()
        {
            return m_iCurrentPage;
        }

        /// <summary>
        /// Changes the current page in the iteration of downloading.
        /// </summary>
        public void IncrementCurrentPage()
        {
            // Pages are consumed 64 at a time. For example, start 0 and end 200 give current pages
            // 0, 64, 128 and 192, then 256 reaches the end.
            m_iCurrentPage += 64;

            if (m_iCurrentPage >= m_iEndPage)
            {
                // On the first overrun of a wrapped log, the walk jumps back to the flash start
                // and stops at the wrap page. Clearing the flag makes this jump happen only once.
                if (m_bFlashwrapped == true)
                {
                    m_bFlashwrapped = false;

                    m_iCurrentPage = m_iFlashStartPage;
                    m_iEndPage = m_iFlashWrapPage;
                }
                else
                {
                    // Once the walk has finished, the current page is pinned to the flash end page
                    // rather than left past it.
                    m_iCurrentPage = m_iFlashEndPage;
                }
            }
        }

        /// <summary>
        /// Recalculates the downloading page index for the backend of the log.
        /// </summary>
        /// <param name="iInStartPage_">uint: Start.</param>
        /// <param name="iInEndPage_">uint: End.</param>
        /// <param name="iStartPage_">uint: Start.</param>
        /// <param name="iEndPage_">uint: End.</param>
        public void RecalculateDownloadPageRange(uint iInStartPage_, uint iInEndPage_, out uint iStartPage_, out uint iEndPage_)
        {
            iStartPage_ = iInStartPage_;
            iEndPage_ = iInEndPage_;

            // When the wrap page is at or below the flash start, the log has not wrapped. The
            // requested start is then raised to the flash start if it is lower, but the backend
            // start is kept as it was requested.
            if (m_iFlashWrapPage <= m_iFlashStartPage)
            {
                m_bGetFrontEnd = false;

                iStartPage_ = m_iBackendStartingPage = iInStartPage_;
                
                if (iStartPage_ < m_iFlashStartPage) iStartPage_ = m_iFlashStartPage;
                
                iEndPage_ = m_iBackendEndingPage = iInEndPage_;
            }
            else if (iInStartPage_ >= m_iFlashWrapPage && iInStartPage_ < m_iFlashEndPage && iInEndPage_ >= m_iFlashWrapPage && iInEndPage_ < m_iFlashEndPage)
            {
                m_bGetFrontEnd = false;

                iStartPage_ = m_iBackendStartingPage = iInStartPage_;
                iEndPage_ = m_iBackendEndingPage = iInEndPage_;
            }
            else if (iInStartPage_ >= m_iFlashWrapPage && iInStartPage_ < m_iFlashEndPage && iInEndPage_ >= m_iFlashStartPage && iInEndPage_ < m_iFlashWrapPage)
            {
                m_bGetFrontEnd = true;

                iStartPage_ = m_iBackendStartingPage = iInStartPage_;
                iEndPage_ = m_iBackendEndingPage = m_iFlashEndPage;

                m_iFrontendStartingPage = m_iFlashStartPage;
                m_iFrontendEndingPage = iInEndPage_;
            }
            else
            {
                // Any other combination is passed through unchanged as a single backend range.
                m_bGetFrontEnd = false;

                iStartPage_ = m_iBackendStartingPage = iInStartPage_;
                iEndPage_ = m_iBackendEndingPage = iInEndPage_;
            }

            // These flags are also tested by the log protocol before it sends the page-time
            // request.
            Form1.MonitorDownload = 1;
            Form1.SerialMsgType = 2;
        }

        /// <summary>
        /// Determines if all the pages have been downloaded.
        /// </summary>
        /// <returns>bool: True for downloaded completed already, false if not.</returns>
        public bool IsDone()
        {
            bool bValue = false;

            // The download is not complete while a wrapped second half is still pending, even if
            // the current page has passed the end of the first half.
            if (m_iCurrentPage >= m_iEndPage && m_bFlashwrapped == false)
            {
                bValue = true;
            }

            return bValue;
        }

        /// <summary>
        /// Clears the current page to make the download
        /// process interpret and download is complete regardless
        /// of what page youare currently on.
        /// </summary>
        public void SetIsDone()
        {
            // Setting the current page one past the end makes IsDone true for an unwrapped walk.
            // It does not clear the wrap flag.
            m_iCurrentPage = m_iEndPage + 1;
        }

        /// <summary>
        /// Gets the list of page records including the
        /// time stamp associated with each touch.
        /// </summary>
        /// <returns>List: The list of page records.</returns>
        public List<CDownloadPageInfo.PAGE_REC> GetDateRangeList()
        {
            return m_lstPageRec;
        }

        /// <summary>
        /// Gets the page record item by specified index.
        /// </summary>
        /// <param name="iIndex_">uint: The index of the desired page.</param>
        /// <returns></returns>
        public uint GetPage(uint iIndex_)
        {
            // An index outside the record list returns page 0 rather than throwing.
            uint iPageNumber = 0;

            if (iIndex_ < m_lstPageRec.Count)
            {
                iPageNumber = (uint)m_lstPageRec[(int)iIndex_].iPageNumber;
            }

            return iPageNumber;
		}
    } // class
} // namespace
