// Stand-in for MvvmCross 5.x's Messenger plugin: synchronous delivery on the publishing thread,
// to strong or weak subscriptions; a weak one lives only as long as its token.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross.Plugins.Messenger
{
    /// <summary>
    /// Publishing matches subscriptions by type and calls them in order; a weak one whose action
    /// was collected is removed when next matched.
    /// </summary>
    public abstract class MvxMessage
    {
        public object Sender { get; private set; }

        /// <summary>
        /// This stub accepts a null sender, unlike MvvmCross, whose MvxMessage throws
        /// ArgumentNullException.
        /// </summary>
        protected MvxMessage(object sender)
        {
            Sender = sender;
        }
    }

    public enum MvxReference
    {
        Weak,
        Strong
    }

    public sealed class MvxSubscriptionToken : IDisposable
    {
        private readonly Action _dispose;

        /// <summary>Keeps a weakly subscribed action alive for as long as the token is.</summary>
        private readonly object _keepAlive;

        internal MvxSubscriptionToken(Action dispose, object keepAlive)
        {
            _dispose = dispose;
            _keepAlive = keepAlive;
        }

        public void Dispose() => _dispose();
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage;

        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        private readonly List<(Type MessageType, Func<Action<MvxMessage>> Action)> _subscriptions =
            new List<(Type, Func<Action<MvxMessage>>)>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage
        {
            Func<Action<MvxMessage>> action;
            if (reference == MvxReference.Strong)
            {
                action = () => m => deliveryAction((TMessage)m);
            }
            else
            {
                var weak = new WeakReference<Action<TMessage>>(deliveryAction);
                action = () => weak.TryGetTarget(out var target) ? m => target((TMessage)m) : (Action<MvxMessage>)null;
            }

            var subscription = (typeof(TMessage), action);
            lock (_subscriptions) _subscriptions.Add(subscription);
            return new MvxSubscriptionToken(() => { lock (_subscriptions) _subscriptions.Remove(subscription); }, deliveryAction);
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<(Type MessageType, Func<Action<MvxMessage>> Action)> matching;
            lock (_subscriptions)
                matching = _subscriptions.Where(s => s.MessageType.IsInstanceOfType(message)).ToList();
            foreach (var subscription in matching)
            {
                var action = subscription.Action();
                if (action == null)
                    lock (_subscriptions) _subscriptions.Remove(subscription);
                else
                    action(message);
            }
        }
    }
}
