namespace App
{
    internal sealed class StateChangedArgs : System.EventArgs
    {
    }
}
