namespace Services.Pcl.Poco
{
    /// <summary>
    /// The language of the program; Auto follows the device.
    /// </summary>
    public enum LanguageList
    {
        Auto,
    }
}
