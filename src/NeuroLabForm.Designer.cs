namespace NL
{
    partial class NeuroLabForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeuroLabForm));
            NL.DataSelection dataSelection1 = new NL.DataSelection();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mniFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mniNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mniDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mniEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mniCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mniCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mniDeleteInScript = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mniSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mniNetwork = new System.Windows.Forms.ToolStripMenuItem();
            this.mniCheckScripts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mniUnlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mniApplyTrainingSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mniTraining = new System.Windows.Forms.ToolStripMenuItem();
            this.mniStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mniContinue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mniEvaluate = new System.Windows.Forms.ToolStripMenuItem();
            this.mniHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mniContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mniAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTest = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveAs = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tcbCheckScripts = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUnlock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbApplyTrainingSet = new System.Windows.Forms.ToolStripButton();
            this.tsbTraining = new System.Windows.Forms.ToolStripButton();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.tsbContinue = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEvaluate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tslInfo = new System.Windows.Forms.ToolStripLabel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.pgNetwork = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lsvNetworks = new System.Windows.Forms.ListView();
            this.clmNetworks = new System.Windows.Forms.ColumnHeader();
            this.imgLsv = new System.Windows.Forms.ImageList(this.components);
            this.tabScripts = new System.Windows.Forms.TabControl();
            this.pgNetworkTopology = new System.Windows.Forms.TabPage();
            this.ctrlTopology = new NL.TopologyControl();
            this.pgInputScript = new System.Windows.Forms.TabPage();
            this.ctrlInputScript = new NL.ScriptControl();
            this.pgOutputScript = new System.Windows.Forms.TabPage();
            this.ctrlOutputScript = new NL.ScriptControl();
            this.pgSelectTrainingData = new System.Windows.Forms.TabPage();
            this.ctrlTrainingData = new NL.SelectTrainingDataControl();
            this.pgTrain = new System.Windows.Forms.TabPage();
            this.ctrlGraph = new NL.GraphControl();
            this.pgPerformance = new System.Windows.Forms.TabPage();
            this.ctrlEvaluate = new NL.EvaluateControl();
            this.imlMain = new System.Windows.Forms.ImageList(this.components);
            this.mnuMain.SuspendLayout();
            this.tsTest.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.pgNetwork.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabScripts.SuspendLayout();
            this.pgNetworkTopology.SuspendLayout();
            this.pgInputScript.SuspendLayout();
            this.pgOutputScript.SuspendLayout();
            this.pgSelectTrainingData.SuspendLayout();
            this.pgTrain.SuspendLayout();
            this.pgPerformance.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniFile,
            this.mniEdit,
            this.mniNetwork,
            this.mniHelp});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(910, 24);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mniFile
            // 
            this.mniFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniNew,
            this.toolStripSeparator1,
            this.mniSave,
            this.mniSaveAs,
            this.mniDelete});
            this.mniFile.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mniFile.Name = "mniFile";
            this.mniFile.Size = new System.Drawing.Size(35, 20);
            this.mniFile.Text = "File";
            // 
            // mniNew
            // 
            this.mniNew.Image = global::NL.Properties.Resources.page_white_text;
            this.mniNew.Name = "mniNew";
            this.mniNew.Size = new System.Drawing.Size(136, 22);
            this.mniNew.Text = "New...";
            this.mniNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // mniSave
            // 
            this.mniSave.Image = global::NL.Properties.Resources.disk;
            this.mniSave.Name = "mniSave";
            this.mniSave.Size = new System.Drawing.Size(136, 22);
            this.mniSave.Text = "Save";
            this.mniSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // mniSaveAs
            // 
            this.mniSaveAs.Image = global::NL.Properties.Resources.disk_multiple;
            this.mniSaveAs.Name = "mniSaveAs";
            this.mniSaveAs.Size = new System.Drawing.Size(136, 22);
            this.mniSaveAs.Text = "Save As...";
            this.mniSaveAs.Click += new System.EventHandler(this.tsbSaveAs_Click);
            // 
            // mniDelete
            // 
            this.mniDelete.Image = global::NL.Properties.Resources.cross;
            this.mniDelete.Name = "mniDelete";
            this.mniDelete.Size = new System.Drawing.Size(136, 22);
            this.mniDelete.Text = "Delete";
            this.mniDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // mniEdit
            // 
            this.mniEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripSeparator11,
            this.mniCut,
            this.mniCopy,
            this.mniPaste,
            this.mniDeleteInScript,
            this.toolStripSeparator12,
            this.mniSelectAll});
            this.mniEdit.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mniEdit.Name = "mniEdit";
            this.mniEdit.Size = new System.Drawing.Size(37, 20);
            this.mniEdit.Text = "Edit";
            this.mniEdit.Visible = false;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(176, 6);
            // 
            // mniCut
            // 
            this.mniCut.Name = "mniCut";
            this.mniCut.Size = new System.Drawing.Size(179, 22);
            this.mniCut.Text = "Cut";
            // 
            // mniCopy
            // 
            this.mniCopy.Name = "mniCopy";
            this.mniCopy.Size = new System.Drawing.Size(179, 22);
            this.mniCopy.Text = "Copy";
            // 
            // mniPaste
            // 
            this.mniPaste.Name = "mniPaste";
            this.mniPaste.Size = new System.Drawing.Size(179, 22);
            this.mniPaste.Text = "Paste";
            // 
            // mniDeleteInScript
            // 
            this.mniDeleteInScript.Name = "mniDeleteInScript";
            this.mniDeleteInScript.Size = new System.Drawing.Size(179, 22);
            this.mniDeleteInScript.Text = "Delete";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(176, 6);
            // 
            // mniSelectAll
            // 
            this.mniSelectAll.Name = "mniSelectAll";
            this.mniSelectAll.Size = new System.Drawing.Size(179, 22);
            this.mniSelectAll.Text = "Select All";
            // 
            // mniNetwork
            // 
            this.mniNetwork.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniCheckScripts,
            this.toolStripSeparator8,
            this.mniUnlock,
            this.toolStripSeparator9,
            this.mniApplyTrainingSet,
            this.mniTraining,
            this.mniStop,
            this.mniContinue,
            this.toolStripSeparator10,
            this.mniEvaluate});
            this.mniNetwork.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mniNetwork.Name = "mniNetwork";
            this.mniNetwork.Size = new System.Drawing.Size(59, 20);
            this.mniNetwork.Text = "Network";
            // 
            // mniCheckScripts
            // 
            this.mniCheckScripts.Image = global::NL.Properties.Resources.page_white_lightning;
            this.mniCheckScripts.Name = "mniCheckScripts";
            this.mniCheckScripts.Size = new System.Drawing.Size(191, 22);
            this.mniCheckScripts.Text = "Check for Errors";
            this.mniCheckScripts.Click += new System.EventHandler(this.tcbCheckScripts_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(188, 6);
            // 
            // mniUnlock
            // 
            this.mniUnlock.Image = global::NL.Properties.Resources.lock_open;
            this.mniUnlock.Name = "mniUnlock";
            this.mniUnlock.Size = new System.Drawing.Size(191, 22);
            this.mniUnlock.Text = "Unlock Network";
            this.mniUnlock.Click += new System.EventHandler(this.tsbUnlock_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(188, 6);
            // 
            // mniApplyTrainingSet
            // 
            this.mniApplyTrainingSet.Image = global::NL.Properties.Resources.arrow_right_two;
            this.mniApplyTrainingSet.Name = "mniApplyTrainingSet";
            this.mniApplyTrainingSet.Size = new System.Drawing.Size(191, 22);
            this.mniApplyTrainingSet.Text = "Apply Training Set";
            this.mniApplyTrainingSet.Click += new System.EventHandler(this.tsbApplyTrainingSet_Click);
            // 
            // mniTraining
            // 
            this.mniTraining.Image = global::NL.Properties.Resources.lightning;
            this.mniTraining.Name = "mniTraining";
            this.mniTraining.Size = new System.Drawing.Size(191, 22);
            this.mniTraining.Text = "Begin Training";
            this.mniTraining.Click += new System.EventHandler(this.tsbTraining_Click);
            // 
            // mniStop
            // 
            this.mniStop.Image = global::NL.Properties.Resources.cancel_light_red;
            this.mniStop.Name = "mniStop";
            this.mniStop.Size = new System.Drawing.Size(191, 22);
            this.mniStop.Text = "Stop Training";
            this.mniStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // mniContinue
            // 
            this.mniContinue.Image = global::NL.Properties.Resources.lightning_go;
            this.mniContinue.Name = "mniContinue";
            this.mniContinue.Size = new System.Drawing.Size(191, 22);
            this.mniContinue.Text = "Continue Training";
            this.mniContinue.Click += new System.EventHandler(this.tsbContinue_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(188, 6);
            // 
            // mniEvaluate
            // 
            this.mniEvaluate.Image = global::NL.Properties.Resources.resultset_next;
            this.mniEvaluate.Name = "mniEvaluate";
            this.mniEvaluate.Size = new System.Drawing.Size(191, 22);
            this.mniEvaluate.Text = "Evaluate Performance";
            this.mniEvaluate.Click += new System.EventHandler(this.tsbEvaluate_Click);
            // 
            // mniHelp
            // 
            this.mniHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniContents,
            this.mniAbout});
            this.mniHelp.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.mniHelp.Name = "mniHelp";
            this.mniHelp.Size = new System.Drawing.Size(40, 20);
            this.mniHelp.Text = "Help";
            // 
            // mniContents
            // 
            this.mniContents.Name = "mniContents";
            this.mniContents.Size = new System.Drawing.Size(129, 22);
            this.mniContents.Tag = "Contents";
            this.mniContents.Text = "Contents";
            this.mniContents.Click += new System.EventHandler(this.mniContents_Click);
            // 
            // mniAbout
            // 
            this.mniAbout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mniAbout.Name = "mniAbout";
            this.mniAbout.Size = new System.Drawing.Size(129, 22);
            this.mniAbout.Text = "About";
            this.mniAbout.Click += new System.EventHandler(this.mniAbout_Click);
            // 
            // tsTest
            // 
            this.tsTest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.toolStripSeparator2,
            this.tsbSave,
            this.tsbSaveAs,
            this.tsbDelete,
            this.toolStripSeparator3,
            this.tcbCheckScripts,
            this.toolStripSeparator6,
            this.tsbUnlock,
            this.toolStripSeparator4,
            this.tsbApplyTrainingSet,
            this.tsbTraining,
            this.tsbStop,
            this.tsbContinue,
            this.toolStripSeparator5,
            this.tsbEvaluate,
            this.toolStripSeparator7,
            this.tslInfo});
            this.tsTest.Location = new System.Drawing.Point(0, 24);
            this.tsTest.Name = "tsTest";
            this.tsTest.Size = new System.Drawing.Size(910, 25);
            this.tsTest.TabIndex = 1;
            this.tsTest.Text = "toolStrip1";
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNew.Image = global::NL.Properties.Resources.page_white_text;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(23, 22);
            this.tsbNew.Text = "New...";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = global::NL.Properties.Resources.disk;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbSaveAs
            // 
            this.tsbSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveAs.Image = global::NL.Properties.Resources.disk_multiple;
            this.tsbSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAs.Name = "tsbSaveAs";
            this.tsbSaveAs.Size = new System.Drawing.Size(23, 22);
            this.tsbSaveAs.Text = "Save As...";
            this.tsbSaveAs.Click += new System.EventHandler(this.tsbSaveAs_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = global::NL.Properties.Resources.cross;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(23, 22);
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tcbCheckScripts
            // 
            this.tcbCheckScripts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcbCheckScripts.Image = global::NL.Properties.Resources.page_white_lightning;
            this.tcbCheckScripts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcbCheckScripts.Name = "tcbCheckScripts";
            this.tcbCheckScripts.Size = new System.Drawing.Size(23, 22);
            this.tcbCheckScripts.Text = "Check Input and Output Scripts for Errors";
            this.tcbCheckScripts.Click += new System.EventHandler(this.tcbCheckScripts_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbUnlock
            // 
            this.tsbUnlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnlock.Image = global::NL.Properties.Resources.lock_open;
            this.tsbUnlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnlock.Name = "tsbUnlock";
            this.tsbUnlock.Size = new System.Drawing.Size(23, 22);
            this.tsbUnlock.Text = "Unlock Network";
            this.tsbUnlock.ToolTipText = "Network is Trained and Locked - Click To Unlock for Editing";
            this.tsbUnlock.Click += new System.EventHandler(this.tsbUnlock_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbApplyTrainingSet
            // 
            this.tsbApplyTrainingSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbApplyTrainingSet.Image = global::NL.Properties.Resources.arrow_right_two;
            this.tsbApplyTrainingSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbApplyTrainingSet.Name = "tsbApplyTrainingSet";
            this.tsbApplyTrainingSet.Size = new System.Drawing.Size(23, 22);
            this.tsbApplyTrainingSet.Text = "Apply Selected Dataset/Symbol as Training Set";
            this.tsbApplyTrainingSet.Click += new System.EventHandler(this.tsbApplyTrainingSet_Click);
            // 
            // tsbTraining
            // 
            this.tsbTraining.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTraining.Image = global::NL.Properties.Resources.lightning;
            this.tsbTraining.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTraining.Name = "tsbTraining";
            this.tsbTraining.Size = new System.Drawing.Size(23, 22);
            this.tsbTraining.Text = "Begin Network Training";
            this.tsbTraining.Click += new System.EventHandler(this.tsbTraining_Click);
            // 
            // tsbStop
            // 
            this.tsbStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStop.Image = global::NL.Properties.Resources.cancel_light_red;
            this.tsbStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Size = new System.Drawing.Size(23, 22);
            this.tsbStop.Text = "Stop Network Training";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // tsbContinue
            // 
            this.tsbContinue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbContinue.Image = global::NL.Properties.Resources.lightning_go;
            this.tsbContinue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContinue.Name = "tsbContinue";
            this.tsbContinue.Size = new System.Drawing.Size(23, 22);
            this.tsbContinue.Text = "Continue Training";
            this.tsbContinue.Click += new System.EventHandler(this.tsbContinue_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbEvaluate
            // 
            this.tsbEvaluate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEvaluate.Image = global::NL.Properties.Resources.resultset_next;
            this.tsbEvaluate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEvaluate.Name = "tsbEvaluate";
            this.tsbEvaluate.Size = new System.Drawing.Size(23, 22);
            this.tsbEvaluate.Text = "Evaluate";
            this.tsbEvaluate.ToolTipText = "Evaluate Network Performance on Selected Dataset/Symbol";
            this.tsbEvaluate.Click += new System.EventHandler(this.tsbEvaluate_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tslInfo
            // 
            this.tslInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tslInfo.ForeColor = System.Drawing.Color.Red;
            this.tslInfo.Name = "tslInfo";
            this.tslInfo.Size = new System.Drawing.Size(44, 22);
            this.tslInfo.Text = "tslInfo";
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.pgNetwork);
            this.tabMain.Controls.Add(this.pgSelectTrainingData);
            this.tabMain.Controls.Add(this.pgTrain);
            this.tabMain.Controls.Add(this.pgPerformance);
            this.tabMain.Location = new System.Drawing.Point(4, 52);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(904, 533);
            this.tabMain.TabIndex = 2;
            // 
            // pgNetwork
            // 
            this.pgNetwork.Controls.Add(this.splitContainer1);
            this.pgNetwork.Location = new System.Drawing.Point(4, 22);
            this.pgNetwork.Name = "pgNetwork";
            this.pgNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.pgNetwork.Size = new System.Drawing.Size(896, 507);
            this.pgNetwork.TabIndex = 0;
            this.pgNetwork.Text = "Define Network";
            this.pgNetwork.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lsvNetworks);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabScripts);
            this.splitContainer1.Size = new System.Drawing.Size(890, 501);
            this.splitContainer1.SplitterDistance = 195;
            this.splitContainer1.TabIndex = 1;
            // 
            // lsvNetworks
            // 
            this.lsvNetworks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvNetworks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmNetworks});
            this.lsvNetworks.FullRowSelect = true;
            this.lsvNetworks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvNetworks.HideSelection = false;
            this.lsvNetworks.Location = new System.Drawing.Point(1, 4);
            this.lsvNetworks.MultiSelect = false;
            this.lsvNetworks.Name = "lsvNetworks";
            this.lsvNetworks.Size = new System.Drawing.Size(190, 495);
            this.lsvNetworks.SmallImageList = this.imgLsv;
            this.lsvNetworks.TabIndex = 1;
            this.lsvNetworks.UseCompatibleStateImageBehavior = false;
            this.lsvNetworks.View = System.Windows.Forms.View.Details;
            this.lsvNetworks.Resize += new System.EventHandler(this.lsvNetworks_Resize);
            this.lsvNetworks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lsvNetworks_KeyDown);
            this.lsvNetworks.Click += new System.EventHandler(this.lsvNetworks_Click);
            // 
            // clmNetworks
            // 
            this.clmNetworks.Text = "Neural Networks";
            this.clmNetworks.Width = 160;
            // 
            // imgLsv
            // 
            this.imgLsv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLsv.ImageStream")));
            this.imgLsv.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLsv.Images.SetKeyName(0, "lock.png");
            this.imgLsv.Images.SetKeyName(1, "bullet3_blue.png");
            this.imgLsv.Images.SetKeyName(2, "bullet3_green.png");
            // 
            // tabScripts
            // 
            this.tabScripts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabScripts.Controls.Add(this.pgNetworkTopology);
            this.tabScripts.Controls.Add(this.pgInputScript);
            this.tabScripts.Controls.Add(this.pgOutputScript);
            this.tabScripts.Location = new System.Drawing.Point(1, 3);
            this.tabScripts.Name = "tabScripts";
            this.tabScripts.SelectedIndex = 0;
            this.tabScripts.Size = new System.Drawing.Size(690, 497);
            this.tabScripts.TabIndex = 0;
            // 
            // pgNetworkTopology
            // 
            this.pgNetworkTopology.Controls.Add(this.ctrlTopology);
            this.pgNetworkTopology.Location = new System.Drawing.Point(4, 22);
            this.pgNetworkTopology.Name = "pgNetworkTopology";
            this.pgNetworkTopology.Padding = new System.Windows.Forms.Padding(3);
            this.pgNetworkTopology.Size = new System.Drawing.Size(682, 471);
            this.pgNetworkTopology.TabIndex = 0;
            this.pgNetworkTopology.Text = "Network Topology";
            this.pgNetworkTopology.UseVisualStyleBackColor = true;
            // 
            // ctrlTopology
            // 
            this.ctrlTopology.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlTopology.Jitter = 0.01D;
            this.ctrlTopology.JitterEpoch = 100;
            this.ctrlTopology.Location = new System.Drawing.Point(0, 0);
            this.ctrlTopology.Momentum = 0.01D;
            this.ctrlTopology.Name = "ctrlTopology";
            this.ctrlTopology.Size = new System.Drawing.Size(680, 470);
            this.ctrlTopology.TabIndex = 0;
            this.ctrlTopology.TrainingRate = 0.01D;
            // 
            // pgInputScript
            // 
            this.pgInputScript.Controls.Add(this.ctrlInputScript);
            this.pgInputScript.Location = new System.Drawing.Point(4, 22);
            this.pgInputScript.Name = "pgInputScript";
            this.pgInputScript.Padding = new System.Windows.Forms.Padding(3);
            this.pgInputScript.Size = new System.Drawing.Size(682, 471);
            this.pgInputScript.TabIndex = 1;
            this.pgInputScript.Text = "Input Script";
            this.pgInputScript.UseVisualStyleBackColor = true;
            // 
            // ctrlInputScript
            // 
            this.ctrlInputScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlInputScript.Location = new System.Drawing.Point(3, 3);
            this.ctrlInputScript.Name = "ctrlInputScript";
            this.ctrlInputScript.Script = "";
            this.ctrlInputScript.Size = new System.Drawing.Size(674, 465);
            this.ctrlInputScript.TabIndex = 0;
            // 
            // pgOutputScript
            // 
            this.pgOutputScript.Controls.Add(this.ctrlOutputScript);
            this.pgOutputScript.Location = new System.Drawing.Point(4, 22);
            this.pgOutputScript.Name = "pgOutputScript";
            this.pgOutputScript.Padding = new System.Windows.Forms.Padding(3);
            this.pgOutputScript.Size = new System.Drawing.Size(682, 471);
            this.pgOutputScript.TabIndex = 2;
            this.pgOutputScript.Text = "Output Script";
            this.pgOutputScript.UseVisualStyleBackColor = true;
            // 
            // ctrlOutputScript
            // 
            this.ctrlOutputScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOutputScript.Location = new System.Drawing.Point(3, 3);
            this.ctrlOutputScript.Name = "ctrlOutputScript";
            this.ctrlOutputScript.Script = "";
            this.ctrlOutputScript.Size = new System.Drawing.Size(676, 465);
            this.ctrlOutputScript.TabIndex = 0;
            // 
            // pgSelectTrainingData
            // 
            this.pgSelectTrainingData.Controls.Add(this.ctrlTrainingData);
            this.pgSelectTrainingData.Location = new System.Drawing.Point(4, 22);
            this.pgSelectTrainingData.Name = "pgSelectTrainingData";
            this.pgSelectTrainingData.Size = new System.Drawing.Size(896, 507);
            this.pgSelectTrainingData.TabIndex = 5;
            this.pgSelectTrainingData.Text = "Select Training Data";
            this.pgSelectTrainingData.UseVisualStyleBackColor = true;
            // 
            // ctrlTrainingData
            // 
            dataSelection1.EndBars = 0;
            dataSelection1.LeadBars = 50;
            dataSelection1.LoadEvery = 1;
            dataSelection1.PctOfData = 50;
            dataSelection1.TrainingPeriod = NL.TrainingPeriod.First;
            this.ctrlTrainingData.DataSelection = dataSelection1;
            this.ctrlTrainingData.EndBars = 0;
            this.ctrlTrainingData.LeadBars = 50;
            this.ctrlTrainingData.LoadEvery = 1;
            this.ctrlTrainingData.Location = new System.Drawing.Point(1, 4);
            this.ctrlTrainingData.Name = "ctrlTrainingData";
            this.ctrlTrainingData.PctOfData = 50;
            this.ctrlTrainingData.Size = new System.Drawing.Size(894, 501);
            this.ctrlTrainingData.TabIndex = 0;
            this.ctrlTrainingData.TrainingPeriod = NL.TrainingPeriod.First;
            // 
            // pgTrain
            // 
            this.pgTrain.Controls.Add(this.ctrlGraph);
            this.pgTrain.Location = new System.Drawing.Point(4, 22);
            this.pgTrain.Name = "pgTrain";
            this.pgTrain.Padding = new System.Windows.Forms.Padding(3);
            this.pgTrain.Size = new System.Drawing.Size(896, 507);
            this.pgTrain.TabIndex = 1;
            this.pgTrain.Text = "Train Network";
            this.pgTrain.UseVisualStyleBackColor = true;
            // 
            // ctrlGraph
            // 
            this.ctrlGraph.Location = new System.Drawing.Point(1, 4);
            this.ctrlGraph.Name = "ctrlGraph";
            this.ctrlGraph.Size = new System.Drawing.Size(894, 501);
            this.ctrlGraph.TabIndex = 0;
            // 
            // pgPerformance
            // 
            this.pgPerformance.Controls.Add(this.ctrlEvaluate);
            this.pgPerformance.Location = new System.Drawing.Point(4, 22);
            this.pgPerformance.Name = "pgPerformance";
            this.pgPerformance.Padding = new System.Windows.Forms.Padding(3);
            this.pgPerformance.Size = new System.Drawing.Size(896, 507);
            this.pgPerformance.TabIndex = 4;
            this.pgPerformance.Text = "Evaluate Performance";
            this.pgPerformance.UseVisualStyleBackColor = true;
            // 
            // ctrlEvaluate
            // 
            this.ctrlEvaluate.Location = new System.Drawing.Point(1, 4);
            this.ctrlEvaluate.Name = "ctrlEvaluate";
            this.ctrlEvaluate.Size = new System.Drawing.Size(894, 501);
            this.ctrlEvaluate.TabIndex = 0;
            // 
            // imlMain
            // 
            this.imlMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMain.ImageStream")));
            this.imlMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imlMain.Images.SetKeyName(0, "br4.png");
            this.imlMain.Images.SetKeyName(1, "br6.png");
            this.imlMain.Images.SetKeyName(2, "br7.png");
            // 
            // NeuroLabForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 587);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.tsTest);
            this.Controls.Add(this.mnuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "NeuroLabForm";
            this.Text = "Neuro-Lab";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NeuroLabForm_FormClosing);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.tsTest.ResumeLayout(false);
            this.tsTest.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.pgNetwork.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabScripts.ResumeLayout(false);
            this.pgNetworkTopology.ResumeLayout(false);
            this.pgInputScript.ResumeLayout(false);
            this.pgOutputScript.ResumeLayout(false);
            this.pgSelectTrainingData.ResumeLayout(false);
            this.pgTrain.ResumeLayout(false);
            this.pgPerformance.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStrip tsTest;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage pgNetwork;
        private System.Windows.Forms.TabPage pgTrain;
        private System.Windows.Forms.TabControl tabScripts;
        private System.Windows.Forms.TabPage pgInputScript;
        private System.Windows.Forms.TabPage pgOutputScript;
        private System.Windows.Forms.ListView lsvNetworks;
        private System.Windows.Forms.ColumnHeader clmNetworks;
        private System.Windows.Forms.ToolStripMenuItem mniFile;
        private System.Windows.Forms.ToolStripMenuItem mniNetwork;
        private System.Windows.Forms.ToolStripMenuItem mniHelp;
        private System.Windows.Forms.TabPage pgPerformance;
        private System.Windows.Forms.ImageList imlMain;
        private System.Windows.Forms.ToolStripMenuItem mniNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mniSave;
        private System.Windows.Forms.ToolStripMenuItem mniSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mniDelete;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbSaveAs;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.TabPage pgSelectTrainingData;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripLabel tslInfo;
        private SelectTrainingDataControl ctrlTrainingData;
        private EvaluateControl ctrlEvaluate;
        private GraphControl ctrlGraph;
        private System.Windows.Forms.TabPage pgNetworkTopology;
        private TopologyControl ctrlTopology;
        public System.Windows.Forms.ToolStripButton tcbCheckScripts;
        public System.Windows.Forms.ToolStripButton tsbTraining;
        public System.Windows.Forms.ToolStripButton tsbApplyTrainingSet;
        public System.Windows.Forms.ToolStripButton tsbStop;
        public System.Windows.Forms.ToolStripButton tsbUnlock;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.ToolStripButton tsbEvaluate;
        public System.Windows.Forms.ToolStripMenuItem mniCheckScripts;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        public System.Windows.Forms.ToolStripButton tsbContinue;
        public System.Windows.Forms.ToolStripMenuItem mniApplyTrainingSet;
        public System.Windows.Forms.ToolStripMenuItem mniStop;
        public System.Windows.Forms.ToolStripMenuItem mniTraining;
        public System.Windows.Forms.ToolStripMenuItem mniContinue;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        public System.Windows.Forms.ToolStripMenuItem mniEvaluate;
        private ScriptControl ctrlInputScript;
        private ScriptControl ctrlOutputScript;
        public System.Windows.Forms.ToolStripMenuItem mniEdit;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        public System.Windows.Forms.ToolStripMenuItem mniCut;
        public System.Windows.Forms.ToolStripMenuItem mniCopy;
        public System.Windows.Forms.ToolStripMenuItem mniPaste;
        public System.Windows.Forms.ToolStripMenuItem mniDeleteInScript;
        public System.Windows.Forms.ToolStripMenuItem mniSelectAll;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mniContents;
        private System.Windows.Forms.ToolStripMenuItem mniAbout;
        private System.Windows.Forms.ImageList imgLsv;
        private System.Windows.Forms.ToolStripMenuItem mniUnlock;
    }
}
