namespace Services.Pcl.Cross
{
    /// <summary>
    /// Column separators of text point files.
    /// </summary>
    public static class Delimiter
    {
        public static readonly string comma = ",";
    }
}
