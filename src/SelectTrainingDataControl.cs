/*
 * Lets the user pick a data source, or one symbol under it, from a tree and holds the training-set
 * settings (period, percent of data, load interval, lead and end bars) in its input controls.
 * Applying records that choice, loads the symbol's bars when a symbol is picked, and then raises
 * ApplyTrainingSet for subscribers. ShowStatistics and ShowTrainingSet fill the two list views
 * from NeuroLabForm.Train, and ShowStatistics then raises TrainingSetCompleted. The SetEnabled
 * overrides switch this control's apply button together with the form's menu item and toolbar
 * button.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WealthLab;

namespace NL
{
    partial class SelectTrainingDataControl : BaseControl
    {
        /// <summary>
        /// Fixed-point with three decimals, so 1.5 shows as "1.500" in the statistics columns.
        /// </summary>
        private const string NUM_FORMAT = "F3";

        #region Events

        public event EventHandler ApplyTrainingSet;

        public event EventHandler TrainingSetCompleted;

        #endregion

        #region Properties

        public Bars Bars { get; private set; }

        public DataSource DataSource { get; private set; }

        public TrainingMode TrainingMode { get; private set; }

        public TrainingPeriod TrainingPeriod
        {
            get
            {
                // The combo text must be an enum member name such as "First" or "Last"; Enum.Parse
                // throws on any other text.
                return (TrainingPeriod)Enum.Parse(typeof(TrainingPeriod), cbTrainingPeriod.Text);
            }
            set
            {
                // Any value other than First selects index 1, the "Last" entry.
                cbTrainingPeriod.SelectedIndex = value == TrainingPeriod.First ? 0 : 1;
            }
        }

        public int PctOfData
        {
            get
            {
                return (int)numPctOfData.Value;
            }
            set
            {
                // NumericUpDown throws on values outside its range, which is 1 to 99 for this
                // field.
                numPctOfData.Value = value;
            }
        }

        public int LoadEvery
        {
            get
            {
                return (int)numLoadEvery.Value;
            }
            set
            {
                // The designer sets a minimum of 1 for this field and leaves the maximum at the
                // NumericUpDown default.
                numLoadEvery.Value = value;
            }
        }

        public int LeadBars
        {
            get
            {
                return (int)numLeadBars.Value;
            }
            set
            {
                numLeadBars.Value = value;
            }
        }

        public int EndBars
        {
            get
            {
                return (int)numEndBars.Value;
            }
            set
            {
                numEndBars.Value = value;
            }
        }

        public DataSelection DataSelection
        {
            set
            {
                // Each field goes through the matching property, so the combo and range rules
                // above apply to it.
                this.TrainingPeriod = value.TrainingPeriod;
                this.PctOfData = value.PctOfData;
                this.LoadEvery = value.LoadEvery;
                this.LeadBars = value.LeadBars;
                this.EndBars = value.EndBars;
            }
            get
            {
                // Returns a new snapshot on each read; changing it does not touch the controls.
                return new DataSelection()
                {
                    TrainingPeriod = this.TrainingPeriod,
                    PctOfData = this.PctOfData,
                    LoadEvery = this.LoadEvery,
                    LeadBars = this.LeadBars,
                    EndBars = this.EndBars
                };
            }
        }

        #endregion

        #region Constructors

        public SelectTrainingDataControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        public void ShowDataSources()
        {
            trvDatasources.ShowDataSources();
        }

        public void PerformApplyTrainingSet()
        {
            // A tree node must be selected; without one the user is prompted and nothing is
            // cleared or raised.
            if (trvDatasources.SelectedNode == null)
            {
                NeuroLabForm.MessagePleaseSelectSymbol();
                return;
            }

            try
            {
                this.Clear();
                this.Cursor = Cursors.WaitCursor;
                // The chained assignment disables the button, menu item and toolbar button
                // together so the action cannot start again while it runs; the finally block turns
                // all three back on.
                btnApplyTrainingSet.Enabled = NeuroLabForm.mniApplyTrainingSet.Enabled = NeuroLabForm.tsbApplyTrainingSet.Enabled = false;
                // Pumps messages so the wait cursor and disabled state are drawn before the
                // blocking data request.
                Application.DoEvents();

                // Root nodes carry a DataSource in Tag; child nodes are symbols whose text is the
                // symbol and whose parent holds the DataSource.
                if (trvDatasources.SelectedNode.Parent == null)
                {
                    this.TrainingMode = TrainingMode.Datasource;

                    this.DataSource = trvDatasources.SelectedNode.Tag as DataSource;
                    lblCurrentSelectionValue.Text = "{" + this.DataSource.Name + "} ";
                }
                else
                {
                    this.TrainingMode = TrainingMode.Symbol;

                    this.DataSource = trvDatasources.SelectedNode.Parent.Tag as DataSource;
                    string symbol = trvDatasources.SelectedNode.Text;
                    // Requests the full date range from DateTime.MinValue to DateTime.MaxValue.
                    this.Bars = this.DataSource.Provider.RequestData(this.DataSource, symbol, DateTime.MinValue, DateTime.MaxValue, 0, false);
                    lblCurrentSelectionValue.Text = "{" + this.DataSource.Name + "} " + symbol;
                }
                Application.DoEvents();

                // Handlers run synchronously inside the try, so an exception they throw also ends
                // up in the message box.
                if (ApplyTrainingSet != null)
                {
                    ApplyTrainingSet(this, EventArgs.Empty);
                }
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                btnApplyTrainingSet.Enabled = NeuroLabForm.mniApplyTrainingSet.Enabled = NeuroLabForm.tsbApplyTrainingSet.Enabled = true;
                Application.DoEvents();
            }
        }

        private void btnApplyTrainingSet_Click(object sender, EventArgs e)
        {            
            PerformApplyTrainingSet();
        }

        private void AddStatistic(Values v)
        {
            // The mean is computed once and passed to StdDev as well as shown.
            double mean = v.Average();

            ListViewItem item = new ListViewItem();
            item.Text = v.Description;
            item.SubItems.Add(v.Min().ToString(NUM_FORMAT));
            item.SubItems.Add(v.Max().ToString(NUM_FORMAT));
            item.SubItems.Add(mean.ToString(NUM_FORMAT));
            item.SubItems.Add(new StdDev(v, mean).Calc().ToString(NUM_FORMAT));

            lsvStatistics.Items.Add(item);
        }

        public void ShowStatistics()
        {
            // Rows are appended without clearing, so this relies on Clear having run in
            // PerformApplyTrainingSet; inputs come first and the output row last.
            foreach (Values v in NeuroLabForm.Train.Inputs)
            {
                // input
                AddStatistic(v);
            }

            // total bars of training set
            lblTotalBarsValue.Text = NeuroLabForm.Train.Inputs[0].Count.ToString();

            // output
            AddStatistic(NeuroLabForm.Train.Output);

            // Lets the list repaint before TrainingSetCompleted subscribers run.
            Application.DoEvents();

            if (TrainingSetCompleted != null)
            {
                TrainingSetCompleted(this, EventArgs.Empty);
            }
        }

        public void ShowTrainingSet()
        {
            // Reads the host's decimal-places setting, default 2, giving a format such as "F2".
            int decimalPlaces = MainModuleInstance.DataHost.SettingsHost.Get("IndicatorDecimalPlaces", 2);
            string formatDecimalPlaces = "F" + decimalPlaces.ToString();

            lsvTrainingSet.BeginUpdate();
            // ListView.Clear drops columns as well as rows, so the columns are rebuilt on every
            // call.
            lsvTrainingSet.Clear();

            // create columns
            lsvTrainingSet.Columns.Add("#", 50);
            // One right-aligned column per input, in the same order as the values written into
            // each row below.
            NeuroLabForm.Train.Inputs.ForEach(p => lsvTrainingSet.Columns.Add(p.Description, 80, HorizontalAlignment.Right));
            lsvTrainingSet.Columns.Add(NeuroLabForm.Train.Output.Description, 80, HorizontalAlignment.Right);

            // create rows
            int totalRow = NeuroLabForm.Train.Output.Count;
            // The row count comes from Output, so each input series must hold at least that many
            // values.
            for (int rowIndex = 0; rowIndex < totalRow; rowIndex++)
            {
                ListViewItem item = new ListViewItem();
                // Needed so the grey BackColor set on the output sub-item is actually drawn.
                item.UseItemStyleForSubItems = false;
                item.Text = (rowIndex + 1).ToString();      // #

                for (int colIndex = 0; colIndex < NeuroLabForm.Train.Inputs.Count; colIndex++)
                {   // input colums
                    item.SubItems.Add(NeuroLabForm.Train.Inputs[colIndex][rowIndex].ToString(formatDecimalPlaces));
                }

                // output
                item.SubItems.Add(NeuroLabForm.Train.Output[rowIndex].ToString(formatDecimalPlaces)).BackColor = Color.FromArgb(221, 221, 221);
                
                lsvTrainingSet.Items.Add(item);
            }

            lsvTrainingSet.EndUpdate();
        }

        #endregion

        #region Override methods

        /// <summary>
        /// Locks or unlocks every parameter input, the apply actions and the views at once.
        /// </summary>
        public override void SetEnabledWhenLock(bool enabled)
        {
            cbTrainingPeriod.Enabled = enabled;
            numPctOfData.Enabled     = enabled;
            numLoadEvery.Enabled     = enabled;
            numLeadBars.Enabled      = enabled;
            numEndBars.Enabled       = enabled;

            btnApplyTrainingSet.Enabled  = NeuroLabForm.tsbApplyTrainingSet.Enabled = NeuroLabForm.mniApplyTrainingSet.Enabled = enabled;

            lsvStatistics.Enabled   = enabled;
            lsvTrainingSet.Enabled  = enabled;
            trvDatasources.Enabled  = enabled;

            if (enabled)
            {
                // Restores the normal window background; when disabled the tree uses the control
                // colour instead.
                trvDatasources.BackColor = SystemColors.Window;
            }
            else
            {
                trvDatasources.BackColor = SystemColors.Control;
            }
        }

        public override void Clear()
        {
            lblCurrentSelectionValue.Text = "";
            lblTotalBarsValue.Text = "";
            lsvStatistics.Items.Clear();
            lsvTrainingSet.Clear();
        }

        public override void SetEnabledBeforeTraining()
        {            
            // Only the apply actions are re-enabled; the parameter inputs keep their current
            // state.
            btnApplyTrainingSet.Enabled = NeuroLabForm.tsbApplyTrainingSet.Enabled = NeuroLabForm.mniApplyTrainingSet.Enabled = true;
        }

        public override void SetEnabledWhenTraining()
        {
            // Locks everything first, then turns the lists and tree back on so they can still be
            // browsed while the parameters and apply actions stay locked.
            this.SetEnabledWhenLock(false);
            lsvStatistics.Enabled = lsvTrainingSet.Enabled = trvDatasources.Enabled = true;
            trvDatasources.BackColor = SystemColors.Window;
        }

        public override void SetEnabledWhenTrainingPause()
        {
            // Only the apply actions are disabled during a pause; the other controls keep their
            // current state.
            btnApplyTrainingSet.Enabled = NeuroLabForm.tsbApplyTrainingSet.Enabled = NeuroLabForm.mniApplyTrainingSet.Enabled = false;
        }

        #endregion
    }
}
