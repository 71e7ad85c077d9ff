namespace Movie411
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ddWebsite = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMovieTitle = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lstResults = new System.Windows.Forms.ListBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.chkMovieDetails = new System.Windows.Forms.CheckBox();
            this.chkFrontCover = new System.Windows.Forms.CheckBox();
            this.chkBackCover = new System.Windows.Forms.CheckBox();
            this.pbCover = new System.Windows.Forms.PictureBox();
            this.pbAbout = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbCoverLarge = new System.Windows.Forms.PictureBox();
            this.chkRename = new System.Windows.Forms.CheckBox();
            this.chkRenameVideo = new System.Windows.Forms.CheckBox();
            this.chkRenameFiles = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAbout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCoverLarge)).BeginInit();
            this.SuspendLayout();
            // 
            // ddWebsite
            // 
            this.ddWebsite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddWebsite.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddWebsite.Items.AddRange(new object[] {
            "DVD Empire",
            "Adult DVD Empire",
            "IMDb"});
            this.ddWebsite.Location = new System.Drawing.Point(158, 13);
            this.ddWebsite.Name = "ddWebsite";
            this.ddWebsite.Size = new System.Drawing.Size(195, 21);
            this.ddWebsite.TabIndex = 0;
            this.ddWebsite.SelectedIndexChanged += new System.EventHandler(this.ddWebsite_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Online Movie Database:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 284);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Save Location:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(11, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Movie Title:";
            // 
            // txtMovieTitle
            // 
            this.txtMovieTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMovieTitle.Location = new System.Drawing.Point(158, 44);
            this.txtMovieTitle.Name = "txtMovieTitle";
            this.txtMovieTitle.Size = new System.Drawing.Size(276, 21);
            this.txtMovieTitle.TabIndex = 4;
            this.txtMovieTitle.TextChanged += new System.EventHandler(this.txtMovieTitle_TextChanged);
            this.txtMovieTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMovieTitle_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Enabled = false;
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(443, 43);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(11, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Search Results:";
            // 
            // lstResults
            // 
            this.lstResults.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstResults.FormattingEnabled = true;
            this.lstResults.ItemHeight = 12;
            this.lstResults.Location = new System.Drawing.Point(158, 74);
            this.lstResults.Name = "lstResults";
            this.lstResults.Size = new System.Drawing.Size(359, 196);
            this.lstResults.TabIndex = 7;
            this.lstResults.SelectedIndexChanged += new System.EventHandler(this.lstResults_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(443, 316);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 43);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilePath.Location = new System.Drawing.Point(158, 280);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(276, 21);
            this.txtFilePath.TabIndex = 10;
            this.txtFilePath.TextChanged += new System.EventHandler(this.txtFilePath_TextChanged);
            this.txtFilePath.Enter += new System.EventHandler(this.txtFilePath_Enter);
            this.txtFilePath.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtFilePath_MouseDown);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(443, 279);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 11;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Verdana", 6.5F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 373);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(530, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(11, 316);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Save Options:";
            // 
            // chkMovieDetails
            // 
            this.chkMovieDetails.AutoSize = true;
            this.chkMovieDetails.Checked = true;
            this.chkMovieDetails.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMovieDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMovieDetails.Location = new System.Drawing.Point(158, 315);
            this.chkMovieDetails.Name = "chkMovieDetails";
            this.chkMovieDetails.Size = new System.Drawing.Size(49, 17);
            this.chkMovieDetails.TabIndex = 15;
            this.chkMovieDetails.Text = "Info";
            this.toolTip1.SetToolTip(this.chkMovieDetails, "Save movie information to: Info.txt");
            this.chkMovieDetails.UseVisualStyleBackColor = true;
            this.chkMovieDetails.CheckedChanged += new System.EventHandler(this.chkMovieDetails_CheckedChanged);
            // 
            // chkFrontCover
            // 
            this.chkFrontCover.AutoSize = true;
            this.chkFrontCover.Checked = true;
            this.chkFrontCover.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFrontCover.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFrontCover.Location = new System.Drawing.Point(229, 315);
            this.chkFrontCover.Name = "chkFrontCover";
            this.chkFrontCover.Size = new System.Drawing.Size(94, 17);
            this.chkFrontCover.TabIndex = 16;
            this.chkFrontCover.Text = "Front Cover";
            this.toolTip1.SetToolTip(this.chkFrontCover, "Save front cover image to: folder.jpg");
            this.chkFrontCover.UseVisualStyleBackColor = true;
            // 
            // chkBackCover
            // 
            this.chkBackCover.AutoSize = true;
            this.chkBackCover.Checked = true;
            this.chkBackCover.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBackCover.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBackCover.Location = new System.Drawing.Point(329, 315);
            this.chkBackCover.Name = "chkBackCover";
            this.chkBackCover.Size = new System.Drawing.Size(93, 17);
            this.chkBackCover.TabIndex = 17;
            this.chkBackCover.Text = "Back Cover";
            this.toolTip1.SetToolTip(this.chkBackCover, "Save back cover image to: folder_back.jpg");
            this.chkBackCover.UseVisualStyleBackColor = true;
            // 
            // pbCover
            // 
            this.pbCover.BackColor = System.Drawing.Color.White;
            this.pbCover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCover.Location = new System.Drawing.Point(14, 96);
            this.pbCover.Name = "pbCover";
            this.pbCover.Padding = new System.Windows.Forms.Padding(1);
            this.pbCover.Size = new System.Drawing.Size(120, 169);
            this.pbCover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCover.TabIndex = 13;
            this.pbCover.TabStop = false;
            this.toolTip1.SetToolTip(this.pbCover, "Click to enlarge...");
            this.pbCover.Click += new System.EventHandler(this.pbCover_Click);
            // 
            // pbAbout
            // 
            this.pbAbout.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbAbout.Image = global::Movie411.Properties.Resources.CiButton;
            this.pbAbout.InitialImage = global::Movie411.Properties.Resources.CiButton;
            this.pbAbout.Location = new System.Drawing.Point(491, 8);
            this.pbAbout.Name = "pbAbout";
            this.pbAbout.Size = new System.Drawing.Size(25, 25);
            this.pbAbout.TabIndex = 18;
            this.pbAbout.TabStop = false;
            this.toolTip1.SetToolTip(this.pbAbout, "Developed by Sample Studio\r\nwww.sample-studio.example");
            this.pbAbout.Click += new System.EventHandler(this.pbAbout_Click);
            // 
            // pbCoverLarge
            // 
            this.pbCoverLarge.BackColor = System.Drawing.Color.White;
            this.pbCoverLarge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCoverLarge.Location = new System.Drawing.Point(13, 13);
            this.pbCoverLarge.Name = "pbCoverLarge";
            this.pbCoverLarge.Padding = new System.Windows.Forms.Padding(1);
            this.pbCoverLarge.Size = new System.Drawing.Size(250, 346);
            this.pbCoverLarge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCoverLarge.TabIndex = 19;
            this.pbCoverLarge.TabStop = false;
            this.toolTip1.SetToolTip(this.pbCoverLarge, "Click to close...");
            this.pbCoverLarge.Visible = false;
            this.pbCoverLarge.Click += new System.EventHandler(this.pbCoverLarge_Click);
            // 
            // chkRename
            // 
            this.chkRename.AutoSize = true;
            this.chkRename.Checked = true;
            this.chkRename.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRename.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRename.Location = new System.Drawing.Point(158, 342);
            this.chkRename.Name = "chkRename";
            this.chkRename.Size = new System.Drawing.Size(61, 17);
            this.chkRename.TabIndex = 21;
            this.chkRename.Text = "Folder";
            this.toolTip1.SetToolTip(this.chkRename, "Rename save location folder to:\r\nMovie Title (20XX)");
            this.chkRename.UseVisualStyleBackColor = true;
            // 
            // chkRenameVideo
            // 
            this.chkRenameVideo.AutoSize = true;
            this.chkRenameVideo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRenameVideo.Location = new System.Drawing.Point(229, 342);
            this.chkRenameVideo.Name = "chkRenameVideo";
            this.chkRenameVideo.Size = new System.Drawing.Size(58, 17);
            this.chkRenameVideo.TabIndex = 22;
            this.chkRenameVideo.Text = "Video";
            this.toolTip1.SetToolTip(this.chkRenameVideo, "Rename single video file to:\r\nMovie Title (20XX).avi");
            this.chkRenameVideo.UseVisualStyleBackColor = true;
            // 
            // chkRenameFiles
            // 
            this.chkRenameFiles.AutoSize = true;
            this.chkRenameFiles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRenameFiles.Location = new System.Drawing.Point(329, 342);
            this.chkRenameFiles.Name = "chkRenameFiles";
            this.chkRenameFiles.Size = new System.Drawing.Size(105, 17);
            this.chkRenameFiles.TabIndex = 24;
            this.chkRenameFiles.Text = "Info/Cover(s)";
            this.toolTip1.SetToolTip(this.chkRenameFiles, "Rename info and cover files to: \r\nMovie Title (20XX).txt\r\nMovie Title (20XX) [1]." +
        "jpg\r\nMovie Title (20XX) [2].jpg");
            this.chkRenameFiles.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(10, 343);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Rename Options:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 395);
            this.Controls.Add(this.chkRenameFiles);
            this.Controls.Add(this.pbCoverLarge);
            this.Controls.Add(this.chkRename);
            this.Controls.Add(this.pbAbout);
            this.Controls.Add(this.chkBackCover);
            this.Controls.Add(this.chkFrontCover);
            this.Controls.Add(this.chkMovieDetails);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pbCover);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lstResults);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtMovieTitle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ddWebsite);
            this.Controls.Add(this.chkRenameVideo);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Movie411";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAbout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCoverLarge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox ddWebsite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMovieTitle;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lstResults;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.PictureBox pbCover;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkMovieDetails;
        private System.Windows.Forms.CheckBox chkFrontCover;
        private System.Windows.Forms.CheckBox chkBackCover;
        private System.Windows.Forms.PictureBox pbAbout;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pbCoverLarge;
        private System.Windows.Forms.CheckBox chkRename;
        private System.Windows.Forms.CheckBox chkRenameVideo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkRenameFiles;
    }
}
