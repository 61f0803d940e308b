using System.Windows.Forms;
using System.Management;
using System.Timers;
using System.Diagnostics; //debugging
using NALYSIS.CSFunction;
using System.Net.Sockets;
using WControls;
using System.Deployment;
using System.Deployment.Application;

namespace NALYSIS.GUI
{
    public partial class Form2 : Form
    {
        //create a struct containing member varibles needed to control the program
        public struct PROGRAM_SELECT
        {   
            //id - value 
            public int nforce; //0 no 1 yes
            /// <summary>
            /// Like nforce, this flag is meant to hold only 0 or 1; other values are not covered by
            /// the stated encoding.
            /// </summary>
            public int ncorder; //0 no 1 yes
            public int ncompass; //0 no 1 yes
            /// <summary>
            /// Unlike the flags above, this holds a test cell ID rather than a 0/1 switch.
            /// </summary>
            public int testCell; //Test Cell ID # 
        }
    }
}
