namespace Infragistics.Shared
{
	partial class AboutDialog
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Panel_top = new System.Windows.Forms.Panel();
			this.lbl_productNameValue = new System.Windows.Forms.Label();
			this.lbl_registeredCompanyValue = new System.Windows.Forms.Label();
			this.lbl_productInformationHeader = new System.Windows.Forms.Label();
			this.lbl_statusHeader = new System.Windows.Forms.Label();
			this.lbl_licenseDescription = new System.Windows.Forms.Label();
			this.lbl_versionHeader = new System.Windows.Forms.Label();
			this.lbl_productVersionValue = new System.Windows.Forms.Label();
			this.lbl_expirationHeader = new System.Windows.Forms.Label();
			this.lbl_expirationValue = new System.Windows.Forms.Label();
			this.lbl_productKeyHeader = new System.Windows.Forms.Label();
			this.lbl_productKeyValue = new System.Windows.Forms.Label();
			this.lbl_registeredToHeader = new System.Windows.Forms.Label();
			this.lbl_registeredToValue = new System.Windows.Forms.Label();
			this.lbl_registeredToValue1 = new System.Windows.Forms.Label();
			this.label_productComments = new System.Windows.Forms.Label();
			this.label_dot1 = new System.Windows.Forms.Label();
			this.label_productCommentsTitle1 = new System.Windows.Forms.Label();
			this.label_productCommentsBody1 = new System.Windows.Forms.Label();
			this.label_dot2 = new System.Windows.Forms.Label();
			this.label_productCommentsTitle2 = new System.Windows.Forms.Label();
			this.label_productCommentsBody2 = new System.Windows.Forms.Label();
			this.label_dot3 = new System.Windows.Forms.Label();
			this.label_productCommentsTitle3 = new System.Windows.Forms.Label();
			this.label_productCommentsBody3 = new System.Windows.Forms.Label();
			this.panelCommentSummary = new System.Windows.Forms.Panel();
			this.label_productCommentsSummary = new System.Windows.Forms.Label();
			this.lbl_visitUsAtHeader = new System.Windows.Forms.Label();
			this.Link_InfragisticsWeb = new System.Windows.Forms.LinkLabel();
			this.lbl_linkLabelTwoHeader = new System.Windows.Forms.Label();
			this.linkLabelTwo = new System.Windows.Forms.LinkLabel();
			this.btn_OK = new System.Windows.Forms.Button();
			this.Panel_top.SuspendLayout();
			this.panelCommentSummary.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel_top
			// 
			this.Panel_top.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lbl_productNameValue,
				this.lbl_registeredCompanyValue,
				this.lbl_productInformationHeader,
				this.lbl_statusHeader,
				this.lbl_licenseDescription,
				this.lbl_versionHeader,
				this.lbl_productVersionValue,
				this.lbl_expirationHeader,
				this.lbl_expirationValue,
				this.lbl_productKeyHeader,
				this.lbl_productKeyValue,
				this.lbl_registeredToHeader,
				this.lbl_registeredToValue,
				this.lbl_registeredToValue1,
				this.label_productComments,
				this.label_dot1,
				this.label_productCommentsTitle1,
				this.label_productCommentsBody1,
				this.label_dot2,
				this.label_productCommentsTitle2,
				this.label_productCommentsBody2,
				this.label_dot3,
				this.label_productCommentsTitle3,
				this.label_productCommentsBody3,
				this.panelCommentSummary,
				this.lbl_visitUsAtHeader,
				this.Link_InfragisticsWeb,
				this.lbl_linkLabelTwoHeader,
				this.linkLabelTwo,
				this.btn_OK});
			this.Panel_top.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_top.Location = new System.Drawing.Point(0, 0);
			this.Panel_top.Name = "Panel_top";
			this.Panel_top.Size = new System.Drawing.Size(460, 480);
			this.Panel_top.TabIndex = 0;
			this.Panel_top.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_top_Paint);
			// 
			// lbl_productNameValue
			// 
			this.lbl_productNameValue.BackColor = System.Drawing.Color.Transparent;
			this.lbl_productNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.lbl_productNameValue.ForeColor = System.Drawing.Color.White;
			this.lbl_productNameValue.Location = new System.Drawing.Point(16, 12);
			this.lbl_productNameValue.Name = "lbl_productNameValue";
			this.lbl_productNameValue.Size = new System.Drawing.Size(428, 28);
			// 
			// lbl_registeredCompanyValue
			// 
			this.lbl_registeredCompanyValue.BackColor = System.Drawing.Color.Transparent;
			this.lbl_registeredCompanyValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lbl_registeredCompanyValue.ForeColor = System.Drawing.Color.White;
			this.lbl_registeredCompanyValue.Location = new System.Drawing.Point(16, 42);
			this.lbl_registeredCompanyValue.Name = "lbl_registeredCompanyValue";
			this.lbl_registeredCompanyValue.Size = new System.Drawing.Size(428, 20);
			// 
			// lbl_productInformationHeader
			// 
			this.lbl_productInformationHeader.BackColor = System.Drawing.Color.Transparent;
			this.lbl_productInformationHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lbl_productInformationHeader.ForeColor = System.Drawing.Color.White;
			this.lbl_productInformationHeader.Location = new System.Drawing.Point(16, 72);
			this.lbl_productInformationHeader.Name = "lbl_productInformationHeader";
			this.lbl_productInformationHeader.Size = new System.Drawing.Size(428, 18);
			// 
			// lbl_statusHeader
			// 
			this.lbl_statusHeader.BackColor = System.Drawing.Color.Transparent;
			this.lbl_statusHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_statusHeader.Location = new System.Drawing.Point(24, 94);
			this.lbl_statusHeader.Name = "lbl_statusHeader";
			this.lbl_statusHeader.Size = new System.Drawing.Size(110, 18);
			// 
			// lbl_licenseDescription
			// 
			this.lbl_licenseDescription.BackColor = System.Drawing.Color.Transparent;
			this.lbl_licenseDescription.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_licenseDescription.Location = new System.Drawing.Point(140, 94);
			this.lbl_licenseDescription.Name = "lbl_licenseDescription";
			this.lbl_licenseDescription.Size = new System.Drawing.Size(304, 18);
			// 
			// lbl_versionHeader
			// 
			this.lbl_versionHeader.BackColor = System.Drawing.Color.Transparent;
			this.lbl_versionHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_versionHeader.Location = new System.Drawing.Point(24, 114);
			this.lbl_versionHeader.Name = "lbl_versionHeader";
			this.lbl_versionHeader.Size = new System.Drawing.Size(110, 18);
			// 
			// lbl_productVersionValue
			// 
			this.lbl_productVersionValue.BackColor = System.Drawing.Color.Transparent;
			this.lbl_productVersionValue.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_productVersionValue.Location = new System.Drawing.Point(140, 114);
			this.lbl_productVersionValue.Name = "lbl_productVersionValue";
			this.lbl_productVersionValue.Size = new System.Drawing.Size(304, 18);
			// 
			// lbl_expirationHeader
			// 
			this.lbl_expirationHeader.BackColor = System.Drawing.Color.Transparent;
			this.lbl_expirationHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_expirationHeader.Location = new System.Drawing.Point(24, 134);
			this.lbl_expirationHeader.Name = "lbl_expirationHeader";
			this.lbl_expirationHeader.Size = new System.Drawing.Size(110, 18);
			// 
			// lbl_expirationValue
			// 
			this.lbl_expirationValue.BackColor = System.Drawing.Color.Transparent;
			this.lbl_expirationValue.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_expirationValue.Location = new System.Drawing.Point(140, 134);
			this.lbl_expirationValue.Name = "lbl_expirationValue";
			this.lbl_expirationValue.Size = new System.Drawing.Size(304, 18);
			// 
			// lbl_productKeyHeader
			// 
			this.lbl_productKeyHeader.BackColor = System.Drawing.Color.Transparent;
			this.lbl_productKeyHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_productKeyHeader.Location = new System.Drawing.Point(24, 154);
			this.lbl_productKeyHeader.Name = "lbl_productKeyHeader";
			this.lbl_productKeyHeader.Size = new System.Drawing.Size(110, 18);
			// 
			// lbl_productKeyValue
			// 
			this.lbl_productKeyValue.BackColor = System.Drawing.Color.Transparent;
			this.lbl_productKeyValue.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_productKeyValue.Location = new System.Drawing.Point(140, 154);
			this.lbl_productKeyValue.Name = "lbl_productKeyValue";
			this.lbl_productKeyValue.Size = new System.Drawing.Size(304, 18);
			// 
			// lbl_registeredToHeader
			// 
			this.lbl_registeredToHeader.BackColor = System.Drawing.Color.Transparent;
			this.lbl_registeredToHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_registeredToHeader.Location = new System.Drawing.Point(24, 174);
			this.lbl_registeredToHeader.Name = "lbl_registeredToHeader";
			this.lbl_registeredToHeader.Size = new System.Drawing.Size(110, 18);
			// 
			// lbl_registeredToValue
			// 
			this.lbl_registeredToValue.BackColor = System.Drawing.Color.Transparent;
			this.lbl_registeredToValue.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_registeredToValue.Location = new System.Drawing.Point(140, 174);
			this.lbl_registeredToValue.Name = "lbl_registeredToValue";
			this.lbl_registeredToValue.Size = new System.Drawing.Size(304, 18);
			// 
			// lbl_registeredToValue1
			// 
			this.lbl_registeredToValue1.BackColor = System.Drawing.Color.Transparent;
			this.lbl_registeredToValue1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_registeredToValue1.Location = new System.Drawing.Point(140, 192);
			this.lbl_registeredToValue1.Name = "lbl_registeredToValue1";
			this.lbl_registeredToValue1.Size = new System.Drawing.Size(304, 18);
			// 
			// label_productComments
			// 
			this.label_productComments.BackColor = System.Drawing.Color.Transparent;
			this.label_productComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label_productComments.ForeColor = System.Drawing.Color.White;
			this.label_productComments.Location = new System.Drawing.Point(16, 220);
			this.label_productComments.Name = "label_productComments";
			this.label_productComments.Size = new System.Drawing.Size(428, 18);
			// 
			// label_dot1
			// 
			this.label_dot1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label_dot1.Location = new System.Drawing.Point(24, 248);
			this.label_dot1.Name = "label_dot1";
			this.label_dot1.Size = new System.Drawing.Size(6, 6);
			// 
			// label_productCommentsTitle1
			// 
			this.label_productCommentsTitle1.BackColor = System.Drawing.Color.Transparent;
			this.label_productCommentsTitle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label_productCommentsTitle1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label_productCommentsTitle1.Location = new System.Drawing.Point(36, 242);
			this.label_productCommentsTitle1.Name = "label_productCommentsTitle1";
			this.label_productCommentsTitle1.Size = new System.Drawing.Size(408, 16);
			this.label_productCommentsTitle1.MouseEnter += new System.EventHandler(this.label_productCommentsTitle1_MouseEnter);
			this.label_productCommentsTitle1.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			// 
			// label_productCommentsBody1
			// 
			this.label_productCommentsBody1.BackColor = System.Drawing.Color.Transparent;
			this.label_productCommentsBody1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label_productCommentsBody1.Location = new System.Drawing.Point(36, 258);
			this.label_productCommentsBody1.Name = "label_productCommentsBody1";
			this.label_productCommentsBody1.Size = new System.Drawing.Size(408, 28);
			this.label_productCommentsBody1.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			this.label_productCommentsBody1.MouseLeave += new System.EventHandler(this.label_productCommentsBody1_MouseLeave);
			// 
			// label_dot2
			// 
			this.label_dot2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label_dot2.Location = new System.Drawing.Point(24, 294);
			this.label_dot2.Name = "label_dot2";
			this.label_dot2.Size = new System.Drawing.Size(6, 6);
			// 
			// label_productCommentsTitle2
			// 
			this.label_productCommentsTitle2.BackColor = System.Drawing.Color.Transparent;
			this.label_productCommentsTitle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label_productCommentsTitle2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label_productCommentsTitle2.Location = new System.Drawing.Point(36, 288);
			this.label_productCommentsTitle2.Name = "label_productCommentsTitle2";
			this.label_productCommentsTitle2.Size = new System.Drawing.Size(408, 16);
			this.label_productCommentsTitle2.MouseEnter += new System.EventHandler(this.label_productCommentsTitle2_MouseEnter);
			this.label_productCommentsTitle2.MouseLeave += new System.EventHandler(this.label_productCommentsTitle2_MouseLeave);
			// 
			// label_productCommentsBody2
			// 
			this.label_productCommentsBody2.BackColor = System.Drawing.Color.Transparent;
			this.label_productCommentsBody2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label_productCommentsBody2.Location = new System.Drawing.Point(36, 304);
			this.label_productCommentsBody2.Name = "label_productCommentsBody2";
			this.label_productCommentsBody2.Size = new System.Drawing.Size(408, 28);
			this.label_productCommentsBody2.MouseEnter += new System.EventHandler(this.label_productCommentsBody2_MouseEnter);
			this.label_productCommentsBody2.MouseLeave += new System.EventHandler(this.label_productCommentsBody2_MouseLeave);
			// 
			// label_dot3
			// 
			this.label_dot3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label_dot3.Location = new System.Drawing.Point(24, 340);
			this.label_dot3.Name = "label_dot3";
			this.label_dot3.Size = new System.Drawing.Size(6, 6);
			// 
			// label_productCommentsTitle3
			// 
			this.label_productCommentsTitle3.BackColor = System.Drawing.Color.Transparent;
			this.label_productCommentsTitle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label_productCommentsTitle3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label_productCommentsTitle3.Location = new System.Drawing.Point(36, 334);
			this.label_productCommentsTitle3.Name = "label_productCommentsTitle3";
			this.label_productCommentsTitle3.Size = new System.Drawing.Size(408, 16);
			this.label_productCommentsTitle3.MouseEnter += new System.EventHandler(this.label_productCommentsTitle3_MouseEnter);
			this.label_productCommentsTitle3.MouseLeave += new System.EventHandler(this.label_productCommentsTitle3_MouseLeave);
			// 
			// label_productCommentsBody3
			// 
			this.label_productCommentsBody3.BackColor = System.Drawing.Color.Transparent;
			this.label_productCommentsBody3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label_productCommentsBody3.Location = new System.Drawing.Point(36, 350);
			this.label_productCommentsBody3.Name = "label_productCommentsBody3";
			this.label_productCommentsBody3.Size = new System.Drawing.Size(408, 28);
			this.label_productCommentsBody3.MouseEnter += new System.EventHandler(this.label_productCommentsBody3_MouseEnter);
			this.label_productCommentsBody3.MouseLeave += new System.EventHandler(this.label_productCommentsBody3_MouseLeave);
			// 
			// panelCommentSummary
			// 
			this.panelCommentSummary.Controls.Add(this.label_productCommentsSummary);
			this.panelCommentSummary.Location = new System.Drawing.Point(16, 386);
			this.panelCommentSummary.Name = "panelCommentSummary";
			this.panelCommentSummary.Size = new System.Drawing.Size(428, 24);
			this.panelCommentSummary.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCommentSummary_Paint);
			// 
			// label_productCommentsSummary
			// 
			this.label_productCommentsSummary.BackColor = System.Drawing.Color.Transparent;
			this.label_productCommentsSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_productCommentsSummary.ForeColor = System.Drawing.Color.White;
			this.label_productCommentsSummary.Name = "label_productCommentsSummary";
			this.label_productCommentsSummary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_visitUsAtHeader
			// 
			this.lbl_visitUsAtHeader.AutoSize = true;
			this.lbl_visitUsAtHeader.BackColor = System.Drawing.Color.Transparent;
			this.lbl_visitUsAtHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_visitUsAtHeader.Location = new System.Drawing.Point(16, 420);
			this.lbl_visitUsAtHeader.Name = "lbl_visitUsAtHeader";
			// 
			// Link_InfragisticsWeb
			// 
			this.Link_InfragisticsWeb.AutoSize = true;
			this.Link_InfragisticsWeb.BackColor = System.Drawing.Color.Transparent;
			this.Link_InfragisticsWeb.ActiveLinkColor = System.Drawing.Color.White;
			this.Link_InfragisticsWeb.ForeColor = System.Drawing.Color.Cyan;
			this.Link_InfragisticsWeb.LinkColor = System.Drawing.Color.Cyan;
			this.Link_InfragisticsWeb.VisitedLinkColor = System.Drawing.Color.Cyan;
			this.Link_InfragisticsWeb.Location = new System.Drawing.Point(16, 420);
			this.Link_InfragisticsWeb.Name = "Link_InfragisticsWeb";
			this.Link_InfragisticsWeb.Text = "www.componentvendor.example";
			this.Link_InfragisticsWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_InfragisticsWeb_LinkClicked);
			this.Link_InfragisticsWeb.MouseEnter += new System.EventHandler(this.linkLabelOne_MouseEnter);
			this.Link_InfragisticsWeb.MouseLeave += new System.EventHandler(this.linkLabelOne_MouseLeave);
			// 
			// lbl_linkLabelTwoHeader
			// 
			this.lbl_linkLabelTwoHeader.AutoSize = true;
			this.lbl_linkLabelTwoHeader.BackColor = System.Drawing.Color.Transparent;
			this.lbl_linkLabelTwoHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lbl_linkLabelTwoHeader.Location = new System.Drawing.Point(16, 420);
			this.lbl_linkLabelTwoHeader.Name = "lbl_linkLabelTwoHeader";
			// 
			// linkLabelTwo
			// 
			this.linkLabelTwo.AutoSize = true;
			this.linkLabelTwo.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelTwo.ActiveLinkColor = System.Drawing.Color.White;
			this.linkLabelTwo.ForeColor = System.Drawing.Color.Cyan;
			this.linkLabelTwo.LinkColor = System.Drawing.Color.Cyan;
			this.linkLabelTwo.VisitedLinkColor = System.Drawing.Color.Cyan;
			this.linkLabelTwo.Location = new System.Drawing.Point(16, 420);
			this.linkLabelTwo.Name = "linkLabelTwo";
			this.linkLabelTwo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTwo_LinkClicked);
			// 
			// btn_OK
			// 
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(364, 446);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 24);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Click += new System.EventHandler(this.Button_OK_Click);
			// 
			// AboutDialog
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(460, 480);
			this.Controls.Add(this.Panel_top);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.AboutDialog_Load);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AboutDialog_Layout);
			this.Panel_top.ResumeLayout(false);
			this.Panel_top.PerformLayout();
			this.panelCommentSummary.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
