#!/bin/bash
# Stand-in for the telephony driver's installer: records the stand-in driver among the user's
# installed programs in the registry (Mono's own, here), as an installer would, so that the
# program's check finds it. The version is the first argument, 1.0.33 when none is given.
csharp -e "
  var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\Microsoft\Windows\CurrentVersion\Uninstall\3CXMultilineTAPI\");
  key.SetValue(\"DisplayName\", \"3CX Multiline TAPI (stand-in)\");
  key.SetValue(\"DisplayVersion\", \"${1:-1.0.33}\");
  key.Close();"
