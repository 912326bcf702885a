using System;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FootScanner.Tests
{
    /// <summary>
    /// The local database beside the test runner (Application.StartupPath), made anew from
    /// footscan.sql for each test that asks for it.
    /// </summary>
    static class LocalDb
    {
        public static void Reset()
        {
            string path = Path.Combine(Application.StartupPath, "footscan.sdf");
            File.Delete(path);
            File.Create(path).Close();
            using (var con = new SqlCeConnection("Data Source=" + path))
            {
                con.Open();
                new SqlCeCommand(File.ReadAllText(Path.Combine(Application.StartupPath, "footscan.sql")), con).ExecuteNonQuery();
            }
        }

        public static void Run(string sql)
        {
            new Connection().Execute(sql);
        }
    }

    /// <summary>
    /// Runs a step as on a machine whose culture writes 12.5 as 12,5 and December as Dez.
    /// </summary>
    static class Culture
    {
        public static void German(Action step)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try { step(); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }
    }

    /// <summary>
    /// Drives windows from a test: reads their private controls, pumps their messages, and
    /// answers the message boxes they raise.
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Clicks the button with one of these texts on each message box, in order, as it opens.
        /// </summary>
        public static void Answer(params string[] buttons)
        {
            int next = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == buttons[next]);
                    if (button == null) continue;
                    button.PerformClick();
                    if (++next == buttons.Length) timer.Dispose();
                    return;
                }
            };
            timer.Start();
        }
    }
}
