/*
 * Tracks the telephone state of TAPI lines and reports it as CallEvents to subscribers of the
 * static OnCallEvent event. A timer polls the lines until one is in service, hooking the line
 * events and setting an initial status. From then on the line and call handlers drive
 * SetNewStatus, which stores the new state and raises the event with the new and old values. A
 * line disconnect clears the ready flag and restarts the polling. Shutdown stops the timer before
 * shutting the manager down.
 */
using System;
using System.Linq;
using System.Threading;

using Lib.Atapi;

namespace Zentadex
{
  class TAPIClient
  {
      /// <summary>
      /// Fires first after one second and then every eight seconds until a line is found in
      /// service. It is stopped there and restarted by OnLineChanged.
      /// </summary>
      System.Threading.Timer watchDog;

    /// <summary>
    /// Becomes true once a line reports InService; while it is false, each timer tick tries the
    /// lines again.
    /// </summary>
    internal bool tapiok { get; private set; } = false;
    internal CallEvents  currentstatus {get; private set; } = CallEvents.None;

    private TapiManager tapiManager = null;
    bool  terminationRequested = false;  //  When this is set to true,no call events will be processed

    internal TAPIClient()  //   Constructor.  
    {
        watchDog = new System.Threading.Timer(watchDog_TimerTick, null, 1000, 8000);

        tapiManager = new TapiManager("Busylight");
        if (!tapiManager.Initialize())
        {
            Logger.WriteLine("No Tapi devices found.");
            tapiok = false;
        }
        
    }

    internal void StopNotification()
    {
        Logger.WriteLine("TAPIClient.StopNotification: returning to Idle state");
        // Only the stored state changes here; no OnCallEvent is raised.
        currentstatus = CallEvents.Idle;
        return;
    }

    private void watchDog_TimerTick(object state)
    {
        Logger.WriteLine("TAPI WatchDog: timer tick");
        if (!tapiok)
        {
            foreach (TapiLine t in this.tapiManager.Lines)
            {
                try
                {
                    // Removed first, so that a line hooked up on an earlier tick still raises each
                    // event once.
                    t.NewCall -= OnNewCall;
                    t.CallStateChanged -= OnCallStateChanged;
                    t.CallInfoChanged -= OnCallInfoChanged;
                    t.Ringing -= this.TapiManager_LineRinging;
                    t.Changed -= this.OnLineChanged;
                    t.NewCall += OnNewCall;
                    t.CallStateChanged += OnCallStateChanged;
                    t.CallInfoChanged += OnCallInfoChanged;
                    t.Ringing += this.TapiManager_LineRinging;
                    t.Changed += this.OnLineChanged;
                    
                    //   Start monitoring calls for this line 
                    t.Monitor();

                    Logger.WriteLine("TAPI Line status: Connected: " + t.Status.Connected.ToString());
                    Logger.WriteLine("TAPI Line status: InService: " + t.Status.InService.ToString());
                    Logger.WriteLine("TAPI Line status: ActiveCallCount: " + t.Status.ActiveCallCount.ToString());
                    
                    // The loop keeps going after a line is found in service. Later lines in the
                    // same tick are still hooked and monitored, and the status is set again for
                    // each in-service line.
                    if (t.Status.InService)
                    {
                        tapiok = true;  //  flags the watchdog to stop checking for a working interface
                        // An infinite due time and period stop further ticks without disposing the
                        // timer, so OnLineChanged can restart it.
                        watchDog.Change(Timeout.Infinite, Timeout.Infinite);

                        if (t.Status.ActiveCallCount == 0)
                        {
                            SetNewStatus(CallEvents.Idle);

                        }
                        else
                            SetNewStatus(CallEvents.In_A_Call);
                    }
                }
                catch (TapiException ex)
                {
                    Logger.WriteLine("TAPIClient exception on " + t.Name + ": " + ex.Message);
                }
            } //    Loop through all tapi devices
        }//  if tapiok==false
    }


    private void OnLineChanged(object sender, LineInfoChangeEventArgs e)
    {
        Logger.WriteLine("TAPI OnLineChanged: Line " + e.Line?.ToString() + " Change: " + e.Change.ToString());
        // The change is matched by its text, so any change whose name contains "Disconnected"
        // counts. The tapiok check makes repeated disconnects act only once.
        if (e.Change.ToString().Contains("Disconnected") && tapiok)
        {
            tapiok = false;
            SetNewStatus(CallEvents.None);
            // A due time of 0 runs a tick at once, then every eight seconds as at startup.
            watchDog.Change(0, 8000);
        }
    }

    private void TapiManager_LineRinging(object sender, RingEventArgs e)
    {
      Logger.WriteLine("TAPI TapiManager_LineRinging. Line: " + e.Line.Addresses[0]?.ToString());
    }

        internal enum CallEvents
        {
            Idle,
            Ringing,
            In_A_Call,
            None,
            Missed
        }

        static event Action<CallEvents, CallEvents> onCallEvent;
        public static event Action<CallEvents, CallEvents> OnCallEvent
        {
            add
            {
                // A delegate already in the invocation list is not added again, so subscribing
                // twice still gives one call per event. The backing event is static and shared by
                // all instances.
                if (onCallEvent == null || !onCallEvent.GetInvocationList().Contains(value))
                {
                    onCallEvent += value;
                }
            }
            remove
            {
                onCallEvent -= value;
            }
        }

        private void SetNewStatus(CallEvents newstatus)
        {
            // The old state is captured before it is overwritten so handlers receive both, as
            // (new, old). The event is raised even when the two are equal.
            CallEvents oldstatus = currentstatus;
            Logger.WriteLine("TAPI SetNewStatus: New Status: [" + newstatus.ToString() + "] currentstatus: [" + oldstatus.ToString() + "]" );
            currentstatus = newstatus;
            if (onCallEvent != null)
                onCallEvent(newstatus, oldstatus);
        }

        internal void Shutdown()
        {
            // Set before the manager shuts down, so OnCallStateChanged ignores call-state changes
            // raised during the shutdown.
            terminationRequested = true;
            watchDog.Dispose();
            this.tapiManager.Shutdown();
            return;
        }

        //  Is the call inbound or outbound? 
        bool IsInbound(TapiCall call)
        {
            bool result = false;

            foreach (ITapiAddress add in call.Line.Addresses)
            {
                // The line name is cut at the first colon and trimmed: a name "201 : Desk" gives
                // "201", and the call counts as inbound when its called id is "201". With no
                // addresses the result stays false.
                var sAddress = add.Line.Name.Split(':')[0].Trim();
                if (sAddress == call.CalledId)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Called when a new call comes in to tapimanager
        /// </summary>
        void OnNewCall(object sender, NewCallEventArgs e)
        {
            Logger.WriteLine("TAPI OnNewCall. Callstate: " + e.Call.CallState.ToString());

            if (IsInbound(e.Call))
            {
                SetNewStatus(CallEvents.Ringing);
            }
        }

        /// <summary>
        /// Called when the state of a given call changes.
        /// </summary>
        void OnCallStateChanged(object sender, CallStateEventArgs e)
        {
            if (terminationRequested)
            {
                return;
            }

            Logger.WriteLine("TAPI OnCallStateChanged: New callstate: " + e.CallState.ToString() + " old callstate: " + e.OldCallState.ToString());
            // Connected always sets In_A_Call; call states other than Connected and Disconnected
            // change nothing.
            if (e.CallState == CallState.Connected)
            {
                SetNewStatus(CallEvents.In_A_Call);
            }
            else if (e.CallState == CallState.Disconnected)
            {
                // A disconnect counts as missed only if the call never reached Connected, was
                // inbound, and the setting (read with default 1) is above zero. An inbound call
                // that stops ringing unanswered gives Missed; an answered one gives Idle.
                if (
                    e.OldCallState != CallState.Connected
                    && IsInbound(e.Call)
                    && Registry.GetDwordValue("MissedCallNotification", 1) > 0
                )
                {
                    SetNewStatus(CallEvents.Missed);
                }
                else
                {
                    SetNewStatus(CallEvents.Idle);
                }

            }
        }


        /// <summary>
        /// Called when the identity of a call has changed (for example, if the state becomes connected)
        /// </summary>
        void OnCallInfoChanged(object sender, CallInfoChangeEventArgs e)
        {
            Logger.WriteLine("TAPI OnCallInfoChanged. Changed: called id: " + e.Call.CalledId + " caller id: " + e.Call.CallerId);
        }
    }
}
