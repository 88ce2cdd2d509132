/*
 * Debounces an action on the UI thread with a WinForms timer. Each DelayEvent call stops the
 * pending timer and starts a fresh one, so only the latest action runs, and it runs once after the
 * given delay in milliseconds. The timer disposes itself after it fires. Stop cancels the pending
 * action, and Dispose releases the current timer.
 */
using System;
using System.Windows.Forms;

namespace Sims4TrayImporter.Controls
{
    internal class EventDelayer : IDisposable
    {
        private Timer delayTimer;

        public void DelayEvent(int delay, MethodInvoker action)
        {
            // Remove (prevent) any previous event
            if (delayTimer != null)
            {
                delayTimer.Stop();
            }

            delayTimer = new Timer()
            {
                Interval = delay
            };
            delayTimer.Tick += (o, e) =>
            {
                Timer t = o as Timer;
                // Checking Enabled drops a tick that was already queued before Stop ran, so a
                // cancelled action never fires.
                if (t.Enabled)
                {
                    t.Stop();
                    // The timer is stopped before the action runs, so a slow action cannot be
                    // triggered a second time by a later tick.
                    action();
                    t.Dispose();
                }
            };
            delayTimer.Start();
        }

        public void Stop()
        {
            delayTimer?.Stop();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Stop the timer first before we dispose
            if (delayTimer != null && delayTimer.Enabled)
            {
                delayTimer.Stop();
            }

            if (disposing)
            {
                // Free up disposable objects
                if (delayTimer != null)
                {
                    delayTimer.Dispose();
                    delayTimer = null;
                }

            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
