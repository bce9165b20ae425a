namespace Brimeto.Ems.Bsi.Data
{
    /// <summary>
    /// What ICrudProvider's writes return when they changed no row.
    /// </summary>
    public static class Constants
    {
        public const int DBCreateFailed = 0;
        public const int DBUpdateFailed = 0;
        public const int DBDeleteFailed = 0;
    }
}
