// Namespaces that the screens import and use nothing of.
namespace App.Droid.Constants
{
}

namespace Base.Droid.Activities
{
}

namespace Base.Droid.Constants
{
}

namespace Base.Droid.Fragment
{
}

namespace Base.Droid.Fragments
{
}

namespace Base.Droid.Glob
{
}

namespace Base.Droid.Methods.Customized.Search
{
}

namespace Services.Pcl.Exceptions
{
}

namespace Services.Pcl.Files
{
}

namespace Services.Pcl.Managers
{
}

namespace Services.Pcl.Coordinates
{
}

namespace Services.Pcl.Conversion
{
}

namespace Services.Pcl.Services.Impl
{
}

namespace Utils.Pcl.Const
{
}

namespace Brimeto.Ems.UserNotification
{
}

namespace Brimeto.Ems.Component
{
}

namespace Brimeto.ITRF.Services
{
}

namespace Brimeto.Brasatec.TotalStation
{
}
