namespace Canvas_Final_Eval
{
    partial class CanvasFinalEval
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadKeyFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadCanvasFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openKeyFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openCanvasFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveResultsFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.evaluateButton = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.loadKeyFileToolStripMenuItem,
            this.loadCanvasFileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(280, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // loadKeyFileToolStripMenuItem
            // 
            this.loadKeyFileToolStripMenuItem.Name = "loadKeyFileToolStripMenuItem";
            this.loadKeyFileToolStripMenuItem.Size = new System.Drawing.Size(88, 20);
            this.loadKeyFileToolStripMenuItem.Text = "Load Key File";
            this.loadKeyFileToolStripMenuItem.Click += new System.EventHandler(this.loadKeyFileToolStripMenuItem_Click);
            // 
            // loadCanvasFileToolStripMenuItem
            // 
            this.loadCanvasFileToolStripMenuItem.Name = "loadCanvasFileToolStripMenuItem";
            this.loadCanvasFileToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.loadCanvasFileToolStripMenuItem.Text = "Load Canvas File";
            this.loadCanvasFileToolStripMenuItem.Click += new System.EventHandler(this.loadCanvasFileToolStripMenuItem_Click);
            // 
            // openKeyFileDialog
            // 
            this.openKeyFileDialog.DefaultExt = "csv";
            this.openKeyFileDialog.FileName = "CanvasKeyFile";
            // 
            // openCanvasFileDialog
            // 
            this.openCanvasFileDialog.DefaultExt = "csv";
            this.openCanvasFileDialog.FileName = "openCanvasFileDialog";
            // 
            // saveResultsFileDialog
            // 
            this.saveResultsFileDialog.DefaultExt = "csv";
            // 
            // evaluateButton
            // 
            this.evaluateButton.Location = new System.Drawing.Point(12, 27);
            this.evaluateButton.Name = "evaluateButton";
            this.evaluateButton.Size = new System.Drawing.Size(75, 23);
            this.evaluateButton.TabIndex = 1;
            this.evaluateButton.Text = "Save";
            this.evaluateButton.UseVisualStyleBackColor = true;
            this.evaluateButton.Click += new System.EventHandler(this.evaluateButton_Click);
            // 
            // CanvasFinalEval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 70);
            this.Controls.Add(this.evaluateButton);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CanvasFinalEval";
            this.Text = "Canvas Final Eval";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadKeyFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadCanvasFileToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openKeyFileDialog;
        private System.Windows.Forms.OpenFileDialog openCanvasFileDialog;
        private System.Windows.Forms.SaveFileDialog saveResultsFileDialog;
        private System.Windows.Forms.Button evaluateButton;
    }
}
