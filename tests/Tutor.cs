using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Windows.Forms;
using IsolatedStorage;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelmeRix.Tests
{
    /// <summary>
    /// Starts Form1 as Program.Main does, on the five pairs of the shipped db.mdb and on fresh
    /// settings, and reaches the members that the user reaches through the tray.
    /// </summary>
    public abstract class Tutor : IDisposable
    {
        private List<Form1> started = new List<Form1>();

        protected Form1 Start(bool langChoosed = true)
        {
            Sql("DELETE FROM tVoc; DELETE FROM sqlite_sequence; INSERT INTO tVoc (Word1, Word2) VALUES " +
                "('apple','яблоко'),('house','дом'),('water','вода'),('book','книга'),('sun','солнце')");
            IsolatedStorageFile.Remove(IsolatedStorageScope.User);
            ConfigurationManager config = Settings();
            config.Write("LangChoosed", Convert.ToString(langChoosed));
            config.Persist();
            return Restart();
        }

        /// <summary>
        /// Starts a new Form1 on the settings and words as they are.
        /// </summary>
        protected Form1 Restart()
        {
            Form1 f = new Form1();
            started.Add(f);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Mono's NotifyIcon does not join the container that Form1 disposes.
        /// </summary>
        public void Dispose()
        {
            foreach (Form1 f in started)
            {
                f.notifyIcon1.Dispose();
                f.Dispose();
            }
        }

        public static ConfigurationManager Settings()
        {
            return ConfigurationManager.GetConfigurationManager(Application.ProductName);
        }

        public static object Sql(string text, string word = "")
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Application.StartupPath + "/db.mdb"))
            {
                conn.Open();
                SqliteCommand cmd = conn.CreateCommand();
                cmd.CommandText = text;
                cmd.Parameters.AddWithValue("@word", word);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The translation that db.mdb holds for a word, or the word for a translation.
        /// </summary>
        public static string Other(string word)
        {
            return (string)Sql("SELECT Word2 FROM tVoc WHERE Word1 = @word UNION SELECT Word1 FROM tVoc WHERE Word2 = @word", word);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static ToolStripMenuItem Item(Form1 f, string name)
        {
            return Get<ToolStripMenuItem>(f, name);
        }

        public static void Menu(Form1 f, string name)
        {
            Item(f, name).PerformClick();
            Application.DoEvents();
        }

        public static void LeftClick(Form1 f)
        {
            Call(f, "notifyIcon1_MouseUp", f.notifyIcon1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Application.DoEvents();
        }

        /// <summary>
        /// Does what the user does and closes each message box that it shows; returns how many.
        /// </summary>
        public static int Messages(Action act)
        {
            int shown = 0;
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += delegate
            {
                foreach (Form box in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                    if (box.Modal)
                    {
                        shown++;
                        box.Close();
                    }
            };
            closer.Start();
            act();
            closer.Dispose();
            return shown;
        }

        public static void Tick(Timer timer)
        {
            Call(timer, "OnTick", EventArgs.Empty);
        }
    }
}
