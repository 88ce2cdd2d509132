/*
 * Turns a burst of ListView SelectedIndexChanged events into one notification. Each change
 * restarts a 150 ms timer. When the timer elapses with no further change, SelectionChanged is
 * raised and then the optional action runs. When the list view is disposed, this object disposes
 * itself and drops its references.
 */
using System;
using System.Windows.Forms;

namespace Sims4TrayImporter.Controls
{
    internal class ListViewDelaySelection : IDisposable
    {
        private Timer timer;
        private ListView _lv;
        private Action _action;

        /// <summary>
        /// Throws ArgumentNullException for a null list view. The action may be null.
        /// </summary>
        public ListViewDelaySelection(ListView lv, Action action = null)
        {
            if (lv == null) throw new ArgumentNullException();
            _lv = lv;
            _action = action;
            lv.Disposed += listview_Disposed;
            lv.SelectedIndexChanged += listview_SelectedIndexChanged;
        }

        public ListView ListView { get { return _lv; }}

        public event EventHandler SelectionChanged;
        private void OnSelectionChanged(EventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        private void listview_SelectedIndexChanged(object sender, EventArgs e)
        {
            StartDelay();
        }

        private void listview_Disposed(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// The timer is created on the first change and reused after that. Restarting it on every
        /// change holds the notification back until changes stop. For example, three changes 50 ms
        /// apart produce one notification, 150 ms after the last change.
        /// </summary>
        private void StartDelay()
        {
            if (timer == null)
            {
                timer = new Timer
                {
                    Interval = 150
                };
                timer.Tick += delayedSelection_Tick;
            }
            else
            {
                timer.Stop();
            }
            timer.Start();
        }

        private void StopDelay()
        {
            timer?.Stop();
        }

        private void delayedSelection_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ignores a tick that arrives after the timer was stopped.
                if ((sender as Timer).Enabled)
                {
                    StopDelay();
                    // Skips the notification while the list view is being disposed or after it has
                    // been disposed. It is also skipped once Dispose has cleared _lv.
                    if (_lv != null && !_lv.Disposing && !_lv.IsDisposed)
                    {
                        OnSelectionChanged(EventArgs.Empty);
                        _action?.Invoke();
                    }
                }
            }
            catch
            {
                // Check that references have not been disposed
            }
        }

        /// <summary>
        /// Dispose calls this with true, including when the list view is disposed. Clearing _lv and
        /// _action makes any late tick skip the notification.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Dispose a running timer first
            if (timer != null && timer.Enabled)
            {
                timer.Dispose();
            }

            if (disposing)
            {
                // Free up disposable objects
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }

                // Remove references (makes the GC cleanup faster)
                _lv = null;
                _action = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
