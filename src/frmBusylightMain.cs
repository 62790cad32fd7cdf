/*
 * Runs a hidden tray form that sets a busylight device from telephony call state. Shown creates
 * the BusyLight wrapper and then the TAPIClient, whose call-state events pass through
 * OnCallEventHandler into the Busylight_* helpers; these move to the UI thread and drive the
 * light. SynchronizeLight works the light out again from tapiclient.currentstatus after a setting
 * changes, after power resume or once a missed call is acknowledged. Tray menu handlers write
 * settings through the Registry helper, then the Set*Checked methods read them back to set check
 * marks and push some values into busyLight. A missed call starts a global mouse-move hook, and
 * the first mouse move ends the signalling and resyncs the light.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Zentadex.TAPILib;
using Zentadex.GlobalHook;

namespace Zentadex
{
    public partial class frmBusylightMain : Form
    {
        /// <summary>
        /// Stays null until FrmBusylightMain_Shown creates it, so SetMenus and every handler that
        /// touches the light depend on Shown having run first.
        /// </summary>
        private BusyLight busyLight;

        /// <summary>
        /// Set by the constructor so the static HookManager_MouseMove handler can reach the form's
        /// instance state; if more than one form were built, the last one would win.
        /// </summary>
        private static frmBusylightMain me;

        /// <summary>
        /// Taken from AsyncOperationManager in the constructor, after InitializeComponent has
        /// created controls, so Post queues work onto the thread that built the form; the static
        /// mouse handler and the light-change and power handlers use it to run SynchronizeLight
        /// there later.
        /// </summary>
        private static SynchronizationContext syncContext;

        /// <summary>
        /// These controls are created and wired in InitializeComponent; SetMenus looks up the
        /// top-level menu items by their Name strings, so renaming an item in the designer breaks
        /// that lookup.
        /// </summary>
        private NotifyIcon niMain;
        private DataGridView dgStatus;
        private DataGridViewTextBoxColumn dgvcbcSip;
        private DataGridViewTextBoxColumn dgvcbcName;
        private DataGridViewTextBoxColumn dgvcbcStatus;
        private DataGridViewTextBoxColumn dgvcbcTimestamp;
        private DataGridViewCheckBoxColumn dgvcbcRinging;
        private Button btnClose;
        private ContextMenuStrip cmsMenu;
        private ToolStripMenuItem tsmiColours;
        private ToolStripMenuItem tsmiBusyInACall;
        private ToolStripMenuItem tsmiBiCPulse;
        private ToolStripMenuItem tsmiBiCRed;
        private ToolStripMenuItem tsmiDoNotDisturb;
        private ToolStripMenuItem tsmiDnDPurple;
        private ToolStripMenuItem tsmiDnDRed;
        private ToolStripMenuItem tsmiExit;
        private ToolStripMenuItem tsmiAbout;
        private ToolStripMenuItem tsmiProperties;
        private ToolStripMenuItem tsmiResetLight;
        private ToolStripMenuItem tsmiAVRingtones;
        private ToolStripMenuItem tsmiOpenOffice;
        private ToolStripMenuItem tsmiQuiet;
        private ToolStripMenuItem tsmiFunky;
        private ToolStripMenuItem tsmiFairytale;
        private ToolStripMenuItem tsmiKuandoTrain;
        private ToolStripMenuItem tsmiTelephoneNordic;
        private ToolStripMenuItem tsmiTelephoneOriginal;
        private ToolStripMenuItem tsmiTelephonePickMeUp;
        private ToolStripMenuItem tsmiAVvolume;
        private ToolStripMenuItem tsmiVol100;
        private ToolStripMenuItem tsmiVol075;
        private ToolStripMenuItem tsmiVol050;
        private ToolStripMenuItem tsmiVol025;
        private ToolStripMenuItem tsmiVol000;
        private ToolStripMenuItem tsmiIMvolume;
        private ToolStripMenuItem tsmiIMVol100;
        private ToolStripMenuItem tsmiIMVol075;
        private ToolStripMenuItem tsmiIMVol050;
        private ToolStripMenuItem tsmiIMVol025;
        private ToolStripMenuItem tsmiIMVol000;
        private ToolStripMenuItem tsmiSound;
        private ToolStripMenuItem tsmiMeeting;
        private ToolStripMenuItem tsmiMeetingYellow;
        private ToolStripMenuItem tsmiMeetingRed;
        private ToolStripMenuItem tsmiBiCYellow;
        private ToolStripMenuItem tsmiNotifications;
        private ToolStripMenuItem tsmiMissedCall;
        private ToolStripMenuItem tsmiNotificationOn;
        private ToolStripMenuItem tsmiNotificationOff;
        private ToolStripMenuItem tsmiBrightness;
        private ToolStripMenuItem tsmiBrightnessHigh;
        private ToolStripMenuItem tsmiBrightnessNormal;
        private ToolStripMenuItem tsmiBrightnessLow;
        private ToolStripMenuItem tsmiFadeoutTime;
        private ToolStripMenuItem tsmi4sec;
        private ToolStripMenuItem tsmi10sec;
        private ToolStripMenuItem tsmi20sec;
        private ToolStripMenuItem tsmiVoiceSensitivity;
        private ToolStripMenuItem tsmiMinSensivity;
        private ToolStripMenuItem tsmiMedSensivity;
        private ToolStripMenuItem tsmiMaxSensivity;


        /// <summary>
        /// Gets and sets the static BusyLight.MissedSignalling flag and also attaches or detaches
        /// the global mouse-move hook whose first event ends the missed-call signalling.
        /// </summary>
        private bool MissedSignalling
        {
            get { return BusyLight.MissedSignalling; }
            set
            {
                // The flag is stored before any hook check, so it reads true even when the hook
                // later turns out to be unavailable.
                BusyLight.MissedSignalling = value;
                if (value)
                {
                    // A DisableMouseHook value other than 0 skips the hook; the missed-call
                    // notification setting is then switched off instead.
                    if (Registry.GetDwordValue("DisableMouseHook", 0) == 0)
                    {
                        HookManager.MouseMove += HookManager_MouseMove;
                        // MouseMoveOK is read after subscribing; if it is false, the stored
                        // MissedCallNotification setting is turned off so later missed calls no
                        // longer try to signal.
                        if (!HookManager.MouseMoveOK)
                        {
                            Logger.WriteLine("Disabling Missed Call Information due to problems registering MouseMove.");
                            SetMissedCallNotification(false);
                        }
                    }
                    else
                    {
                        Logger.WriteLine("Disabling Missed Call Information due to registry setting.");
                        SetMissedCallNotification(false);
                    }
                }
                else
                {
                    // Unsubscribing goes through the hook library, so any exception is only
                    // logged; clearing the flag still takes effect because it was stored above.
                    try
                    {
                        HookManager.MouseMove -= HookManager_MouseMove;
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteLine("Exception on unsubscribing Mouse Events: " + ex);
                    }
                }
            }
        }

        /// <summary>
        /// Default do-not-disturb colour components; SetDoNotDisturbColorChecked treats exactly
        /// this triple as the red choice and any other stored triple as purple.
        /// </summary>
        private int default_dnd_red = 100;
        private int default_dnd_green = 0;
        private int default_dnd_blue = 0;

        /// <summary>
        /// Components that the purple do-not-disturb menu item writes to the DoNotDisturb keys.
        /// </summary>
        private int purple_red = 67;
        private int purple_green = 2;
        private int purple_blue = 100;

        /// <summary>
        /// Red component that the red meeting menu item writes, together with green 0 and blue 0.
        /// </summary>
        private int default_busy_red = 100;

        /// <summary>
        /// Default meeting colour; SetMeetingColorChecked ticks the yellow item only when all three
        /// stored components equal these values.
        /// </summary>
        private int default_meeting_red = 98;
        private int default_meeting_green = 74;
        private int default_meeting_blue = 0;

        /// <summary>
        /// Fallback value when the Volume or IMVolume registry value is missing; it matches the 75
        /// item, so that item shows as checked by default.
        /// </summary>
        private int default_volume = 75;

        private bool IsTelephonyState = false;
        /// <summary>
        /// Read once when the form instance is created; a value greater than 0 gives true, and
        /// later registry changes are not seen.
        /// </summary>
        readonly bool forceUsePresence = Registry.GetDwordValue("forceUsePresence", 0) > 0;
        TAPIClient tapiclient = null;

        /// <summary>
        /// Runs the designer setup first, because the SynchronizationContext is captured afterwards
        /// and dgStatus must exist before its column generation can be switched off.
        /// </summary>
        public frmBusylightMain ()
        {
            InitializeComponent ();
            me = this;
            Logger.WriteLine ( "Initialization started." );
            syncContext = AsyncOperationManager.SynchronizationContext;
            // Keeps the grid to the five designer columns, which bind through their
            // DataPropertyName values.
            dgStatus.AutoGenerateColumns = false;

            // SystemEvents may raise these on a thread other than the UI thread, which is why the
            // power handler checks InvokeRequired.
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler ( SystemEvents_SessionSwitch );
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler ( SystemEvents_PowerModeChanged );
        }

        /// <summary>
        /// The static OnCallEvent is subscribed before the client is constructed, so any call-state
        /// event raised while the client starts already reaches OnCallEventHandler.
        /// </summary>
        private void InitTAPI ()
        {
            Logger.WriteLine ( "TAPI initialization starts..." );
            TAPIClient.OnCallEvent += OnCallEventHandler;
            tapiclient = new TAPIClient ();
        }

        /// <summary>
        /// Refreshes menu visibility and check marks, then posts a resync so the light shows the
        /// current call state after each BusyLightChanged event.
        /// </summary>
        private void busyLight_BusyLightChanged ( object sender, EventArgs e )
        {
            SetMenus ();
            Logger.WriteLine ( "BusyLightChanged: synchronizing Busylight" );
            syncContext.Post ( ( x ) => { SynchronizeLight (); }, null );
        }

        /// <summary>
        /// Acts only when the MissedCallNotification value reads exactly 1, with 1 as the default;
        /// 0 or any other value leaves missed-call signalling off, and the read-error flag is not
        /// used here.
        /// </summary>
        private void Busylight_MissedCall ()
        {
            if ( InvokeRequired )
            {
                // Invoke blocks the raising thread until the UI thread has run the recursive call,
                // so OnCallEventHandler's following SynchronizeLight(true) runs after
                // MissedSignalling has been set.
                Invoke ( ( MethodInvoker ) (  () => { Busylight_MissedCall (); } ) );
            }
            else
            {
                bool IsMissedCallSignaling = Registry.GetDwordValue("MissedCallNotification", 1, out bool onRegistryError) == 1;

                if (IsMissedCallSignaling)
                {
                    Logger.WriteLine("Busylight_MissedCall called, MissedCallNotification enabled.");
                    MissedSignalling = true;
                }
            }
        }

        /// <summary>
        /// Brings menu visibility and check marks in line with the devices busyLight reports;
        /// reached from Shown and from every BusyLightChanged event, and moved onto the UI thread
        /// when called from elsewhere.
        /// </summary>
        private void SetMenus ()
        {
            if ( this.InvokeRequired )
            {
                this.Invoke ( (MethodInvoker) ( () => { SetMenus (); } ) );
                return;
            }

            Logger.WriteLine ( "Busylight SetMenus called" );
            // Fade-out and voice sensitivity apply only when KuandoBoxExists is true; their
            // check-mark refresh also pushes the stored values into busyLight.
            if ( busyLight.KuandoBoxExists )
            {
                tsmiFadeoutTime.Visible = true;
                tsmiVoiceSensitivity.Visible = true;
                SetFadeOutChecked ();
                SetSensivityChecked ();
            }
            else
            {
                tsmiFadeoutTime.Visible = false;
                tsmiVoiceSensitivity.Visible = false;
            }
            // With a light present, Colours and Notifications are shown, Sound only when the
            // device supports sound, and each submenu's check marks are reread from the registry;
            // the IM volume checks are not refreshed here.
            if ( busyLight.BusyLightExists )
            {
                cmsMenu.Items[ "tsmiColours" ].Visible = true;

                // The reset item is hidden in both branches, so its click handler is never
                // reachable from the menu as set up here.
                cmsMenu.Items[ "tsmiResetLight" ].Visible = false;
                if ( busyLight.IsSoundSupported )
                {
                    cmsMenu.Items[ "tsmiSound" ].Visible = true;
                }
                else
                {
                    cmsMenu.Items[ "tsmiSound" ].Visible = false;
                }
                cmsMenu.Items[ "tsmiNotifications" ].Visible = true;

                SetDoNotDisturbColorChecked ();
                SetMeetingColorChecked ();
                SetBusyOnCallColorChecked ();
                SetSoundChecked ();
                SetVolumeChecked ();
                SetMCNChecked ();
                SetBrightnessChecked ();
            }
            else
            {
                // Without a light, Notifications keeps whatever visibility it had before; only
                // Sound, Colours and Reset are hidden.
                cmsMenu.Items[ "tsmiSound" ].Visible = false;
                cmsMenu.Items[ "tsmiColours" ].Visible = false;
                cmsMenu.Items[ "tsmiResetLight" ].Visible = false;
            }
        }

        /// <summary>
        /// On suspend the light is switched off directly; on resume a resync is posted so the light
        /// follows the current telephony state, and other power modes are only logged.
        /// </summary>
        private void SystemEvents_PowerModeChanged ( object sender, PowerModeChangedEventArgs e )
        {
            if ( this.InvokeRequired )
            {
                this.Invoke ( (MethodInvoker) ( () => { SystemEvents_PowerModeChanged (sender, e); } ) );
                return;
            }

            Logger.WriteLine ( "SystemEvents_PowerModeChanged called. New mode: " + e.Mode.ToString () );
            if ( e.Mode == PowerModes.Suspend )
            {
                busyLight.Off ();
            }
            else if ( e.Mode == PowerModes.Resume )
            {
                syncContext.Post ( ( x ) => SynchronizeLight () , null );
            }
        }

        private void SystemEvents_SessionSwitch ( object sender, SessionSwitchEventArgs e )
        {
            Logger.WriteLine ( "SystemEvents_SessionSwitch called. No further action." );
        }

        /// <summary>
        /// Runs before Shown, so when the TAPI check fails Close is called before busyLight or
        /// tapiclient exist; the closing handler checks both for null because of this.
        /// </summary>
        private void frmFonComfortMain_Load ( object sender, EventArgs e )
        {
            this.Hide ();

            if ( !_3CXTapiChecker.IsTAPIInstalled () )
            {
                MessageBox.Show("Please make sure 3CX Multiline TAPI Version 1.0.33 or newer is installed.", "Busylight for 3CX TAPI", MessageBoxButtons.OK);
                Close();
            }

            Logger.WriteLine ( "frmFonComfortMain_Load ended." );
        }

        /// <summary>
        /// Ends the device session and shuts down the telephony client when each one exists.
        /// </summary>
        private void frmFonComfortMain_FormClosing ( object sender, FormClosingEventArgs e )
        {
            // Mono's NotifyIcon otherwise removes itself from the tray in its finalizer, after
            // the display connection is closed, and the program ends with an exception.
            niMain.Visible = false;
            if ( busyLight != null )
            {
                busyLight.Logout ();
            }
            if ( tapiclient != null )
            {
                tapiclient.Shutdown ();
            }
        }

        /// <summary>
        /// Order matters: busyLight must exist and have its handlers attached before SetMenus reads
        /// it, and TAPI starts last so call events never find busyLight null.
        /// </summary>
        private void FrmBusylightMain_Shown ( object sender, EventArgs e )
        {
            busyLight = new BusyLight ( this );
            busyLight.BusyLightChanged += busyLight_BusyLightChanged;
            busyLight.KuandoBoxActivityDetected += BusyLight_KuandoBoxActivityDetected;
            SetMenus ();
            InitTAPI ();
        }

        /// <summary>
        /// Static because the hook library raises it as an event; it reaches the form through me.
        /// Setting MissedSignalling to false also removes this handler, so only the first mouse
        /// move during signalling does the work.
        /// </summary>
        private static void HookManager_MouseMove ( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            if ( me.MissedSignalling )
            {
                Logger.WriteLine ( "HookManager_MouseMove: Missed call stopping" );
                me.MissedSignalling = false;
                me.tapiclient.StopNotification ();
                Logger.WriteLine ( "HookManager_MouseMove: Now Synchronizing Busylight." );

                // Posted rather than called because the hook callback may not be on the UI thread;
                // since currentstatus is usually still Missed, the resync maps to Free.
                syncContext.Post ( ( x ) => me.SynchronizeLight ( false ) , null );
            }
        }


        /// <summary>
        /// Sets the light from tapiclient.currentstatus alone, the telephonyevent argument is not
        /// read: Idle and Missed give Free, In_A_Call the busy sequence, Ringing the ringing
        /// pattern, None switches it off, and any other state is only logged. It needs tapiclient,
        /// so it must not run before InitTAPI.
        /// </summary>
        private void SynchronizeLight (bool telephonyevent)
        {
            Logger.WriteLine("SynchronizeLight: sync on presence: " + tapiclient.currentstatus.ToString());

            switch (tapiclient.currentstatus)
            {
                case TAPIClient.CallEvents.Idle:
                case TAPIClient.CallEvents.Missed:
                    busyLight.Free();
                    break;

                case TAPIClient.CallEvents.In_A_Call:
                    busyLight.BusyInCallSequence();
                    break;

                case TAPIClient.CallEvents.Ringing:
                    busyLight.Ringing();
                    break;

                case TAPIClient.CallEvents.None:
                    busyLight.Off();
                    break;

                default:
                    Logger.WriteLine("SynchronizeLight: missing sync on presence: " + tapiclient.currentstatus.ToString());
                    break;
            }
        }

        /// <summary>
        /// Shorthand used by the menu handlers, the posted resyncs and the device-activity handler
        /// once a setting or state has changed.
        /// </summary>
        private void SynchronizeLight ()
        {
            SynchronizeLight (false);
        }

        /// <summary>
        /// Raised for a new Ringing state; it moves to the UI thread before marking the telephony
        /// state and starting the ringing pattern.
        /// </summary>
        private void Busylight_Notified ()
        {
            if ( this.InvokeRequired )
            {
                this.Invoke ( ( MethodInvoker ) ( () => { Busylight_Notified (); } ) );
            }
            else
            {
                Logger.WriteLine ( "Busylight_Notified: Notified -> Set BL to Ringing" );

                IsTelephonyState = true;
                busyLight.Ringing ();
            }
        }

        /// <summary>
        /// Called before handling the new state whenever the previous state was Ringing, so ringing
        /// ends before the next pattern starts.
        /// </summary>
        private void Busylight_StopRinging ()
        {
            if ( this.InvokeRequired )
            {
                this.Invoke ( ( MethodInvoker ) ( () => { Busylight_StopRinging (); } ) );
            }
            else
            {
                Logger.WriteLine ( "Busylight_StopRinging: Stop Ringing now" );
                busyLight.StopRinging ();
            }
        }

        /// <summary>
        /// Shared by call-state handling and by device voice activity; both lead to the busy
        /// sequence on the UI thread.
        /// </summary>
        private void Busylight_InACall ()
        {
            if ( this.InvokeRequired )
            {
                this.Invoke ( ( MethodInvoker ) ( () => { Busylight_InACall (); } ) );
            }
            else
            {
                Logger.WriteLine ( "Busylight_InACall: Set BL to In_A_Call" );
                IsTelephonyState = true;
                busyLight.BusyInCallSequence ();

            }
        }

        private void tsmiExit_Click ( object sender , EventArgs e )
        {
            Close ();
        }

        private void tsmiProperties_Click ( object sender , EventArgs e )
        {
            StartPropertiesWindow ();
        }

        /// <summary>
        /// NotifyIcon opens its menu natively only on a right click, so a left click calls its
        /// non-public ShowContextMenu method through reflection. NotifyIcon raises Click with
        /// MouseEventArgs on Windows; Mono raises it with plain EventArgs and has no such method, so
        /// there a click does nothing here. If the method name does not resolve, GetMethod returns
        /// null and Invoke throws.
        /// </summary>
        private void notifyIcon1_Click ( object sender , EventArgs e )
        {
            if ( ( e as MouseEventArgs )?.Button == MouseButtons.Left )
            {
                MethodInfo mi = typeof ( NotifyIcon ).GetMethod ( "ShowContextMenu" ,
                  BindingFlags.Instance | BindingFlags.NonPublic );
                mi.Invoke ( niMain , null );
            }
        }

        /// <summary>
        /// Looks for an open properties window under either of two titles and creates a new one
        /// only when neither is found, so repeated clicks do not open duplicates.
        /// </summary>
        private void StartPropertiesWindow ()
        {
            Win32Helper wh = new Win32Helper ();
            IntPtr w = wh.GetWindowHandle ( "Busylight - Properties" , null );
            IntPtr x = wh.GetWindowHandle ( "Busylight - Einstellungen" , null );
            if ( w == IntPtr.Zero && x == IntPtr.Zero )
            {
                var fProperties = new frmProperties ();
                fProperties.Show ();
            }
        }

        /// <summary>
        /// Only hides the form; the tray icon and telephony handling keep running, and only Exit
        /// closes the form.
        /// </summary>
        private void btnClose_Click ( object sender , EventArgs e )
        {
            this.Hide ();
        }
        
        private void tsmiOpenOffice_Click ( object sender , EventArgs e )
        {
            SetSound ( Busylight.BusylightSoundClip.OPENOFFICE );
            SetSoundChecked ();
        }

        private void tsmiQuiet_Click ( object sender , EventArgs e )
        {
            SetSound ( Busylight.BusylightSoundClip.QUIET );
            SetSoundChecked ();
        }

        private void tsmiFunky_Click ( object sender , EventArgs e )
        {
            SetSound ( Busylight.BusylightSoundClip.FUNKY );
            SetSoundChecked ();
        }

        private void tsmiFairytale_Click ( object sender , EventArgs e )
        {
            SetSound ( Busylight.BusylightSoundClip.FAIRYTALE );
            SetSoundChecked ();
        }
        private void tsmiKuandoTrain_Click ( object sender , EventArgs e )
        {
            SetSound ( Busylight.BusylightSoundClip.KUANDOTRAIN );
            SetSoundChecked ();
        }

        private void tsmiTelephoneNordic_Click ( object sender , EventArgs e )
        {
            SetSound ( Busylight.BusylightSoundClip.TELEPHONE_NORDIC );
            SetSoundChecked ();
        }

        private void tsmiTelephoneOriginal_Click ( object sender , EventArgs e )
        {
            SetSound ( Busylight.BusylightSoundClip.TELEPHONE_ORG );
            SetSoundChecked ();
        }

        private void tsmiTelephonePickMeUp_Click ( object sender , EventArgs e )
        {
            SetSound ( Busylight.BusylightSoundClip.TELEPHONE_PICK );
            SetSoundChecked ();
        }

        /// <summary>
        /// Stores the clip as its integer enum value under SoundClip and then hands playSound to
        /// busyLight.SetSoundCheck.
        /// </summary>
        private void SetSound ( Busylight.BusylightSoundClip sound , bool playSound = true )
        {
            Registry.SetDwordValue("SoundClip", (int)sound);
            busyLight.SetSoundCheck ( playSound );
        }

        /// <summary>
        /// A missing SoundClip value defaults to 1 and is cast to the clip enum; at most one item
        /// is checked, none when the stored number matches no listed clip, and a read error
        /// disables the whole ringtone list.
        /// </summary>
        private void SetSoundChecked ()
        {
            int nsSound = Registry.GetDwordValue("SoundClip", 1, out bool onRegistryError);
            Busylight.BusylightSoundClip sound = (Busylight.BusylightSoundClip)nsSound;

            tsmiOpenOffice.Checked = ( sound == Busylight.BusylightSoundClip.OPENOFFICE );
            tsmiQuiet.Checked = ( sound == Busylight.BusylightSoundClip.QUIET );
            tsmiFunky.Checked = ( sound == Busylight.BusylightSoundClip.FUNKY );
            tsmiFairytale.Checked = ( sound == Busylight.BusylightSoundClip.FAIRYTALE );
            tsmiKuandoTrain.Checked = (sound == Busylight.BusylightSoundClip.KUANDOTRAIN);
            tsmiTelephoneNordic.Checked = ( sound == Busylight.BusylightSoundClip.TELEPHONE_NORDIC );
            tsmiTelephoneOriginal.Checked = ( sound == Busylight.BusylightSoundClip.TELEPHONE_ORG );
            tsmiTelephonePickMeUp.Checked = ( sound == Busylight.BusylightSoundClip.TELEPHONE_PICK );

            tsmiOpenOffice.Enabled = !onRegistryError;
            tsmiQuiet.Enabled = !onRegistryError;
            tsmiFunky.Enabled = !onRegistryError;
            tsmiFairytale.Enabled = !onRegistryError;
            tsmiKuandoTrain.Enabled = !onRegistryError;
            tsmiTelephoneNordic.Enabled = !onRegistryError;
            tsmiTelephoneOriginal.Enabled = !onRegistryError;
            tsmiTelephonePickMeUp.Enabled = !onRegistryError;

        }

        /// <summary>
        /// Only the exact values 100, 75, 50, 25 and 0 tick an item; a stored 60, for example,
        /// leaves all five unchecked. A read error disables every item.
        /// </summary>
        private void SetVolumeChecked()
        {
            int volume = Registry.GetDwordValue("Volume", default_volume, out bool onRegistryError);

            tsmiVol100.Checked = ( volume == 100 );
            tsmiVol075.Checked = ( volume == 75 );
            tsmiVol050.Checked = ( volume == 50 );
            tsmiVol025.Checked = ( volume == 25 );
            tsmiVol000.Checked = ( volume == 0 );

            tsmiVol100.Enabled = !onRegistryError;
            tsmiVol075.Enabled = !onRegistryError;
            tsmiVol050.Enabled = !onRegistryError;
            tsmiVol025.Enabled = !onRegistryError;
            tsmiVol000.Enabled = !onRegistryError;
        }

        /// <summary>
        /// Same matching as SetVolumeChecked against IMVolume, but no error flag is read, so these
        /// items always stay enabled.
        /// </summary>
        private void SetIMVolumeChecked ()
        {
            int imvolume = Registry.GetDwordValue("IMVolume", default_volume);

            tsmiIMVol100.Checked = ( imvolume == 100 );
            tsmiIMVol075.Checked = ( imvolume == 75 );
            tsmiIMVol050.Checked = ( imvolume == 50 );
            tsmiIMVol025.Checked = ( imvolume == 25 );
            tsmiIMVol000.Checked = ( imvolume == 0 );
        }

        /// <summary>
        /// Stores the ringing volume and then hands playSound to busyLight.SetSoundCheck.
        /// </summary>
        private void SetVolume ( int volume , bool playSound = true )
        {
            Registry.SetDwordValue ( "Volume" , volume );
            busyLight.SetSoundCheck ( playSound );
        }

        /// <summary>
        /// After NewIM the calling thread sleeps 2000 ms before SynchronizeLight restores the
        /// call-state pattern; from a menu click this blocks the UI for those two seconds. The
        /// playSound parameter is not read.
        /// </summary>
        private void SetIMVolume ( int volume , bool playSound = true )
        {
            Registry.SetDwordValue ( "IMVolume" , volume );
            busyLight.NewIM ();
            Thread.Sleep ( 2000 );
            SynchronizeLight ();
        }

        /// <summary>
        /// Writes 1 or 0 and refreshes the On/Off marks; Busylight_MissedCall reads the same value
        /// on the next missed call.
        /// </summary>
        private void SetMissedCallNotification ( bool activated )
        {
            Registry.SetDwordValue ( "MissedCallNotification" , activated ? 1 : 0 );
            SetMCNChecked ();
        }

        /// <summary>
        /// Only the exact value 1 counts as on; 0 or any other stored number shows Off as checked.
        /// </summary>
        private void SetMCNChecked ()
        {
            bool isMCNactivated = (Registry.GetDwordValue("MissedCallNotification", 1 , out bool onRegistryError) == 1);
            tsmiNotificationOn.Checked = isMCNactivated;
            tsmiNotificationOff.Checked = !isMCNactivated;
            tsmiNotificationOn.Enabled = !onRegistryError;
            tsmiNotificationOff.Enabled = !onRegistryError;
        }

        private void tsmiVol100_Click ( object sender , EventArgs e )
        {
            SetVolume ( 100 );
            SetVolumeChecked ();
        }

        private void tsmiVol075_Click ( object sender , EventArgs e )
        {
            SetVolume ( 75 );
            SetVolumeChecked ();
        }

        private void tsmiVol050_Click ( object sender , EventArgs e )
        {
            SetVolume ( 50 );
            SetVolumeChecked ();
        }

        private void tsmiVol025_Click ( object sender , EventArgs e )
        {
            SetVolume ( 25 );
            SetVolumeChecked ();
        }

        private void tsmiVol000_Click ( object sender , EventArgs e )
        {
            SetVolume ( 0 );
            SetVolumeChecked ();
        }

        private void tsmiIMVol100_Click ( object sender , EventArgs e )
        {
            SetIMVolume ( 100 );
            SetIMVolumeChecked ();
        }

        private void tsmiIMVol075_Click ( object sender , EventArgs e )
        {
            SetIMVolume ( 75 );
            SetIMVolumeChecked ();
        }

        private void tsmiIMVol050_Click ( object sender , EventArgs e )
        {
            SetIMVolume ( 50 );
            SetIMVolumeChecked ();
        }

        private void tsmiIMVol025_Click ( object sender , EventArgs e )
        {
            SetIMVolume ( 25 );
            SetIMVolumeChecked ();
        }

        private void tsmiIMVol000_Click ( object sender , EventArgs e )
        {
            SetIMVolume ( 0 );
            SetIMVolumeChecked ();
        }

        //--------------------- color 'busy in a call'

        private void SetBusyInCallColor ( string busyInCallColor )
        {
            // Stored as the text "Pulse", "Red" or "Yellow"; SetBusyOnCallColorChecked reads it
            // back.
            Registry.SetStringValue ( "BusyInACallColor" , busyInCallColor );
        }

        private void SetBusyOnCallColorChecked ()
        {
            // Compares case-sensitively: "Pulse" and "Yellow" tick their own items, and any other
            // string, "Red" included, ticks Red.
            string bic = Registry.GetStringValue("BusyInACallColor", "Pulse", out bool onRegistryError);

            if (bic.Equals("Pulse"))
            {
                tsmiBiCPulse.Checked = true;
                tsmiBiCRed.Checked = false;
                tsmiBiCYellow.Checked = false;
            }
            else if (bic.Equals("Yellow"))
            {
                tsmiBiCPulse.Checked = false;
                tsmiBiCRed.Checked = false;
                tsmiBiCYellow.Checked = true;
            }
            else
            {
                tsmiBiCPulse.Checked = false;
                tsmiBiCRed.Checked = true;
                tsmiBiCYellow.Checked = false;
            }
            tsmiBiCPulse.Enabled = !onRegistryError;
            tsmiBiCRed.Enabled = !onRegistryError;
            tsmiBiCYellow.Enabled = !onRegistryError;
        }

        //---------------------color 'in a meeting'

        private void SetMeetingColor ( int red , int green , int blue )
        {
            // Each component goes to its own value under the Meeting key.
            Registry.SetDwordValue ( "Meeting" , "Red" , red );
            Registry.SetDwordValue ( "Meeting" , "Blue" , blue );
            Registry.SetDwordValue ( "Meeting" , "Green" , green );
        }

        private void SetMeetingColorChecked ()
        {
            // The red item is ticked for any stored triple other than the default; after the red
            // item writes 100, 0, 0 this gives Red, and an error on any one read disables both
            // items.
            int meetingred = Registry.GetDwordValue("Meeting", "Red", default_meeting_red, out bool onRegistryErrorRed);
            int meetinggreen = Registry.GetDwordValue("Meeting", "Green", default_meeting_green, out bool onRegistryErrorGreen);
            int meetingblue = Registry.GetDwordValue("Meeting", "Blue", default_meeting_blue, out bool onRegistryErrorBlue);

            if ((meetingblue == default_meeting_blue) && (meetingred == default_meeting_red) && (meetinggreen == default_meeting_green))
            {
                tsmiMeetingYellow.Checked = true;
                tsmiMeetingRed.Checked = false;
            }
            else
            {
                tsmiMeetingYellow.Checked = false;
                tsmiMeetingRed.Checked = true;
            }
            if ( onRegistryErrorRed || onRegistryErrorGreen || onRegistryErrorBlue)
            {
                tsmiMeetingYellow.Enabled = false;
                tsmiMeetingRed.Enabled = false;
            }
            else
            {
                tsmiMeetingYellow.Enabled = true;
                tsmiMeetingRed.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the choice, sets the three marks by hand so exactly one is ticked, and resyncs so
        /// a call already in progress shows the new setting.
        /// </summary>
        private void tsmiBiCPulse_Click ( object sender , EventArgs e )
        {
            SetBusyInCallColor ( "Pulse" );
            tsmiBiCPulse.Checked = true;
            tsmiBiCRed.Checked = false;
            tsmiBiCYellow.Checked = false;
            SynchronizeLight ();
        }

        private void tsmiBiCRed_Click ( object sender , EventArgs e )
        {
            SetBusyInCallColor ( "Red" );
            tsmiBiCPulse.Checked = false;
            tsmiBiCRed.Checked = true;
            tsmiBiCYellow.Checked = false;
            SynchronizeLight ();
        }

        private void tsmiBiCYellow_Click(object sender, EventArgs e)
        {
            SetBusyInCallColor("Yellow");
            tsmiBiCPulse.Checked = false;
            tsmiBiCRed.Checked = false;
            tsmiBiCYellow.Checked = true;
            SynchronizeLight();
        }

        //---------------------color 'Do not Disturb'

        private void SetDoNotDisturbColor ( int red , int blue , int green )
        {
            // Parameters run red, blue, green, unlike SetMeetingColor; callers pass their
            // arguments in this same order.
            Registry.SetDwordValue ( "DoNotDisturb" , "Red" , red );
            Registry.SetDwordValue ( "DoNotDisturb" , "Blue" , blue );
            Registry.SetDwordValue ( "DoNotDisturb" , "Green" , green );
        }

        private void SetDoNotDisturbColorChecked ()
        {
            // Exactly the default triple 100, 0, 0 ticks Red; any other triple, such as the purple
            // 67, 2, 100, ticks Purple.
            int dndred = Registry.GetDwordValue("DoNotDisturb", "Red", default_dnd_red, out bool onRegistryErrorRed);
            int dndgreen = Registry.GetDwordValue("DoNotDisturb", "Green", default_dnd_green, out bool onRegistryErrorGreen);
            int dndblue = Registry.GetDwordValue("DoNotDisturb", "Blue", default_dnd_blue, out bool onRegistryErrorBlue);

            if ((dndblue == default_dnd_blue) && (dndred == default_dnd_red) && (dndgreen == default_dnd_green))
            {
                tsmiDnDPurple.Checked = false;
                tsmiDnDRed.Checked = true;
            }
            else
            {
                tsmiDnDPurple.Checked = true;
                tsmiDnDRed.Checked = false;
            }
            if (onRegistryErrorRed || onRegistryErrorGreen || onRegistryErrorBlue)
            {
                tsmiDnDPurple.Enabled = false;
                tsmiDnDRed.Enabled = false;
            }
            else
            {
                tsmiDnDPurple.Enabled = true;
                tsmiDnDRed.Enabled = true;
            }
        }

        /// <summary>
        /// The arguments follow SetDoNotDisturbColor's red, blue, green order, so purple_blue goes
        /// to Blue.
        /// </summary>
        private void tsmiDnDPurple_Click(object sender, EventArgs e)
        {
            SetDoNotDisturbColor(purple_red, purple_blue, purple_green);
            tsmiDnDRed.Checked = false;
            tsmiDnDPurple.Checked = true;
            SynchronizeLight();
        }

        private void tsmiDnDRed_Click(object sender, EventArgs e)
        {
            SetDoNotDisturbColor(default_dnd_red, default_dnd_blue, default_dnd_green);
            tsmiDnDRed.Checked = true;
            tsmiDnDPurple.Checked = false;
            SynchronizeLight();
        }

        /// <summary>
        /// Resets the device and then restores the pattern for the current call state.
        /// </summary>
        private void tsmiResetLight_Click ( object sender , EventArgs e )
        {
            busyLight.ResetDevice ();
            SynchronizeLight ();
        }

        private void tsmiAbout_Click ( object sender, EventArgs e )
        {
            // Hands the about box busyLight's busylight member and shows it modally, blocking the
            // menu until it closes.
            frmAboutBox F = new frmAboutBox ( this.busyLight.busylight );
            F.ShowDialog ();
        }


        private void tsmiMeetingYellow_Click ( object sender , EventArgs e )
        {
            SetMeetingColor ( default_meeting_red , default_meeting_green , default_meeting_blue );
            tsmiMeetingYellow.Checked = true;
            tsmiMeetingRed.Checked = false;
            SynchronizeLight ();
        }

        private void tsmiMeetingRed_Click ( object sender , EventArgs e )
        {
            // Meeting red reuses the default busy red, 100, with green and blue at 0.
            SetMeetingColor ( default_busy_red , 0 , 0 );
            tsmiMeetingYellow.Checked = false;
            tsmiMeetingRed.Checked = true;
            SynchronizeLight ();
        }

        private void tsmiNotificationOn_Click ( object sender , EventArgs e )
        {
            SetMissedCallNotification ( true );
        }

        private void tsmiNotificationOff_Click ( object sender , EventArgs e )
        {
            SetMissedCallNotification ( false );
        }

        private void tsmiBrightnessHigh_Click ( object sender , EventArgs e )
        {
            Setbrightness ( BusylightBrigthness.High );
        }

        private void tsmiBrightnessNormal_Click ( object sender , EventArgs e )
        {
            Setbrightness ( BusylightBrigthness.Normal );
        }

        private void tsmiBrightnessLow_Click ( object sender , EventArgs e )
        {
            Setbrightness ( BusylightBrigthness.Low );
        }

        /// <summary>
        /// The registry value read here is discarded and only its error flag is used; the checks
        /// come from busyLight.selectedBrightness.
        /// </summary>
        private void SetBrightnessChecked ()
        {
            Registry.GetDwordValue("DefaultBrightness", -1, out bool onRegistryError);
            tsmiBrightnessHigh.Checked = ( busyLight.selectedBrightness == BusylightBrigthness.High );
            tsmiBrightnessNormal.Checked = ( busyLight.selectedBrightness == BusylightBrigthness.Normal );
            tsmiBrightnessLow.Checked = ( busyLight.selectedBrightness == BusylightBrigthness.Low );

            tsmiBrightnessHigh.Enabled = !onRegistryError;
            tsmiBrightnessNormal.Enabled = !onRegistryError;
            tsmiBrightnessLow.Enabled = !onRegistryError;
        }

        /// <summary>
        /// Stores the level, has busyLight apply it, refreshes the marks, then switches the light
        /// off and resyncs so the current state is shown again at the new brightness.
        /// </summary>
        private void Setbrightness ( BusylightBrigthness brightness )
        {
            Registry.SetDwordValue("DefaultBrightness", (int)brightness);
            busyLight.SetBrightness();
            SetBrightnessChecked();
            busyLight.Off();
            SynchronizeLight();
        }

        /// <summary>
        /// Runs on whatever thread the TAPI client raises events on. Example: Ringing to In_A_Call
        /// first stops ringing, then starts the busy sequence. Missed sets up signalling and
        /// resyncs, which gives Free; Idle and None call busyLight directly without moving to the
        /// UI thread; other states do nothing beyond the ringing stop.
        /// </summary>
        private void OnCallEventHandler ( TAPIClient.CallEvents newstate , TAPIClient.CallEvents oldstate )
        {
            Logger.WriteLine("TAPIClient_OnCallEvent New status: [" + newstate.ToString() + "] old status: [" + oldstate.ToString() + "]");

            if ( oldstate == TAPIClient.CallEvents.Ringing )
            {
                Busylight_StopRinging ();
            }

            switch ( newstate )
            {
                case TAPIClient.CallEvents.Ringing:
                    Busylight_Notified ();
                    break;

                case TAPIClient.CallEvents.In_A_Call:
                    Busylight_InACall ();
                    break;

                case TAPIClient.CallEvents.Missed:
                    Busylight_MissedCall ();
                    SynchronizeLight (true);
                    break;

                case TAPIClient.CallEvents.Idle:
                    busyLight.Free ();
                    break;

                case TAPIClient.CallEvents.None:
                    busyLight.Off ();
                    break;
            }
        }

        /// <summary>
        /// True treats device voice activity like a call; false goes back to the pattern for the
        /// current telephony state.
        /// </summary>
        private void BusyLight_KuandoBoxActivityDetected ( bool activitydetected )
        {
            if ( activitydetected )
            {
                Busylight_InACall ();
            }
            else
            {
                SynchronizeLight ();
            }
        }

        private void tsmi4sec_Click ( object sender, EventArgs e )
        {
            SetfadeOut ( 4 );
        }

        private void tsmi10sec_Click(object sender, EventArgs e)
        {
            SetfadeOut(10);
        }

        private void tsmi20sec_Click(object sender, EventArgs e)
        {
            SetfadeOut(20);
        }

        private void tsmiMinSensivity_Click ( object sender , EventArgs e )
        {
            SetSensivity ( 0 );
        }

        private void tsmiMedSensivity_Click ( object sender , EventArgs e )
        {
            SetSensivity ( 1 );
        }

        private void tsmiMaxSensivity_Click ( object sender , EventArgs e )
        {
            SetSensivity ( 2 );
        }

        /// <summary>
        /// Default 0; values 0, 1 and 2 tick the Min, Med and Max items. The value is then assigned
        /// to busyLight, so this refresh is what applies the setting to the device wrapper.
        /// </summary>
        private void SetSensivityChecked ()
        {
            int Sensivity = Registry.GetDwordValue("KuandoboxSensivity", 0, out bool onRegistryError);

            tsmiMinSensivity.Checked = ( Sensivity == 0 );
            tsmiMedSensivity.Checked = ( Sensivity == 1 );
            tsmiMaxSensivity.Checked = ( Sensivity == 2 );
            tsmiMinSensivity.Enabled = !onRegistryError;
            tsmiMedSensivity.Enabled = !onRegistryError;
            tsmiMaxSensivity.Enabled = !onRegistryError;
            busyLight.KuandoboxSensivity = Sensivity;
        }

        /// <summary>
        /// Relies on SetSensivityChecked to pass the new value to busyLight after it is stored.
        /// </summary>
        private void SetSensivity ( int Sensivity )
        {
            Registry.SetDwordValue("KuandoboxSensivity", Sensivity);
            SetSensivityChecked ();
        }

        /// <summary>
        /// Default 4; only 4, 10 or 20 tick an item, yet any stored value, for example 15, is still
        /// passed on to busyLight as the fade-out time.
        /// </summary>
        private void SetFadeOutChecked ()
        {
            int Fadeouttime = Registry.GetDwordValue("KuandoboxFadeoutTime", 4, out bool onRegistryError);

            tsmi4sec.Checked = ( Fadeouttime == 4 );
            tsmi10sec.Checked = ( Fadeouttime == 10 );
            tsmi20sec.Checked = ( Fadeouttime == 20 );
            tsmi4sec.Enabled = !onRegistryError;
            tsmi10sec.Enabled = !onRegistryError;
            tsmi20sec.Enabled = !onRegistryError;
            busyLight.KuandoboxFadeouttime = Fadeouttime;
        }

        /// <summary>
        /// Relies on SetFadeOutChecked to pass the stored time to busyLight.
        /// </summary>
        private void SetfadeOut ( int Fadeouttime )
        {
            Registry.SetDwordValue("KuandoboxFadeoutTime", Fadeouttime);
            SetFadeOutChecked ();
        }
    }
}
