using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace NL
{
#pragma warning disable 1591
	internal class TopologyControl : BaseControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grbTopology;
		private System.Windows.Forms.Label lblOutputLayer;
		private System.Windows.Forms.Label lblInputLayer;
		private System.Windows.Forms.GroupBox grbHiddenLayers;
		private System.Windows.Forms.Label lblOutputLayerValue;
		private System.Windows.Forms.Label lblInputLayerValue;
		private System.Windows.Forms.ListView lsvHiddenLayers;
		private System.Windows.Forms.Label lblNeuronInHiddenLayer;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.NumericUpDown numNeuronInHiddenLayer;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.GroupBox grbSettings;
		private System.Windows.Forms.Label lblTrainingRate;
		private System.Windows.Forms.NumericUpDown numTrainingRate;
#if WPF
		private System.Windows.Forms.Integration.ElementHost hstTopology;
#endif
		private System.Windows.Forms.NumericUpDown numMomentum;
		private System.Windows.Forms.Label lblMomentum;
		private System.Windows.Forms.NumericUpDown numJitterEpoch;
		private System.Windows.Forms.Label lblJitterEpoch;
		private System.Windows.Forms.NumericUpDown numJitter;
		private System.Windows.Forms.Label lblJitter;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grbTopology = new System.Windows.Forms.GroupBox();
#if WPF
			this.hstTopology = new System.Windows.Forms.Integration.ElementHost();
#endif
			this.grbHiddenLayers = new System.Windows.Forms.GroupBox();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.numNeuronInHiddenLayer = new System.Windows.Forms.NumericUpDown();
			this.lblNeuronInHiddenLayer = new System.Windows.Forms.Label();
			this.lsvHiddenLayers = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.lblOutputLayerValue = new System.Windows.Forms.Label();
			this.lblInputLayerValue = new System.Windows.Forms.Label();
			this.lblOutputLayer = new System.Windows.Forms.Label();
			this.lblInputLayer = new System.Windows.Forms.Label();
			this.grbSettings = new System.Windows.Forms.GroupBox();
			this.numJitterEpoch = new System.Windows.Forms.NumericUpDown();
			this.lblJitterEpoch = new System.Windows.Forms.Label();
			this.numJitter = new System.Windows.Forms.NumericUpDown();
			this.lblJitter = new System.Windows.Forms.Label();
			this.numMomentum = new System.Windows.Forms.NumericUpDown();
			this.lblMomentum = new System.Windows.Forms.Label();
			this.numTrainingRate = new System.Windows.Forms.NumericUpDown();
			this.lblTrainingRate = new System.Windows.Forms.Label();
			this.grbTopology.SuspendLayout();
			this.grbHiddenLayers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numNeuronInHiddenLayer)).BeginInit();
			this.grbSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numJitterEpoch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numJitter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMomentum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTrainingRate)).BeginInit();
			this.SuspendLayout();
			// 
			// grbTopology
			// 
			this.grbTopology.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
#if WPF
			this.grbTopology.Controls.Add(this.hstTopology);
#endif
			this.grbTopology.Controls.Add(this.grbHiddenLayers);
			this.grbTopology.Controls.Add(this.lblOutputLayerValue);
			this.grbTopology.Controls.Add(this.lblInputLayerValue);
			this.grbTopology.Controls.Add(this.lblOutputLayer);
			this.grbTopology.Controls.Add(this.lblInputLayer);
			this.grbTopology.Location = new System.Drawing.Point(3, 80);
			this.grbTopology.Name = "grbTopology";
			this.grbTopology.Size = new System.Drawing.Size(478, 325);
			this.grbTopology.TabIndex = 0;
			this.grbTopology.TabStop = false;
			this.grbTopology.Text = "Topology";
#if WPF
			// 
			// hstTopology
			// 
			this.hstTopology.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.hstTopology.BackColor = System.Drawing.Color.Transparent;
			this.hstTopology.Location = new System.Drawing.Point(217, 16);
			this.hstTopology.Name = "hstTopology";
			this.hstTopology.Size = new System.Drawing.Size(253, 301);
			this.hstTopology.TabIndex = 5;
			this.hstTopology.Text = "elementHost1";
			this.hstTopology.Child = null;
#endif
			// 
			// grbHiddenLayers
			// 
			this.grbHiddenLayers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.grbHiddenLayers.Controls.Add(this.btnRemove);
			this.grbHiddenLayers.Controls.Add(this.btnAdd);
			this.grbHiddenLayers.Controls.Add(this.numNeuronInHiddenLayer);
			this.grbHiddenLayers.Controls.Add(this.lblNeuronInHiddenLayer);
			this.grbHiddenLayers.Controls.Add(this.lsvHiddenLayers);
			this.grbHiddenLayers.Location = new System.Drawing.Point(8, 58);
			this.grbHiddenLayers.Name = "grbHiddenLayers";
			this.grbHiddenLayers.Size = new System.Drawing.Size(201, 259);
			this.grbHiddenLayers.TabIndex = 4;
			this.grbHiddenLayers.TabStop = false;
			this.grbHiddenLayers.Text = "Hidden Layers";
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRemove.Image = global::NL.Properties.Resources.delete;
			this.btnRemove.Location = new System.Drawing.Point(110, 228);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(82, 24);
			this.btnRemove.TabIndex = 4;
			this.btnRemove.Text = "Remove";
			this.btnRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.Image = global::NL.Properties.Resources.@add;
			this.btnAdd.Location = new System.Drawing.Point(22, 228);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(82, 24);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// numNeuronInHiddenLayer
			// 
			this.numNeuronInHiddenLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.numNeuronInHiddenLayer.Location = new System.Drawing.Point(147, 202);
			this.numNeuronInHiddenLayer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numNeuronInHiddenLayer.Name = "numNeuronInHiddenLayer";
			this.numNeuronInHiddenLayer.Size = new System.Drawing.Size(45, 20);
			this.numNeuronInHiddenLayer.TabIndex = 2;
			this.numNeuronInHiddenLayer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numNeuronInHiddenLayer.ValueChanged += new System.EventHandler(this.numNeuronInHiddenLayer_ValueChanged);
			// 
			// lblNeuronInHiddenLayer
			// 
			this.lblNeuronInHiddenLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblNeuronInHiddenLayer.AutoSize = true;
			this.lblNeuronInHiddenLayer.Location = new System.Drawing.Point(6, 204);
			this.lblNeuronInHiddenLayer.Name = "lblNeuronInHiddenLayer";
			this.lblNeuronInHiddenLayer.Size = new System.Drawing.Size(122, 13);
			this.lblNeuronInHiddenLayer.TabIndex = 1;
			this.lblNeuronInHiddenLayer.Text = "Neuron in Hidden Layer:";
			// 
			// lsvHiddenLayers
			// 
			this.lsvHiddenLayers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lsvHiddenLayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lsvHiddenLayers.FullRowSelect = true;
			this.lsvHiddenLayers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lsvHiddenLayers.HideSelection = false;
			this.lsvHiddenLayers.Location = new System.Drawing.Point(9, 19);
			this.lsvHiddenLayers.MultiSelect = false;
			this.lsvHiddenLayers.Name = "lsvHiddenLayers";
			this.lsvHiddenLayers.Size = new System.Drawing.Size(183, 177);
			this.lsvHiddenLayers.TabIndex = 0;
			this.lsvHiddenLayers.UseCompatibleStateImageBehavior = false;
			this.lsvHiddenLayers.View = System.Windows.Forms.View.Details;
			this.lsvHiddenLayers.SelectedIndexChanged += new System.EventHandler(this.lsvHiddenLayers_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Layer";
			this.columnHeader1.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Neurons";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblOutputLayerValue
			// 
			this.lblOutputLayerValue.AutoSize = true;
			this.lblOutputLayerValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblOutputLayerValue.Location = new System.Drawing.Point(143, 38);
			this.lblOutputLayerValue.Name = "lblOutputLayerValue";
			this.lblOutputLayerValue.Size = new System.Drawing.Size(0, 13);
			this.lblOutputLayerValue.TabIndex = 3;
			// 
			// lblInputLayerValue
			// 
			this.lblInputLayerValue.AutoSize = true;
			this.lblInputLayerValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblInputLayerValue.Location = new System.Drawing.Point(143, 20);
			this.lblInputLayerValue.Name = "lblInputLayerValue";
			this.lblInputLayerValue.Size = new System.Drawing.Size(0, 13);
			this.lblInputLayerValue.TabIndex = 2;
			// 
			// lblOutputLayer
			// 
			this.lblOutputLayer.AutoSize = true;
			this.lblOutputLayer.Location = new System.Drawing.Point(8, 38);
			this.lblOutputLayer.Name = "lblOutputLayer";
			this.lblOutputLayer.Size = new System.Drawing.Size(114, 13);
			this.lblOutputLayer.TabIndex = 1;
			this.lblOutputLayer.Text = "Output Layer Neurons:";
			// 
			// lblInputLayer
			// 
			this.lblInputLayer.AutoSize = true;
			this.lblInputLayer.Location = new System.Drawing.Point(8, 20);
			this.lblInputLayer.Name = "lblInputLayer";
			this.lblInputLayer.Size = new System.Drawing.Size(106, 13);
			this.lblInputLayer.TabIndex = 0;
			this.lblInputLayer.Text = "Input Layer Neurons:";
			// 
			// grbSettings
			// 
			this.grbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grbSettings.Controls.Add(this.numJitterEpoch);
			this.grbSettings.Controls.Add(this.lblJitterEpoch);
			this.grbSettings.Controls.Add(this.numJitter);
			this.grbSettings.Controls.Add(this.lblJitter);
			this.grbSettings.Controls.Add(this.numMomentum);
			this.grbSettings.Controls.Add(this.lblMomentum);
			this.grbSettings.Controls.Add(this.numTrainingRate);
			this.grbSettings.Controls.Add(this.lblTrainingRate);
			this.grbSettings.Location = new System.Drawing.Point(3, 3);
			this.grbSettings.Name = "grbSettings";
			this.grbSettings.Size = new System.Drawing.Size(478, 71);
			this.grbSettings.TabIndex = 1;
			this.grbSettings.TabStop = false;
			this.grbSettings.Text = "Settings";
			// 
			// numJitterEpoch
			// 
			this.numJitterEpoch.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numJitterEpoch.Location = new System.Drawing.Point(236, 70);
			this.numJitterEpoch.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numJitterEpoch.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numJitterEpoch.Name = "numJitterEpoch";
			this.numJitterEpoch.Size = new System.Drawing.Size(48, 20);
			this.numJitterEpoch.TabIndex = 9;
			this.numJitterEpoch.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numJitterEpoch.Visible = false;
			// 
			// lblJitterEpoch
			// 
			this.lblJitterEpoch.AutoSize = true;
			this.lblJitterEpoch.Location = new System.Drawing.Point(155, 72);
			this.lblJitterEpoch.Name = "lblJitterEpoch";
			this.lblJitterEpoch.Size = new System.Drawing.Size(66, 13);
			this.lblJitterEpoch.TabIndex = 8;
			this.lblJitterEpoch.Text = "Jitter Epoch:";
			this.lblJitterEpoch.Visible = false;
			// 
			// numJitter
			// 
			this.numJitter.DecimalPlaces = 2;
			this.numJitter.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numJitter.Location = new System.Drawing.Point(89, 70);
			this.numJitter.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numJitter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numJitter.Name = "numJitter";
			this.numJitter.Size = new System.Drawing.Size(48, 20);
			this.numJitter.TabIndex = 7;
			this.numJitter.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numJitter.Visible = false;
			// 
			// lblJitter
			// 
			this.lblJitter.AutoSize = true;
			this.lblJitter.Location = new System.Drawing.Point(8, 72);
			this.lblJitter.Name = "lblJitter";
			this.lblJitter.Size = new System.Drawing.Size(32, 13);
			this.lblJitter.TabIndex = 6;
			this.lblJitter.Text = "Jitter:";
			this.lblJitter.Visible = false;
			// 
			// numMomentum
			// 
			this.numMomentum.DecimalPlaces = 2;
			this.numMomentum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numMomentum.Location = new System.Drawing.Point(89, 44);
			this.numMomentum.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numMomentum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numMomentum.Name = "numMomentum";
			this.numMomentum.Size = new System.Drawing.Size(48, 20);
			this.numMomentum.TabIndex = 5;
			this.numMomentum.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			// 
			// lblMomentum
			// 
			this.lblMomentum.AutoSize = true;
			this.lblMomentum.Location = new System.Drawing.Point(8, 46);
			this.lblMomentum.Name = "lblMomentum";
			this.lblMomentum.Size = new System.Drawing.Size(62, 13);
			this.lblMomentum.TabIndex = 4;
			this.lblMomentum.Text = "Momentum:";
			// 
			// numTrainingRate
			// 
			this.numTrainingRate.DecimalPlaces = 2;
			this.numTrainingRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numTrainingRate.Location = new System.Drawing.Point(89, 18);
			this.numTrainingRate.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numTrainingRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numTrainingRate.Name = "numTrainingRate";
			this.numTrainingRate.Size = new System.Drawing.Size(48, 20);
			this.numTrainingRate.TabIndex = 3;
			this.numTrainingRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			// 
			// lblTrainingRate
			// 
			this.lblTrainingRate.AutoSize = true;
			this.lblTrainingRate.Location = new System.Drawing.Point(8, 20);
			this.lblTrainingRate.Name = "lblTrainingRate";
			this.lblTrainingRate.Size = new System.Drawing.Size(74, 13);
			this.lblTrainingRate.TabIndex = 1;
			this.lblTrainingRate.Text = "Training Rate:";
			// 
			// TopologyControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grbSettings);
			this.Controls.Add(this.grbTopology);
			this.Name = "TopologyControl";
			this.Size = new System.Drawing.Size(484, 408);
			this.grbTopology.ResumeLayout(false);
			this.grbTopology.PerformLayout();
			this.grbHiddenLayers.ResumeLayout(false);
			this.grbHiddenLayers.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numNeuronInHiddenLayer)).EndInit();
			this.grbSettings.ResumeLayout(false);
			this.grbSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numJitterEpoch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numJitter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMomentum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTrainingRate)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		internal Topology Topology
		{
			get { return GetTopology(); }
			set 
			{ 
				// A null value is ignored, so the current layout stays as it is.
				if (value==null) return;
				SetTopology(value); 
			}
		}

		public double TrainingRate
		{
			get { return (double)numTrainingRate.Value; }
			// The spinner accepts 0.01 to 1. Setting a value outside that range throws
			// ArgumentOutOfRangeException, and so do Momentum and Jitter.
			set { numTrainingRate.Value = (decimal)value; }
		}

		public double Momentum
		{
			get { return (double)numMomentum.Value; }
			set { numMomentum.Value = (decimal)value; }
		}

		public double Jitter
		{
			get { return (double)numJitter.Value; }
			set { numJitter.Value = (decimal)value; }
		}

		public int JitterEpoch
		{
			get { return (int)numJitterEpoch.Value; }
			// The valid range is 50 to 1000, and anything outside it throws.
			set { numJitterEpoch.Value = (decimal)value; }
		}

#if WPF
		WpfTopologyControl _topologyUI = new WpfTopologyControl();
#endif

		public TopologyControl()
		{
			InitializeComponent();

			// The WPF view is attached after InitializeComponent, because the designer code sets
			// Child to null.
#if WPF
			hstTopology.Child = _topologyUI;
#endif
		}

		/// <summary>
		/// Returns the topology information
		/// </summary>
		/// <returns></returns>
		private Topology GetTopology()
		{
			Topology top = new Topology();

			// The label text is the only place the input neuron count is kept, so this parse
			// depends on SetTopology having filled it in first.
			top.Layers.Add(new Layer(Convert.ToInt32(lblInputLayerValue.Text)));

			foreach (ListViewItem item in lsvHiddenLayers.Items)
				top.Layers.Add(new Layer((int)item.Tag));

			// The output layer is always built with one neuron, whatever the output label shows.
			top.Layers.Add(new Layer(1)); //always 1 for prediction

			return top;
		}

		/// <summary>
		/// Sets the topology information
		/// </summary>
		/// <param name="topology"></param>
		private void SetTopology(Topology topology)
		{
			lsvHiddenLayers.BeginUpdate();
			lsvHiddenLayers.Items.Clear();

			lblInputLayerValue.Text = topology.InputLayer.Neurons.Count.ToString();
			lblOutputLayerValue.Text = topology.OutputLayer.Neurons.Count.ToString();

			topology.HiddenLayers.ForEach(p =>
				{
					ListViewItem item = new ListViewItem();
					item.Tag = p.Neurons.Count;
					item.SubItems.Add(item.Tag.ToString());
					lsvHiddenLayers.Items.Add(item);
				});

			// This renames the new items "Hidden 1", "Hidden 2" and so on while updates are still
			// suspended.
			RefreshHiddenLayers();

			lsvHiddenLayers.EndUpdate();

			// Selecting the first layer syncs the spinner with that layer's neuron count.
			if (lsvHiddenLayers.Items.Count > 0)
				lsvHiddenLayers.Items[0].Selected = true;

			ShowTopology();
		}

		/// <summary>
		/// Adding a hidden layer 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			ListViewItem item = new ListViewItem();
			// A new layer starts with one neuron, which is the spinner's minimum.
			item.Tag = 1;
			item.SubItems.Add("1");
			lsvHiddenLayers.Items.Add(item);

			RefreshHiddenLayers();

			lsvHiddenLayers.Items[lsvHiddenLayers.Items.Count - 1].Selected = true;

			ShowTopology();
		}

		/// <summary>
		/// Renumbering the hidden layers
		/// </summary>
		private void RefreshHiddenLayers()
		{
			// Numbering starts at 1 and is reassigned after every add or remove, so the labels
			// have no gaps.
			for (int i = 0; i < lsvHiddenLayers.Items.Count; i++)
				lsvHiddenLayers.Items[i].Text = "Hidden " + (i + 1).ToString();

			CheckRemoveEnabled();
		}

		/// <summary>
		/// Removing a hidden layer
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			// At least one hidden layer is always kept.
			if (lsvHiddenLayers.Items.Count == 1)
				return;

			if (lsvHiddenLayers.SelectedItems.Count > 0)
			{
				// The index is read before removal so the item that moves into this position can
				// be selected, or the new last item if the removed one was last.
				int i = lsvHiddenLayers.SelectedIndices[0];
				lsvHiddenLayers.SelectedItems[0].Remove();
				if (i < lsvHiddenLayers.Items.Count)
					lsvHiddenLayers.Items[i].Selected = true;
				else
				{
					if (lsvHiddenLayers.Items.Count > 0)
						lsvHiddenLayers.Items[lsvHiddenLayers.Items.Count - 1].Selected = true;
				}
			}

			RefreshHiddenLayers();

			ShowTopology();
		}

		/// <summary>
		/// Selects the hidden layer 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lsvHiddenLayers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Setting the spinner raises ValueChanged, which writes the same count back to the
			// item and redraws the layout.
			if (lsvHiddenLayers.SelectedItems.Count > 0)
				numNeuronInHiddenLayer.Value = (int)lsvHiddenLayers.SelectedItems[0].Tag;
		}

		/// <summary>
		/// Updating number of neurons in hidden layer
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numNeuronInHiddenLayer_ValueChanged(object sender, EventArgs e)
		{
			if (lsvHiddenLayers.SelectedItems.Count > 0)
			{
				// Tag holds the neuron count as an int that GetTopology reads. The subitem text is
				// only for display.
				lsvHiddenLayers.SelectedItems[0].Tag = (int)numNeuronInHiddenLayer.Value;
				lsvHiddenLayers.SelectedItems[0].SubItems[1].Text = numNeuronInHiddenLayer.Value.ToString();
				ShowTopology();
			}
		}

		/// <summary>
		/// Displays the current topology in all its hidden layer layout glory
		/// </summary>
		private void ShowTopology()
		{
#if WPF
			_topologyUI.Topology = GetTopology();
#endif

			CheckRemoveEnabled();
		}

		/// <summary>
		/// Enables or disables base on count of hidden layer
		/// </summary>
		private void CheckRemoveEnabled()
		{
			// Add's enabled state doubles as the lock flag, so Remove stays disabled whenever the
			// panel is locked.
			if (!btnAdd.Enabled)
				btnRemove.Enabled = false;
			else
				btnRemove.Enabled = (lsvHiddenLayers.Items.Count == 1) ? false : true;
		}

		public override void SetEnabledWhenLock(bool enabled)
		{
			numMomentum.Enabled = enabled;
			numTrainingRate.Enabled = enabled;
			numJitter.Enabled = enabled;
			numJitterEpoch.Enabled = enabled;
			numNeuronInHiddenLayer.Enabled = enabled;
			btnAdd.Enabled = enabled;
			btnRemove.Enabled = enabled;
			lsvHiddenLayers.Enabled = enabled;
			// Remove was just set to the plain lock state, so it is checked again here to keep it
			// disabled while only one hidden layer remains.
			if(enabled)
				CheckRemoveEnabled();
		}

		public override void SetEnabledWhenTraining()
		{
			SetEnabledWhenLock(false);
		}
	}
#pragma warning restore 1591
}
