namespace psi4
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button1 = new System.Windows.Forms.Button();
            this.conventional = new System.Windows.Forms.CheckBox();
            this.broken = new System.Windows.Forms.CheckBox();
            this.convHeat = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.brokenHeat = new System.Windows.Forms.TextBox();
            this.brokenPSI = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.convPSI = new System.Windows.Forms.TextBox();
            this.brokenR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.convR = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.slabT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.effectiveR = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbR = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.floorHeight = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.tempOut = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tempIn = new System.Windows.Forms.TextBox();
            this.rPc = new System.Windows.Forms.TextBox();
            this.psiPc = new System.Windows.Forms.TextBox();
            this.heatPc = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button1.Location = new System.Drawing.Point(505, 305);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 45);
            this.button1.TabIndex = 0;
            this.button1.Text = "Calculate >>";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // conventional
            // 
            this.conventional.AutoSize = true;
            this.conventional.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.conventional.Location = new System.Drawing.Point(666, 305);
            this.conventional.Name = "conventional";
            this.conventional.Size = new System.Drawing.Size(88, 17);
            this.conventional.TabIndex = 2;
            this.conventional.Text = "Conventional";
            this.conventional.UseVisualStyleBackColor = true;
            // 
            // broken
            // 
            this.broken.AutoSize = true;
            this.broken.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.broken.Location = new System.Drawing.Point(794, 305);
            this.broken.Name = "broken";
            this.broken.Size = new System.Drawing.Size(108, 17);
            this.broken.TabIndex = 3;
            this.broken.Text = "Thermally Broken";
            this.broken.UseVisualStyleBackColor = true;
            // 
            // convHeat
            // 
            this.convHeat.Location = new System.Drawing.Point(666, 375);
            this.convHeat.Name = "convHeat";
            this.convHeat.Size = new System.Drawing.Size(54, 20);
            this.convHeat.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(502, 375);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Heat Flux (W/m)";
            // 
            // brokenHeat
            // 
            this.brokenHeat.Location = new System.Drawing.Point(794, 375);
            this.brokenHeat.Name = "brokenHeat";
            this.brokenHeat.Size = new System.Drawing.Size(50, 20);
            this.brokenHeat.TabIndex = 6;
            // 
            // brokenPSI
            // 
            this.brokenPSI.Location = new System.Drawing.Point(794, 420);
            this.brokenPSI.Name = "brokenPSI";
            this.brokenPSI.Size = new System.Drawing.Size(50, 20);
            this.brokenPSI.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(502, 420);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Linear Transmittance (W/mK)";
            // 
            // convPSI
            // 
            this.convPSI.Location = new System.Drawing.Point(666, 420);
            this.convPSI.Name = "convPSI";
            this.convPSI.Size = new System.Drawing.Size(54, 20);
            this.convPSI.TabIndex = 7;
            // 
            // brokenR
            // 
            this.brokenR.Location = new System.Drawing.Point(794, 465);
            this.brokenR.Name = "brokenR";
            this.brokenR.Size = new System.Drawing.Size(50, 20);
            this.brokenR.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(502, 465);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Average R-Value";
            // 
            // convR
            // 
            this.convR.Location = new System.Drawing.Point(666, 465);
            this.convR.Name = "convR";
            this.convR.Size = new System.Drawing.Size(54, 20);
            this.convR.TabIndex = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(25, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(450, 490);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(506, 186);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Slab Thickness (m)";
            // 
            // slabT
            // 
            this.slabT.Location = new System.Drawing.Point(670, 186);
            this.slabT.Name = "slabT";
            this.slabT.Size = new System.Drawing.Size(50, 20);
            this.slabT.TabIndex = 16;
            this.slabT.Text = "0.20";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(506, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Effective Wall R-Value";
            // 
            // effectiveR
            // 
            this.effectiveR.Location = new System.Drawing.Point(670, 51);
            this.effectiveR.Name = "effectiveR";
            this.effectiveR.Size = new System.Drawing.Size(50, 20);
            this.effectiveR.TabIndex = 14;
            this.effectiveR.Text = "10.0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(506, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Thermal Break R-Value";
            // 
            // tbR
            // 
            this.tbR.Location = new System.Drawing.Point(670, 96);
            this.tbR.Name = "tbR";
            this.tbR.Size = new System.Drawing.Size(50, 20);
            this.tbR.TabIndex = 18;
            this.tbR.Text = "3.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(506, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Floor Height (m)";
            // 
            // floorHeight
            // 
            this.floorHeight.Location = new System.Drawing.Point(670, 141);
            this.floorHeight.Name = "floorHeight";
            this.floorHeight.Size = new System.Drawing.Size(50, 20);
            this.floorHeight.TabIndex = 20;
            this.floorHeight.Text = "3.00";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new System.Drawing.Point(730, 570);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(151, 15);
            this.linkLabel1.TabIndex = 23;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.thermal-tools.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(791, 186);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 13);
            this.label9.TabIndex = 30;
            this.label9.Text = "Temp. outside (C)";
            // 
            // tempOut
            // 
            this.tempOut.Location = new System.Drawing.Point(922, 186);
            this.tempOut.Name = "tempOut";
            this.tempOut.Size = new System.Drawing.Size(50, 20);
            this.tempOut.TabIndex = 29;
            this.tempOut.Text = "-18";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(791, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "Temp. inside (C)";
            // 
            // tempIn
            // 
            this.tempIn.Location = new System.Drawing.Point(922, 141);
            this.tempIn.Name = "tempIn";
            this.tempIn.Size = new System.Drawing.Size(50, 20);
            this.tempIn.TabIndex = 25;
            this.tempIn.Text = "21";
            // 
            // rPc
            // 
            this.rPc.Location = new System.Drawing.Point(922, 462);
            this.rPc.Name = "rPc";
            this.rPc.Size = new System.Drawing.Size(50, 20);
            this.rPc.TabIndex = 37;
            // 
            // psiPc
            // 
            this.psiPc.Location = new System.Drawing.Point(922, 417);
            this.psiPc.Name = "psiPc";
            this.psiPc.Size = new System.Drawing.Size(50, 20);
            this.psiPc.TabIndex = 36;
            // 
            // heatPc
            // 
            this.heatPc.Location = new System.Drawing.Point(922, 372);
            this.heatPc.Name = "heatPc";
            this.heatPc.Size = new System.Drawing.Size(50, 20);
            this.heatPc.TabIndex = 35;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(919, 309);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "Improvement (%)";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.Location = new System.Drawing.Point(842, 25);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(130, 59);
            this.pictureBox2.TabIndex = 39;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
            this.pictureBox3.Location = new System.Drawing.Point(912, 525);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 60);
            this.pictureBox3.TabIndex = 40;
            this.pictureBox3.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Bookman Old Style", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(730, 546);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(173, 14);
            this.label10.TabIndex = 41;
            this.label10.Text = "by Sample Engineering Ltd.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(506, 256);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(257, 13);
            this.label12.TabIndex = 43;
            this.label12.Text = "Accuracy Level ('3' = more accurate/longer analysis):";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(790, 256);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(54, 21);
            this.comboBox1.TabIndex = 44;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 607);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.rPc);
            this.Controls.Add(this.psiPc);
            this.Controls.Add(this.heatPc);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tempOut);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tempIn);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.floorHeight);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbR);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.slabT);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.effectiveR);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.brokenR);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.convR);
            this.Controls.Add(this.brokenPSI);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.convPSI);
            this.Controls.Add(this.brokenHeat);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.convHeat);
            this.Controls.Add(this.broken);
            this.Controls.Add(this.conventional);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Thermal Bridging Calculator";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox conventional;
        private System.Windows.Forms.CheckBox broken;
        private System.Windows.Forms.TextBox convHeat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox brokenHeat;
        private System.Windows.Forms.TextBox brokenPSI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox convPSI;
        private System.Windows.Forms.TextBox brokenR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox convR;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox slabT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox effectiveR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbR;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox floorHeight;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tempOut;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tempIn;
        private System.Windows.Forms.TextBox rPc;
        private System.Windows.Forms.TextBox psiPc;
        private System.Windows.Forms.TextBox heatPc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
