/*
 * Builds one CSV row by joining text gathered before and after a distance column around the FRA
 * distance, its 5280-scaled feet value and the original distance.
 */
using System;

namespace NALYSIS
{
    class cNCorderCSV
    {
        private bool m_bReset = false;
        private float m_fOriginalDistance = -1;
        private float m_fFRADistanceFt = 0;
        private float m_fFRADistance = -1;

        private String m_sTextBeforeDistance = "";
        private String m_sTextAfterDistance = "";

        public cNCorderCSV()
        {
        }

        /// <summary>
        /// Fragments are comma-joined, and the first fragment on each side goes in without a
        /// leading comma.
        /// </summary>
        public void Concatenate(bool bBeforeDistance_, String sText_)
        {
            if (bBeforeDistance_ == true)
            {
                if (m_sTextBeforeDistance.Length > 0) m_sTextBeforeDistance = m_sTextBeforeDistance + "," + sText_;
                else m_sTextBeforeDistance += sText_;
            }
            else
            {
                if (m_sTextAfterDistance.Length > 0) m_sTextAfterDistance = m_sTextAfterDistance + "," + sText_;
                else m_sTextAfterDistance += sText_;
            }
        }

        public void SetOriginalDistance(float fVal_)
        {
            m_fOriginalDistance = fVal_;
            // The reset flag is only ever set and never cleared, so one non-positive value marks
            // the row for good.
            if (fVal_ <= 0) m_bReset = true;
        }

        public float GetOriginalDistance() {  return m_fOriginalDistance; }

        public void SetFRADistance(float fVal_)
        {
            m_fFRADistance = fVal_;
            // The feet field changes only here, so it stays 0 until this is called; 0.5 gives
            // 2640.
            m_fFRADistanceFt = m_fFRADistance * 5280;
        }

        public float GetFRADistance() { return m_fFRADistance; }

        public bool IsReset() { return m_bReset; }

        public String GetText()
        {
            // Columns run before text, FRA, feet, original, after; empty before text still leaves
            // a leading comma.
            return (m_sTextBeforeDistance + "," + m_fFRADistance.ToString()
                + "," + m_fFRADistanceFt.ToString() + "," + m_fOriginalDistance.ToString()
                + "," + m_sTextAfterDistance);
        }

        public String GetHeader()
        {
            return (m_sTextBeforeDistance);
        }
    }
}
