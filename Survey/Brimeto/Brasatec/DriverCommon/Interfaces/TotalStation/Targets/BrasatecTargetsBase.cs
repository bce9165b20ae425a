/*
 * Base for target drivers. A subclass supplies listing, creating, getting and setting targets.
 * This class adds IsSupported, Begin/End async wrappers over the synchronous get and set, and a
 * TargetChanged event. Subscriptions change without a lock by swapping the delegate field
 * atomically. Subclasses raise the event by calling OnTargetChanged, which this class never calls
 * itself. InterfaceType is fixed to Target.
 */
using System;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    public abstract class BrasatecTargetsBase : IBrasatecTargets
    {
        private EventHandler<TargetChangedEventArgs> m_targetChangedEventHandler;
        public abstract System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.TotalStation.Targets.TargetType> ListSupportedTargetTypes();
        public abstract ITarget GetTarget();
        public abstract void SetTarget(ITarget target);
        public abstract ITarget CreateTarget(Brimeto.Brasatec.Interfaces.TotalStation.Targets.TargetType targetType);
        public virtual event EventHandler<TargetChangedEventArgs> TargetChanged
        {
            // Lock-free add: the handler is combined with the last seen delegate and stored only
            // if the field still holds that delegate. If another thread changed the field in
            // between, CompareExchange returns the newer delegate and the loop retries with it, so
            // no subscription is lost.
            add
            {
                EventHandler<TargetChangedEventArgs> oldHandler;
                EventHandler<TargetChangedEventArgs> newHandler = m_targetChangedEventHandler;
                do
                {
                    oldHandler = newHandler;
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_targetChangedEventHandler, (EventHandler<TargetChangedEventArgs>)Delegate.Combine(oldHandler, value), oldHandler);
                } while (newHandler != oldHandler);
            }
            // Uses the same retry loop as add. Removing a handler that is not subscribed leaves
            // the delegate unchanged, and the loop exits after one pass.
            remove
            {
                EventHandler<TargetChangedEventArgs> oldHandler;
                EventHandler<TargetChangedEventArgs> newHandler = m_targetChangedEventHandler;
                do
                {
                    oldHandler = newHandler;
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_targetChangedEventHandler, (EventHandler<TargetChangedEventArgs>)Delegate.Remove(oldHandler, value), oldHandler);
                } while (newHandler != oldHandler);
            }
        }


        public virtual bool IsSupported(Brimeto.Brasatec.Interfaces.TotalStation.Targets.TargetType type)
        {
            return ListSupportedTargetTypes().Contains(type);
        }
        public virtual IAsyncResult BeginGetTarget(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<ITarget>(GetTarget, callback, state);
        }
        public virtual IAsyncResult BeginGetTarget(AsyncCallback callback)
        {
            return BeginGetTarget(callback, null);
        }
        public virtual ITarget EndGetTarget(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<ITarget>(asyncResult);
        }
        public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<ITarget>(SetTarget, target, callback, state);
        }
        public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback)
        {
            return BeginSetTarget(target, callback, null);
        }
        public virtual void EndSetTarget(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        protected virtual void OnTargetChanged(ITarget newTarget)
        {
            var eventArgs = new TargetChangedEventArgs(newTarget);

            // The field is copied to a local first, so a handler removed on another thread between
            // the null check and the call cannot turn the call into a null dereference.
            var eventHandler = m_targetChangedEventHandler;
            if (eventHandler != null)
                eventHandler(this, eventArgs);
        }
        public Brimeto.Brasatec.InterfaceType InterfaceType
        {
            get
            {
                return Brimeto.Brasatec.Interfaces.TotalStation.InterfaceTypeTotalStation.Target;
            }
        }
    }
}
