/*
 * Two registration lists, one per event kind, are each guarded by locking the list itself. Raising
 * an event first copies the handlers registered under that name at that moment, so later
 * registrations don't change who receives it. An SP event becomes a closure on a queue, drained by
 * one background thread that the first SP event starts. A UI event is posted with BeginInvoke to
 * the first open form when raised off that form's thread, and otherwise runs at once. A handler
 * that throws is logged, and the rest still run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// The event bus between the layers. The service publisher raises service (SP) events, which
    /// the business tier handles; the business tier raises UI events, which the windows handle.
    /// Each registration is keyed by its owner and event name. SP events are handed on in order
    /// from one worker thread, so the device's callback threads are never held up by a handler.
    /// UI events reach their handlers on the UI thread where a window runs.
    /// </summary>
    public static class Eventing
    {
        public delegate void EventDelegate(object sender, object[] args);

        /// <summary>
        /// Register keeps at most one entry per owner and event name, so registering the same pair
        /// twice replaces the handler and does not call it twice.
        /// </summary>
        private class Registration
        {
            public object Owner;
            public string EventName;
            public EventDelegate Handler;
        }

        private static List<Registration> _spRegistrations = new List<Registration>();
        private static List<Registration> _uiRegistrations = new List<Registration>();
        /// <summary>
        /// Each entry already holds its own handler array. The queue object is also the monitor
        /// that the producer pulses and the dispatcher waits on.
        /// </summary>
        private static Queue<ThreadStart> _spQueue = new Queue<ThreadStart>();
        /// <summary>
        /// The thread is created under the queue lock, so there is only one dispatcher. Being a
        /// background thread, it does not keep the process running.
        /// </summary>
        private static Thread _spThread;

        public static void RegisterForSPEvent(EventDelegate handler, object owner, string eventName)
        {
            Register(_spRegistrations, handler, owner, eventName);
        }

        public static void RegisterForUIEvent(EventDelegate handler, object owner, string eventName)
        {
            Register(_uiRegistrations, handler, owner, eventName);
        }

        public static void DeRegisterAllUIEvents(object owner)
        {
            lock (_uiRegistrations)
            {
                // Only UI registrations are removed here; any SP registrations of the same owner
                // stay.
                _uiRegistrations.RemoveAll(delegate(Registration r) { return r.Owner == owner; });
            }
        }

        public static void GenerateSPEvent(string eventName, object sender, object[] eventArgs)
        {
            // The handler array is fixed here, before queueing, so a handler registered between
            // now and dispatch is not called for this event.
            EventDelegate[] handlers = HandlersFor(_spRegistrations, eventName);
            lock (_spQueue)
            {
                _spQueue.Enqueue(delegate { Invoke(handlers, sender, eventArgs); });
                if (_spThread == null)
                {
                    _spThread = new Thread(DispatchSPEvents);
                    _spThread.IsBackground = true;
                    _spThread.Name = "SP events";
                    _spThread.Start();
                }
                // Pulsing under the lock wakes a waiting dispatcher. A busy dispatcher finds Count
                // > 0 in its loop and does not wait, so no event is lost.
                Monitor.Pulse(_spQueue);
            }
        }

        public static void GenerateUIEvent(string eventName, object sender, object[] eventArgs)
        {
            EventDelegate[] handlers = HandlersFor(_uiRegistrations, eventName);
            // With no open form, a form whose handle isn't created yet, or a call already on its
            // thread, handlers run synchronously on the caller's thread. BeginInvoke returns
            // before they run.
            Form window = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (window != null && window.IsHandleCreated && window.InvokeRequired)
            {
                window.BeginInvoke(new ThreadStart(delegate { Invoke(handlers, sender, eventArgs); }));
            }
            else
            {
                Invoke(handlers, sender, eventArgs);
            }
        }

        private static void Register(List<Registration> registrations, EventDelegate handler, object owner, string eventName)
        {
            lock (registrations)
            {
                // Owner is compared by reference and EventName by string value.
                registrations.RemoveAll(delegate(Registration r) { return r.Owner == owner && r.EventName == eventName; });
                Registration registration = new Registration();
                registration.Owner = owner;
                registration.EventName = eventName;
                registration.Handler = handler;
                registrations.Add(registration);
            }
        }

        private static EventDelegate[] HandlersFor(List<Registration> registrations, string eventName)
        {
            lock (registrations)
            {
                // The array is built inside the lock, so callers iterate without holding it and a
                // handler may register or deregister while running.
                return registrations.FindAll(delegate(Registration r) { return r.EventName == eventName; })
                    .ConvertAll(delegate(Registration r) { return r.Handler; }).ToArray();
            }
        }

        private static void Invoke(EventDelegate[] handlers, object sender, object[] eventArgs)
        {
            foreach (EventDelegate handler in handlers)
            {
                try
                {
                    handler(sender, eventArgs);
                }
                catch (Exception ex)
                {
                    // Catching per handler means one failing handler can't skip the others or end
                    // the dispatcher loop on the SP thread.
                    Logging.LogEvent(System.Diagnostics.TraceLevel.Error, handler.Target, ex.ToString());
                }
            }
        }

        private static void DispatchSPEvents()
        {
            while (true)
            {
                ThreadStart next;
                lock (_spQueue)
                {
                    // A loop rather than an if, so the thread waits again if woken while the queue
                    // is still empty.
                    while (_spQueue.Count == 0)
                    {
                        Monitor.Wait(_spQueue);
                    }
                    next = _spQueue.Dequeue();
                }
                // Runs outside the lock, so GenerateSPEvent, even from inside a handler, can
                // enqueue without waiting for this event to finish.
                next();
            }
        }
    }
}
