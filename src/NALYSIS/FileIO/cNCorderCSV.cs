/*
 * Assembles one CSV row from text fields collected before and after a distance, inserting three
 * distance columns between them. It also tracks reset and corrupt flags for the row.
 */
using System;

namespace NALYSIS.FileIO
{
    public class cNCorderCSV
    {
        private bool m_bReset;//if distance is too small, then data is corrupt
        private bool m_bCorrupt;
        private float m_fOriginalDistance;
        private float m_fFRADistanceFt;
        private float m_fFRADistance;
        private string m_sTextBeforeDistance;
        private string m_sTextAfterDistance;

        public cNCorderCSV()
        {
            this.m_bReset = false;
            this.m_bCorrupt = false;
            // These -1 and 0 values are what GetText emits for distances never set.
            this.m_fOriginalDistance = -1;
            this.m_fFRADistance = -1;
            this.m_fFRADistanceFt = 0;
            this.m_sTextBeforeDistance = "";
            this.m_sTextAfterDistance = "";
        }

        public void Concatenate(bool bBeforeDistance_, string sText_)
        {
            // The first piece is added bare and later ones get a leading comma, so "a" then "b"
            // yields "a,b".
            if (bBeforeDistance_) {
                if (m_sTextBeforeDistance.Length > 0) m_sTextBeforeDistance += "," + sText_;
                else m_sTextBeforeDistance += sText_;
            }
            else {
                if (m_sTextAfterDistance.Length > 0) m_sTextAfterDistance += "," + sText_;
                else m_sTextAfterDistance += sText_;
            }
        }

        /// <summary>
        /// Once set, the reset flag is never cleared by this class; a later positive value leaves
        /// it true.
        /// </summary>
        public void SetOriginalDistance(float fVal_) { 
            this.m_fOriginalDistance = fVal_;

            if(fVal_ <= 0)//if original distance is not above 0, the data is invalid
                this.m_bReset = true;
        }
        public float GetOriginalDistance() { return this.m_fOriginalDistance; }

        public void SetFRADistance(float fVal_, bool Metric) { 
            this.m_fFRADistance = fVal_;
            // The value is rounded to a whole number with the metric or non-metric factor below;
            // 1.5 gives 4921 when Metric and 7920 otherwise.
            if (Metric)
                this.m_fFRADistanceFt = (float)Math.Round(fVal_ * 3280.84F);
            else
                this.m_fFRADistanceFt = (float)Math.Round(fVal_ * 5280.0F);
        }

        public float GetFRADistance() { return this.m_fFRADistance; }

        public bool IsReset() { return this.m_bReset; }

        public void SetCorrupt() { this.m_bCorrupt = true; }

        public bool IsCorrupt() { return this.m_bCorrupt; }

        public string GetText() {
            // Column order is before-text, FRA distance, converted distance, original distance,
            // after-text; with no before-text the row starts with a comma.
            return m_sTextBeforeDistance + ","//put the comma here
                    + m_fFRADistance.ToString() + "," + m_fFRADistanceFt.ToString() + "," + m_fOriginalDistance.ToString()
                    + "," + m_sTextAfterDistance;
        }

        /// <summary>
        /// Returns only the before-distance text, without the distance columns.
        /// </summary>
        public string GetHeader() {
            return m_sTextBeforeDistance;
        }
    }
}
