/*
 * Edits the two hotkeys, the BusyOnBusy choice and the FastDialoutWithCtrlC option, all stored as
 * registry DWORDs. Load reads each value together with a flag that, when true, locks its control.
 * It then enables or disables the modifier checkboxes according to the chosen key, and the
 * combobox handlers keep that rule while the user edits. OK packs the checkboxes into modifier bit
 * masks, rejects two identical hotkeys, writes all the values and sends a message to the window
 * looked up by "BusylightMain".
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Zentadex
{
  public partial class frmProperties : Form
  {
    // Set on load: a modifier value that can't be read stays locked whichever key is chosen.
    bool regreadDialOutMod, regreadAcceptMod;

    #region Constructor

    public frmProperties()
    {
      InitializeComponent();

      // Init Comboboxes
      cbKeyDialOut.Items.Clear();
      // The designer's entries are replaced by HotKey's list, so both boxes hold the same entries.
      // Index 0 is the entry that the SelectedIndexChanged handlers treat as disabling the
      // modifiers.
      cbKeyDialOut.Items.AddRange(HotKeys.HotKey.GetMenuEntries() );
      cbKeyAnswer.Items.Clear();
      cbKeyAnswer.Items.AddRange(HotKeys.HotKey.GetMenuEntries() );
    }

    #endregion

    #region Events

    #region Lokale Funktionen

    /// <summary>
    /// Checkboxes are locked through AutoCheck, so they look enabled but clicks do not toggle them.
    /// Radio buttons, comboboxes and OK are disabled instead. Later Enabled assignments in Load act
    /// independently of this.
    /// </summary>
    private void ChangeReadOnly(bool readwrite)
    {
      rbEnabled.Enabled          = readwrite;
      rbSuppressed.Enabled       = readwrite;
      cbAlt1.AutoCheck           = readwrite;
      cbAlt2.AutoCheck           = readwrite;
      cbCtrl1.AutoCheck          = readwrite;
      cbCtrl2.AutoCheck          = readwrite;
      cbCtrlC.AutoCheck          = readwrite;
      cbKeyAnswer.Enabled        = readwrite;
      cbKeyDialOut.Enabled       = readwrite;
      cbShift1.AutoCheck         = readwrite;
      cbShift2.AutoCheck         = readwrite;
      cbWin1.AutoCheck           = readwrite;
      cbWin2.AutoCheck           = readwrite;
      btnOK.Enabled              = readwrite;
    }

    #endregion

    #region Events

    private void frmProperties_Load(object sender, EventArgs e)
    {
      Debug.WriteLine("Busylight: frmProperties: frmProperties_Load: called");

      bool regread;

      // General Stuff
      Int32 InVisibleMode = Registry.GetDwordValue("FonComfortInVisible", 0, out regread);
      Debug.WriteLine("Busylight: frmProperties: Visibility mode: " + InVisibleMode.ToString());
      // A stored nonzero value makes the whole form read-only, including OK.
      this.ChangeReadOnly((InVisibleMode == 0));

      Int32 BusyOnBusy = Registry.GetDwordValue("BusyOnBusy", 0, out regread);
      if (BusyOnBusy == 1)
      {
        rbSuppressed.Checked = true;
        rbEnabled.Checked    = false;
      }
      else
      {
        rbSuppressed.Checked = false;
        rbEnabled.Checked    = true;
      }
      // When the read's out flag is true, the radio buttons are disabled whatever the stored value
      // is.
      rbSuppressed.Enabled = !regread;
      rbEnabled.Enabled    = !regread;

      // Hotkeys
      bool regreadDialOutKey, regreadAcceptKey;
      // The modifier flags go into fields so that enableCBs1 and enableCBs2 can keep locked
      // modifiers disabled later.
      Int32 HotKeyModifierDialOut = Registry.GetDwordValue("HotKeyDialOutMod", out regreadDialOutMod);
      Int32 HotKeyKeyDialOut      = Registry.GetDwordValue("HotKeyDialOutKey", out regreadDialOutKey);
      Int32 HotKeyModifierAccept  = Registry.GetDwordValue("HotKeyAcceptMod", out regreadAcceptMod);
      Int32 HotKeyKeyAccept       = Registry.GetDwordValue("HotKeyAcceptKey", out regreadAcceptKey);

      // Set the checkboxes and comboboxes
      this.cbShift1.Checked = (HotKeyModifierDialOut & 4) > 0;
      // Modifier bits are Alt 1, Ctrl 2, Shift 4 and Win 8; a stored 6, for example, checks Ctrl
      // and Shift.
      this.cbAlt1.Checked   = (HotKeyModifierDialOut & 1) > 0;
      this.cbCtrl1.Checked  = (HotKeyModifierDialOut & 2) > 0;
      this.cbWin1.Checked   = (HotKeyModifierDialOut & 8) > 0;
      this.cbShift1.Enabled = !regreadDialOutMod;
      this.cbAlt1.Enabled   = this.cbShift1.Enabled;
      this.cbCtrl1.Enabled  = this.cbShift1.Enabled;
      this.cbWin1.Enabled   = this.cbShift1.Enabled;
      // On a drop-down list, setting Text selects the matching entry and can raise
      // SelectedIndexChanged. The explicit call below then decides the final checkbox state.
      this.cbKeyDialOut.Text = HotKeys.HotKey.Key2String((Keys)HotKeyKeyDialOut);
      // A key of zero, or a locked key, disables and unchecks the dial-out modifiers and cbCtrlC.
      if ((HotKeyKeyDialOut == 0x0 ) | ((regreadDialOutKey == true) ))
        disableCBs1();
      else
        enableCBs1();

      this.cbKeyDialOut.Enabled = !regreadDialOutKey;

      this.cbShift2.Checked = (HotKeyModifierAccept & 4) > 0;
      this.cbAlt2.Checked   = (HotKeyModifierAccept & 1) > 0;
      this.cbCtrl2.Checked  = (HotKeyModifierAccept & 2) > 0;
      this.cbWin2.Checked   = (HotKeyModifierAccept & 8) > 0;
      this.cbShift2.Enabled = !regreadAcceptMod;
      this.cbAlt2.Enabled   = this.cbShift2.Enabled;
      this.cbCtrl2.Enabled  = this.cbShift2.Enabled;
      this.cbWin2.Enabled   = this.cbShift2.Enabled;
      this.cbKeyAnswer.Text = HotKeys.HotKey.Key2String((Keys)HotKeyKeyAccept);
      if ((HotKeyKeyAccept == 0x0 ) | ((regreadAcceptKey == true) ))
        disableCBs2();
      else
        enableCBs2();

      // The answer box follows the same rule as the dial-out box: a locked key keeps it disabled.
      cbKeyAnswer.Enabled = (regreadAcceptKey == true ) ? false: true;


      // Old Context-Menu
      Int32 isFastDialoutWithCtrlc = Registry.GetDwordValue("FastDialoutWithCtrlC", 1, out regread); 
      // An unset value reads as 1 through the default, so the box starts checked.
      this.cbCtrlC.Checked  = (isFastDialoutWithCtrlc > 0 )? true: false;
      // Its own lock is added to what enableCBs1 or disableCBs1 set above.
      this.cbCtrlC.Enabled = this.cbCtrlC.Enabled && regread == false;
      

      this.Activate();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Below, boolval gives 15 or 0, so each "& bit" keeps that bit only when its box is checked.
      // Because & binds tighter than |, Shift and Ctrl checked give 4 | 2 = 6, the layout that
      // Load decodes.
      Debug.WriteLine("Busylight: frmProperties: btnOK_Click: called");

      #region Calculate Modifiers-Settings

      // Modifers Dial-Out
      Int32 HotKeyModifierDialOut = this.boolval(this.cbShift1.Checked) & 4 |
                                    this.boolval(this.cbAlt1.Checked  ) & 1 |
                                    this.boolval(this.cbCtrl1.Checked ) & 2 |
                                    this.boolval(this.cbWin1.Checked  ) & 8;

      // Modifiers Accept
      Int32 HotKeyModifierAccept = this.boolval(this.cbShift2.Checked) & 4 |
                                   this.boolval(this.cbAlt2.Checked  ) & 1 |
                                   this.boolval(this.cbCtrl2.Checked ) & 2 |
                                   this.boolval(this.cbWin2.Checked  ) & 8;

      // Key Dial-Out
      Int32 HotKeyKeyDialOut = 0;
      // An empty text keeps the key at 0, and the duplicate check below skips a key of 0.
      if (this.cbKeyDialOut.Text.Length > 0)
        HotKeyKeyDialOut = (int)HotKeys.HotKey.String2Key(this.cbKeyDialOut.Text );
      
      // Key Accept
      Int32 HotKeyKeyAccept = 0;
      if (this.cbKeyAnswer.Text.Length > 0)
        HotKeyKeyAccept = (int)HotKeys.HotKey.String2Key(this.cbKeyAnswer.Text);

      #endregion

      #region Check for duplicate hotkeys

      // Two unset keys are never duplicates. A pair is rejected only when both the key and the
      // modifiers match, for example key 120 with modifier 2 on both. Returning here skips all
      // saving and leaves the form open.
      if ((HotKeyKeyAccept > 0) && (HotKeyKeyDialOut > 0))
      {
        if ((HotKeyKeyAccept == HotKeyKeyDialOut) && (HotKeyModifierAccept == HotKeyModifierDialOut))
        {
          frmErrorDuplicate frm = new frmErrorDuplicate(frmErrorDuplicate.DuplicateErrorType.hotkey);
          frm.ShowDialog();
          frm.Dispose();
          return;
        };
      }

      #endregion

      #region Save Properties

      Registry.SetDwordValue("HotKeyDialOutMod", HotKeyModifierDialOut);
      Registry.SetDwordValue("HotKeyDialOutKey", HotKeyKeyDialOut);
      Registry.SetDwordValue("HotKeyAcceptMod", HotKeyModifierAccept);
      Registry.SetDwordValue("HotKeyAcceptKey", HotKeyKeyAccept);

      // Matches Load: 1 checks Suppressed, anything else checks Enabled.
      if (rbSuppressed.Checked)
      {
        Registry.SetDwordValue("BusyOnBusy", 1);
      }
      else
      {
        Registry.SetDwordValue("BusyOnBusy", 0);
      }

      Registry.SetDwordValue("FastDialoutWithCtrlC", (cbCtrlC.Checked == true) ? 1: 0);

      #endregion

      #region  Send Reload-Message to Busylight-Lib

      Win32Helper BLlib = new Win32Helper();
      IntPtr LibWindowHandle = BLlib.GetWindowHandle("BusylightMain", null);

      // If no such window is found, the settings are still saved and no message is sent. 0x400 is
      // WM_USER.
      if (LibWindowHandle != IntPtr.Zero)
      {
        // Send Message
        BLlib.SendMessageToWindow(LibWindowHandle, 0x400, (IntPtr) ( 65535), IntPtr.Zero);
      }
      #endregion

      Close();
    }



    /// <summary>
    /// 15 has all four modifier bits set, so masking it with a single bit yields that bit.
    /// </summary>
    private int boolval(bool val)
    {
      if (val == true)
        return 15;
      else
        return 0;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      Debug.WriteLine("Busylight: frmProperties: btnCancel_Click: called");
      Close();
    }


    // Help-Functions
    private void disableCBs1()
    {
      // Unchecking as well as disabling makes OK save a modifier of 0 for a key that is off.
      // cbCtrlC belongs to the dial-out set only.
      disableCB(cbShift1);
      disableCB(cbWin1);
      disableCB(cbCtrl1);
      disableCB(cbAlt1);
      disableCB(cbCtrlC);
    }

    private void enableCBs1()
    {
      // Locked modifiers stay disabled, but cbCtrlC is enabled either way; Load applies cbCtrlC's
      // own lock afterwards.
      if (!regreadDialOutMod)
      {
        enableCB(cbShift1);
        enableCB(cbWin1);
        enableCB(cbCtrl1);
        enableCB(cbAlt1);
      }
      enableCB(cbCtrlC);
    }

    private void disableCBs2()
    {
      disableCB(cbShift2);
      disableCB(cbWin2);
      disableCB(cbCtrl2);
      disableCB(cbAlt2);
    }

    private void enableCBs2()
    {
      if (!regreadAcceptMod)
      {
        enableCB(cbShift2);
        enableCB(cbWin2);
        enableCB(cbCtrl2);
        enableCB(cbAlt2);
      }
    }

    private void disableCB(CheckBox cb)
    {
      cb.Checked  = false;
      cb.Enabled  = false;
    }

    private void enableCB(CheckBox cb)
    {
      // Only enables the box; checks cleared by disableCB are not restored.
      cb.Enabled  = true;
    }

    // Dial-Out Combobox
    private void cbKeyDialOut_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Choosing the first entry disables and clears the dial-out modifiers and cbCtrlC. Any other
      // entry re-enables those that are not locked.
      if (cbKeyDialOut.SelectedIndex == 0)
        disableCBs1();
      else
        enableCBs1();
    }


    // Answer-Call Combobox
    private void cbKeyAnswer_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The answer hotkey follows the same rule, without cbCtrlC.
      if (cbKeyAnswer.SelectedIndex == 0)
        disableCBs2();
      else
        enableCBs2();
    }


    #endregion


    #endregion
  }
}
