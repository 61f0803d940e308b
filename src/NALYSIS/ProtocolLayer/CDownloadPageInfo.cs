/*
 * Tracks which flash pages of a circular log to download, and keeps a separate list of page/date
 * records. SetFlashPageRange must be called first to store the flash start, current, end and wrap
 * pages. One of the Recalculate methods then splits the wanted range into a back-end part and,
 * when the log has wrapped, a front-end part, and sets m_bGetFrontEnd to match.
 * GetNbrDownloadPages and the getters read those results, while Add and GetPage handle the
 * PAGE_REC list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NALYSIS.ProtocolLayer
{
    public class CDownloadPageInfo
    {
        public struct PAGE_REC
        {
            public UInt32 iPageNumber;  // Flash Page
            public string sDateTime;    // Assumption is the date time is associated with iPageNumber
        };

        private UInt32 m_iFlashStartPage;
        private UInt32 m_iFlashEndPage;
        private UInt32 m_iFlashCurrentPage;
        private UInt32 m_iFlashWrapPage;

        // when downloading, the downloading might have to download to the edge of the flash,
        // then to jump to the first then to the current page
        private bool m_bGetFrontEnd;    
        // To downloading a fault or epl data, the beginning of back end
        private UInt32 m_iFrontendStartingPage;
        private UInt32 m_iFrontendEndingPage;
        // To downloading full flash data or fault or epl data, this indicate
        // the beginning of back of back end
        private UInt32 m_iBackendStartingPage;
        private UInt32 m_iBackendEndingPage;
        
        // format { Page #, Date and Time }  
        //    start page #, 21-Oct-2011(t15:10:02.010)
        private List<PAGE_REC> m_lstPageRec = new List<PAGE_REC>();

        /// <summary>
        /// Clears the records and the flash start, end and current pages only. The wrap page, the
        /// front-end and back-end ranges and the front-end flag keep their previous values.
        /// </summary>
        public void Init()
        {
            // this is the actual page list
            m_lstPageRec.Clear();
            // page range start flag not set
            m_iFlashStartPage = 0;
            m_iFlashEndPage = 0;
            m_iFlashCurrentPage = 0;
        }

        public UInt32 GetNbrDownloadPages()
        {
            UInt32 i_Rtn = 0;
            // Each count is end minus start with no +1, so a range of 10 to 49 counts 39. The
            // front-end part is added only when m_bGetFrontEnd is set.
            if (m_bGetFrontEnd)
            {
                i_Rtn = m_iFrontendEndingPage - m_iFrontendStartingPage +
                            m_iBackendEndingPage - m_iBackendStartingPage;
            }
            else
            {
                i_Rtn = m_iBackendEndingPage - m_iBackendStartingPage;
            }
            return i_Rtn;
        }
        public UInt32 GetFrontEndStartPage() { return m_iFrontendStartingPage; }
        public UInt32 GetFrontEndEndPage() { return m_iFrontendEndingPage; }
        public UInt32 GetBackEndStartPage() { return m_iBackendStartingPage; }
        public UInt32 GetBackEndEndPage() { return m_iBackendEndingPage; }

        //==========================
        // These functions are used just for the download flash purpose
        public void SetFlashPageRange(UInt32 iStart_, UInt32 iCurrent_, UInt32 iEnd_, UInt32 iWrap_)
        {
            m_iFlashStartPage = iStart_;
            m_iFlashCurrentPage = iCurrent_;
            m_iFlashEndPage = iEnd_;
            m_iFlashWrapPage = iWrap_;
        }

        public void RecalculateDownloadPageRangeFaultAndEPL(out UInt32 iStartPage_, out UInt32 iEndPage_)
        {
            // A wrap page at or below the start page means the log has not wrapped. Start to
            // current then forms one back-end range, and the front end is zeroed.
            if (m_iFlashWrapPage <= m_iFlashStartPage) //Log not Wrap
            {
                iStartPage_ = m_iBackendStartingPage = m_iFlashStartPage;
                iEndPage_ = m_iBackendEndingPage = m_iFlashCurrentPage;
                m_bGetFrontEnd = false;
                m_iFrontendStartingPage = 0;
                m_iFrontendEndingPage = 0;
                return;
            }
            // Log Wrapped
            m_bGetFrontEnd = true;
            iStartPage_ = m_iBackendStartingPage = m_iFlashCurrentPage;
            iEndPage_ = m_iBackendEndingPage = m_iFlashEndPage;
            m_iFrontendStartingPage = m_iFlashStartPage;
            m_iFrontendEndingPage = m_iFlashCurrentPage - 1;
        }
        public void RecalculateDownloadPageRange(UInt32 iInStartPage_, UInt32 iInEndPage_, out UInt32 iStartPage_, out UInt32 iEndPage_)
        {
            iStartPage_ = iInStartPage_;
            iEndPage_ = iInEndPage_;

            if (m_iFlashWrapPage <= m_iFlashStartPage) //Log not Wrap
            {
                m_bGetFrontEnd = false;
                iStartPage_ = m_iBackendStartingPage = iInStartPage_;
                // Only the returned start is raised to the flash start page;
                // m_iBackendStartingPage keeps the requested value.
                if (iStartPage_ < m_iFlashStartPage) iStartPage_ = m_iFlashStartPage;
                iEndPage_ = m_iBackendEndingPage = iInEndPage_;
                return;
            }
            // Log Wrapped
            if ((iInStartPage_ >= m_iFlashWrapPage) && (iInStartPage_ < m_iFlashEndPage) &&
                    (iInEndPage_ >= m_iFlashWrapPage) && (iInEndPage_ < m_iFlashEndPage))
            {
                m_bGetFrontEnd = false;
                iStartPage_ = m_iBackendStartingPage = iInStartPage_;
                iEndPage_ = m_iBackendEndingPage = iInEndPage_;
                return;
            }
            // The request starts in [wrap, end) and ends in [start, wrap), so it is split in two.
            // The back end runs from the requested start to the flash end, and the front end from
            // the flash start to the requested end.
            if ((iInStartPage_ >= m_iFlashWrapPage) && (iInStartPage_ < m_iFlashEndPage) &&
                    (iInEndPage_ >= m_iFlashStartPage) && (iInEndPage_ < m_iFlashWrapPage))
            {
                m_bGetFrontEnd = true;
                iStartPage_ = m_iBackendStartingPage = iInStartPage_;
                iEndPage_ = m_iBackendEndingPage = m_iFlashEndPage;
                m_iFrontendStartingPage = m_iFlashStartPage;
                m_iFrontendEndingPage = iInEndPage_;
                return;
            }
            // Any other request passes through unchanged as a single back-end range. The front-end
            // fields keep their old values but are ignored, because the flag is false.
            m_bGetFrontEnd = false;
            iStartPage_ = m_iBackendStartingPage = iInStartPage_;
            iEndPage_ = m_iBackendEndingPage = iInEndPage_;
        }

        public void Add(PAGE_REC val_)
        {
            m_lstPageRec.Add(val_);
        }
        public UInt32 GetFlashStartPage() { return m_iFlashStartPage; }
        public UInt32 GetDownloadStartPage() { return m_iBackendStartingPage; }
        public UInt32 GetFlashEndPage() { return m_iFlashEndPage; }
        public UInt32 GetDownloadEndPage() { return m_iBackendEndingPage; }
        public UInt32 GetCurrentPage() { return m_iFlashCurrentPage; }
        public void SetFrontEndFlag(bool bVal_) { m_bGetFrontEnd = bVal_; }
        public bool GetFrontEndFlag() { return m_bGetFrontEnd; }

        // ==========================================================================
        // This function is used to retrieve PAGE-RECORD (page, datetime) information

        // To get the list (m_lstPageRec) of page number and datetime 
        public List<PAGE_REC> GetDateRangeList()
        {
            // Returns the internal list itself, so a caller that changes it changes this object's
            // records.
            return m_lstPageRec;
        }
        public UInt32 GetPage(int iIndex_)
        {
            UInt32 iRtn = 0;
            // Only the upper bound is checked. An index at or past Count returns 0, which looks
            // the same as page 0, and a negative index throws ArgumentOutOfRangeException.
            if(iIndex_ < m_lstPageRec.Count) iRtn = m_lstPageRec[iIndex_].iPageNumber;
            return iRtn;
        }
    }
}
