// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the receiver's paid options.
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Subscriptions
{
    public interface IBrasatecSubscriptions : IBrasatecInterface
    {
        IList<SubscriptionType> ListSupportedSubscriptionTypes();

        ISubscription GetSubscription(SubscriptionType subscriptionType);
    }

    public enum SubscriptionType { Rtx }

    public interface ISubscription
    {
        DateTime Start { get; }
        DateTime End { get; }
        SubscriptionType SubscriptionType { get; }
        string Option { get; }
    }
}
