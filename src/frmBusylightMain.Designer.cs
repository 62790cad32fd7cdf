using System;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using Zentadex.TAPILib;
using Zentadex.GlobalHook;
using System.ComponentModel;

namespace Zentadex
{
	partial class frmBusylightMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose ();
			}
			base.Dispose ( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			this.components = new Container ();
			ComponentResourceManager resources = new ComponentResourceManager ( typeof ( frmBusylightMain ) );
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle ();
			this.niMain = new NotifyIcon ( this.components );
			this.cmsMenu = new ContextMenuStrip ( this.components );
			this.tsmiSound = new ToolStripMenuItem ();
			this.tsmiAVRingtones = new ToolStripMenuItem ();
			this.tsmiOpenOffice = new ToolStripMenuItem ();
			this.tsmiQuiet = new ToolStripMenuItem ();
			this.tsmiFunky = new ToolStripMenuItem ();
			this.tsmiFairytale = new ToolStripMenuItem ();
			this.tsmiKuandoTrain = new ToolStripMenuItem();
			this.tsmiTelephoneNordic = new ToolStripMenuItem ();
			this.tsmiTelephoneOriginal = new ToolStripMenuItem ();
			this.tsmiTelephonePickMeUp = new ToolStripMenuItem ();
			this.tsmiAVvolume = new ToolStripMenuItem ();
			this.tsmiVol100 = new ToolStripMenuItem ();
			this.tsmiVol075 = new ToolStripMenuItem ();
			this.tsmiVol050 = new ToolStripMenuItem ();
			this.tsmiVol025 = new ToolStripMenuItem ();
			this.tsmiVol000 = new ToolStripMenuItem ();
			this.tsmiIMvolume = new ToolStripMenuItem ();
			this.tsmiIMVol100 = new ToolStripMenuItem ();
			this.tsmiIMVol075 = new ToolStripMenuItem ();
			this.tsmiIMVol050 = new ToolStripMenuItem ();
			this.tsmiIMVol025 = new ToolStripMenuItem ();
			this.tsmiIMVol000 = new ToolStripMenuItem ();
			this.tsmiColours = new ToolStripMenuItem ();
			this.tsmiBusyInACall = new ToolStripMenuItem ();
			this.tsmiBiCPulse = new ToolStripMenuItem ();
			this.tsmiBiCRed = new ToolStripMenuItem ();
			this.tsmiBiCYellow = new ToolStripMenuItem();
			this.tsmiDoNotDisturb = new ToolStripMenuItem ();
			this.tsmiDnDPurple = new ToolStripMenuItem ();
			this.tsmiDnDRed = new ToolStripMenuItem ();
			this.tsmiMeeting = new ToolStripMenuItem ();
			this.tsmiMeetingYellow = new ToolStripMenuItem ();
			this.tsmiMeetingRed = new ToolStripMenuItem ();
			this.tsmiBrightness = new ToolStripMenuItem ();
			this.tsmiBrightnessHigh = new ToolStripMenuItem ();
			this.tsmiBrightnessNormal = new ToolStripMenuItem ();
			this.tsmiBrightnessLow = new ToolStripMenuItem ();
			this.tsmiNotifications = new ToolStripMenuItem ();
			this.tsmiMissedCall = new ToolStripMenuItem ();
			this.tsmiNotificationOn = new ToolStripMenuItem ();
			this.tsmiNotificationOff = new ToolStripMenuItem ();
			this.tsmiFadeoutTime = new ToolStripMenuItem();
			this.tsmi4sec = new ToolStripMenuItem();
			this.tsmi10sec = new ToolStripMenuItem();
			this.tsmi20sec = new ToolStripMenuItem();
			this.tsmiVoiceSensitivity = new ToolStripMenuItem();
			this.tsmiMinSensivity = new ToolStripMenuItem();
			this.tsmiMedSensivity = new ToolStripMenuItem();
			this.tsmiMaxSensivity = new ToolStripMenuItem();
			this.tsmiProperties = new ToolStripMenuItem ();
			this.tsmiAbout = new ToolStripMenuItem ();
			this.tsmiResetLight = new ToolStripMenuItem ();
			this.tsmiExit = new ToolStripMenuItem ();
			this.dgStatus = new DataGridView ();
			this.dgvcbcSip = new DataGridViewTextBoxColumn ();
			this.dgvcbcName = new DataGridViewTextBoxColumn ();
			this.dgvcbcStatus = new DataGridViewTextBoxColumn ();
			this.dgvcbcTimestamp = new DataGridViewTextBoxColumn ();
			this.dgvcbcRinging = new DataGridViewCheckBoxColumn ();
			this.btnClose = new Button ();
			this.cmsMenu.SuspendLayout ();
			( ( System.ComponentModel.ISupportInitialize ) ( this.dgStatus ) ).BeginInit ();
			this.SuspendLayout ();
			// 
			// niMain
			// 
			this.niMain.ContextMenuStrip = this.cmsMenu;
			resources.ApplyResources ( this.niMain , "niMain" );
			this.niMain.Click += new System.EventHandler ( this.notifyIcon1_Click );
			// 
			// cmsMenu
			// 
			this.cmsMenu.ImageScalingSize = new System.Drawing.Size( 20 , 20 );
			this.cmsMenu.Items.AddRange ( new ToolStripItem[] {
			this.tsmiSound,
			this.tsmiColours,
			this.tsmiNotifications,
			this.tsmiFadeoutTime,
			this.tsmiVoiceSensitivity,
			this.tsmiProperties,
			this.tsmiAbout,
			this.tsmiResetLight,
			this.tsmiExit} );
			this.cmsMenu.Name = "contextMenuStrip1";
			resources.ApplyResources ( this.cmsMenu , "cmsMenu" );
			// 
			// tsmiSound
			// 
			this.tsmiSound.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiAVRingtones,
			this.tsmiAVvolume,
			this.tsmiIMvolume} );
			resources.ApplyResources ( this.tsmiSound , "tsmiSound" );
			this.tsmiSound.Name = "tsmiSound";
			// 
			// tsmiAVRingtones
			// 
			this.tsmiAVRingtones.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiOpenOffice,
			this.tsmiQuiet,
			this.tsmiFunky,
			this.tsmiFairytale,
            this.tsmiKuandoTrain,
			this.tsmiTelephoneNordic,
			this.tsmiTelephoneOriginal,
			this.tsmiTelephonePickMeUp} );
			this.tsmiAVRingtones.Name = "tsmiAVRingtones";
			resources.ApplyResources ( this.tsmiAVRingtones , "tsmiAVRingtones" );
			// 
			// tsmiOpenOffice
			// 
			this.tsmiOpenOffice.Name = "tsmiOpenOffice";
			resources.ApplyResources ( this.tsmiOpenOffice , "tsmiOpenOffice" );
			this.tsmiOpenOffice.Click += new System.EventHandler ( this.tsmiOpenOffice_Click );
			// 
			// tsmiQuiet
			// 
			this.tsmiQuiet.Name = "tsmiQuiet";
			resources.ApplyResources ( this.tsmiQuiet , "tsmiQuiet" );
			this.tsmiQuiet.Click += new System.EventHandler ( this.tsmiQuiet_Click );
			// 
			// tsmiFunky
			// 
			this.tsmiFunky.Name = "tsmiFunky";
			resources.ApplyResources ( this.tsmiFunky , "tsmiFunky" );
			this.tsmiFunky.Click += new System.EventHandler ( this.tsmiFunky_Click );
			// 
			// tsmiFairytale
			// 
			this.tsmiFairytale.Name = "tsmiFairytale";
			resources.ApplyResources ( this.tsmiFairytale , "tsmiFairytale" );
			this.tsmiFairytale.Click += new System.EventHandler ( this.tsmiFairytale_Click );
            // 
            // tsmiKuandoTrain
            // 
            this.tsmiKuandoTrain.Name = "tsmiKuandoTrain";
            resources.ApplyResources ( this.tsmiKuandoTrain , "tsmiKuandoTrain" );
            this.tsmiKuandoTrain.Click += new System.EventHandler ( this.tsmiKuandoTrain_Click );
			// 
			// tsmiTelephoneNordic
			// 
			this.tsmiTelephoneNordic.Name = "tsmiTelephoneNordic";
			resources.ApplyResources ( this.tsmiTelephoneNordic , "tsmiTelephoneNordic" );
			this.tsmiTelephoneNordic.Click += new System.EventHandler ( this.tsmiTelephoneNordic_Click );
			// 
			// tsmiTelephoneOriginal
			// 
			this.tsmiTelephoneOriginal.Name = "tsmiTelephoneOriginal";
			resources.ApplyResources ( this.tsmiTelephoneOriginal , "tsmiTelephoneOriginal" );
			this.tsmiTelephoneOriginal.Click += new System.EventHandler ( this.tsmiTelephoneOriginal_Click );
			// 
			// tsmiTelephonePickMeUp
			// 
			this.tsmiTelephonePickMeUp.Name = "tsmiTelephonePickMeUp";
			resources.ApplyResources ( this.tsmiTelephonePickMeUp , "tsmiTelephonePickMeUp" );
			this.tsmiTelephonePickMeUp.Click += new System.EventHandler ( this.tsmiTelephonePickMeUp_Click );
			// 
			// tsmiAVvolume
			// 
			this.tsmiAVvolume.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiVol100,
			this.tsmiVol075,
			this.tsmiVol050,
			this.tsmiVol025,
			this.tsmiVol000} );
			this.tsmiAVvolume.Name = "tsmiAVvolume";
			resources.ApplyResources ( this.tsmiAVvolume , "tsmiAVvolume" );
			// 
			// tsmiVol100
			// 
			this.tsmiVol100.Name = "tsmiVol100";
			resources.ApplyResources ( this.tsmiVol100 , "tsmiVol100" );
			this.tsmiVol100.Click += new System.EventHandler ( this.tsmiVol100_Click );
			// 
			// tsmiVol075
			// 
			this.tsmiVol075.Name = "tsmiVol075";
			resources.ApplyResources ( this.tsmiVol075 , "tsmiVol075" );
			this.tsmiVol075.Click += new System.EventHandler ( this.tsmiVol075_Click );
			// 
			// tsmiVol050
			// 
			this.tsmiVol050.Name = "tsmiVol050";
			resources.ApplyResources ( this.tsmiVol050 , "tsmiVol050" );
			this.tsmiVol050.Click += new System.EventHandler ( this.tsmiVol050_Click );
			// 
			// tsmiVol025
			// 
			this.tsmiVol025.Name = "tsmiVol025";
			resources.ApplyResources ( this.tsmiVol025 , "tsmiVol025" );
			this.tsmiVol025.Click += new System.EventHandler ( this.tsmiVol025_Click );
			// 
			// tsmiVol000
			// 
			this.tsmiVol000.Name = "tsmiVol000";
			resources.ApplyResources ( this.tsmiVol000 , "tsmiVol000" );
			this.tsmiVol000.Click += new System.EventHandler ( this.tsmiVol000_Click );
			// 
			// tsmiIMvolume
			// 
			this.tsmiIMvolume.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiIMVol100,
			this.tsmiIMVol075,
			this.tsmiIMVol050,
			this.tsmiIMVol025,
			this.tsmiIMVol000} );
			this.tsmiIMvolume.Name = "tsmiIMvolume";
			resources.ApplyResources ( this.tsmiIMvolume , "tsmiIMvolume" );
			// 
			// tsmiIMVol100
			// 
			this.tsmiIMVol100.Name = "tsmiIMVol100";
			resources.ApplyResources ( this.tsmiIMVol100 , "tsmiIMVol100" );
			this.tsmiIMVol100.Click += new System.EventHandler ( this.tsmiIMVol100_Click );
			// 
			// tsmiIMVol075
			// 
			this.tsmiIMVol075.Name = "tsmiIMVol075";
			resources.ApplyResources ( this.tsmiIMVol075 , "tsmiIMVol075" );
			this.tsmiIMVol075.Click += new System.EventHandler ( this.tsmiIMVol075_Click );
			// 
			// tsmiIMVol050
			// 
			this.tsmiIMVol050.Name = "tsmiIMVol050";
			resources.ApplyResources ( this.tsmiIMVol050 , "tsmiIMVol050" );
			this.tsmiIMVol050.Click += new System.EventHandler ( this.tsmiIMVol050_Click );
			// 
			// tsmiIMVol025
			// 
			this.tsmiIMVol025.Name = "tsmiIMVol025";
			resources.ApplyResources ( this.tsmiIMVol025 , "tsmiIMVol025" );
			this.tsmiIMVol025.Click += new System.EventHandler ( this.tsmiIMVol025_Click );
			// 
			// tsmiIMVol000
			// 
			this.tsmiIMVol000.Name = "tsmiIMVol000";
			resources.ApplyResources ( this.tsmiIMVol000 , "tsmiIMVol000" );
			this.tsmiIMVol000.Click += new System.EventHandler ( this.tsmiIMVol000_Click );
			// 
			// tsmiColours
			// 
			this.tsmiColours.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiBusyInACall,
			this.tsmiDoNotDisturb,
			this.tsmiMeeting,
			this.tsmiBrightness} );
			this.tsmiColours.Name = "tsmiColours";
			resources.ApplyResources ( this.tsmiColours , "tsmiColours" );
			// 
			// tsmiBusyInACall
			// 
			this.tsmiBusyInACall.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiBiCPulse,
			this.tsmiBiCRed,
			this.tsmiBiCYellow} );
			this.tsmiBusyInACall.Name = "tsmiBusyInACall";
			resources.ApplyResources ( this.tsmiBusyInACall , "tsmiBusyInACall" );
			// 
			// tsmiBiCPulse
			// 
			this.tsmiBiCPulse.CheckOnClick = true;
			this.tsmiBiCPulse.Name = "tsmiBiCPulse";
			resources.ApplyResources ( this.tsmiBiCPulse , "tsmiBiCPulse" );
			this.tsmiBiCPulse.Click += new System.EventHandler ( this.tsmiBiCPulse_Click );
			// 
			// tsmiBiCRed
			// 
			this.tsmiBiCRed.CheckOnClick = true;
			this.tsmiBiCRed.Name = "tsmiBiCRed";
			resources.ApplyResources ( this.tsmiBiCRed , "tsmiBiCRed" );
			this.tsmiBiCRed.Click += new System.EventHandler ( this.tsmiBiCRed_Click );
			// 
			// tsmiBiCYellow
			// 
			this.tsmiBiCYellow.Name = "tsmiBiCYellow";
			resources.ApplyResources(this.tsmiBiCYellow, "tsmiBiCYellow");
			this.tsmiBiCYellow.Click += new System.EventHandler(this.tsmiBiCYellow_Click);
			// 
			// tsmiDoNotDisturb
			// 
			this.tsmiDoNotDisturb.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiDnDPurple,
			this.tsmiDnDRed} );
			this.tsmiDoNotDisturb.Name = "tsmiDoNotDisturb";
			resources.ApplyResources ( this.tsmiDoNotDisturb , "tsmiDoNotDisturb" );
			// 
			// tsmiDnDPurple
			// 
			this.tsmiDnDPurple.CheckOnClick = true;
			this.tsmiDnDPurple.Name = "tsmiDnDPurple";
			resources.ApplyResources ( this.tsmiDnDPurple , "tsmiDnDPurple" );
			this.tsmiDnDPurple.Click += new System.EventHandler ( this.tsmiDnDPurple_Click );
			// 
			// tsmiDnDRed
			// 
			this.tsmiDnDRed.CheckOnClick = true;
			this.tsmiDnDRed.Name = "tsmiDnDRed";
			resources.ApplyResources ( this.tsmiDnDRed , "tsmiDnDRed" );
			this.tsmiDnDRed.Click += new System.EventHandler ( this.tsmiDnDRed_Click );
			// 
			// tsmiMeeting
			// 
			this.tsmiMeeting.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiMeetingYellow,
			this.tsmiMeetingRed} );
			this.tsmiMeeting.Name = "tsmiMeeting";
			resources.ApplyResources ( this.tsmiMeeting , "tsmiMeeting" );
			// 
			// tsmiMeetingYellow
			// 
			this.tsmiMeetingYellow.Name = "tsmiMeetingYellow";
			resources.ApplyResources ( this.tsmiMeetingYellow , "tsmiMeetingYellow" );
			this.tsmiMeetingYellow.Click += new System.EventHandler ( this.tsmiMeetingYellow_Click );
			// 
			// tsmiMeetingRed
			// 
			this.tsmiMeetingRed.Name = "tsmiMeetingRed";
			resources.ApplyResources ( this.tsmiMeetingRed , "tsmiMeetingRed" );
			this.tsmiMeetingRed.Click += new System.EventHandler ( this.tsmiMeetingRed_Click );
			// 
			// tsmiBrightness
			// 
			this.tsmiBrightness.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiBrightnessHigh,
			this.tsmiBrightnessNormal,
			this.tsmiBrightnessLow} );
			this.tsmiBrightness.Name = "tsmiBrightness";
			resources.ApplyResources ( this.tsmiBrightness , "tsmiBrightness" );
			// 
			// tsmiBrightnessHigh
			// 
			this.tsmiBrightnessHigh.Name = "tsmiBrightnessHigh";
			resources.ApplyResources ( this.tsmiBrightnessHigh , "tsmiBrightnessHigh" );
			this.tsmiBrightnessHigh.Click += new System.EventHandler ( this.tsmiBrightnessHigh_Click );
			// 
			// tsmiBrightnessNormal
			// 
			this.tsmiBrightnessNormal.Name = "tsmiBrightnessNormal";
			resources.ApplyResources ( this.tsmiBrightnessNormal , "tsmiBrightnessNormal" );
			this.tsmiBrightnessNormal.Click += new System.EventHandler ( this.tsmiBrightnessNormal_Click );
			// 
			// tsmiBrightnessLow
			// 
			this.tsmiBrightnessLow.Name = "tsmiBrightnessLow";
			resources.ApplyResources ( this.tsmiBrightnessLow , "tsmiBrightnessLow" );
			this.tsmiBrightnessLow.Click += new System.EventHandler ( this.tsmiBrightnessLow_Click );
			// 
			// tsmiNotifications
			// 
			this.tsmiNotifications.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiMissedCall} );
			this.tsmiNotifications.Name = "tsmiNotifications";
			resources.ApplyResources ( this.tsmiNotifications , "tsmiNotifications" );
			// 
			// tsmiMissedCall
			// 
			this.tsmiMissedCall.DropDownItems.AddRange ( new ToolStripItem[] {
			this.tsmiNotificationOn,
			this.tsmiNotificationOff} );
			this.tsmiMissedCall.Name = "tsmiMissedCall";
			resources.ApplyResources ( this.tsmiMissedCall , "tsmiMissedCall" );
			// 
			// tsmiNotificationOn
			// 
			this.tsmiNotificationOn.Name = "tsmiNotificationOn";
			resources.ApplyResources ( this.tsmiNotificationOn , "tsmiNotificationOn" );
			this.tsmiNotificationOn.Click += new System.EventHandler ( this.tsmiNotificationOn_Click );
			// 
			// tsmiNotificationOff
			// 
			this.tsmiNotificationOff.Name = "tsmiNotificationOff";
			resources.ApplyResources ( this.tsmiNotificationOff , "tsmiNotificationOff" );
			this.tsmiNotificationOff.Click += new System.EventHandler ( this.tsmiNotificationOff_Click );
			// 
			// tsmiFadeoutTime
			// 
			this.tsmiFadeoutTime.DropDownItems.AddRange(new ToolStripItem[] {
			this.tsmi4sec,
			this.tsmi10sec,
			this.tsmi20sec});
			this.tsmiFadeoutTime.Name = "tsmiFadeoutTime";
			resources.ApplyResources(this.tsmiFadeoutTime, "tsmiFadeoutTime");
			// 
			// tsmi4sec
			// 
			this.tsmi4sec.Name = "tsmi4sec";
			resources.ApplyResources(this.tsmi4sec, "tsmi4sec");
			this.tsmi4sec.Click += new System.EventHandler(this.tsmi4sec_Click);
			// 
			// tsmi10sec
			// 
			this.tsmi10sec.Name = "tsmi10sec";
			resources.ApplyResources(this.tsmi10sec, "tsmi10sec");
			this.tsmi10sec.Click += new System.EventHandler(this.tsmi10sec_Click);
			// 
			// tsmi20sec
			// 
			this.tsmi20sec.Name = "tsmi20sec";
			resources.ApplyResources(this.tsmi20sec, "tsmi20sec");
			this.tsmi20sec.Click += new System.EventHandler(this.tsmi20sec_Click);
			// 
			// tsmiVoiceSensitivity
			// 
			this.tsmiVoiceSensitivity.DropDownItems.AddRange(new ToolStripItem[] {
			this.tsmiMinSensivity,
			this.tsmiMedSensivity,
			this.tsmiMaxSensivity});
			this.tsmiVoiceSensitivity.Name = "tsmiVoiceSensitivity";
			resources.ApplyResources(this.tsmiVoiceSensitivity, "tsmiVoiceSensitivity");
			// 
			// tsmiMinSensivity
			// 
			this.tsmiMinSensivity.Name = "tsmiMinSensivity";
			resources.ApplyResources(this.tsmiMinSensivity, "tsmiMinSensivity");
			this.tsmiMinSensivity.Click += new System.EventHandler(this.tsmiMinSensivity_Click);
			// 
			// tsmiMedSensivity
			// 
			this.tsmiMedSensivity.Name = "tsmiMedSensivity";
			resources.ApplyResources(this.tsmiMedSensivity, "tsmiMedSensivity");
			this.tsmiMedSensivity.Click += new System.EventHandler(this.tsmiMedSensivity_Click);
			// 
			// tsmiMaxSensivity
			// 
			this.tsmiMaxSensivity.Name = "tsmiMaxSensivity";
			resources.ApplyResources(this.tsmiMaxSensivity, "tsmiMaxSensivity");
			this.tsmiMaxSensivity.Click += new System.EventHandler(this.tsmiMaxSensivity_Click);
			// 
			// tsmiProperties
			// 
			this.tsmiProperties.Name = "tsmiProperties";
			resources.ApplyResources ( this.tsmiProperties , "tsmiProperties" );
			this.tsmiProperties.Click += new System.EventHandler ( this.tsmiProperties_Click );
			// 
			// tsmiAbout
			// 
			this.tsmiAbout.Name = "tsmiAbout";
			resources.ApplyResources ( this.tsmiAbout , "tsmiAbout" );
			this.tsmiAbout.Click += new System.EventHandler ( this.tsmiAbout_Click );
			// 
			// tsmiResetLight
			// 
			this.tsmiResetLight.Name = "tsmiResetLight";
			resources.ApplyResources ( this.tsmiResetLight , "tsmiResetLight" );
			this.tsmiResetLight.Click += new System.EventHandler ( this.tsmiResetLight_Click );
			// 
			// tsmiExit
			// 
			this.tsmiExit.Name = "tsmiExit";
			resources.ApplyResources ( this.tsmiExit , "tsmiExit" );
			this.tsmiExit.Click += new System.EventHandler ( this.tsmiExit_Click );
			// 
			// dgStatus
			// 
			this.dgStatus.AllowUserToAddRows = false;
			this.dgStatus.AllowUserToDeleteRows = false;
			this.dgStatus.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgStatus.Columns.AddRange ( new DataGridViewColumn[] {
			this.dgvcbcSip,
			this.dgvcbcName,
			this.dgvcbcStatus,
			this.dgvcbcTimestamp,
			this.dgvcbcRinging} );
			resources.ApplyResources ( this.dgStatus , "dgStatus" );
			this.dgStatus.Name = "dgStatus";
			this.dgStatus.ReadOnly = true;
			this.dgStatus.RowHeadersVisible = false;
			// 
			// dgvcbcSip
			// 
			this.dgvcbcSip.DataPropertyName = "sip";
			resources.ApplyResources ( this.dgvcbcSip , "dgvcbcSip" );
			this.dgvcbcSip.Name = "dgvcbcSip";
			this.dgvcbcSip.ReadOnly = true;
			// 
			// dgvcbcName
			// 
			this.dgvcbcName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvcbcName.DataPropertyName = "name";
			resources.ApplyResources ( this.dgvcbcName , "dgvcbcName" );
			this.dgvcbcName.Name = "dgvcbcName";
			this.dgvcbcName.ReadOnly = true;
			// 
			// dgvcbcStatus
			// 
			this.dgvcbcStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvcbcStatus.DataPropertyName = "status";
			resources.ApplyResources ( this.dgvcbcStatus , "dgvcbcStatus" );
			this.dgvcbcStatus.Name = "dgvcbcStatus";
			this.dgvcbcStatus.ReadOnly = true;
			// 
			// dgvcbcTimestamp
			// 
			this.dgvcbcTimestamp.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvcbcTimestamp.DataPropertyName = "timestamp";
			dataGridViewCellStyle1.Format = "HH:mm:ss.ff";
			dataGridViewCellStyle1.NullValue = null;
			this.dgvcbcTimestamp.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources ( this.dgvcbcTimestamp , "dgvcbcTimestamp" );
			this.dgvcbcTimestamp.Name = "dgvcbcTimestamp";
			this.dgvcbcTimestamp.ReadOnly = true;

            this.dgvcbcRinging.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.dgvcbcRinging.DataPropertyName = "ringing";
			this.dgvcbcRinging.FalseValue = "false";
			resources.ApplyResources ( this.dgvcbcRinging , "dgvcbcRinging" );
			this.dgvcbcRinging.Name = "dgvcbcRinging";
			this.dgvcbcRinging.ReadOnly = true;
			this.dgvcbcRinging.TrueValue = "true";
			// 
			// btnClose
			// 
			resources.ApplyResources ( this.btnClose , "btnClose" );
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler ( this.btnClose_Click );
			// 
			// frmBusylightMain
			// 
			resources.ApplyResources ( this , "$this" );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
			this.Controls.Add ( this.dgStatus );
			this.Controls.Add ( this.btnClose );
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmBusylightMain";
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Minimized;
			this.FormClosing += new FormClosingEventHandler ( this.frmFonComfortMain_FormClosing );
			this.Load += new System.EventHandler ( this.frmFonComfortMain_Load );
			this.Shown += new System.EventHandler ( this.FrmBusylightMain_Shown );
			this.cmsMenu.ResumeLayout ( false );
			( ( ISupportInitialize ) ( this.dgStatus ) ).EndInit ();
			this.ResumeLayout ( false );

		}

		#endregion

	}
}
