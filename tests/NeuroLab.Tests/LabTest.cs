using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NL.Tests
{
    /// <summary>
    /// Each test starts with no networks, no config and no data sets, and may open the lab.
    /// </summary>
    public abstract class LabTest : IDisposable
    {
        protected static readonly string NetworkPath = Path.Combine(Application.UserAppDataPath, "NeuroLab");
        protected static readonly string DataPath = Path.Combine(Application.UserAppDataPath, "Data");
        private readonly List<Form> _forms = new List<Form>();

        protected LabTest()
        {
            foreach (string folder in new[] { NetworkPath, DataPath })
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        public void Dispose()
        {
            _forms.ForEach(f => f.Dispose());
        }

        protected T Show<T>(T form) where T : Form
        {
            _forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected NeuroLabForm OpenLab()
        {
            return Show(new NeuroLabForm());
        }

        protected static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        protected static void Click(object target, string field)
        {
            Get<ToolStripItem>(target, field).PerformClick();
            Application.DoEvents();
        }

        protected static void Select(NeuroLabForm lab, int index)
        {
            ListView list = Get<ListView>(lab, "lsvNetworks");
            list.SelectedIndices.Clear();
            list.Items[index].Selected = true;
            typeof(NeuroLabForm).GetMethod("lsvNetworks_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lab, new object[] { list, EventArgs.Empty });
        }

        protected static string[] Items(NeuroLabForm lab)
        {
            return Get<ListView>(lab, "lsvNetworks").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Writes a data set's SYMBOL.csv: a random walk of daily bars with a header line.
        /// </summary>
        protected static void WriteSymbol(string dataSet, string symbol, int count, int seed)
        {
            Random random = new Random(seed);
            Directory.CreateDirectory(Path.Combine(DataPath, dataSet));
            List<string> lines = new List<string> { "Date,Open,High,Low,Close,Volume" };
            double close = 100;
            for (int i = 0; i < count; i++)
            {
                double open = close;
                close = open * (1 + (random.NextDouble() - 0.49) * 0.04);
                lines.Add(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd},{1:F2},{2:F2},{3:F2},{4:F2},{5}",
                    new DateTime(2020, 1, 1).AddDays(i), open, Math.Max(open, close) * 1.01, Math.Min(open, close) * 0.99, close,
                    random.Next(100000, 1000000)));
            }
            File.WriteAllLines(Path.Combine(DataPath, dataSet, symbol + ".csv"), lines);
        }

        /// <summary>
        /// Opens the lab on one data set of one symbol and selects the symbol for training.
        /// </summary>
        protected NeuroLabForm OpenLabOnSymbol()
        {
            WriteSymbol("Stocks", "AAA", 600, 1);
            NeuroLabForm lab = OpenLab();
            TreeView tree = Get<TreeView>(Get<object>(lab, "ctrlTrainingData"), "trvDatasources");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            return lab;
        }

        /// <summary>
        /// Applies the training set, begins training and stops it after the given epoch.
        /// </summary>
        protected static void ApplyAndTrain(NeuroLabForm lab, int epochs)
        {
            Click(lab, "tsbApplyTrainingSet");
            TrainUntil(lab, "tsbTraining", epochs);
        }

        /// <summary>
        /// Clicks the button and stops training at the end of the given epoch or, when the
        /// network is new, of the first epoch after it is reached, as a user's click on Stop does
        /// while an epoch's graph is drawn; stopping, where given, takes the place of that click
        /// at the end of each epoch from then on. Gives the epochs seen.
        /// </summary>
        protected static List<int> TrainUntil(NeuroLabForm lab, string button, int epoch, Action stopping = null)
        {
            List<int> epochs = new List<int>();
            Network network = null;
            Network.EndEpochEventHandler stop = (s, e) =>
            {
                epochs.Add(e.Iteration);
                if (e.Iteration >= epoch)
                    (stopping ?? (() => Click(lab, "tsbStop")))();
            };
            Action attach = () =>
            {
                network = NeuroLabForm.Train.Network;
                network.EndEpoch += stop;
            };
            if (NeuroLabForm.Train.Network != null)
                attach();
            using (Timer timer = new Timer { Interval = 1 })
            {
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    if (network == null)
                        attach();
                };
                timer.Start();
                Click(lab, button);
            }
            network.EndEpoch -= stop;
            return epochs;
        }

        /// <summary>
        /// Answers the modal windows that open, in order, and keeps what each showed. A window
        /// with no answer left is cancelled, so no test waits on it.
        /// </summary>
        protected sealed class Modals : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            private readonly Queue<Action<Form>> _answers;
            private readonly HashSet<Form> _seen = new HashSet<Form>();
            private readonly Timer _timer = new Timer { Interval = 20 };

            public Modals(params Action<Form>[] answers)
            {
                _answers = new Queue<Action<Form>>(answers);
                _timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && _seen.Add(f)).ToList())
                    {
                        Texts.Add(TextOf(form));
                        if (_answers.Count > 0)
                            _answers.Dequeue()(form);
                        else
                            form.DialogResult = DialogResult.Cancel;
                    }
                };
                _timer.Start();
            }

            public static Action<Form> Reply(DialogResult result)
            {
                return f => f.DialogResult = result;
            }

            public static Action<Form> Name(string name)
            {
                return f =>
                {
                    f.Controls.OfType<TextBox>().Single().Text = name;
                    f.DialogResult = DialogResult.OK;
                };
            }

            /// <summary>
            /// A message box's message, else the labels of the window.
            /// </summary>
            private static string TextOf(Form form)
            {
                FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (message != null)
                    return (string)message.GetValue(form);
                return string.Join(" ", form.Controls.OfType<Label>().Select(l => l.Text));
            }

            public void Dispose()
            {
                _timer.Dispose();
            }
        }
    }
}
