using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Runs Windows Forms code on a thread of its own and answers every window that it shows, so that
    /// no test waits on a dialog. Code that reads Application.StartupPath runs through this assembly's
    /// Main, in a process of its own started in a copy of the build output.
    /// </summary>
    public static class Windows
    {
        /// <summary>
        /// Runs the action and returns a line for each window that it showed (type, caption, a
        /// message box's message, the visible cells of a grid); a modal window gets the answer, any
        /// other is closed. An exception that the action throws, or that a handler routes to
        /// Application.ThreadException, ends the list as "threw", its type and its stack trace.
        /// </summary>
        public static List<string> Answer(Action action, DialogResult answer)
        {
            var seen = new List<string>();
            var answered = new HashSet<Form>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && answered.Add(f)).ToArray())
                    {
                        seen.Add(Describe(form));
                        if (form.Modal)
                        {
                            form.DialogResult = answer;
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                };
                ThreadExceptionEventHandler routed = (sender, e) => error = error ?? e.Exception;
                Application.ThreadException += routed;
                timer.Start();
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = error ?? (e is TargetInvocationException ? e.InnerException : e);
                }
                timer.Dispose();
                Application.ThreadException -= routed;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                seen.Add("threw " + error.GetType().Name + " " + error.StackTrace.Replace('\n', ' '));
            }
            return seen;
        }

        /// <summary>Raises a control's Click event, as a click on it does.</summary>
        public static void Click(Control form, string name)
        {
            Control control = form.Controls.Find(name, true).Single();
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        static string Describe(Form form)
        {
            string text = form.GetType().Name + ": " + form.Text;
            // Mono's message box keeps its message in this field.
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (message != null)
            {
                text += " " + message.GetValue(form);
            }
            foreach (DataGridView grid in form.Controls.OfType<DataGridView>())
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    text += " [" + string.Join(", ", row.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible)
                        .Select(c => c.OwningColumn.HeaderText + "=" + c.Value)) + "]";
                }
            }
            return text;
        }

        /// <summary>A new folder holding a copy of the build output: the program's start folder.</summary>
        public static string NewStartFolder()
        {
            string output = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "fenlaTia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(output))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            return folder;
        }

        /// <summary>Runs Main below in the start folder, under Mono, and returns what Answer saw there.</summary>
        public static List<string> RunApart(string folder, DialogResult answer, params string[] scenario)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "Tests.exe") + "\" " + answer + " " + string.Join(" ", scenario));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
        }

        /// <summary>
        /// The scenarios that RunApart starts: "start" runs the program's Main, "second" runs it while
        /// another instance holds the single-instance mutex, "update URL" runs AutoUpdater.Update, "restore FILE"
        /// clicks OK in Data_RestoreFrm with that backup file.
        /// </summary>
        static void Main(string[] args)
        {
            var answer = (DialogResult)Enum.Parse(typeof(DialogResult), args[0]);
            MethodInfo programMain = typeof(fenlaTia.Form1).Assembly.GetType("fenlaTia.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Action action;
            if (args[1] == "update")
            {
                action = () => new fenlaTia.AutoUpdater().Update(args[2]);
            }
            else if (args[1] == "restore")
            {
                action = () =>
                {
                    var restore = new fenlaTia.Data_RestoreFrm();
                    restore.Controls.Find("txtpath", true)[0].Text = args[2];
                    Click(restore, "btn_ok");
                    Console.WriteLine(restore.IsDisposed ? "closed" : "open");
                };
            }
            else
            {
                action = () =>
                {
                    Mutex other = args[1] == "second" ? new Mutex(true, Application.ProductName) : null;
                    programMain.Invoke(null, null);
                    GC.KeepAlive(other);
                };
            }
            Answer(action, answer).ForEach(Console.WriteLine);
        }
    }
}
