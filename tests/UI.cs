using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Mono's Windows Forms is not safe for forms made on several threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace OLMConverterWizard.Tests
{
    // Drives the real form: reads its private members and answers the message boxes it shows.
    static class UI
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        public static void Set(object form, string name, object value)
        {
            form.GetType().GetField(name, Any).SetValue(form, value);
        }

        public static string Text(int offset)
        {
            Type table = typeof(MainWindow).Assembly.GetType("Resources.StringTable");
            return (string)table.GetMethod("GetString", Any).Invoke(null, new object[] { offset });
        }

        // Runs the test body on the one STA thread that all the tests share: Mono's Windows Forms hands the
        // background workers' completion to the first thread that made a form.
        static readonly System.Collections.Concurrent.BlockingCollection<Action> bodies = new System.Collections.Concurrent.BlockingCollection<Action>();

        static UI()
        {
            // As Program.Main does: no X input method, whose contexts made for message boxes on worker threads crash Mono.
            Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
            var thread = new Thread(() => { foreach (var body in bodies.GetConsumingEnumerable()) body(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            bodies.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                done.Set();
            });
            if (!done.Wait(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("the form did not finish");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        // Calls the action; each message box it shows is answered with the given result. Returns their texts.
        public static List<string> Answer(DialogResult answer, Action action)
        {
            return Answer(answer, texts => action());
        }

        // The same, passing the action the texts answered so far (to wait for one).
        public static List<string> Answer(DialogResult answer, Action<List<string>> action)
        {
            var texts = new List<string>();
            var answered = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                List<Form> forms;
                try { forms = new List<Form>(EnumerateForms()); }
                catch (InvalidOperationException) { return; } // a worker thread opened or closed a form meanwhile
                foreach (Form f in forms)
                {
                    if (f is MainWindow || !f.Modal || !answered.Add(f))
                        continue;
                    var text = f.Text;
                    foreach (Control c in f.Controls)
                        text += "|" + c.Text;
                    foreach (FieldInfo field in f.GetType().GetFields(Any))
                        if (field.FieldType == typeof(string))
                            text += "|" + field.GetValue(f);
                    texts.Add(text);
                    var form = f;
                    if (form.InvokeRequired)
                        form.BeginInvoke(new MethodInvoker(() => form.DialogResult = answer));
                    else
                        form.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(texts); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        public static void Wait(Func<bool> done, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
