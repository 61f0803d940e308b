using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NALYSIS;
using NALYSIS.GUI;

namespace WindowsFormsApplication5
{
    static class Program
    {
        [DllImport("gdi32", EntryPoint = "AddFontResourceW")]
        public static extern int AddFontResource([In][MarshalAs(UnmanagedType.LPWStr)]
                                           string lpFileName);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, since Windows Forms rejects this setting once
            // a control exists.
            Application.SetCompatibleTextRenderingDefault(false);

            //Detect if Font is already installed
            List<System.Drawing.FontFamily> fonts = new List<System.Drawing.FontFamily>(System.Drawing.FontFamily.Families);
            // Only the exact family name "Consolas" counts; matching is case-sensitive, so the
            // files are added only when no such family is listed. AddFontResource returns zero on
            // failure, but the results are not checked, so a missing file still opens the main
            // window; where gdi32 itself is missing (Mono) the step is passed over the same way.
            if (!fonts.Exists(f => f.Name.Equals("Consolas")))
            {
                try
                {
                    // Make font available to GDI+
                    AddFontResource(@"C:\NAlysis\Font\CONSOLA.TTF");
                    AddFontResource(@"C:\NAlysis\Font\CONSOLAB.TTF");
                    AddFontResource(@"C:\NAlysis\Font\CONSOLAI.TTF");
                    AddFontResource(@"C:\NAlysis\Font\CONSOLAZ.TTF");
                }
                catch (Exception) { }
            }

            // Runs after the font step so the form can use the added fonts.
            Application.Run(new MdiParentForm());
        }
    }
}
