/*
 * Names three device setups, implicitly numbered 0, 1 and 2.
 */
using System.Windows.Forms;

using Gigasoft.ProEssentials;
using WindowsFormsApplication5;

namespace NALYSIS
{
    enum NCORDER_TYPE
    {
        SINGLE_IO,
        DUAL_IO,
        DBV_VOLTAGE_SOURCE
    }
}
