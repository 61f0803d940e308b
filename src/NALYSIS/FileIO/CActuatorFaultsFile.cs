using System;
using NALYSIS.DataAccessLayer;

namespace NALYSIS.FileIO
{
    /// <summary>
    /// The actuator faults of the last GOV_PAGE_FAULTS reply and the table that names them, as
    /// they go into the actuator fault file.
    /// </summary>
    public class CActuatorFaultsFile
    {
        private cActuatorFaults m_Faults;
        private cActuatorFaultTable m_FaultTable;

        public void SetFaults(cActuatorFaults faults_)
        {
            m_Faults = faults_;
        }

        public void SetFaultTable(cActuatorFaultTable faultTable_)
        {
            m_FaultTable = faultTable_;
        }
    }
}
