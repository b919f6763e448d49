/*
 * Sets the wait cursor on construction and restores the previous override on Dispose, so nested
 * using blocks unwind in order.
 */
using System;
using System.Windows.Input;

namespace FillBlank.ViewModel
{
    public class WpfWaitCursor : IDisposable
    {
        private Cursor m_oldCursor;

        public WpfWaitCursor()
        {
            m_oldCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void Dispose()
        {
            Mouse.OverrideCursor = m_oldCursor;
        }
    }
}
