using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BelmeTor.Tests
{
    /// <summary>
    /// Drives the Data-Source Manager's forms on the test thread: pumps their messages, presses
    /// their buttons, and closes the dialogs they open (message boxes, file pickers, ...),
    /// recording each one's type and texts.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Closed = new List<string>();
        static System.Windows.Forms.Timer closer;

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Every 100 ms closes the forms that are not to stay open (keep), while any modal loop runs.
        /// </summary>
        public static void CloseDialogsExcept(params Form[] keep)
        {
            closer?.Dispose();
            closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (keep.Contains(form) || !form.Visible || form.GetType().Name == "Spinner")
                        continue;
                    Closed.Add(form.GetType().Name + ": " + Texts(form));
                    form.Close();
                }
            };
            closer.Start();
        }

        /// <summary>
        /// What one test leaves to the next goes: the closer, the records, every open form (disposed, so no closing
        /// handler asks anything), the login and the wizard's state.
        /// </summary>
        public static void Reset()
        {
            closer?.Dispose();
            closer = null;
            Closed.Clear();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                if (form.InvokeRequired)
                    form.BeginInvoke((Action)form.Dispose);
                else
                    form.Dispose();
            Common.LOGGED_IN = false;
            CommonFunctions.ReinitializeVariables();
            CommonVariables.IS_EDIT_MODE_ON = false;
            CommonVariables.ACTION_COMPLETED = true;
        }

        /// <summary>The form's caption and every string it holds in its fields and controls.</summary>
        public static string Texts(Form form)
        {
            List<string> texts = new List<string> { form.Text };
            for (Type type = form.GetType(); type != null && type != typeof(Form); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (field.FieldType == typeof(string))
                        texts.Add((string)field.GetValue(form));
            return string.Join(" | ", texts.Where(t => !string.IsNullOrEmpty(t)));
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Sets one of the program's settings (BelmeTor.Properties.Settings) for this run.</summary>
        public static void Setting(string name, string value)
        {
            Type settings = typeof(LoginScreen).Assembly.GetType("BelmeTor.Properties.Settings");
            object instance = settings.GetProperty("Default").GetValue(null);
            ((System.Configuration.ApplicationSettingsBase)instance)[name] = value;
        }
    }
}
