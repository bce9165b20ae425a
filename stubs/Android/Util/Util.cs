// Stand-in for Android.Util: the attributes of a view in a layout, and namespaces the app imports unused.
namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }
}

namespace Android.Hardware
{
    /// <summary>The app imports this namespace; nothing in it is called.</summary>
    public class Sensor : Java.Lang.Object
    {
    }
}

namespace Android.Support.V7.Widget
{
    /// <summary>The app imports this namespace; nothing in it is called.</summary>
    public class RecyclerView : Java.Lang.Object
    {
    }
}
