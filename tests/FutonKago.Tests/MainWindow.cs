using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Dorlevel;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Forms;

namespace FutonKago.Tests
{
    // The main window as Program creates it behind the licence check, and what the tests reach inside it.
    static class MainWindow
    {
        public static MainForm Start(bool realtime = false)
        {
            // Properties.Settings is internal; its stored value is what the program reads at start.
            var settings = typeof(MainForm).Assembly.GetType("Dorlevel.Applications.FutonKago.Forms.Properties.Settings").GetProperty("Default").GetValue(null);
            ((System.Configuration.ApplicationSettingsBase)settings)["RealtimeCalculation"] = realtime;
            var f = new MainForm();
            // Shown opens the first command-line argument (file association); under the test runner that is the test assembly, which it refuses with a message.
            Answering(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        // Raises a control's protected event method (OnMouseDown, OnKeyDown ...) as a user's input does.
        public static void Raise(Control c, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });

        public static FutonKagoApplicationData App(MainForm f) => Get<SharedObject<FutonKagoApplicationData>>(f, "_applicationData").Value;
        public static ApplicationFileData FileData(MainForm f) => Get<SharedObject<ApplicationFileData>>(f, "_applicationFileData").Value;
        public static ChildFormManager Manager(MainForm f) => Get<ChildFormManager>(f, "_childFormManager");

        // Runs act; every modal window open meanwhile is handed to answer.
        public static void Answering(Action act, Action<Form> answer)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (var w in Application.OpenForms.Cast<Form>().Where(w => w.Modal && w.Visible).ToArray()) answer(w); };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
        }

        // Answers every modal window act opens (message boxes, dialogs); returns their texts or type names.
        public static List<string> Answering(Action act, DialogResult answer = DialogResult.Cancel)
        {
            var seen = new List<string>();
            Answering(act, w =>
            {
                var text = w.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(text != null ? (string)text.GetValue(w) : w.GetType().Name);
                w.DialogResult = answer;
            });
            return seen;
        }
    }

    // A serializable type outside the program's data, written as a whole file; Read tells whether a reader of that file built it.
    [Serializable]
    public class ForeignObject
    {
        public static bool Read;

        [OnDeserialized]
        void OnRead(StreamingContext context) => Read = true;

        public static void WriteTo(string path)
        {
            Read = false;
            using (var stream = File.Create(path)) new BinaryFormatter().Serialize(stream, new ForeignObject());
        }
    }
}
