// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// What a driver assembly tells about itself.
    /// </summary>
    public interface IDriverInformation
    {
        Guid UniqueId { get; }

        string DisplayName { get; }

        string Version { get; }

        string Copyright { get; }

        string LicenseName { get; }
    }
}
