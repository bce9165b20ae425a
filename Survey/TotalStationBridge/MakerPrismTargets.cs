/*
 * Declares passive prism target types that add only a constructor, which hands the driver's target
 * proxy and the target type straight to PassiveTargetBase. With no members of their own, the
 * classes differ only in name, and what a target reports comes from the proxy and type it was
 * built with. The constructors are protected internal, so only code in this assembly or a derived
 * class can create one.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
    // The prisms of the makers that the instrument knows by type: passive prisms whose working
    // mode and state the native driver keeps.
    internal class Leica360Target : PassiveTargetBase
    {
        /// <summary>
        /// Passes proxy and type to the base unchanged; this class stores nothing itself.
        /// </summary>
        protected internal Leica360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Leica360MiniTarget : PassiveTargetBase
    {
        /// <summary>
        /// Same forwarding as the others; only the class name sets this prism apart.
        /// </summary>
        protected internal Leica360MiniTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class LeicaReflectiveTarget : PassiveTargetBase
    {
        /// <summary>
        /// Forwards both arguments to PassiveTargetBase without inspecting them.
        /// </summary>
        protected internal LeicaReflectiveTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Brimeto360VersavoTarget : PassiveTargetBase
    {
        /// <summary>
        /// The type argument is not compared with the class, so the pair passed in decides what the
        /// base sees.
        /// </summary>
        protected internal Brimeto360VersavoTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class LeicaMini360Target : PassiveTargetBase
    {
        /// <summary>
        /// Plain forwarding constructor, like the rest of this file.
        /// </summary>
        protected internal LeicaMini360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class LeicaMiniRoundTarget : PassiveTargetBase
    {
        /// <summary>
        /// Hands proxy and type to the base; no further setup happens here.
        /// </summary>
        protected internal LeicaMiniRoundTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class LeicaMiniVersavo360Target : PassiveTargetBase
    {
        /// <summary>
        /// Forwarding only; the base class owns all state.
        /// </summary>
        protected internal LeicaMiniVersavo360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Topcon360Target : PassiveTargetBase
    {
        /// <summary>
        /// Passes both arguments through to PassiveTargetBase.
        /// </summary>
        protected internal Topcon360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Topcon360xTarget : PassiveTargetBase
    {
        /// <summary>
        /// Same pattern: the proxy and type go to the base unchanged.
        /// </summary>
        protected internal Topcon360xTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Topcon360xV2Target : PassiveTargetBase
    {
        /// <summary>
        /// Forwarding constructor; this class adds nothing to the base.
        /// </summary>
        protected internal Topcon360xV2Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Prism360Target : PassiveTargetBase
    {
        /// <summary>
        /// Proxy and type pass straight to the base.
        /// </summary>
        protected internal Prism360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Prism320Target : PassiveTargetBase
    {
        /// <summary>
        /// The base receives the arguments exactly as given.
        /// </summary>
        protected internal Prism320Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Prism360XTarget : PassiveTargetBase
    {
        /// <summary>
        /// Plain forwarding, matching the other target classes.
        /// </summary>
        protected internal Prism360XTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class FaroOrionPbTarget : PassiveTargetBase
    {
        /// <summary>
        /// Passes proxy and type on to PassiveTargetBase.
        /// </summary>
        protected internal FaroOrionPbTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Nikon360FaroTarget : PassiveTargetBase
    {
        /// <summary>
        /// Forwarding only; nothing is checked or stored here.
        /// </summary>
        protected internal Nikon360FaroTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Nikon360FaroMiniTarget : PassiveTargetBase
    {
        /// <summary>
        /// Hands both arguments to the base unchanged.
        /// </summary>
        protected internal Nikon360FaroMiniTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Sokkia360Target : PassiveTargetBase
    {
        /// <summary>
        /// Same forwarding constructor as its neighbours.
        /// </summary>
        protected internal Sokkia360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Sokkia360xTarget : PassiveTargetBase
    {
        /// <summary>
        /// Proxy and type reach the base untouched.
        /// </summary>
        protected internal Sokkia360xTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class Brimeto360xTarget : PassiveTargetBase
    {
        /// <summary>
        /// Forwarding constructor; the base keeps the proxy.
        /// </summary>
        protected internal Brimeto360xTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class LeicaMini360xTarget : PassiveTargetBase
    {
        /// <summary>
        /// Passes the pair straight through to PassiveTargetBase.
        /// </summary>
        protected internal LeicaMini360xTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }

    internal class CstBerger360Target : PassiveTargetBase
    {
        /// <summary>
        /// The last of the forwarding constructors, identical in shape to the others.
        /// </summary>
        protected internal CstBerger360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }
}
