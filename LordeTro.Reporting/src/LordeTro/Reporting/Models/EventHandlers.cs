namespace LordeTro.Reporting.Models {
    public delegate void OverflowEventHandler(object sender, OverflowEventArgs e);
    public delegate bool UpdateDelegate();
}
