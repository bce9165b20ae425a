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

namespace Services.Pcl.Exceptions
{
    internal static class ExceptionsPlaceholder
    {
    }
}

namespace Services.Pcl.Files
{
    internal static class FilesPlaceholder
    {
    }
}

namespace Services.Pcl.Managers
{
    internal static class ManagersPlaceholder
    {
    }
}

namespace Services.Pcl.Coordinates
{
    internal static class CoordinatesPlaceholder
    {
    }
}

namespace Services.Pcl.Conversion
{
    internal static class ConversionPlaceholder
    {
    }
}

namespace Services.Pcl.Services.Impl
{
    internal static class ImplPlaceholder
    {
    }
}

namespace Utils.Pcl.Const
{
    internal static class ConstPlaceholder
    {
    }
}

namespace Brimeto.Ems.UserNotification
{
    internal static class UserNotificationPlaceholder
    {
    }
}

namespace Brimeto.Ems.Component
{
    internal static class ComponentPlaceholder
    {
    }
}

namespace Brimeto.ITRF.Services
{
    internal static class ItrfServicesPlaceholder
    {
    }
}

namespace Brimeto.Brasatec.TotalStation
{
    internal static class TotalStationPlaceholder
    {
    }
}
