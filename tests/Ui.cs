/*
 * Base class for the WinForms tests, and all of them run on one thread. Each test shows its panel
 * in a form, and Pump and WaitUntil run the message loop so timers, posted work and layout can
 * happen. Get reads designer fields by reflection, and OpenForm finds windows the panels open.
 * Exceptions raised on the UI thread are collected, and Dispose fails the test if any were raised.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calnoren.UI.Device.Winform.Tests
{
    /// <summary>
    /// Shows panels in a window and drives them as a user does; closes every window when a test ends.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        private readonly List<Exception> _uiErrors = new List<Exception>();

        protected UiTest()
        {
            // Work the code posts to the synchronization context comes back to this thread, where
            // DoEvents runs it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // An exception on the UI thread fails the test instead of opening the error dialog.
            Application.ThreadException += OnUiError;
        }

        private void OnUiError(object sender, ThreadExceptionEventArgs e)
        {
            _uiErrors.Add(e.Exception);
        }

        protected static Form Show(Control panel)
        {
            var form = new Form { Size = new Size(1000, 750) };
            // Filling the 1000×750 form gives the panel a fixed size to lay out its grids in.
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            form.Show();
            // Lets Load and the first layout finish before the test inspects the controls.
            Pump(200);
            return form;
        }

        protected static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Polls about every 10 ms. The condition is checked before the timeout, so one that
        /// becomes true late still passes.
        /// </summary>
        protected static void WaitUntil(Func<bool> condition, int timeoutMilliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMilliseconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// A designer-named member of a control (its ToolStrip items are not in Controls).
        /// </summary>
        protected static T Get<T>(object owner, string name)
        {
            // Walks up the base types because GetField does not return private fields declared in
            // a base class. The cast throws if the field has another type.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        protected static Form OpenForm(string text)
        {
            // Single throws if no open form, or more than one, has this title.
            return Application.OpenForms.Cast<Form>().Single(f => f.Text == text);
        }

        public void Dispose()
        {
            // Takes a copy first, because disposing a form removes it from OpenForms during the
            // loop.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            // Unsubscribes before the assert, so a failing test does not leave the handler
            // attached to later tests.
            Application.ThreadException -= OnUiError;
            Assert.Empty(_uiErrors);
        }
    }
}
