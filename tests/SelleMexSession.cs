using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using selleMex;
using uPLibrary.Networking.M2Mqtt;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// Runs selleMex's Program.Main on the tests' UI thread, answers the modal dialogs it opens
    /// from a WinForms timer, and plays the mms-stack service's side of the MQTT conversation.
    /// </summary>
    public sealed class SelleMexSession : IDisposable
    {
        public static readonly string SettingsFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Selmeria", "mxHsrPrp", "mxhsrprp.ini");

        public FormMain Form;
        public readonly List<string> Messages = new List<string>();
        private readonly BlockingCollection<string> requests = new BlockingCollection<string>();
        private readonly ConcurrentQueue<Action<Form>> answers = new ConcurrentQueue<Action<Form>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly MqttClient service = new MqttClient("127.0.0.1");
        private readonly ManualResetEvent ended = new ManualResetEvent(false);

        /// <summary>
        /// Every session runs on this one thread: Mono's WinForms synchronization context posts to
        /// the thread that first installed it, and the program's refresh worker reports through it.
        /// </summary>
        private static readonly BlockingCollection<Action> Ui = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public SelleMexSession(string settings = "")
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllText(SettingsFile, settings);
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

            service.MqttMsgPublishReceived += (sender, e) => requests.Add(Encoding.UTF8.GetString(e.Message));
            service.Connect(Guid.NewGuid().ToString());
            service.Subscribe(new[] { "/mxhsrprp/host" }, new byte[] { 1 });

            ManualResetEvent shown = new ManualResetEvent(false);
            Ui.Add(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    Form = Form ?? Application.OpenForms.OfType<FormMain>().FirstOrDefault();
                    if (Form != null)
                        shown.Set();
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f));
                    Action<Form> answer;
                    if (top != null && answers.TryDequeue(out answer))
                    {
                        // Answered from the message queue rather than inside the tick, so the
                        // timer can answer the dialogs that this answer opens in turn.
                        answered.Add(top);
                        top.BeginInvoke(answer, top);
                    }
                };
                timer.Start();
                typeof(FormMain).Assembly.EntryPoint.Invoke(null, null);
                timer.Dispose();
                ended.Set();
            });
            Assert.True(shown.WaitOne(20000), "the main window did not open");
        }

        /// <summary>The program's own connection to the broker.</summary>
        public MqttClient Client
        {
            get { return (MqttClient)typeof(FormMain).GetField("mqttClient", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form); }
        }

        public bool Ended
        {
            get { return ended.WaitOne(5000); }
        }

        /// <summary>
        /// Clicks a menu item, given by its path of texts, and returns once the click and every
        /// dialog it opened are done; the answers are given to those dialogs in turn.
        /// </summary>
        public void Click(string[] menuPath, params Action<Form>[] dialogAnswers)
        {
            foreach (Action<Form> answer in dialogAnswers)
                answers.Enqueue(answer);
            Form.Invoke(new Action(() =>
            {
                ToolStripItemCollection items = Form.MainMenuStrip.Items;
                ToolStripMenuItem item = null;
                foreach (string text in menuPath)
                {
                    item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                    items = item.DropDownItems;
                }
                item.PerformClick();
            }));
            Assert.True(answers.IsEmpty, "a dialog that was expected did not open");
        }

        /// <summary>Answers a message box with a button, keeping its text in Messages.</summary>
        public Action<Form> Press(string button)
        {
            return dialog =>
            {
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                    Messages.Add((string)text.GetValue(dialog));
                ClickButton(dialog, button);
            };
        }

        /// <summary>Answers a file dialog with a file name and its Open or Save button.</summary>
        public static Action<Form> ChooseFile(string fileName, string button)
        {
            return dialog =>
            {
                Find<ComboBox>(dialog).Single(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = fileName;
                ClickButton(dialog, button);
            };
        }

        public static void ClickButton(Control dialog, string text)
        {
            Find<Button>(dialog).First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        public static T Control<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T found in Find<T>(child))
                    yield return found;
            }
        }

        public T OnUi<T>(Func<DataGridView, T> read)
        {
            return (T)Form.Invoke(new Func<T>(() => read(Find<DataGridView>(Form).Single())));
        }

        public void Publish(params string[] messages)
        {
            foreach (string message in messages)
                service.Publish("/mxhsrprp/result", Encoding.UTF8.GetBytes(message));
        }

        /// <summary>Waits for the program to publish the message; returns what came before it.</summary>
        public List<string> Expect(string message)
        {
            List<string> before = new List<string>();
            string request;
            while (requests.TryTake(out request, 5000))
            {
                if (request == message)
                    return before;
                before.Add(request);
            }
            throw new Xunit.Sdk.XunitException(string.Format("\"{0}\" was not published; got: {1}", message, string.Join(" | ", before)));
        }

        /// <summary>Everything the program published within the next half second.</summary>
        public List<string> Published()
        {
            Thread.Sleep(500);
            List<string> all = new List<string>();
            string request;
            while (requests.TryTake(out request))
                all.Add(request);
            return all;
        }

        /// <summary>
        /// Answers the start-up requests with the given settings replies and then the Redbox list,
        /// and returns once the program has taken them all, which it shows by asking for the
        /// counters.
        /// </summary>
        public void Serve(string ips, params string[] settingsReplies)
        {
            Expect("0,GetIPs,0");
            Publish(settingsReplies);
            Publish("0,GetIPs," + ips);
            Expect("0,RefreshAllDevCnt,0");
        }

        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        public void Dispose()
        {
            if (!ended.WaitOne(0) && Form != null)
                Form.Invoke(new Action(Form.Close));
            ended.WaitOne(5000);
            // Under Mono, Application.Exit closes the window without FormClosed, so the program's
            // connection would stay open and answer the next test's messages.
            if (Client.IsConnected)
                Client.Disconnect();
            service.Disconnect();
        }
    }
}
