// Stand-in for the TAPI library (namespace Lib.Atapi) and the telephony driver behind it, which
// these machines lack. It has only the members that TAPIClient calls. Its lines come from the
// setting TAPI_STUB_LINES ("101 : Reception;102 : Sales"), and its calls from the commands that
// Stubs.Commands reads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lib.Atapi
{
  public enum CallState { Idle, Offering, Dialing, Connected, Disconnected }

  public enum LineChange { InService, Disconnected }

  public class TapiException : Exception
  {
    public TapiException(string message) : base(message) { }
  }

  public interface ITapiAddress
  {
    TapiLine Line { get; }
  }

  class TapiAddress : ITapiAddress
  {
    public TapiLine Line { get; set; }
    public override string ToString() => Line.Name;
  }

  public class LineStatus
  {
    public bool Connected { get; internal set; }
    public bool InService { get; internal set; }
    public int ActiveCallCount { get; internal set; }
  }

  public class TapiCall
  {
    public CallState CallState { get; internal set; }
    public TapiLine Line { get; internal set; }
    public string CalledId { get; internal set; }
    public string CallerId { get; internal set; }
  }

  public class NewCallEventArgs : EventArgs
  {
    public TapiCall Call { get; internal set; }
  }

  public class CallStateEventArgs : EventArgs
  {
    public TapiCall Call { get; internal set; }
    public CallState CallState { get; internal set; }
    public CallState OldCallState { get; internal set; }
  }

  public class CallInfoChangeEventArgs : EventArgs
  {
    public TapiCall Call { get; internal set; }
  }

  public class RingEventArgs : EventArgs
  {
    public TapiLine Line { get; internal set; }
  }

  public class LineInfoChangeEventArgs : EventArgs
  {
    public TapiLine Line { get; internal set; }
    public LineChange Change { get; internal set; }
  }

  public class TapiLine
  {
    bool monitored;
    TapiCall call;

    internal TapiLine(string name)
    {
      Name = name;
      Addresses = new ITapiAddress[] { new TapiAddress { Line = this } };
      Status = new LineStatus { Connected = true, InService = true };
    }

    public string Name { get; }
    /// <summary>The extension, the part of the name before the colon.</summary>
    internal string Extension => Name.Split(':')[0].Trim();
    public ITapiAddress[] Addresses { get; }
    public LineStatus Status { get; }

    public event EventHandler<NewCallEventArgs> NewCall;
    public event EventHandler<CallStateEventArgs> CallStateChanged;
    public event EventHandler<CallInfoChangeEventArgs> CallInfoChanged;
    public event EventHandler<RingEventArgs> Ringing;
    public event EventHandler<LineInfoChangeEventArgs> Changed;

    /// <summary>From now on the line raises its events.</summary>
    public void Monitor()
    {
      monitored = true;
    }

    public override string ToString() => Name;

    internal void Command(string verb, string number)
    {
      lock (this)
      {
        switch (verb)
        {
          case "ring":
          case "dial":
            bool inbound = verb == "ring";
            call = new TapiCall
            {
              Line = this,
              CallState = inbound ? CallState.Offering : CallState.Dialing,
              CalledId = inbound ? Extension : number,
              CallerId = inbound ? number : Extension
            };
            Status.ActiveCallCount = 1;
            Raise(NewCall, new NewCallEventArgs { Call = call });
            if (inbound)
              Raise(Ringing, new RingEventArgs { Line = this });
            SetCallState(call.CallState, CallState.Idle);
            break;
          case "answer":
            if (call != null)
            {
              SetCallState(CallState.Connected, call.CallState);
              Raise(CallInfoChanged, new CallInfoChangeEventArgs { Call = call });
            }
            break;
          case "hangup":
            if (call != null)
            {
              Status.ActiveCallCount = 0;
              SetCallState(CallState.Disconnected, call.CallState);
              call = null;
            }
            break;
          case "down":
          case "up":
            Status.InService = Status.Connected = verb == "up";
            Raise(Changed, new LineInfoChangeEventArgs { Line = this, Change = verb == "up" ? LineChange.InService : LineChange.Disconnected });
            break;
        }
      }
    }

    void SetCallState(CallState state, CallState old)
    {
      call.CallState = state;
      Raise(CallStateChanged, new CallStateEventArgs { Call = call, CallState = state, OldCallState = old });
    }

    void Raise<T>(EventHandler<T> handler, T args)
    {
      if (monitored)
        handler?.Invoke(this, args);
    }
  }

  public class TapiManager
  {
    static readonly List<TapiManager> running = new List<TapiManager>();

    /// <summary>
    /// This stub ignores appName and only starts the command reader, unlike the library, whose
    /// TapiManager passes the name to TAPI as the application's name when it initializes.
    /// </summary>
    public TapiManager(string appName)
    {
      Stubs.Commands.Listen();
    }

    public TapiLine[] Lines { get; private set; } = new TapiLine[0];

    /// <summary>Opens the lines of the setting; false when there is none.</summary>
    public bool Initialize()
    {
      string setting = Environment.GetEnvironmentVariable("TAPI_STUB_LINES") ?? "";
      Lines = setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(name => new TapiLine(name.Trim())).ToArray();
      lock (running)
        running.Add(this);
      return Lines.Length > 0;
    }

    public void Shutdown()
    {
      lock (running)
        running.Remove(this);
      Lines = new TapiLine[0];
    }

    /// <summary>Hands a telephony command to the line of the extension it names.</summary>
    internal static void Command(string[] words)
    {
      TapiLine[] lines;
      lock (running)
        lines = running.SelectMany(manager => manager.Lines).ToArray();
      foreach (TapiLine line in lines.Where(line => words.Length > 1 && line.Extension == words[1]))
        line.Command(words[0], words.Length > 2 ? words[2] : "");
    }
  }
}
