/*
 * Loads network definitions from XML files in the data folder into a list and shows the selected
 * one across six child controls. It runs the input and output scripts to build training data,
 * checks the data, trains, and writes the network back to disk. State is shared through the static
 * Train (the applied training set, or null when none is applied), CurrentNetwork, _currentIndex,
 * _isTraining and _saveDisable. Apply Training Set must succeed before training starts, and
 * switching networks or unlocking sets Train back to null. Every lock, training and pause state
 * change is passed to all controls in _ctrls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using NL.Properties;
using WealthLab;

namespace NL
{
    public partial class NeuroLabForm : Form
    {
        #region private variables,properties and method

        /// <summary>
        /// Used as the caption of every message box raised here and as the prefix of the window
        /// title, as in "Neuro-Lab® - Patterns".
        /// </summary>
        internal const string APP_NAME = "Neuro-Lab®";

        /// <summary>
        /// Loaded once in the constructor and written back in the FormClosing handler.
        /// </summary>
        public static NeuroLabConfig Config { get; private set; }
        /// <summary>
        /// Set only by SetCurrentNetwork and cleared by Delete. It is null while the list is empty
        /// or before the first selection, and every prompt helper checks for that.
        /// </summary>
        public NeuralNetwork CurrentNetwork { get; private set; }

        /// <summary>
        /// These read the editors directly, so they reflect unsaved edits, not the values stored in
        /// CurrentNetwork.
        /// </summary>
        public string InputScript { get { return ctrlInputScript.Script; } }
        public string OutputScript { get { return ctrlOutputScript.Script; } }
        public DataSelection DataSelection { get { return ctrlTrainingData.DataSelection; } }

        /// <summary>
        /// Filled once by InitializeControls. Every broadcast (Clear, lock, training, pause,
        /// BeforeClose) goes through this list, so a control left out of it would not follow state
        /// changes.
        /// </summary>
        private readonly List<BaseControl> _ctrls = new List<BaseControl>(); 
        /// <summary>
        /// True only while SearchNetworks loads files, so that Save does nothing during loading.
        /// </summary>
        private bool _saveDisable;
        /// <summary>
        /// Replaced by ExecuteScripts and set to null on a network switch, on unlock, or when
        /// verification fails. ctrlGraph_GoTraining treats null as "training set not applied".
        /// </summary>
        internal static Train Train;
        /// <summary>
        /// List index of CurrentNetwork. It is used to restore the selection after a cancelled
        /// switch and to update that item's icon.
        /// </summary>
        private int _currentIndex;
        /// <summary>
        /// Set by GoTraining and ctrlGraph_ContinueTraining, cleared by StopTraining. New, Delete,
        /// list clicks and closing ask before interrupting while it is true.
        /// </summary>
        private bool _isTraining;

        #endregion

        public NeuroLabForm()
        {
            // Must come first, because every later step uses designer-created controls.
            InitializeComponent();

            // Runs before SearchNetworks, so sample files seeded on first run are already on disk
            // when the list is filled.
            CreateDefaultNetworks();

            Config = NeuroLabConfig.Deserialize();

            InitializeControls();

            // Loads every readable network into the list with saving suppressed. The status label
            // is then cleared of its designer text.
            SearchNetworks();
            tslInfo.Text = "";

            // With no saved networks nothing is selected, CurrentNetwork stays null and the
            // controls keep their designer defaults.
            if (lsvNetworks.Items.Count > 0)
            {
                lsvNetworks.Items[0].Selected = true;
                SetCurrentNetwork(lsvNetworks.Items[0].Tag as NeuralNetwork);
            }

            // Keeps the single column 10 pixels narrower than the list, so a 190-pixel list gives
            // the designer's 160. lsvNetworks_Resize repeats this.
            clmNetworks.Width = lsvNetworks.Width - 10;

            // Anchored here so the three data pages stretch with their tab pages; the designer
            // gives them only a location and size.
            ctrlTrainingData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ctrlGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ctrlEvaluate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Hands this form to each control, fills the data source lists, and routes the child
        /// controls' events to the handlers here.
        /// </summary>
        private void InitializeControls()
        {
            _ctrls.Add(ctrlTopology);
            _ctrls.Add(ctrlInputScript);
            _ctrls.Add(ctrlOutputScript);
            _ctrls.Add(ctrlTrainingData);
            _ctrls.Add(ctrlGraph);
            _ctrls.Add(ctrlEvaluate);

            _ctrls.ForEach(p => p.Initialize(this));
            ctrlTrainingData.ShowDataSources();

            ctrlTrainingData.ApplyTrainingSet += ctrlTrainingData_ApplyTrainingSet;
            ctrlGraph.GoTraining += ctrlGraph_GoTraining;
            ctrlGraph.StopTraining += ctrlGraph_StopTraining;
            // AutoStop shares the stop handler, so an automatic stop locks and saves the network
            // exactly like a manual stop.
            ctrlGraph.AutoStop += ctrlGraph_StopTraining;
            ctrlGraph.ContinueTraining += ctrlGraph_ContinueTraining;
            ctrlEvaluate.ShowDataSources();
        }


        /// <summary>
        /// Resumes the existing Train and its network without normalizing again or building a new
        /// Network, so the weights reached before the pause are kept.
        /// </summary>
        private void ctrlGraph_ContinueTraining(object sender, EventArgs e)
        {
            _isTraining = true;
            _ctrls.ForEach(p => p.SetEnabledWhenTraining());
            Train.ContinueTraining();
        }

        /// <summary>
        /// The controls switch to the pause state first. The network is then flagged stopped and
        /// CurrentNetwork is marked trained before Save, so the file records it as trained. Last,
        /// its list item gets image 0 (lock.png) and Unlock is enabled.
        /// </summary>
        private void StopTraining()
        {
            _ctrls.ForEach(p => p.SetEnabledWhenTrainingPause());
            Train.Network.IsStopped = true;
            CurrentNetwork.IsTrained = true;
            Save();
            _isTraining = false;
            lsvNetworks.Items[_currentIndex].ImageIndex = 0;
            tsbUnlock.Enabled = mniUnlock.Enabled = true;
        }

        private void ctrlGraph_StopTraining(object sender, EventArgs e)
        {
            StopTraining();
        }

        /// <summary>
        /// Which training data must exist depends on the mode. Symbol mode needs the single
        /// InputNL/OutputNL, and other modes need the per-symbol lists. In either case Apply
        /// Training Set has to run first.
        /// </summary>
        private void ctrlGraph_GoTraining(object sender, EventArgs e)
        {
            if (ctrlTrainingData.TrainingMode == TrainingMode.Symbol)
            {
                if (Train == null || Train.InputNL == null || Train.OutputNL == null)
                {
                    ShowMessageBox("First Apply the Training Set. This Re-Loads the Training Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                if (Train == null || Train.InputsNL == null || Train.OutputsNL == null)
                {
                    ShowMessageBox("First Apply the Training Set. This Re-Loads the Training Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The controls are disabled and the graph is cleared before GoTraining builds a new
            // network, so the new run's curve does not mix with an old one.
            _ctrls.ForEach(p => p.SetEnabledWhenTraining());
            ctrlGraph.Clear();
            tslInfo.Text = "";

            GoTraining();
        }

        /// <summary>
        /// Both overloads write relative to the data folder. StreamWriter and FileMode.Create both
        /// overwrite a file that already exists.
        /// </summary>
        private void CreateFile(string fileName, string text)
        {
            fileName = Utils.GetDataPath() + fileName;
            using (TextWriter tw = new StreamWriter(fileName))
            {
                tw.Write(text);
            }
        }

        private void CreateFile(string fileName, byte[] bytes)
        {
            fileName = Utils.GetDataPath() + fileName;
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Leftover .ann files in the data folder are deleted; the network files and the config in
        /// it are kept.
        /// </summary>
        private void CreateDefaultNetworks()
        {
            if (Utils.CheckDataPath())
            {
                // Only *.ann files are removed; the XML network definitions are left in place.
                string[] fileNames = Directory.GetFiles(Utils.GetDataPath(), "*.ann");
                foreach (string fileName in fileNames)
                    File.Delete(fileName);
            }

            // This runs only when the data folder is missing, at first run. It seeds three sample
            // networks from embedded resources.
            if (!Utils.CheckDataPath())
            {
                CreateFile("RSI Periods.xml", Resources.RSI_Periods1);
                CreateFile("Broad Markets.xml", Resources.Broad_Markets);
                CreateFile("Patterns.xml", Resources.Patterns);
            }
        }

        /// <summary>
        /// Adds one list item per readable .xml file. An exception stops the loop and shows its
        /// message, and any items already added stay. The finally block turns saving back on even
        /// after an error.
        /// </summary>
        private void SearchNetworks()
        {
            _saveDisable = true;
            try
            {
                string[] fileNames = Directory.GetFiles(Utils.GetDataPath(), "*.xml");
                foreach (string fileName in fileNames)
                {
                    string path = Path.GetDirectoryName(fileName);
                    path += Path.DirectorySeparatorChar;
                    path += Path.GetFileNameWithoutExtension(fileName);
                    // Deserialize takes the path without its extension, so the ".xml" is stripped
                    // here and rebuilt from the folder and the bare file name. An unreadable file
                    // gives null and is left out of the list.
                    NeuralNetwork network = NeuralNetwork.Deserialize(path);
                    if (network != null)
                        AddNetworkToListView(network);
                }
            }
            catch (Exception ex)
            {
                ShowMessageBox(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                _saveDisable = false;
            }
        }

        /// <summary>
        /// Passing this as owner keeps the box modal to the form.
        /// </summary>
        private DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, APP_NAME, buttons, icon);
        }

        /// <summary>
        /// Builds the list from the item Tags in list order. Every Tag is cast to NeuralNetwork, so
        /// an item with another Tag would throw.
        /// </summary>
        private List<NeuralNetwork> Networks()
        {
            List<NeuralNetwork> listNetwork = new List<NeuralNetwork>();
            foreach (ListViewItem item in lsvNetworks.Items)
            {
                listNetwork.Add((NeuralNetwork)item.Tag);
            }

            return listNetwork;
        }

        /// <summary>
        /// New and Save As both refuse a name already in the list, with this warning.
        /// </summary>
        private bool NameExists(string name)
        {
            // Names are compared with ==, which is exact and case-sensitive, so "Patterns" and
            // "patterns" are treated as different names.
            if (Networks().Count(p => p.Name == name) == 0)
                return false;
            ShowMessageBox("A Neural Network with this name already exists.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        /// <summary>
        /// An empty name is ignored without a message. The new network is serialized before it is
        /// added, so a write failure leaves the list unchanged.
        /// </summary>
        private void NewNeuralNetworks()
        {
            using (NetworkForm frmNewNetwork = new NetworkForm())
            {
                if (frmNewNetwork.ShowDialog(this) == DialogResult.OK)
                {
                    if (frmNewNetwork.NetworkName != string.Empty)
                    {
                        if (NameExists(frmNewNetwork.NetworkName))
                            return;

                        var network = new NeuralNetwork(frmNewNetwork.NetworkName);
                        try
                        {
                            network.Serialize();
                        }
                        catch (Exception ex)
                        {
                            ShowMessageBox(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        AddNetworkToListView(network).Selected = true;
                        SetCurrentNetwork(network);
                    }
                }
            }
        }

        private ListViewItem AddNetworkToListView(NeuralNetwork neuralNetwork)
        {
            // Image 0 is lock.png for trained networks and 1 is bullet3_blue.png for untrained
            // ones, following the key names set on imgLsv.
            ListViewItem item = new ListViewItem(neuralNetwork.Name)
                                    {
                                        Tag = neuralNetwork, ImageIndex = (neuralNetwork.IsTrained) ? 0 : 1
                                    };
            lsvNetworks.Items.Add(item);
            return item;
        }

        #region Execute Scripts

        /// <summary>
        /// The two overloads differ only in whether a Bars series is passed. Both copy the compile
        /// errors and the runtime error into the editor control so they appear next to the script,
        /// and both return true only when the executor reported no errors.
        /// </summary>
        private bool ExecuteScript(Train train, Bars bars, DataSource dataSource, string text, ScriptType scriptType, ScriptControl control)
        {
            ScriptExecutor executor = train.ExecuteScript(bars, dataSource, text, scriptType);
            control.Errors = executor.Errors;
            control.RuntimeError = executor.RuntimeError;

            return !executor.HasErrors;
        }

        private bool ExecuteScript(Train train, DataSource dataSource, string script, ScriptType scriptType, 
                                                                                            ScriptControl control)
        {
            ScriptExecutor executor = train.ExecuteScript(dataSource, script, scriptType);
            control.Errors = executor.Errors;
            control.RuntimeError = executor.RuntimeError;

            return !executor.HasErrors;
        }

        /// <summary>
        /// Always replaces the static Train with a new one before running the scripts. In
        /// Datasource mode both scripts run over the selected data source; otherwise they run over
        /// the selected bars, or over null bars when onlyCompile is set. The output script runs
        /// even when the input script fails, so both editors show their errors. Example: input
        /// succeeds, output fails, giving one warning and false.
        /// </summary>
        private bool ExecuteScripts(bool onlyCompile)
        {
            Train = new Train();
            Train.ProgressExecute += Train_ProgressExecute;

            bool success = true;
            if (ctrlTrainingData.TrainingMode == TrainingMode.Datasource)
            {
                if (!ExecuteScript(Train, ctrlTrainingData.DataSource, ctrlInputScript.Script, ScriptType.Input,
                                                                                                ctrlInputScript))
                {
                    ShowMessageBox("Input Script Contained Error(s).", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    success = false;
                }

                if (!ExecuteScript(Train, ctrlTrainingData.DataSource, ctrlOutputScript.Script,
                                                                ScriptType.Output, ctrlOutputScript))
                {
                    ShowMessageBox("Output Script Contained Error(s).", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    success = false;
                }
                return success;
            }

            Bars bars = (onlyCompile) ? null : ctrlTrainingData.Bars;

            if (!ExecuteScript(Train, bars, ctrlTrainingData.DataSource, ctrlInputScript.Script,
                                                                        ScriptType.Input, ctrlInputScript))
            {
                ShowMessageBox("Input Script Contained Error(s).", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                success = false;
            }

            if (!ExecuteScript(Train, bars, ctrlTrainingData.DataSource, ctrlOutputScript.Script,
                                                                        ScriptType.Output, ctrlOutputScript))
            {
                ShowMessageBox("Output Script Contained Error(s).", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                success = false;
            }

            return success;
        }
        #endregion

        /// <summary>
        /// Shows the executor's progress in the status label, for example "Progress: 40%".
        /// </summary>
        private void Train_ProgressExecute(object sender, ProgressChangedEventArgs e)
        {
            tslInfo.Text = string.Format("Progress: {0}%", e.ProgressPercentage.ToString());
        }

        /// <summary>
        /// Runs the scripts, checks that layers were defined, converts the in-sample series to
        /// doubles, then checks the observation counts. Any failure sets Train to null, so training
        /// refuses to start. On success the statistics are shown and the first topology layer is
        /// sized to the input count: an input script that defines 7 inputs gives Layer(7). In
        /// Datasource mode the first entry's count is used.
        /// </summary>
        private void ctrlTrainingData_ApplyTrainingSet(object sender, EventArgs e)
        {
            if (ExecuteScripts(false))
            {
                if (!VerifyDataOnNL(ctrlTrainingData.TrainingMode == TrainingMode.Datasource))
                {
                    Train = null;
                    return;
                }
                Train.ConvertSeriesToDouble(EvaluatePeriod.InSample, ctrlTrainingData.DataSelection);

                tslInfo.Text = "";

                if (!VerifyData(ctrlTrainingData.TrainingMode == TrainingMode.Datasource))
                {
                    Train = null;
                    return;
                }

                ctrlTrainingData.ShowStatistics();
                ctrlTrainingData.ShowTrainingSet();

                Topology topology = ctrlTopology.Topology;
                if (ctrlTrainingData.TrainingMode == TrainingMode.Datasource)
                    topology.Layers[0] = new Layer(Train.InputsNL[0].InputLayer.Count);
                else
                    topology.Layers[0] = new Layer(Train.InputNL.InputLayer.Count);

                // Written back through the property so the control receives the changed first
                // layer.
                ctrlTopology.Topology = topology;

            }
        }

        /// <summary>
        /// forDataSet chooses between the per-symbol lists and the single InputNL/OutputNL. For the
        /// lists, only element 0 is checked for a defined layer.
        /// </summary>
        private bool VerifyDataOnNL(bool forDataSet)
        {
            if (!forDataSet)
            {
                if (Train.InputNL == null || Train.InputNL.InputLayer.Count == 0)
                {
                    ShowMessageBox("No Input Layer were defined in the Input Script.",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (Train.OutputNL == null || Train.OutputNL.OutputLayer == null)
                {
                    ShowMessageBox("No Output Layer were defined in the Output Script.",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                if (Train.InputsNL == null || Train.InputsNL.Count == 0 || Train.InputsNL[0].InputLayer.Count == 0)
                {
                    ShowMessageBox("No Input Layer were defined in the Input Script.",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (Train.OutputsNL == null || Train.OutputsNL.Count == 0 || Train.OutputsNL[0].OutputLayer == null)
                {
                    ShowMessageBox("No Output Layer were defined in the Output Script.",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Every input series must have the same count as the first, the output must match that
        /// count, and a count of zero is rejected. Example: inputs of 200 and 200 with an output of
        /// 199 fail at the output check.
        /// </summary>
        private bool VerifyData(bool forDataSet)
        {
            int count = Train.Inputs[0].Count;
            foreach (Values values in Train.Inputs)
            {
                if (values.Count != count)
                {
                    ShowMessageBox("TODO Message. Different count observations.",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            if (Train.Output.Count != count)
            {
                ShowMessageBox("TODO Message. Different count observations.",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (count == 0)
            {
                ShowMessageBox("TODO Message. Оbservations == 0.",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Save does nothing while networks are being loaded or when no network is current.
        /// Otherwise it copies the control values into CurrentNetwork and writes it.
        /// </summary>
        private void Save()
        {
            if (_saveDisable || CurrentNetwork == null)
                return;
            ApplySettingsToObject(CurrentNetwork);
            CurrentNetwork.Serialize();
        }

        /// <summary>
        /// While training, the user must first agree to stop, which saves the network. Then unsaved
        /// edits are offered for saving: Cancel aborts, Yes saves, and No goes on without saving.
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            if (_isTraining)
            {
                if (CheckForTrainingStop() == DialogResult.No)
                    return;
            }
            if (CheckForSave() == DialogResult.Cancel) return;
            NewNeuralNetworks();            
        }

        /// <summary>
        /// Copies every stored value into the editors, then sets the lock state. A trained network
        /// disables editing in all controls and enables Unlock. An untrained one enables editing
        /// and puts the controls in their pre-training state.
        /// </summary>
        private void ApplySettingsToControls(NeuralNetwork nn)
        {
            ctrlTopology.Topology = nn.Topology;
            ctrlTopology.TrainingRate = nn.TrainingRate;
            ctrlTopology.Momentum = nn.Momentum;
            ctrlTopology.Jitter = nn.Jitter;
            ctrlTopology.JitterEpoch = nn.JitterEpoch;

            ctrlInputScript.Script = nn.InputScript;
            ctrlOutputScript.Script = nn.OutputScript;

            ctrlTrainingData.DataSelection = nn.DataSelection;
            SetEnabledWhenLock(!nn.IsTrained);
            if (nn.IsTrained)
            {
                tslInfo.Text = "Network is Trained and Locked";
                _ctrls.ForEach(p => p.SetEnabledWhenLock(false));
            }
            else
            {
                _ctrls.ForEach(p => p.SetEnabledWhenLock(true));
                _ctrls.ForEach(p => p.SetEnabledBeforeTraining());
            }
        }

        /// <summary>
        /// NeedSave fills a blank network with this method and compares it to CurrentNetwork, so an
        /// editor value left out here would not be detected as a change.
        /// </summary>
        private void ApplySettingsToObject(NeuralNetwork nn)
        {
            if (!nn.Topology.Equals(ctrlTopology.Topology))
                nn.Topology = ctrlTopology.Topology;
            nn.TrainingRate = ctrlTopology.TrainingRate;
            nn.Momentum = ctrlTopology.Momentum;
            nn.Jitter = ctrlTopology.Jitter;
            nn.JitterEpoch = ctrlTopology.JitterEpoch;
            nn.InputScript = ctrlInputScript.Script;
            nn.OutputScript = ctrlOutputScript.Script;
            nn.DataSelection = ctrlTrainingData.DataSelection;
        }

        /// <summary>
        /// Only rate and momentum are copied onto the live network before training starts.
        /// </summary>
        private void SetNetworkSettings()
        {
            Train.Network.TrainingRate = ctrlTopology.TrainingRate;
            Train.Network.Momentum = ctrlTopology.Momentum;
        }

        /// <summary>
        /// Stores each input's min and max in input order, plus the output's min and max, on the
        /// network so they are saved with it. The lists are cleared first so that retraining does
        /// not append to old values.
        /// </summary>
        private void TrainSettingsToCurrentNetwork()
        {
            CurrentNetwork.MinAndMax.ClearMinAndMax();

            Train.Inputs.ForEach(p =>
                                     {
                                         CurrentNetwork.MinAndMax.MinInput.Add(p.Min);
                                         CurrentNetwork.MinAndMax.MaxInput.Add(p.Max);
                                     });

            CurrentNetwork.MinAndMax.MinOutput = Train.Output.Min;
            CurrentNetwork.MinAndMax.MaxOutput = Train.Output.Max;
        }

        /// <summary>
        /// Min and max are set and the data is normalized before the network is built. A new
        /// Network from the editor's topology discards any earlier weights and is shared by Train
        /// and CurrentNetwork. EndEpoch is subscribed before PrepareToTraining, so no epoch is
        /// missed.
        /// </summary>
        private void GoTraining()
        {
            Train.SetMinMaxToValues();
            Train.Normalize();
            CurrentNetwork.Network = new Network(ctrlTopology.Topology);
            Train.Network = CurrentNetwork.Network;
            Train.Network.InitializeForTrain();
            TrainSettingsToCurrentNetwork();
            SetNetworkSettings();

            Train.Network.EndEpoch += Network_EndEpoch;
            _isTraining = true;

            Train.PrepareToTraining();
        }

        /// <summary>
        /// Each finished epoch updates the status label, as in "Epoch: 120", and is passed on to
        /// the graph.
        /// </summary>
        private void Network_EndEpoch(object sender, EndEpochEventArgs e)
        {
            tslInfo.Text = "Epoch: " + e.Iteration.ToString();
            ctrlGraph.EndEpoch(sender, e);
        }

        #region Toolbar

        private void btnStopTraining_Click(object sender, EventArgs e)
        {
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// After confirmation, removes the files and the list item, then selects the item that now
        /// sits at the same index. If the last item was removed, the new last item is selected.
        /// Example: deleting index 2 of 3 leaves 2 items, so index 1 is selected. An empty list
        /// selects nothing.
        /// </summary>
        private void Delete()
        {
            if (_isTraining)
            {
                if (CheckForTrainingStop() == DialogResult.No)
                    return;
            }

            if (ShowMessageBox("Delete this Neural Network?",
                                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            
            if (lsvNetworks.SelectedItems.Count == 0) return;
            int idx = lsvNetworks.SelectedIndices[0];

            if (CurrentNetwork != null)
            {
                CurrentNetwork.DeleteFiles();
                CurrentNetwork = null;
                lsvNetworks.SelectedItems[0].Remove();
            }

            if (idx < lsvNetworks.Items.Count)
            {
                lsvNetworks.Items[idx].Selected = true;
                SetCurrentNetwork(lsvNetworks.Items[idx].Tag as NeuralNetwork);
                return;
            }

            if (lsvNetworks.Items.Count <= 0) return;

            lsvNetworks.Items[lsvNetworks.Items.Count - 1].Selected = true;
            SetCurrentNetwork(lsvNetworks.Items[lsvNetworks.Items.Count - 1].Tag as NeuralNetwork);
        }

        /// <summary>
        /// The copy is cloned from the stored network object, not from the editors.
        /// SetCurrentNetwork then loads the copy's values into the editors.
        /// </summary>
        private void SaveAs()
        {
            if (lsvNetworks.SelectedItems.Count == 0) return;
            NeuralNetwork neuralNetwork = (NeuralNetwork)lsvNetworks.SelectedItems[0].Tag;
            using (NetworkForm frmNewNetwork = new NetworkForm {FormText = "Save Network As"})
            {
                if (frmNewNetwork.ShowDialog(this) != DialogResult.OK) return;
                if (frmNewNetwork.NetworkName == string.Empty) return;
                if (NameExists(frmNewNetwork.NetworkName))
                    return;
                NeuralNetwork copy = neuralNetwork.Clone(frmNewNetwork.NetworkName);
                AddNetworkToListView(copy).Selected = true;
                SetCurrentNetwork(copy);
            }
        }

        /// <summary>
        /// Uses its own Train, so the static training set is left untouched. The scripts run
        /// against a synthetic daily series of 501 constant bars ending today, which is enough to
        /// compile and execute them. When the input script defines inputs, the first topology layer
        /// is resized to match.
        /// </summary>
        private void PerformCheckScripts()
        {
            Train train = new Train();

            Bars bars = new Bars("TestSymbol", BarScale.Daily, 0);
            for (int i = 500; i >= 0; i--)
            {
                DateTime d = DateTime.Now.Date.AddDays(-i);
                bars.Add(d, 10, 20, 5, 15, 100);
            }

            if (!ExecuteScript(train, bars, ctrlTrainingData.DataSource, ctrlInputScript.Script, 
                                                ScriptType.Input, ctrlInputScript))
            {
                ShowMessageBox("Input Script Contained Error(s).", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (!ExecuteScript(train, bars, ctrlTrainingData.DataSource, ctrlOutputScript.Script,
                                                    ScriptType.Output, ctrlOutputScript))
            {
                ShowMessageBox("Output Script Contained Error(s).", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (train.InputNL == null || train.InputNL.InputLayer.Count < 1) return;
            Topology topology = ctrlTopology.Topology;
            topology.Layers[0] = new Layer(train.InputNL.InputLayer.Count);
            ctrlTopology.Topology = topology;
        }

        private void CheckScripts()
        {
            try
            {
                // Lets pending messages be processed before the wait cursor is set. The finally
                // block restores the cursor even when the check throws.
                Application.DoEvents();
                Cursor = Cursors.WaitCursor;
                PerformCheckScripts();
            }
            catch (Exception ex)
            {
                ShowMessageBox(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }
        #endregion

        private void tsbSaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void tcbCheckScripts_Click(object sender, EventArgs e)
        {
            CheckScripts();
        }

        /// <summary>
        /// The argument means "editing allowed", so Unlock is available only while editing is not.
        /// </summary>
        public void SetEnabledWhenLock(bool enabled)
        {
            tsbUnlock.Enabled = mniUnlock.Enabled = !enabled;
        }

        /// <summary>
        /// Discards the applied training set and all displayed results, re-enables editing, and
        /// gives the item image 1. CurrentNetwork.IsTrained is not changed here; CheckToDeleteAnn
        /// clears it when edits are saved through CheckForSave.
        /// </summary>
        private void tsbUnlock_Click(object sender, EventArgs e)
        {
            SetEnabledWhenLock(true);
            tslInfo.Text = "";

            Train = null;
            ctrlTrainingData.Clear();
            ctrlGraph.Clear();
            ctrlEvaluate.Clear();

            _ctrls.ForEach(p => p.SetEnabledWhenLock(true));
            _ctrls.ForEach(p => p.SetEnabledBeforeTraining());

            lsvNetworks.Items[_currentIndex].ImageIndex = 1;
        }

        /// <summary>
        /// The toolbar and menu items only call into the child controls, which raise their events
        /// back to the handlers above, so both routes share one path.
        /// </summary>
        private void tsbApplyTrainingSet_Click(object sender, EventArgs e)
        {
            ctrlTrainingData.PerformApplyTrainingSet();
        }

        #region Train,Stop,Continue,Evaluate
        private void tsbTraining_Click(object sender, EventArgs e)
        {
            ctrlGraph.TrainingClick();
        }

        private void tsbStop_Click(object sender, EventArgs e)
        {
            ctrlGraph.StopClick();
        }

        private void tsbContinue_Click(object sender, EventArgs e)
        {
            ctrlGraph.ContinueClick();
        }

        private void tsbEvaluate_Click(object sender, EventArgs e)
        {
            ctrlEvaluate.EvaluateClick();
        }

        #endregion

        private void mniContents_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
        
        private void ShowHelp()
        {
            // Opens the compiled help file next to the executable at a fixed topic id.
            Help.ShowHelp(this, Application.StartupPath + "\\WLNetUserGuide.chm", HelpNavigator.TopicId,
                          "5100");
        }

        /// <summary>
        /// Compares the editor state, gathered into a blank network, with CurrentNetwork. Returns
        /// false when no network is current.
        /// </summary>
        private bool NeedSave()
        {
            if (CurrentNetwork != null)
            {
                NeuralNetwork neuralNetwork = new NeuralNetwork();
                ApplySettingsToObject(neuralNetwork);
                if (!neuralNetwork.Equals(CurrentNetwork))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A trained network with edits loses its trained flag and gets an untrained Network from
        /// the editor topology, so the following Save writes it as untrained.
        /// </summary>
        private void CheckToDeleteAnn()
        {
            if (CurrentNetwork == null) return;
            if (CurrentNetwork.IsTrained && NeedSave())
            {
                CurrentNetwork.IsTrained = false;
                CurrentNetwork.Network = new Network(ctrlTopology.Topology);
            }
        }

        /// <summary>
        /// Returns None when there is nothing to save, otherwise the user's choice. Cancel
        /// reselects the current item so the list matches what is shown. No neither saves nor
        /// restores the editors; the caller's next SetCurrentNetwork reloads them from the chosen
        /// network.
        /// </summary>
        private DialogResult CheckForSave()
        {
            if (CurrentNetwork != null && NeedSave())
            {
                DialogResult result =
                    MessageBox.Show(string.Format("Save changes to Neural Network: {0}", CurrentNetwork.Name),
                                    APP_NAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    lsvNetworks.SelectedIndices.Clear();
                    lsvNetworks.SelectedIndices.Add(_currentIndex);
                }

                if (result == DialogResult.Yes)
                {
                    CheckToDeleteAnn();
                    Save();
                }

                return result;
            }

            return DialogResult.None;
        }

        /// <summary>
        /// Yes stops training, which also saves the network. No reselects the current item because
        /// the click that led here may have moved the selection.
        /// </summary>
        private DialogResult CheckForTrainingStop()
        {
            DialogResult result =
                                   MessageBox.Show(string.Format("Training currently in progress for Neural Network: {0}\r\nStop Training?",
                                                                 CurrentNetwork.Name),
                                                   APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.No)
            {
                lsvNetworks.SelectedIndices.Clear();
                lsvNetworks.SelectedIndices.Add(_currentIndex);
            }

            if (result == DialogResult.Yes)
            {
                StopTraining();
            }

            return result;
        }

        /// <summary>
        /// Each control gets BeforeClose and the configuration is written last.
        /// </summary>
        private void NeuroLabForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isTraining)
            {
                if (CheckForTrainingStop() == DialogResult.No)
                {
                    e.Cancel = true;
                    return;

                }
            }

            if (CheckForSave() == DialogResult.Cancel)
                e.Cancel = true;
            _ctrls.ForEach(p => p.BeforeClose());
            Config.Serialize();
        }

        /// <summary>
        /// Clicks on the item already current are ignored. During training, Yes stops and saves,
        /// then switches without the save prompt. After No, training goes on and _isTraining stays
        /// true, so the method returns.
        /// </summary>
        private void lsvNetworks_Click(object sender, EventArgs e)
        {
            if (lsvNetworks.SelectedItems.Count == 0) return;
            if (lsvNetworks.SelectedIndices[0] == _currentIndex) return;

            if (_isTraining)
            {
                if (CheckForTrainingStop() != DialogResult.No)
                {
                    NeuralNetwork neuralNetwork = (NeuralNetwork)lsvNetworks.SelectedItems[0].Tag;
                    SetCurrentNetwork(neuralNetwork);
                    return;
                }
                if (_isTraining)
                    return;
            }

            if (CheckForSave() == DialogResult.Cancel) return;
            NeuralNetwork selectedNetwork = (NeuralNetwork)lsvNetworks.SelectedItems[0].Tag;
            SetCurrentNetwork(selectedNetwork);
        }

        /// <summary>
        /// The outgoing network's item gets the lock image back if it is trained. Train is set to
        /// null, so the training set must be applied again. The controls are cleared and loaded
        /// before CurrentNetwork changes, and _currentIndex is found by matching the item whose Tag
        /// is the same object.
        /// </summary>
        private void SetCurrentNetwork(NeuralNetwork nn)
        {
            if (CurrentNetwork != null)
            {
                if (CurrentNetwork.IsTrained)
                    lsvNetworks.Items[_currentIndex].ImageIndex = 0;
            }
            Train = null;

            Text = APP_NAME + " - " + nn.Name;

            tslInfo.Text = "";

            _ctrls.ForEach(p => p.Clear());
            ApplySettingsToControls(nn);
            CurrentNetwork = nn;
            foreach (ListViewItem item in lsvNetworks.Items)
            {
                if (item.Tag as NeuralNetwork == nn)
                {
                    _currentIndex = item.Index;
                    break;
                }
            }
        }

        /// <summary>
        /// Keeps the single column 10 pixels narrower than the list as it resizes.
        /// </summary>
        private void lsvNetworks_Resize(object sender, EventArgs e)
        {
            clmNetworks.Width = lsvNetworks.Width - 10;
        }

        /// <summary>
        /// Arrow-key selection would change the highlighted item without going through the Click
        /// handler that switches networks, so Up and Down are swallowed.
        /// </summary>
        private void lsvNetworks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                e.Handled = true;
            if (e.KeyCode == Keys.Down)
                e.Handled = true;
        }

        /// <summary>
        /// Public, so code outside this class can write to the status label.
        /// </summary>
        public void ShowInfoText(string text)
        {
            tslInfo.Text = text;
        }

        public void MessagePleaseSelectSymbol()
        {
            ShowMessageBox("Please select Symbol or Dataset.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(MainModuleInstance.DataHost.DataSources.Count.ToString());
        }

        private void mniAbout_Click(object sender, EventArgs e)
        {
            // Shown modally with this form as owner.
            var frmAbout = new FormAbout();
            frmAbout.ShowDialog(this);

        }
    }
}
