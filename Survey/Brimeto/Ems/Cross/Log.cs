namespace Brimeto.Ems.Cross
{
    /// <summary>
    /// Hands out loggers named after their owner: Log.Logger(this), Log.Logger&lt;T&gt;(),
    /// Log.Logger("name"), or the extension form this.Logger().
    /// </summary>
    public static class Log
    {
        public static Logger Logger(string name)
        {
            return new Logger(name);
        }

        public static Logger Logger<T>()
        {
            return new Logger(typeof(T).Name);
        }

        public static Logger Logger<T>(this T owner)
        {
            return new Logger(owner == null ? typeof(T).Name : owner.GetType().Name);
        }
    }
}
