using System.Management.Automation;
using System.Management.Automation.Host;

namespace App
{
    internal sealed class ConsoleHostRawUserInterface : PSHostRawUserInterface
    {
        public override System.ConsoleColor BackgroundColor
        {
            get
            {
                return global::System.Console.BackgroundColor;
            }
            set
            {
                global::System.Console.BackgroundColor = value;
            }
        }
        public override global::System.Management.Automation.Host.Size BufferSize
        {
            get
            {
                try
                {
                    return new global::System.Management.Automation.Host.Size(global::System.Console.BufferWidth, global::System.Console.BufferHeight);
                }
                catch (System.Exception)
                {
                    return new global::System.Management.Automation.Host.Size(0, 0); 
                }
            }
            set
            {
                global::System.Console.SetBufferSize(value.Width, value.Height);
            }
        }
        public override System.Management.Automation.Host.Coordinates CursorPosition
        {
            get
            {
                try
                {
                    return new global::System.Management.Automation.Host.Coordinates(global::System.Console.CursorLeft, global::System.Console.CursorTop);
                }
                catch (System.Exception)
                {
                    return new global::System.Management.Automation.Host.Coordinates(0, 0);  
                }
            }
            set
            {
                global::System.Console.SetCursorPosition(value.X, value.Y);
            }
        }
        public override int CursorSize
        {
            get
            {
                try
                {
                    return global::System.Console.CursorSize;
                }
                catch (System.Exception)
                {
                    return 0;   
                }
            }
            set
            {
                global::System.Console.CursorSize = value;
            }
        }
        public override System.ConsoleColor ForegroundColor
        {
            get
            {
                return global::System.Console.ForegroundColor;
            }
            set
            {
                System.Console.ForegroundColor = value;
            }
        }
        public override bool KeyAvailable
        {
            get
            {
                return global::System.Console.KeyAvailable;
            }
        }
        public override System.Management.Automation.Host.Size MaxPhysicalWindowSize
        {
            get { return new global::System.Management.Automation.Host.Size(global::System.Console.LargestWindowWidth, global::System.Console.LargestWindowHeight); }
        }
        public override System.Management.Automation.Host.Size MaxWindowSize
        {
            get { return new global::System.Management.Automation.Host.Size(global::System.Console.LargestWindowWidth, global::System.Console.LargestWindowHeight); }
        }
        public override System.Management.Automation.Host.Coordinates WindowPosition
        {
            get
            {
                try
                {
                    return new global::System.Management.Automation.Host.Coordinates(global::System.Console.WindowLeft, global::System.Console.WindowTop);
                }
                catch (System.Exception)
                {
                    return new global::System.Management.Automation.Host.Coordinates(0, 0);    
                }
            }
            set
            {
                global::System.Console.SetWindowPosition(value.X, value.Y);
            }
        }
        public override System.Management.Automation.Host.Size WindowSize
        {
            get
            {
                try
                {
                    return new global::System.Management.Automation.Host.Size(global::System.Console.WindowWidth, global::System.Console.WindowHeight);
                }
                catch (System.Exception)
                {
                    return new global::System.Management.Automation.Host.Size(0, 0); 
                }
            }
            set
            {
                global::System.Console.SetWindowSize(value.Width, value.Height);
            }
        }
        public override string WindowTitle
        {
            get
            {
                return global::System.Console.Title;
            }
            set
            {
                global::System.Console.Title = value;
            }
        }
        public override void FlushInputBuffer() { }
        public override System.Management.Automation.Host.BufferCell[,] GetBufferContents(System.Management.Automation.Host.Rectangle rectangle) { throw new System.NotSupportedException(); }
        public override System.Management.Automation.Host.KeyInfo ReadKey(System.Management.Automation.Host.ReadKeyOptions options) { throw new System.NotSupportedException(); }
        public override void ScrollBufferContents(System.Management.Automation.Host.Rectangle source, System.Management.Automation.Host.Coordinates destination, System.Management.Automation.Host.Rectangle clip, System.Management.Automation.Host.BufferCell fill) { throw new System.NotSupportedException(); }
        public override void SetBufferContents(System.Management.Automation.Host.Coordinates origin, System.Management.Automation.Host.BufferCell[,] contents) { throw new System.NotSupportedException(); }
        public override void SetBufferContents(System.Management.Automation.Host.Rectangle rectangle, System.Management.Automation.Host.BufferCell fill) { throw new System.NotSupportedException(); }
    }
}
