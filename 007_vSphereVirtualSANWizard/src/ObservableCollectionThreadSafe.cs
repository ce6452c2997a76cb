namespace vSphereVirtualSANWizard
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Windows.Threading;

    /// <summary>
    /// Raises change notifications on each subscriber's own dispatcher so worker threads can modify
    /// a collection bound to the UI. An addition and a posted handler's run hold one lock, so the UI
    /// does not read the collection while a worker thread adds to it.
    /// </summary>
    public class ObservableCollectionThreadSafe<T> : ObservableCollection<T>
    {
        private readonly object _sync = new object();

        protected override void InsertItem(int index, T item)
        {
            lock (_sync)
                base.InsertItem(index, item);
        }

        //  Replace CollectionChangedEvent with this delegate
        public override event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Handlers whose target is not a dispatcher object are invoked directly on the calling
        /// thread.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
                foreach (NotifyCollectionChangedEventHandler nh in CollectionChanged.GetInvocationList())
                {
                    DispatcherObject dispObj = nh.Target as DispatcherObject;
                    if (dispObj != null)
                    {
                        Dispatcher dispatcher = dispObj.Dispatcher;
                        if (dispatcher != null && !dispatcher.CheckAccess())
                        {
                            // A Reset is posted instead of the original args, because by the time
                            // the UI runs the handler the indices in e may no longer match the
                            // collection.
                            dispatcher.BeginInvoke(
                                (Action)(() => { lock (_sync) nh.Invoke(this,
                                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); }),
                                DispatcherPriority.DataBind);
                            continue;
                        }
                    }
                    nh.Invoke(this, e);
                }
        }
    }
}
