// Namespaces that the screens import and use nothing of; each holds one placeholder type.
namespace App.Droid.Constants
{
    internal static class AppConstantsPlaceholder
    {
    }
}

namespace Base.Droid.Activities
{
    internal static class ActivitiesPlaceholder
    {
    }
}

namespace Base.Droid.Constants
{
    internal static class BaseConstantsPlaceholder
    {
    }
}

namespace Base.Droid.Fragment
{
    internal static class FragmentPlaceholder
    {
    }
}

namespace Base.Droid.Fragments
{
    internal static class FragmentsPlaceholder
    {
    }
}

namespace Base.Droid.Glob
{
    internal static class GlobPlaceholder
    {
    }
}

namespace Base.Droid.Methods.Customized.Search
{
    internal static class SearchPlaceholder
    {
    }
}
