namespace App
{
    internal enum FeatureFlags
    {
        None
    }
}
