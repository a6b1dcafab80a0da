// Stand-in for PowerShell's System.Management.Automation.Host (not available under Mono): the host classes that
// LordeTro.Shared.Domain derives from, with only the members it overrides or calls.
using System.Globalization;

namespace System.Management.Automation.Host
{
    public abstract class PSHost
    {
        public abstract Guid InstanceId { get; }
        public abstract CultureInfo CurrentCulture { get; }
        public abstract CultureInfo CurrentUICulture { get; }
        public abstract string Name { get; }
        public abstract PSHostUserInterface UI { get; }
        public abstract Version Version { get; }
        public abstract void EnterNestedPrompt();
        public abstract void ExitNestedPrompt();
        public abstract void NotifyBeginApplication();
        public abstract void NotifyEndApplication();
        public abstract void SetShouldExit(int exitCode);
    }

    public abstract class PSHostUserInterface
    {
        public abstract PSHostRawUserInterface RawUI { get; }
        public abstract void Write(string value);
        public abstract void WriteLine(string value);
        public abstract void WriteErrorLine(string value);
    }

    public abstract class PSHostRawUserInterface
    {
        public abstract ConsoleColor BackgroundColor { get; set; }
        public abstract Size BufferSize { get; set; }
        public abstract Coordinates CursorPosition { get; set; }
        public abstract int CursorSize { get; set; }
        public abstract ConsoleColor ForegroundColor { get; set; }
        public abstract bool KeyAvailable { get; }
        public abstract Size MaxPhysicalWindowSize { get; }
        public abstract Size MaxWindowSize { get; }
        public abstract Coordinates WindowPosition { get; set; }
        public abstract Size WindowSize { get; set; }
        public abstract string WindowTitle { get; set; }
        public abstract void FlushInputBuffer();
        public abstract BufferCell[,] GetBufferContents(Rectangle rectangle);
        public abstract KeyInfo ReadKey(ReadKeyOptions options);
        public abstract void ScrollBufferContents(Rectangle source, Coordinates destination, Rectangle clip, BufferCell fill);
        public abstract void SetBufferContents(Coordinates origin, BufferCell[,] contents);
        public abstract void SetBufferContents(Rectangle rectangle, BufferCell fill);
    }

    public struct Size
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; set; }
        public int Height { get; set; }
    }

    public struct Coordinates
    {
        public Coordinates(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }
    }

    public struct Rectangle
    {
    }

    public struct BufferCell
    {
    }

    public struct KeyInfo
    {
    }

    [Flags]
    public enum ReadKeyOptions
    {
        AllowCtrlC = 1,
        NoEcho = 2,
        IncludeKeyDown = 4,
        IncludeKeyUp = 8
    }
}
