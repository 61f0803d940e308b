using System;
using System.Collections.Generic;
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
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;
            Type t = o.GetType();
            while (t.GetField(name, flags) == null)
                t = t.BaseType;
            return (T)t.GetField(name, flags).GetValue(o);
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

        /// <summary>
        /// Closes each modal dialog as a user would, after handing it to answer, so the caller's ShowDialog returns; a dialog
        /// disabled under another one waits until that one is closed.
        /// </summary>
        internal static Timer CloseDialogs(Action<Form> answer = null)
        {
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Enabled).ToList())
                {
                    answer?.Invoke(f);
                    f.Close();
                }
            };
            closer.Start();
            return closer;
        }

        /// <summary>
        /// Answers Mono's own dialogs as a user would: a file dialog is taken to the folder of the next of files, then that file
        /// is typed into its name box and Open/Save pressed; a message box is noted in messages and its first button (Yes, OK)
        /// pressed.
        /// </summary>
        internal static Action<Form> Answer(List<string> messages, params string[] files)
        {
            Queue<string> names = new Queue<string>(files);
            return f =>
            {
                if (f.GetType().Name == "DialogForm" && Field<object>(f, "owner") is FileDialog dialog)
                {
                    string name = names.Dequeue();
                    foreach (string s in new[] { System.IO.Path.GetDirectoryName(name), name })
                    {
                        Field<ComboBox>(dialog, "fileNameComboBox").Text = s;
                        Field<Button>(dialog, "openSaveButton").PerformClick();
                    }
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    messages.Add(Field<string>(f, "msgbox_text"));
                    Field<Button[]>(f, "buttons")[0].PerformClick();
                }
            };
        }

        /// <summary>Opens the selector and its NCORDER application, as a user does.</summary>
        internal static MdiParentForm OpenNCorder()
        {
            MdiParentForm selector = new MdiParentForm();
            selector.Show();
            Field<Button>(selector, "button36").PerformClick();
            Pump(() => Field<GUI.Form1>(selector, "childForm").MainChildFormIsOpen);
            return selector;
        }

        // The selector's NCORDER button opens the main window with the NCorder application's tabs and menus (the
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
                Assert.DoesNotContain(Field<ToolStripMenuItem>(child, "helpToolStripMenuItem"), Field<MenuStrip>(selector, "menuStrip1").Items.Cast<ToolStripItem>());
            }
        }

        // Options > FW Update auto/man > Manual checks the Terminal tab's Manual radio; the tab's Auto radio then shows as the
        // menu's Auto, with the tab's button back to "FW Update".
        [Fact]
        public void FirmwareUpdateMenuAndRadiosAgree()
        {
            using (new RunFolder())
            using (CloseDialogs())
            using (MdiParentForm selector = OpenNCorder())
            {
                GUI.Form1 child = Field<GUI.Form1>(selector, "childForm");
                ToolStripMenuItem manual = Field<ToolStripMenuItem>(selector, "manualToolStripMenuItem");
                manual.PerformClick();
                Assert.True(Field<RadioButton>(child, "radioButton2").Checked);
                Field<RadioButton>(child, "radioButton1").PerformClick();
                Field<ToolStripMenuItem>(selector, "fWUpdateAutomanToolStripMenuItem").PerformClick();
                Assert.False(manual.Checked);
                Assert.Equal("FW Update", Field<Button>(child, "FwUpdateBtn").Text);
            }
        }
    }
}
