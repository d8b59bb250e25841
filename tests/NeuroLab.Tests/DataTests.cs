/*
 * Checks how data sets on disk become the data-source tree and the training set: the statistics
 * and training-set lists, the input layer's size, and the prompt when nothing is selected. Each
 * test writes its own CSV symbols after LabTest has cleared the data folder.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NL.Tests
{
    public class DataTests : LabTest
    {
        [Fact]
        public void TheTreeShowsEachDataSetWithItsSymbols()
        {
            WriteSymbol("Stocks", "AAA", 10, 1);
            WriteSymbol("Stocks", "BBB", 10, 2);
            WriteSymbol("Indexes", "IDX", 10, 3);
            DataSourceTreeView tree = new DataSourceTreeView();

            tree.ShowDataSources();

            // Data sets are expected in name order, not in the order they were written, so Stocks
            // is the second node.
            Assert.Equal(new[] { "Indexes", "Stocks" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "AAA", "BBB" }, tree.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ApplyingASymbolShowsStatisticsAndTheSetAndSizesTheInputLayer()
        {
            NeuroLabForm lab = OpenLabOnSymbol();
            TopologyControl topology = Get<TopologyControl>(lab, "ctrlTopology");
            Topology wide = Topology.Default();
            // The input layer is set to nine first, so the last assertion shows that applying
            // resizes it to the set's input count.
            wide.Layers[0] = new Layer(9);
            topology.Topology = wide;

            Click(lab, "tsbApplyTrainingSet");

            object data = Get<object>(lab, "ctrlTrainingData");
            ListView statistics = Get<ListView>(data, "lsvStatistics");
            Values output = NeuroLabForm.Train.Output;
            Assert.Equal(250, output.Count);
            int inputs = NeuroLabForm.Train.Inputs.Count;
            // There is one statistics row per input plus a last row for the output, whose cells
            // are its description, min, max, average and standard deviation at three decimals.
            Assert.Equal(inputs + 1, statistics.Items.Count);
            Assert.Equal(new[] { output.Description, output.Min().ToString("F3"), output.Max().ToString("F3"),
                output.Average().ToString("F3"), new StdDev(output, output.Average()).Calc().ToString("F3") },
                statistics.Items[inputs].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal(250, Get<ListView>(data, "lsvTrainingSet").Items.Count);
            Assert.Equal(inputs, topology.Topology.InputLayer.Neurons.Count);
        }

        [Fact]
        public void ApplyingADataSetRunsTheScriptsOverEverySymbol()
        {
            WriteSymbol("Stocks", "BBB", 300, 2);
            NeuroLabForm lab = OpenLabOnSymbol();
            TreeView tree = Get<TreeView>(Get<object>(lab, "ctrlTrainingData"), "trvDatasources");
            // Stocks now holds AAA with 600 bars and BBB with 300. Selecting the set node runs the
            // scripts once per symbol and appends the outputs: 250 rows from AAA and 100 from BBB.
            tree.SelectedNode = tree.Nodes[0];

            Click(lab, "tsbApplyTrainingSet");

            Assert.Equal(2, NeuroLabForm.Train.InputsNL.Count);
            Assert.Equal(250 + 100, NeuroLabForm.Train.Output.Count);
        }

        [Fact]
        public void ApplyingWithNothingSelectedAsksForASelection()
        {
            NeuroLabForm lab = OpenLab();

            using (Modals modals = new Modals(Modals.Reply(DialogResult.OK)))
            {
                Click(lab, "tsbApplyTrainingSet");
                Assert.Equal("Please select Symbol or Dataset.", modals.Texts.Single());
            }
        }
    }
}
