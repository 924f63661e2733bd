namespace WindowsFormsApp2
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox PathTxt;
        private System.Windows.Forms.Button browseBtn;
        private System.Windows.Forms.Button AnalyzeBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label TypeLbl;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button applyTuneBtn;
        private System.Windows.Forms.Button resetBtn;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                this.PathTxt = new System.Windows.Forms.TextBox();
                this.browseBtn = new System.Windows.Forms.Button();
                this.AnalyzeBtn = new System.Windows.Forms.Button();
                this.label1 = new System.Windows.Forms.Label();
                this.statusLbl = new System.Windows.Forms.Label();
                this.label2 = new System.Windows.Forms.Label();
                this.TypeLbl = new System.Windows.Forms.Label();
                this.listBox1 = new System.Windows.Forms.ListBox();
                this.applyTuneBtn = new System.Windows.Forms.Button();
                this.resetBtn = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // PathTxt
                // 
                this.PathTxt.Location = new System.Drawing.Point(12, 12);
                this.PathTxt.Name = "PathTxt";
                this.PathTxt.Size = new System.Drawing.Size(296, 20);
                this.PathTxt.TabIndex = 0;
                // 
                // browseBtn
                // 
                this.browseBtn.Location = new System.Drawing.Point(314, 9);
                this.browseBtn.Name = "browseBtn";
                this.browseBtn.Size = new System.Drawing.Size(75, 23);
                this.browseBtn.TabIndex = 1;
                this.browseBtn.Text = "Browse";
                this.browseBtn.UseVisualStyleBackColor = true;
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            // 
            // AnalyzeBtn
            // 
            this.AnalyzeBtn.Location = new System.Drawing.Point(12, 38);
                this.AnalyzeBtn.Name = "AnalyzeBtn";
                this.AnalyzeBtn.Size = new System.Drawing.Size(377, 23);
                this.AnalyzeBtn.TabIndex = 2;
                this.AnalyzeBtn.Text = "Analyze";
                this.AnalyzeBtn.UseVisualStyleBackColor = true;
            this.AnalyzeBtn.Click += new System.EventHandler(this.AnalyzeBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
                this.label1.Location = new System.Drawing.Point(12, 64);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(40, 13);
                this.label1.TabIndex = 3;
                this.label1.Text = "Status:";
                // 
                // statusLbl
                // 
                this.statusLbl.AutoSize = true;
                this.statusLbl.Location = new System.Drawing.Point(48, 64);
                this.statusLbl.Name = "statusLbl";
                this.statusLbl.Size = new System.Drawing.Size(46, 13);
                this.statusLbl.TabIndex = 4;
                this.statusLbl.Text = "Pending";
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Location = new System.Drawing.Point(13, 82);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(72, 13);
                this.label2.TabIndex = 5;
                this.label2.Text = "Vehicle Type:";
                // 
                // TypeLbl
                // 
                this.TypeLbl.AutoSize = true;
            this.TypeLbl.ForeColor = System.Drawing.Color.Red;
                this.TypeLbl.Location = new System.Drawing.Point(85, 83);
                this.TypeLbl.Name = "TypeLbl";
                this.TypeLbl.Size = new System.Drawing.Size(33, 13);
                this.TypeLbl.TabIndex = 6;
                this.TypeLbl.Text = "None";
                // 
                // listBox1
                // 
                this.listBox1.FormattingEnabled = true;
                this.listBox1.Location = new System.Drawing.Point(15, 109);
                this.listBox1.Name = "listBox1";
                this.listBox1.Size = new System.Drawing.Size(369, 212);
                this.listBox1.TabIndex = 7;
                // 
                // applyTuneBtn
                // 
                this.applyTuneBtn.Location = new System.Drawing.Point(15, 327);
                this.applyTuneBtn.Name = "applyTuneBtn";
                this.applyTuneBtn.Size = new System.Drawing.Size(368, 23);
                this.applyTuneBtn.TabIndex = 8;
                this.applyTuneBtn.Text = "Apply Selected Tune";
                this.applyTuneBtn.UseVisualStyleBackColor = true;
            this.applyTuneBtn.Click += new System.EventHandler(this.applyTuneBtn_Click);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(15, 356);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(368, 23);
            this.resetBtn.TabIndex = 9;
            this.resetBtn.Text = "Reset Tool";
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(396, 389);
                this.Controls.Add(this.resetBtn);
                this.Controls.Add(this.applyTuneBtn);
                this.Controls.Add(this.listBox1);
                this.Controls.Add(this.TypeLbl);
                this.Controls.Add(this.label2);
                this.Controls.Add(this.statusLbl);
                this.Controls.Add(this.label1);
                this.Controls.Add(this.AnalyzeBtn);
                this.Controls.Add(this.browseBtn);
                this.Controls.Add(this.PathTxt);
                this.MaximumSize = new System.Drawing.Size(412, 428);
                this.MinimumSize = new System.Drawing.Size(412, 428);
                this.Name = "Form1";
                this.Text = "Haptic Handling Tool";
                this.Load += new System.EventHandler(this.Form1_Load);
                this.ResumeLayout(false);
                this.PerformLayout();

        }

        #endregion
    }
}
