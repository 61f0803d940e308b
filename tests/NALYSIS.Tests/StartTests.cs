using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NALYSIS.Tests
{
    public class StartTests
    {
        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        internal static void Pump(Func<bool> done, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Closes each modal dialog as a user would, after handing it to answer, so the caller's ShowDialog returns.</summary>
        internal static Timer CloseDialogs(Action<Form> answer = null)
        {
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    answer?.Invoke(f);
                    f.Close();
                }
            };
            closer.Start();
            return closer;
        }

        // J1: the selector's NCORDER button opens the main window with the NCorder application's tabs and menus (the
        // commport dialog it opens at start is closed).
        [Fact]
        public void NCorderButtonOpensItsApplicationWindow()
        {
            using (new RunFolder())
            using (CloseDialogs())
            using (MdiParentForm selector = new MdiParentForm())
            {
                selector.Show();
                Field<Button>(selector, "button36").PerformClick();
                GUI.Form1 child = Field<GUI.Form1>(selector, "childForm");
                Pump(() => child.MainChildFormIsOpen);
                Assert.Same(selector, child.MdiParent);
                TabControl tabs = Field<TabControl>(child, "tabControl1");
                Assert.Equal(new[] { "Terminal", "NCorder", "Diagnostic" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                Assert.True(Field<MenuStrip>(selector, "menuStrip1").Visible);
                Assert.True(Field<ToolStripMenuItem>(selector, "processToolStripMenuItem").Available);
            }
        }
    }
}
