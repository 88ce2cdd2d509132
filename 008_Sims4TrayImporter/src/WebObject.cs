/*
 * A COM-visible object whose Close and Refresh methods only raise the CloseView and RefreshView
 * events; subscribers decide what those requests actually do.
 */
using System;
using System.Runtime.InteropServices;

namespace Sims4TrayImporter
{
    [ComVisible(true)]
    public class WebObject
    {
        public event EventHandler CloseView;
        public event EventHandler RefreshView;

        public void Close()
        {
            OnCloseView(EventArgs.Empty);
        }

        protected void OnCloseView(EventArgs e)
        {
            CloseView?.Invoke(this, e);
        }

        public void Refresh()
        {
            OnRefreshView(EventArgs.Empty);
        }

        protected void OnRefreshView(EventArgs e)
        {
            RefreshView?.Invoke(this, e);
        }
    }
}
