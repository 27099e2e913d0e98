namespace Torrenix.VhdExpand
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			this.labelSource = new System.Windows.Forms.Label();
			this.textSource = new System.Windows.Forms.TextBox();
			this.buttonSourceBrowse = new System.Windows.Forms.Button();
			this.labelSourceInfo = new System.Windows.Forms.Label();
			this.listPartitions = new System.Windows.Forms.ListBox();
			this.labelDestination = new System.Windows.Forms.Label();
			this.textDestination = new System.Windows.Forms.TextBox();
			this.buttonDestinationBrowse = new System.Windows.Forms.Button();
			this.labelType = new System.Windows.Forms.Label();
			this.comboType = new System.Windows.Forms.ComboBox();
			this.labelSize = new System.Windows.Forms.Label();
			this.numericSize = new System.Windows.Forms.NumericUpDown();
			this.buttonStart = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelStatus = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.timerProgress = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numericSize)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSource
			// 
			this.labelSource.AutoSize = true;
			this.labelSource.Location = new System.Drawing.Point(12, 15);
			this.labelSource.Name = "labelSource";
			this.labelSource.Size = new System.Drawing.Size(72, 13);
			this.labelSource.TabIndex = 0;
			this.labelSource.Text = "Source:";
			// 
			// textSource
			// 
			this.textSource.Location = new System.Drawing.Point(90, 12);
			this.textSource.Name = "textSource";
			this.textSource.Size = new System.Drawing.Size(334, 20);
			this.textSource.TabIndex = 1;
			// 
			// buttonSourceBrowse
			// 
			this.buttonSourceBrowse.Location = new System.Drawing.Point(430, 10);
			this.buttonSourceBrowse.Name = "buttonSourceBrowse";
			this.buttonSourceBrowse.Size = new System.Drawing.Size(80, 23);
			this.buttonSourceBrowse.TabIndex = 2;
			this.buttonSourceBrowse.Text = "Browse...";
			this.buttonSourceBrowse.UseVisualStyleBackColor = true;
			this.buttonSourceBrowse.Click += new System.EventHandler(this.buttonSourceBrowse_Click);
			// 
			// labelSourceInfo
			// 
			this.labelSourceInfo.Location = new System.Drawing.Point(90, 38);
			this.labelSourceInfo.Name = "labelSourceInfo";
			this.labelSourceInfo.Size = new System.Drawing.Size(334, 13);
			this.labelSourceInfo.TabIndex = 3;
			this.labelSourceInfo.Text = "";
			// 
			// listPartitions
			// 
			this.listPartitions.FormattingEnabled = true;
			this.listPartitions.Location = new System.Drawing.Point(90, 56);
			this.listPartitions.Name = "listPartitions";
			this.listPartitions.Size = new System.Drawing.Size(420, 82);
			this.listPartitions.TabIndex = 4;
			// 
			// labelDestination
			// 
			this.labelDestination.AutoSize = true;
			this.labelDestination.Location = new System.Drawing.Point(12, 153);
			this.labelDestination.Name = "labelDestination";
			this.labelDestination.Size = new System.Drawing.Size(72, 13);
			this.labelDestination.TabIndex = 5;
			this.labelDestination.Text = "Destination:";
			// 
			// textDestination
			// 
			this.textDestination.Location = new System.Drawing.Point(90, 150);
			this.textDestination.Name = "textDestination";
			this.textDestination.Size = new System.Drawing.Size(334, 20);
			this.textDestination.TabIndex = 6;
			// 
			// buttonDestinationBrowse
			// 
			this.buttonDestinationBrowse.Location = new System.Drawing.Point(430, 148);
			this.buttonDestinationBrowse.Name = "buttonDestinationBrowse";
			this.buttonDestinationBrowse.Size = new System.Drawing.Size(80, 23);
			this.buttonDestinationBrowse.TabIndex = 7;
			this.buttonDestinationBrowse.Text = "Browse...";
			this.buttonDestinationBrowse.UseVisualStyleBackColor = true;
			this.buttonDestinationBrowse.Click += new System.EventHandler(this.buttonDestinationBrowse_Click);
			// 
			// labelType
			// 
			this.labelType.AutoSize = true;
			this.labelType.Location = new System.Drawing.Point(12, 183);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(72, 13);
			this.labelType.TabIndex = 8;
			this.labelType.Text = "Type:";
			// 
			// comboType
			// 
			this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboType.FormattingEnabled = true;
			this.comboType.Location = new System.Drawing.Point(90, 180);
			this.comboType.Name = "comboType";
			this.comboType.Size = new System.Drawing.Size(120, 21);
			this.comboType.TabIndex = 9;
			// 
			// labelSize
			// 
			this.labelSize.AutoSize = true;
			this.labelSize.Location = new System.Drawing.Point(230, 183);
			this.labelSize.Name = "labelSize";
			this.labelSize.Size = new System.Drawing.Size(72, 13);
			this.labelSize.TabIndex = 10;
			this.labelSize.Text = "Size in MB:";
			// 
			// numericSize
			// 
			this.numericSize.Location = new System.Drawing.Point(310, 180);
			this.numericSize.Maximum = new decimal(new int[] { 2088960, 0, 0, 0 });
			this.numericSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericSize.Name = "numericSize";
			this.numericSize.Size = new System.Drawing.Size(114, 20);
			this.numericSize.TabIndex = 11;
			this.numericSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(90, 212);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(80, 23);
			this.buttonStart.TabIndex = 12;
			this.buttonStart.Text = "Start";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Enabled = false;
			this.buttonCancel.Location = new System.Drawing.Point(176, 212);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 23);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 246);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(498, 23);
			this.progressBar.TabIndex = 14;
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(12, 276);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(498, 32);
			this.labelStatus.TabIndex = 15;
			this.labelStatus.Text = "";
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Virtual disks (*.vhd)|*.vhd|All files (*.*)|*.*";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "vhd";
			this.saveFileDialog.Filter = "Virtual disks (*.vhd)|*.vhd";
			// 
			// timerProgress
			// 
			this.timerProgress.Interval = 250;
			this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(522, 316);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.numericSize);
			this.Controls.Add(this.labelSize);
			this.Controls.Add(this.comboType);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.buttonDestinationBrowse);
			this.Controls.Add(this.textDestination);
			this.Controls.Add(this.labelDestination);
			this.Controls.Add(this.listPartitions);
			this.Controls.Add(this.labelSourceInfo);
			this.Controls.Add(this.buttonSourceBrowse);
			this.Controls.Add(this.textSource);
			this.Controls.Add(this.labelSource);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "VhdExpand";
			((System.ComponentModel.ISupportInitialize)(this.numericSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelSource;
		private System.Windows.Forms.TextBox textSource;
		private System.Windows.Forms.Button buttonSourceBrowse;
		private System.Windows.Forms.Label labelSourceInfo;
		private System.Windows.Forms.ListBox listPartitions;
		private System.Windows.Forms.Label labelDestination;
		private System.Windows.Forms.TextBox textDestination;
		private System.Windows.Forms.Button buttonDestinationBrowse;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.ComboBox comboType;
		private System.Windows.Forms.Label labelSize;
		private System.Windows.Forms.NumericUpDown numericSize;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Timer timerProgress;
	}
}
