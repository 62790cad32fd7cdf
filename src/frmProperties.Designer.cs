namespace Zentadex
{
    partial class frmProperties
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProperties));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gBsecondCall = new System.Windows.Forms.GroupBox();
            this.lblSecondCallDesc = new System.Windows.Forms.Label();
            this.rbEnabled = new System.Windows.Forms.RadioButton();
            this.rbSuppressed = new System.Windows.Forms.RadioButton();
            this.gBHotkeys = new System.Windows.Forms.GroupBox();
            this.cbCtrlC = new System.Windows.Forms.CheckBox();
            this.labelblAnswerDesc = new System.Windows.Forms.Label();
            this.lblDialoutDesc = new System.Windows.Forms.Label();
            this.lbAnswerCallInfo = new System.Windows.Forms.Label();
            this.cbWin2 = new System.Windows.Forms.CheckBox();
            this.cbCtrl2 = new System.Windows.Forms.CheckBox();
            this.cbAlt2 = new System.Windows.Forms.CheckBox();
            this.cbShift2 = new System.Windows.Forms.CheckBox();
            this.cbKeyAnswer = new System.Windows.Forms.ComboBox();
            this.cbWin1 = new System.Windows.Forms.CheckBox();
            this.cbCtrl1 = new System.Windows.Forms.CheckBox();
            this.cbAlt1 = new System.Windows.Forms.CheckBox();
            this.cbShift1 = new System.Windows.Forms.CheckBox();
            this.cbKeyDialOut = new System.Windows.Forms.ComboBox();
            this.lblAnswerCall = new System.Windows.Forms.Label();
            this.lblFastDialout = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gBsecondCall.SuspendLayout();
            this.gBHotkeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gBsecondCall
            // 
            this.gBsecondCall.Controls.Add(this.lblSecondCallDesc);
            this.gBsecondCall.Controls.Add(this.rbEnabled);
            this.gBsecondCall.Controls.Add(this.rbSuppressed);
            resources.ApplyResources(this.gBsecondCall, "gBsecondCall");
            this.gBsecondCall.Name = "gBsecondCall";
            this.gBsecondCall.TabStop = false;
            // 
            // lblSecondCallDesc
            // 
            resources.ApplyResources(this.lblSecondCallDesc, "lblSecondCallDesc");
            this.lblSecondCallDesc.Name = "lblSecondCallDesc";
            // 
            // rbEnabled
            // 
            resources.ApplyResources(this.rbEnabled, "rbEnabled");
            this.rbEnabled.Name = "rbEnabled";
            this.rbEnabled.TabStop = true;
            this.rbEnabled.UseVisualStyleBackColor = true;
            // 
            // rbSuppressed
            // 
            resources.ApplyResources(this.rbSuppressed, "rbSuppressed");
            this.rbSuppressed.Name = "rbSuppressed";
            this.rbSuppressed.TabStop = true;
            this.rbSuppressed.UseVisualStyleBackColor = true;
            // 
            // gBHotkeys
            // 
            this.gBHotkeys.Controls.Add(this.cbCtrlC);
            this.gBHotkeys.Controls.Add(this.labelblAnswerDesc);
            this.gBHotkeys.Controls.Add(this.lblDialoutDesc);
            this.gBHotkeys.Controls.Add(this.lbAnswerCallInfo);
            this.gBHotkeys.Controls.Add(this.cbWin2);
            this.gBHotkeys.Controls.Add(this.cbCtrl2);
            this.gBHotkeys.Controls.Add(this.cbAlt2);
            this.gBHotkeys.Controls.Add(this.cbShift2);
            this.gBHotkeys.Controls.Add(this.cbKeyAnswer);
            this.gBHotkeys.Controls.Add(this.cbWin1);
            this.gBHotkeys.Controls.Add(this.cbCtrl1);
            this.gBHotkeys.Controls.Add(this.cbAlt1);
            this.gBHotkeys.Controls.Add(this.cbShift1);
            this.gBHotkeys.Controls.Add(this.cbKeyDialOut);
            this.gBHotkeys.Controls.Add(this.lblAnswerCall);
            this.gBHotkeys.Controls.Add(this.lblFastDialout);
            resources.ApplyResources(this.gBHotkeys, "gBHotkeys");
            this.gBHotkeys.Name = "gBHotkeys";
            this.gBHotkeys.TabStop = false;
            // 
            // cbCtrlC
            // 
            resources.ApplyResources(this.cbCtrlC, "cbCtrlC");
            this.cbCtrlC.Name = "cbCtrlC";
            this.cbCtrlC.UseVisualStyleBackColor = true;
            // 
            // labelblAnswerDesc
            // 
            resources.ApplyResources(this.labelblAnswerDesc, "labelblAnswerDesc");
            this.labelblAnswerDesc.Name = "labelblAnswerDesc";
            // 
            // lblDialoutDesc
            // 
            resources.ApplyResources(this.lblDialoutDesc, "lblDialoutDesc");
            this.lblDialoutDesc.Name = "lblDialoutDesc";
            // 
            // lbAnswerCallInfo
            // 
            resources.ApplyResources(this.lbAnswerCallInfo, "lbAnswerCallInfo");
            this.lbAnswerCallInfo.Name = "lbAnswerCallInfo";
            this.toolTip1.SetToolTip(this.lbAnswerCallInfo, resources.GetString("lbAnswerCallInfo.ToolTip"));
            // 
            // cbWin2
            // 
            resources.ApplyResources(this.cbWin2, "cbWin2");
            this.cbWin2.Name = "cbWin2";
            this.cbWin2.UseVisualStyleBackColor = true;
            // 
            // cbCtrl2
            // 
            resources.ApplyResources(this.cbCtrl2, "cbCtrl2");
            this.cbCtrl2.Name = "cbCtrl2";
            this.cbCtrl2.UseVisualStyleBackColor = true;
            // 
            // cbAlt2
            // 
            resources.ApplyResources(this.cbAlt2, "cbAlt2");
            this.cbAlt2.Name = "cbAlt2";
            this.cbAlt2.UseVisualStyleBackColor = true;
            // 
            // cbShift2
            // 
            resources.ApplyResources(this.cbShift2, "cbShift2");
            this.cbShift2.Name = "cbShift2";
            this.cbShift2.UseVisualStyleBackColor = true;
            // 
            // cbKeyAnswer
            // 
            this.cbKeyAnswer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyAnswer.FormattingEnabled = true;
            this.cbKeyAnswer.Items.AddRange(new object[] {
            resources.GetString("cbKeyAnswer.Items"),
            resources.GetString("cbKeyAnswer.Items1"),
            resources.GetString("cbKeyAnswer.Items2"),
            resources.GetString("cbKeyAnswer.Items3"),
            resources.GetString("cbKeyAnswer.Items4"),
            resources.GetString("cbKeyAnswer.Items5"),
            resources.GetString("cbKeyAnswer.Items6"),
            resources.GetString("cbKeyAnswer.Items7"),
            resources.GetString("cbKeyAnswer.Items8"),
            resources.GetString("cbKeyAnswer.Items9"),
            resources.GetString("cbKeyAnswer.Items10"),
            resources.GetString("cbKeyAnswer.Items11"),
            resources.GetString("cbKeyAnswer.Items12"),
            resources.GetString("cbKeyAnswer.Items13"),
            resources.GetString("cbKeyAnswer.Items14"),
            resources.GetString("cbKeyAnswer.Items15"),
            resources.GetString("cbKeyAnswer.Items16")});
            resources.ApplyResources(this.cbKeyAnswer, "cbKeyAnswer");
            this.cbKeyAnswer.Name = "cbKeyAnswer";
            this.cbKeyAnswer.SelectedIndexChanged += new System.EventHandler(this.cbKeyAnswer_SelectedIndexChanged);
            // 
            // cbWin1
            // 
            resources.ApplyResources(this.cbWin1, "cbWin1");
            this.cbWin1.Name = "cbWin1";
            this.cbWin1.UseVisualStyleBackColor = true;
            // 
            // cbCtrl1
            // 
            resources.ApplyResources(this.cbCtrl1, "cbCtrl1");
            this.cbCtrl1.Name = "cbCtrl1";
            this.cbCtrl1.UseVisualStyleBackColor = true;
            // 
            // cbAlt1
            // 
            resources.ApplyResources(this.cbAlt1, "cbAlt1");
            this.cbAlt1.Name = "cbAlt1";
            this.cbAlt1.UseVisualStyleBackColor = true;
            // 
            // cbShift1
            // 
            resources.ApplyResources(this.cbShift1, "cbShift1");
            this.cbShift1.Name = "cbShift1";
            this.cbShift1.UseVisualStyleBackColor = true;
            // 
            // cbKeyDialOut
            // 
            this.cbKeyDialOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyDialOut.FormattingEnabled = true;
            this.cbKeyDialOut.Items.AddRange(new object[] {
            resources.GetString("cbKeyDialOut.Items"),
            resources.GetString("cbKeyDialOut.Items1"),
            resources.GetString("cbKeyDialOut.Items2"),
            resources.GetString("cbKeyDialOut.Items3"),
            resources.GetString("cbKeyDialOut.Items4"),
            resources.GetString("cbKeyDialOut.Items5"),
            resources.GetString("cbKeyDialOut.Items6"),
            resources.GetString("cbKeyDialOut.Items7"),
            resources.GetString("cbKeyDialOut.Items8"),
            resources.GetString("cbKeyDialOut.Items9"),
            resources.GetString("cbKeyDialOut.Items10"),
            resources.GetString("cbKeyDialOut.Items11"),
            resources.GetString("cbKeyDialOut.Items12"),
            resources.GetString("cbKeyDialOut.Items13"),
            resources.GetString("cbKeyDialOut.Items14"),
            resources.GetString("cbKeyDialOut.Items15"),
            resources.GetString("cbKeyDialOut.Items16")});
            resources.ApplyResources(this.cbKeyDialOut, "cbKeyDialOut");
            this.cbKeyDialOut.Name = "cbKeyDialOut";
            this.cbKeyDialOut.SelectedIndexChanged += new System.EventHandler(this.cbKeyDialOut_SelectedIndexChanged);
            // 
            // lblAnswerCall
            // 
            resources.ApplyResources(this.lblAnswerCall, "lblAnswerCall");
            this.lblAnswerCall.Name = "lblAnswerCall";
            // 
            // lblFastDialout
            // 
            resources.ApplyResources(this.lblFastDialout, "lblFastDialout");
            this.lblFastDialout.Name = "lblFastDialout";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // frmProperties
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.gBHotkeys);
            this.Controls.Add(this.gBsecondCall);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProperties";
            this.Load += new System.EventHandler(this.frmProperties_Load);
            this.gBsecondCall.ResumeLayout(false);
            this.gBsecondCall.PerformLayout();
            this.gBHotkeys.ResumeLayout(false);
            this.gBHotkeys.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gBsecondCall;
        private System.Windows.Forms.RadioButton rbEnabled;
        private System.Windows.Forms.RadioButton rbSuppressed;
        private System.Windows.Forms.GroupBox gBHotkeys;
        private System.Windows.Forms.Label lblFastDialout;
        private System.Windows.Forms.Label lblAnswerCall;
        private System.Windows.Forms.ComboBox cbKeyDialOut;
        private System.Windows.Forms.CheckBox cbWin1;
        private System.Windows.Forms.CheckBox cbCtrl1;
        private System.Windows.Forms.CheckBox cbAlt1;
        private System.Windows.Forms.CheckBox cbShift1;
        private System.Windows.Forms.CheckBox cbWin2;
        private System.Windows.Forms.CheckBox cbCtrl2;
        private System.Windows.Forms.CheckBox cbAlt2;
        private System.Windows.Forms.CheckBox cbShift2;
        private System.Windows.Forms.ComboBox cbKeyAnswer;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbAnswerCallInfo;
        private System.Windows.Forms.Label lblSecondCallDesc;
        private System.Windows.Forms.Label labelblAnswerDesc;
        private System.Windows.Forms.Label lblDialoutDesc;
        private System.Windows.Forms.CheckBox cbCtrlC;
    }
}
