using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

// WinForms under Mono is not safe from several threads at once (GDI+ fails): windows are shown one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AlbeTia.Tests.Helpers
{
    /// <summary>
    /// Runs code that opens modal windows and hands each window, once it is shown, to the test,
    /// which answers it (sets a DialogResult, clicks a button, closes it) as a user would.
    /// </summary>
    public static class ModalCloser
    {
        /// <summary>
        /// Returns the captions of the windows that were shown, in order. A failure in onShown
        /// closes that window and is thrown once the action has returned.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> onShown = null)
        {
            // Windows created but not yet shown (the one the action is about to show) are not seen yet.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
            Exception failure = null;
            var captions = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible || !seen.Add(form)) continue;
                        captions.Add(form.Text);
                        try { if (onShown != null) onShown(form); else form.Close(); }
                        catch (Exception ex) { failure = failure ?? ex; form.Close(); }
                    }
                };
                timer.Start();
                action();
            }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            return captions;
        }
    }
}
