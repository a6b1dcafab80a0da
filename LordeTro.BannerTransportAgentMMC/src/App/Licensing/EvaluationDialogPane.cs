namespace App.Licensing
{
    /// <summary>The page that ActivationForm opens on.</summary>
    internal enum EvaluationDialogPane
    {
        ConfigureLicense,
        LicenseConfigured
    }
}
