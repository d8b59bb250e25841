/*
 * Drives the lab form and its script, training and evaluation controls through UI events and
 * checks what each one shows. The tests reach private controls by name with Get and answer dialogs
 * through Modals, so they depend on those names staying as they are. Some tests also read the
 * static NeuroLabForm.Train, which training sets and Unlock clears. The first test pumps
 * Application.DoEvents so the editor lays out and colours its text before the test measures
 * positions or colours.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QWhale.Editor;
using WealthLab;
using Xunit;

namespace NL.Tests
{
    public class ScriptTests : LabTest
    {
        [Fact]
        public void TheEditorColoursHostNamesAndErrorsMoveTheCaretToTheirLine()
        {
            NeuroLabForm lab = OpenLab();
            Get<TabControl>(lab, "tabScripts").SelectedTab = Get<TabPage>(lab, "pgInputScript");
            // Selecting the tab alone does not lay the page out; pumping messages gives the editor
            // real sizes so that click positions can be mapped.
            Application.DoEvents();
            ScriptControl control = Get<ScriptControl>(lab, "ctrlInputScript");
            SyntaxEdit editor = Get<SyntaxEdit>(control, "txtScript");
            // A click right of a line's end stands at that line's end: in the first network's script,
            // set before the form was shown, and after text typed across a block comment is coloured.
            Action clicksRightOfEachLineStandAtItsEnd = () =>
            {
                for (int line = 0; line < editor.Lines.Length; line++)
                {
                    // The index just past a line's last character is what a click beyond the
                    // line's end should map back to.
                    int end = editor.GetFirstCharIndexFromLine(line) + editor.Lines[line].Length;
                    Point click = editor.GetPositionFromCharIndex(end) + new Size(30, 2);
                    // Lines scrolled out of view give points outside the client area, so only
                    // visible lines are checked.
                    if (editor.ClientRectangle.Contains(click))
                        Assert.Equal(end, editor.GetCharIndexFromPosition(click));
                }
            };
            clicksRightOfEachLineStandAtItsEnd();
            control.Script = "int a = 1;\r\nint b = 2; /* one\r\ntwo */ int c = 3;\r\nint d = 4;";
            editor.Select(editor.GetFirstCharIndexFromLine(1) - 1, 0);
            editor.SelectedText = " x";
            // Messages and timers run for a second here, so the second check sees the editor after
            // it has had time to react to the edit.
            for (DateTime pause = DateTime.Now.AddSeconds(1); DateTime.Now < pause;)
                Application.DoEvents();
            clicksRightOfEachLineStandAtItsEnd();

            control.Script = "double x = Close[0];\r\nbool up = CrossOver(0, x, x);";
            NeuroLabParser parser = Get<NeuroLabParser>(control, "_parser");
            Func<string, Color> colourOf = word =>
            {
                // Find matches case-sensitively and returns the word's first index; the colour of
                // that one character stands for the whole word.
                editor.Select(editor.Find(word, RichTextBoxFinds.MatchCase), 1);
                return editor.SelectionColor;
            };
            // Single throws if the parser's scheme has no style of that name, or more than one.
            Func<string, Color> style = name => parser.Scheme.Styles.Single(s => s.Name == name).ForeColor;

            Assert.Equal(style("ValidProperties"), colourOf("Close"));
            Assert.Equal(style("ValidMethods"), colourOf("CrossOver"));
            Assert.Equal(style("Identifiers"), colourOf("up"));

            // An empty collection still adds exactly one row to the list, the completion message.
            control.Errors = new CompilerErrorCollection();
            Assert.Equal("Compile complete.", Get<ListBox>(control, "lsbErrors").Items.Cast<object>().Single());

            control.Errors = new CompilerErrorCollection { new CompilerError("", 2, 11, "CS0103", "x") };
            Get<ListBox>(control, "lsbErrors").SelectedIndex = 0;
            Assert.Equal(editor.GetFirstCharIndexFromLine(1) + 10, editor.SelectionStart);
        }

        [Fact]
        public void CheckForErrorsListsNoneForTheDefaultScriptsAndSizesTheInputLayer()
        {
            NeuroLabForm lab = OpenLab();
            // The dialog that opens when a network is created is answered with the name "Fresh".
            using (new Modals(Modals.Name("Fresh")))
                Click(lab, "tsbNew");
            TopologyControl topology = Get<TopologyControl>(lab, "ctrlTopology");
            Topology wide = Topology.Default();
            wide.Layers[0] = new Layer(9);
            topology.Topology = wide;

            using (Modals modals = new Modals())
            {
                Click(lab, "tcbCheckScripts");
                // With the default scripts the check raises no dialog at all.
                Assert.Empty(modals.Texts);
            }

            Assert.Equal("Compile complete.", Get<ListBox>(Get<ScriptControl>(lab, "ctrlInputScript"), "lsbErrors").Items[0]);
            // The check resizes the input layer: the 9 neurons set above become 3.
            Assert.Equal(3, topology.Topology.InputLayer.Neurons.Count);
        }

        [Fact]
        public void CheckForErrorsListsACompileErrorAtTheScriptsOwnLine()
        {
            NeuroLabForm lab = OpenLab();
            ScriptControl input = Get<ScriptControl>(lab, "ctrlInputScript");
            input.Script = "DataSeries s = new DataSeries(Bars, \"s\");\r\nNeuroLab.Input(t);";

            using (Modals modals = new Modals(Modals.Reply(DialogResult.OK)))
            {
                Click(lab, "tcbCheckScripts");
                Assert.Equal("Input Script Contained Error(s).", modals.Texts.Single());
            }

            CompilerError error = Get<ListBox>(input, "lsbErrors").Items.OfType<CompilerError>().Single();
            // Line and column count from the user's own script text.
            Assert.Equal(2, error.Line);
            Assert.Equal(16, error.Column);
        }

        [Fact]
        public void AScriptThatThrowsHasARuntimeError()
        {
            Bars bars = new Bars("X", BarScale.Daily, 0);
            bars.Add(DateTime.Today, 1, 1, 1, 1, 1);
            // With a single bar, index 5 is out of range, so the script compiles but throws when
            // it runs.
            ScriptExecutor executor = new ScriptExecutor(bars, "double x = Close[5];");

            executor.CompileAndExecute();

            Assert.False(executor.Errors.HasErrors);
            Assert.IsType<ArgumentOutOfRangeException>(executor.RuntimeError);
            // HasErrors counts the runtime error too, although Errors holds no compile errors.
            Assert.True(executor.HasErrors);
        }

        [Fact]
        public void TrainingDrawsTheErrorStopLocksAndSavesAndContinueKeepsTheWeights()
        {
            NeuroLabForm lab = OpenLabOnSymbol();

            ApplyAndTrain(lab, 5);

            Network network = NeuroLabForm.Train.Network;
            int stopped = network.Iteration;
            Assert.True(Get<ZedGraph.LineItem>(Get<GraphControl>(lab, "ctrlGraph"), "_lineError").Points.Count > 0);
            // The status bar shows the iteration at which training stopped.
            Assert.Equal("Epoch: " + stopped, Get<ToolStripItem>(lab, "tslInfo").Text);
            Assert.True(lab.CurrentNetwork.IsTrained);
            // Image index 0 marks the trained network; after Unlock it becomes 1.
            Assert.Equal(0, Get<ListView>(lab, "lsvNetworks").Items[0].ImageIndex);
            Assert.True(Get<ToolStripItem>(lab, "tsbUnlock").Enabled);
            NeuralNetwork saved = NeuralNetwork.Deserialize(Path.Combine(NetworkPath, lab.CurrentNetwork.Name));
            Assert.True(saved.IsTrained);
            // The file written to disk holds the same input-layer weights as the network in
            // memory.
            Assert.Equal(network.Topology.InputLayer.AllSynapsesForLayer.Select(s => s.Weight),
                saved.Network.Topology.InputLayer.AllSynapsesForLayer.Select(s => s.Weight));

            List<int> epochs = TrainUntil(lab, "tsbContinue", stopped + 3);

            Assert.Same(network, NeuroLabForm.Train.Network);
            // Continuing reuses the same network and reports epochs from the stopped one onward.
            // If training stopped at 5, the epochs are 5, 6, 7 and 8.
            Assert.Equal(Enumerable.Range(stopped, 4), epochs);
        }

        [Fact]
        public void UnlockMakesTheTrainedNetworkEditableAndDropsTheTrainingSet()
        {
            NeuroLabForm lab = OpenLabOnSymbol();
            ApplyAndTrain(lab, 2);

            Click(lab, "tsbUnlock");

            // Unlock clears the static training state, which Continue relies on.
            Assert.Null(NeuroLabForm.Train);
            Assert.True(Get<Button>(Get<TopologyControl>(lab, "ctrlTopology"), "btnAdd").Enabled);
            Assert.False(Get<SyntaxEdit>(Get<ScriptControl>(lab, "ctrlInputScript"), "txtScript").Readonly);
            Assert.Equal(1, Get<ListView>(lab, "lsvNetworks").Items[0].ImageIndex);
        }

        [Theory]
        [InlineData("rbUseInSample")]
        [InlineData("rbOutSample")]
        public void EvaluateGroupsTheNetworksOutputsIntoRanges(string period)
        {
            NeuroLabForm lab = OpenLabOnSymbol();
            ApplyAndTrain(lab, 3);
            object evaluate = Get<object>(lab, "ctrlEvaluate");
            TreeView tree = Get<TreeView>(evaluate, "trvEvaluate");
            // The first child of the first tree node is the item the evaluation runs on.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Get<RadioButton>(evaluate, period).Checked = true;

            Click(lab, "tsbEvaluate");

            ListView ranges = Get<ListView>(evaluate, "lsvEvaluate");
            Assert.NotEmpty(ranges.Items);
            // The third column holds counts. Across all ranges they sum to 250 for both the
            // in-sample and the out-of-sample period.
            Assert.Equal(250, ranges.Items.Cast<ListViewItem>().Sum(i => int.Parse(i.SubItems[2].Text)));
        }
    }
}
