// Stand-in for PowerShell's System.Management.Automation.Runspaces (not available under Mono): only the members that
// LordeTro.Shared.Domain calls. It knows no cmdlets of its own: a pipeline runs the commands registered with
// RunspaceFactory.RegisterCommand through the runspace's host; any other command fails with CommandNotFoundException.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation.Host;
using System.Threading;

namespace System.Management.Automation.Runspaces
{
    /// <summary>Runs one command in a runspace and returns its output objects.</summary>
    public delegate IEnumerable<object> CommandHandler(Command command, PSHost host);

    public static class RunspaceFactory
    {
        private static readonly Dictionary<string, CommandHandler> Handlers =
            new Dictionary<string, CommandHandler>(StringComparer.OrdinalIgnoreCase);

        public static void RegisterCommand(string name, CommandHandler handler)
        {
            lock (Handlers)
            {
                Handlers[name] = handler;
            }
        }

        internal static CommandHandler Find(string name)
        {
            lock (Handlers)
            {
                CommandHandler handler;
                return Handlers.TryGetValue(name ?? string.Empty, out handler) ? handler : null;
            }
        }

        public static Runspace CreateRunspace(PSHost host)
        {
            return new Runspace(host);
        }

        public static Runspace CreateRunspace(PSHost host, RunspaceConfiguration runspaceConfiguration)
        {
            return new Runspace(host);
        }
    }

    public sealed class RunspaceConfiguration
    {
        public static RunspaceConfiguration Create()
        {
            return new RunspaceConfiguration();
        }

        public PSSnapInInfo AddPSSnapIn(string name, out PSSnapInException warning)
        {
            warning = null;
            throw new PSSnapInException("The Windows PowerShell snap-in '" + name + "' is not installed on this computer.");
        }
    }

    public enum RunspaceState
    {
        BeforeOpen,
        Opening,
        Opened,
        Closed,
        Closing,
        Broken
    }

    public sealed class RunspaceStateInfo
    {
        public RunspaceState State { get; internal set; }
    }

    public sealed class Runspace : IDisposable
    {
        internal Runspace(PSHost host)
        {
            Host = host;
            RunspaceStateInfo = new RunspaceStateInfo();
        }

        public PSHost Host { get; }

        public RunspaceStateInfo RunspaceStateInfo { get; }

        public void Open()
        {
            RunspaceStateInfo.State = RunspaceState.Opened;
        }

        public Pipeline CreatePipeline()
        {
            if (RunspaceStateInfo.State != RunspaceState.Opened)
            {
                throw new InvalidOperationException("The runspace is not open.");
            }

            return new Pipeline(this);
        }

        public void Dispose()
        {
            RunspaceStateInfo.State = RunspaceState.Closed;
        }
    }

    public sealed class Command
    {
        public Command(string command, bool isScript)
        {
            CommandText = command;
            IsScript = isScript;
            Parameters = new CommandParameterCollection();
        }

        public string CommandText { get; }

        public bool IsScript { get; }

        public CommandParameterCollection Parameters { get; }

        public override string ToString()
        {
            return CommandText;
        }
    }

    public sealed class CommandParameter
    {
        public CommandParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }

    public sealed class CommandParameterCollection : Collection<CommandParameter>
    {
        public void Add(string name, object value)
        {
            Add(new CommandParameter(name, value));
        }
    }

    public sealed class CommandCollection : Collection<Command>
    {
    }

    public enum PipelineState
    {
        NotStarted,
        Running,
        Stopping,
        Stopped,
        Completed,
        Failed
    }

    public sealed class PipelineStateInfo
    {
        internal PipelineStateInfo(PipelineState state, Exception reason)
        {
            State = state;
            Reason = reason;
        }

        public PipelineState State { get; }

        public Exception Reason { get; }
    }

    public sealed class PipelineStateEventArgs : EventArgs
    {
        internal PipelineStateEventArgs(PipelineStateInfo info)
        {
            PipelineStateInfo = info;
        }

        public PipelineStateInfo PipelineStateInfo { get; }
    }

    public sealed class PipelineReader<T>
    {
        private readonly Queue<T> items = new Queue<T>();

        public event EventHandler DataReady;

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        public bool EndOfPipeline { get; private set; }

        public Collection<T> NonBlockingRead()
        {
            return ReadToEnd();
        }

        public Collection<T> ReadToEnd()
        {
            lock (items)
            {
                var result = new Collection<T>(new List<T>(items));
                items.Clear();
                return result;
            }
        }

        internal void Write(T item)
        {
            lock (items) items.Enqueue(item);
        }

        internal void Close()
        {
            EndOfPipeline = true;
            DataReady?.Invoke(this, EventArgs.Empty);
        }
    }

    public sealed class PipelineWriter
    {
        public bool IsOpen { get; private set; } = true;

        public void Close()
        {
            IsOpen = false;
        }
    }

    public sealed class Pipeline : IDisposable
    {
        private readonly Runspace runspace;

        internal Pipeline(Runspace runspace)
        {
            this.runspace = runspace;
            Commands = new CommandCollection();
            Output = new PipelineReader<PSObject>();
            Error = new PipelineReader<object>();
            Input = new PipelineWriter();
            PipelineStateInfo = new PipelineStateInfo(PipelineState.NotStarted, null);
        }

        public event EventHandler<PipelineStateEventArgs> StateChanged;

        public CommandCollection Commands { get; }

        public PipelineReader<PSObject> Output { get; }

        public PipelineReader<object> Error { get; }

        public PipelineWriter Input { get; }

        public PipelineStateInfo PipelineStateInfo { get; private set; }

        public Collection<PSObject> Invoke()
        {
            Run();
            if (PipelineStateInfo.State == PipelineState.Failed)
            {
                throw PipelineStateInfo.Reason;
            }

            return Output.ReadToEnd();
        }

        public void InvokeAsync()
        {
            ThreadPool.QueueUserWorkItem(state => Run());
        }

        public void StopAsync()
        {
            SetState(PipelineState.Stopped, null);
        }

        public void Dispose()
        {
        }

        private void Run()
        {
            SetState(PipelineState.Running, null);
            try
            {
                foreach (Command command in Commands)
                {
                    string name = command.CommandText ?? string.Empty;
                    if (command.IsScript)
                    {
                        // A script line: its first word names the command, the rest are positional arguments.
                        string[] words = name.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        name = words.Length > 0 ? words[0] : string.Empty;
                        for (int i = 1; i < words.Length; i++)
                        {
                            command.Parameters.Add(null, words[i]);
                        }
                    }

                    CommandHandler handler = RunspaceFactory.Find(name);
                    if (handler == null)
                    {
                        throw new CommandNotFoundException(name);
                    }

                    foreach (object item in handler(command, runspace.Host) ?? new object[0])
                    {
                        Output.Write(item as PSObject ?? new PSObject(item));
                    }
                }
            }
            catch (Exception ex)
            {
                Output.Close();
                SetState(PipelineState.Failed, ex);
                return;
            }

            Output.Close();
            SetState(PipelineState.Completed, null);
        }

        private void SetState(PipelineState state, Exception reason)
        {
            PipelineStateInfo = new PipelineStateInfo(state, reason);
            StateChanged?.Invoke(this, new PipelineStateEventArgs(PipelineStateInfo));
        }
    }
}
