/*
 * Drives the lab window through its menus and toolbar: opening it from the host's Tools menu, the
 * sample networks of a first start, New, Save, Save As and Delete, the prompts on switching and
 * closing, graph settings kept between starts, and About. Modals answers dialogs in the order
 * queued, so each test's answers line up with the dialogs the lab is expected to open, and Texts
 * records what each showed.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NL.Tests
{
    public class FormTests : LabTest
    {
        [Fact]
        public void ToolsMenuItemOpensTheLabAsMdiChildAndBringsTheSameWindowBack()
        {
            Form host = Show(new Host.MainForm());
            ToolStripMenuItem tools = host.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "&Tools");
            ToolStripItem item = tools.DropDownItems.Cast<ToolStripItem>().Single(m => m.Text == "Neuro-Lab ®");

            // The second click, made while the lab is minimized, must bring back the same instance
            // restored to Normal, with no second child.
            item.PerformClick();
            NeuroLabForm lab = Assert.IsType<NeuroLabForm>(host.MdiChildren.Single());
            lab.WindowState = FormWindowState.Minimized;
            item.PerformClick();

            Assert.Same(lab, host.MdiChildren.Single());
            Assert.Equal(FormWindowState.Normal, lab.WindowState);
        }

        [Fact]
        public void FirstStartWritesTheSampleNetworksAndShowsTheFirstAndALaterStartKeepsTheUsersNetworks()
        {
            NeuroLabForm lab = OpenLab();

            // A start with an empty network folder writes three sample networks as XML files,
            // selects the first, and loads its script and topology into the editors.
            Assert.Equal(new[] { "Broad Markets", "Patterns", "RSI Periods" }, Items(lab).OrderBy(n => n));
            Assert.True(File.Exists(Path.Combine(NetworkPath, "RSI Periods.xml")));
            ListView list = Get<ListView>(lab, "lsvNetworks");
            Assert.True(list.Items[0].Selected);
            Assert.Equal(list.Items[0].Text, lab.CurrentNetwork.Name);
            Assert.Equal(lab.CurrentNetwork.InputScript, lab.InputScript);
            Assert.Equal(lab.CurrentNetwork.Topology, Get<TopologyControl>(lab, "ctrlTopology").Topology);

            lab.Close();
            // A network saved by the user and an empty Mine.ann file are added, and the next start
            // must list the user's network.
            new NeuralNetwork("Mine").Serialize();
            File.WriteAllText(Path.Combine(NetworkPath, "Mine.ann"), "");
            Assert.Contains("Mine", Items(OpenLab()));
        }

        [Fact]
        public void NewAddsSavesAndSelectsANetworkUnlessTheNameIsTakenOrEmpty()
        {
            NeuroLabForm lab = OpenLab();
            // The answers go in order. The first New gets Alpha. The second gets Alpha again, then
            // OK to the duplicate message. The third gets a blank name, which opens no further
            // message, so four dialogs in all.
            using (Modals modals = new Modals(Modals.Name("Alpha"), Modals.Name("Alpha"), Modals.Reply(DialogResult.OK), Modals.Name("  ")))
            {
                Click(lab, "tsbNew");
                Assert.Equal("Alpha", lab.CurrentNetwork.Name);
                // Alpha lands at index 3, after the samples, so a new network is appended, not
                // sorted in, and it is saved at once with the default topology.
                Assert.True(Get<ListView>(lab, "lsvNetworks").Items[3].Selected);
                Assert.Equal(Topology.Default(), NeuralNetwork.Deserialize(Path.Combine(NetworkPath, "Alpha")).Topology);

                Click(lab, "tsbNew");
                Click(lab, "tsbNew");

                Assert.Equal("A Neural Network with this name already exists.", modals.Texts[2]);
                Assert.Equal(4, Items(lab).Length);
                Assert.Equal(4, modals.Texts.Count);
            }
        }

        [Fact]
        public void SaveWritesTheEditedSettings()
        {
            NeuroLabForm lab = OpenLab();
            Get<TopologyControl>(lab, "ctrlTopology").TrainingRate = 0.55;

            Click(lab, "tsbSave");

            Assert.Equal(0.55, NeuralNetwork.Deserialize(Path.Combine(NetworkPath, lab.CurrentNetwork.Name)).TrainingRate);
        }

        [Fact]
        public void SaveAsGivesAnUntrainedCopyUnderTheNewName()
        {
            NeuroLabForm lab = OpenLab();
            NeuralNetwork source = lab.CurrentNetwork;
            // The source is marked trained, so the copy's false IsTrained shows that Save As
            // resets it.
            source.IsTrained = true;

            using (new Modals(Modals.Name("Copy")))
                Click(lab, "tsbSaveAs");

            NeuralNetwork copy = NeuralNetwork.Deserialize(Path.Combine(NetworkPath, "Copy"));
            Assert.False(copy.IsTrained);
            Assert.Equal(source.InputScript, copy.InputScript);
            Assert.Equal("Copy", lab.CurrentNetwork.Name);
            Assert.Contains("Copy", Items(lab));
        }

        [Fact]
        public void DeleteRemovesTheFileAndItemAndSelectsTheNext()
        {
            NeuroLabForm lab = OpenLab();
            string[] names = Items(lab);

            // Delete asks to confirm. OK removes the XML file and the list item and selects the
            // item that followed.
            using (new Modals(Modals.Reply(DialogResult.OK)))
                Click(lab, "tsbDelete");

            Assert.False(File.Exists(Path.Combine(NetworkPath, names[0] + ".xml")));
            Assert.Equal(names.Skip(1), Items(lab));
            Assert.Equal(names[1], lab.CurrentNetwork.Name);
        }

        [Fact]
        public void SwitchingAwayFromEditsAsksToSaveAndCancelKeepsTheSelection()
        {
            NeuroLabForm lab = OpenLab();
            NeuralNetwork first = lab.CurrentNetwork;
            Get<TopologyControl>(lab, "ctrlTopology").Momentum = 0.5;

            // The Momentum edit prompts on switching. Cancel keeps the first network current and
            // selected. Yes on the second switch saves the edit to its file before switching.
            using (Modals modals = new Modals(Modals.Reply(DialogResult.Cancel), Modals.Reply(DialogResult.Yes)))
            {
                Select(lab, 1);
                Assert.Equal("Save changes to Neural Network: " + first.Name, modals.Texts.Single());
                Assert.Same(first, lab.CurrentNetwork);
                Assert.True(Get<ListView>(lab, "lsvNetworks").Items[0].Selected);

                Select(lab, 1);
            }

            Assert.Equal(Items(lab)[1], lab.CurrentNetwork.Name);
            Assert.Equal(0.5, NeuralNetwork.Deserialize(Path.Combine(NetworkPath, first.Name)).Momentum);
        }

        [Fact]
        public void ClosingWithEditsAsksToSaveAndCancelKeepsTheLabOpen()
        {
            NeuroLabForm lab = OpenLab();
            Get<TopologyControl>(lab, "ctrlTopology").Momentum = 0.5;

            // Cancel leaves the form undisposed, and No on the second close closes it without
            // saving.
            using (Modals modals = new Modals(Modals.Reply(DialogResult.Cancel), Modals.Reply(DialogResult.No)))
            {
                lab.Close();
                Assert.False(lab.IsDisposed);
                Assert.StartsWith("Save changes to Neural Network: ", modals.Texts.Single());

                lab.Close();
            }

            Assert.True(lab.IsDisposed);
        }

        [Fact]
        public void ClosingDuringTrainingAsksToStopAndNoKeepsItTraining()
        {
            NeuroLabForm lab = OpenLabOnSymbol();
            Click(lab, "tsbApplyTrainingSet");

            using (Modals modals = new Modals(Modals.Reply(DialogResult.No), Modals.Reply(DialogResult.Yes)))
            {
                // From epoch 3 each epoch's end calls Close instead of Stop. No to the first
                // training prompt keeps training, and Yes on the next epoch stops and closes, so
                // the last two epochs are consecutive.
                List<int> epochs = TrainUntil(lab, "tsbTraining", 3, () => lab.Close());

                Assert.Equal(2, modals.Texts.Count(t => t.StartsWith("Training currently in progress for Neural Network: ")));
                Assert.Equal(epochs[epochs.Count - 2] + 1, epochs.Last());
            }

            Assert.True(lab.IsDisposed);
            Assert.True(NeuralNetwork.Deserialize(Path.Combine(NetworkPath, lab.CurrentNetwork.Name)).IsTrained);
        }

        [Fact]
        public void ClosingKeepsTheTrainingGraphSettingsForTheNextStart()
        {
            NeuroLabForm lab = OpenLab();
            GraphControl graph = Get<GraphControl>(lab, "ctrlGraph");
            Get<CheckBox>(graph, "cbAutoStop").Checked = true;
            Get<NumericUpDown>(graph, "numAutoStop").Value = 300;
            Get<DomainUpDown>(graph, "numEveryNEpoch").SelectedIndex = 3;
            // Closing writes these graph settings to NeuroLabConfig.txt in the network folder, and
            // the next start reads them back.
            lab.Close();

            graph = Get<GraphControl>(OpenLab(), "ctrlGraph");

            Assert.True(File.Exists(Path.Combine(NetworkPath, "NeuroLabConfig.txt")));
            Assert.True(Get<CheckBox>(graph, "cbAutoStop").Checked);
            Assert.Equal(300, Get<NumericUpDown>(graph, "numAutoStop").Value);
            Assert.Equal(3, Get<DomainUpDown>(graph, "numEveryNEpoch").SelectedIndex);
        }

        [Fact]
        public void AboutShowsTheProductAndVersion()
        {
            NeuroLabForm lab = OpenLab();

            using (Modals modals = new Modals(Modals.Reply(DialogResult.OK)))
            {
                Click(lab, "mniAbout");
                Assert.Equal("Neuro-Lab® Version " + typeof(NeuroLabForm).Assembly.GetName().Version, modals.Texts.Single());
            }
        }
    }
}
