/*
 * User control pairing a syntax-highlighting script editor with a list below it that shows compile
 * results or a runtime exception. Callers assign Errors after a compile or RuntimeError after a
 * failed run, and each assignment replaces what the list shows. DrawItem colours each row by the
 * type of object it holds, so the list mixes CompilerError objects, runtime text lines and plain
 * status strings. Selecting a compile error moves the caret to that error's position in the
 * editor. SetEnabledWhenLock and SetEnabledWhenTraining make the editor read-only and grey it out.
 */
using System;
using System.Windows.Forms;
using WealthLab;
using QWhale.Syntax;
using QWhale.Editor;
using System.CodeDom.Compiler;
using System.Drawing;
using QWhale.Syntax.Lexer;

namespace NL
{
    class ScriptControl : BaseControl
    {
        /// <summary>
        /// Acts as the lexer for txtScript and is configured with the scheme loaded from the
        /// project resources.
        /// </summary>
        NeuroLabParser _parser;

        private System.ComponentModel.IContainer components;
        private SplitContainer spl1;
        private BorderPanel borderPanel1;
        private SyntaxEdit txtScript;
        private ListBox lsbErrors;

        public string Script
        {
            get { return txtScript.Text; }
            set { txtScript.Text = value; }
        }

        public ScriptControl()
        {
            // Must run first, because it creates txtScript, which the following lines configure.
            InitializeComponent();
            _parser = new NeuroLabParser();
            txtScript.Lexer = _parser;
            _parser.Options = (SyntaxOptions)15;
            _parser.XmlScheme = Properties.Resources.NLSchema;
            txtScript.Gutter.Options = (GutterOptions)25;
            txtScript.Outlining.AllowOutlining = true;
        }

        public override void Initialize(NeuroLabForm frmNL)
        {
            base.Initialize(frmNL);
            ScriptEditorHelper scriptEditorHelper = new ScriptEditorHelper(txtScript, _parser);
            this.NeuroLabForm.mniEdit.Enabled = false;
            txtScript.UseDefaultMenu = true;
        }

        /// <summary>
        /// Write-only. Null is ignored and leaves the list as it was. Only one level of
        /// InnerException is unwrapped. The message row is followed by the stack frames in reverse
        /// order. Blank entries are dropped, since splitting on both '\r' and '\n' leaves an empty
        /// string between each pair. Frames mentioning TradingSystemExecutor or CompileAndExecute
        /// are also dropped.
        /// </summary>
        public Exception RuntimeError
        {
            set
            {
                if(value != null)
                {
                    lsbErrors.Items.Clear();

                    if (value.InnerException != null)
                    {
                        value = value.InnerException;
                    }
                    lsbErrors.Items.Add(new RuntimeExceptionLine("Runtime error: " + value.Message));
                    string[] lines = value.StackTrace.Split(new char[] { '\r', '\n' });
                    for(int i=lines.Length-1; i>=0; i--)
                    {
                        string line = lines[i];
                        if (line.Contains("TradingSystemExecutor") == false && line.Trim()!="" && line.Contains("CompileAndExecute")==false)
                        {
                            lsbErrors.Items.Add(new RuntimeExceptionLine(line));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps runtime text so that DrawItem can tell it apart from plain string status rows and
        /// paint it red instead of green.
        /// </summary>
        class RuntimeExceptionLine
        {
            public string Text { get; private set; }

            public RuntimeExceptionLine(string text)
            {
                Text = text;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Replaces the list with every compiler error and warning. "Compile complete." leads the
        /// list only when HasErrors is false, so warnings can still follow it.
        /// </summary>
        public CompilerErrorCollection Errors
        {
            set
            {
                lsbErrors.Items.Clear();
                if (value.HasErrors == false)
                {
                    lsbErrors.Items.Add("Compile complete.");
                }
                foreach (CompilerError cError in value)
                {
                    lsbErrors.Items.Add(cError);
                }
            }
        }

        /// <summary>
        /// When enabled is false, the editor becomes read-only and the list is disabled, and all
        /// three backgrounds switch to the Control colour as a visual cue. Passing true restores
        /// editing and the Window colour.
        /// </summary>
        public override void SetEnabledWhenLock(bool enabled)
        {
            txtScript.Readonly = !enabled;
            if (enabled)
            {
                txtScript.Gutter.LineNumbersBackColor = lsbErrors.BackColor = txtScript.BackColor = SystemColors.Window;
            }
            else
            {
                txtScript.Gutter.LineNumbersBackColor = lsbErrors.BackColor = txtScript.BackColor = SystemColors.Control;
            }
            lsbErrors.Enabled = enabled;
        }

        public override void SetEnabledWhenTraining()
        {
            this.SetEnabledWhenLock(false);
        }

        private void txtScript_Enter(object sender, EventArgs e)
        {
        }

        private void txtScript_Leave(object sender, EventArgs e)
        {
        }

        public override void Clear()
        {
            txtScript.Text = "";
            lsbErrors.Items.Clear();
        }

        /// <summary>
        /// Rows are coloured by type: compiler warnings blue and errors red, formatted like "error
        /// CS1002 @ (3, 7) : ; expected"; runtime lines red; status strings green. An index of -1
        /// can arrive for an empty list and is skipped.
        /// </summary>
        private void lsbErrors_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                Brush brush = Brushes.Black;
                string text = string.Empty;
                Object item = lsbErrors.Items[e.Index];

                e.DrawBackground();
                
                if(item is CompilerError)
                {
                    CompilerError error = (CompilerError)item;
                    brush = error.IsWarning? Brushes.Blue : Brushes.Red;
                    text=((error.IsWarning)? "warning":"error")+" "+error.ErrorNumber + " @ (" + error.Line + ", " + error.Column + ") : " + error.ErrorText;
                }

                if (item is RuntimeExceptionLine)
                {
                    RuntimeExceptionLine error = (RuntimeExceptionLine)item;
                    brush = Brushes.Red;
                    text = error.Text;
                }

                if (item is string)
                {
                    brush = Brushes.Green;
                    text = (string)item;
                }

                // Selected rows use HighlightText so the text stays readable on the highlight
                // background painted by DrawBackground.
                if((e.State & DrawItemState.Selected)==DrawItemState.Selected)
                {
                    brush = SystemBrushes.HighlightText;
                }
                e.Graphics.DrawString(text, e.Font, brush, e.Bounds, StringFormat.GenericDefault);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Only CompilerError rows navigate. Their positions are one-based, hence the -1 on each
        /// before MoveTo, which takes the column first and then the line.
        /// </summary>
        private void lsbErrors_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = lsbErrors.SelectedIndex;
            if (-1 != index && lsbErrors.Items[index] is CompilerError)
            {
                CompilerError error = (CompilerError)lsbErrors.Items[index];
                txtScript.MoveTo(error.Column - 1, error.Line - 1);
                txtScript.Selection.SelectWordRight();
                txtScript.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.spl1 = new System.Windows.Forms.SplitContainer();
            this.borderPanel1 = new NL.BorderPanel();
            this.txtScript = new QWhale.Editor.SyntaxEdit(this.components);
            this.lsbErrors = new System.Windows.Forms.ListBox();
            this.spl1.Panel1.SuspendLayout();
            this.spl1.Panel2.SuspendLayout();
            this.spl1.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // spl1
            // 
            this.spl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spl1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spl1.Location = new System.Drawing.Point(0, 0);
            this.spl1.Name = "spl1";
            this.spl1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spl1.Panel1.Controls.Add(this.borderPanel1);
            this.spl1.Panel2.Controls.Add(this.lsbErrors);
            this.spl1.Size = new System.Drawing.Size(596, 448);
            this.spl1.SplitterDistance = 380;
            this.spl1.TabIndex = 0;
            // 
            // borderPanel1
            // 
            this.borderPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanel1.Controls.Add(this.txtScript);
            this.borderPanel1.Location = new System.Drawing.Point(2, 2);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(591, 375);
            this.borderPanel1.TabIndex = 0;
            // 
            // txtScript
            // 
            this.txtScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScript.BackColor = System.Drawing.SystemColors.Window;
            this.txtScript.BorderStyle = QWhale.Common.EditBorderStyle.None;
            this.txtScript.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtScript.Font = new System.Drawing.Font("Courier New", 10F);
            this.txtScript.Location = new System.Drawing.Point(1, 1);
            this.txtScript.Name = "txtScript";
            this.txtScript.Size = new System.Drawing.Size(589, 373);
            this.txtScript.TabIndex = 0;
            this.txtScript.Text = "";
            this.txtScript.Leave += new System.EventHandler(this.txtScript_Leave);
            this.txtScript.Enter += new System.EventHandler(this.txtScript_Enter);
            // 
            // lsbErrors
            // 
            this.lsbErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsbErrors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lsbErrors.FormattingEnabled = true;
            this.lsbErrors.IntegralHeight = false;
            this.lsbErrors.Location = new System.Drawing.Point(2, 2);
            this.lsbErrors.Name = "lsbErrors";
            this.lsbErrors.Size = new System.Drawing.Size(591, 61);
            this.lsbErrors.TabIndex = 0;
            this.lsbErrors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lsbErrors_DrawItem);
            this.lsbErrors.SelectedIndexChanged += new System.EventHandler(this.lsbErrors_SelectedIndexChanged);
            // 
            // ScriptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spl1);
            this.Name = "ScriptControl";
            this.Size = new System.Drawing.Size(596, 448);
            this.spl1.Panel1.ResumeLayout(false);
            this.spl1.Panel2.ResumeLayout(false);
            this.spl1.ResumeLayout(false);
            this.borderPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
