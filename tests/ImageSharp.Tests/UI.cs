using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageSharpApp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageSharp.Tests
{
    /// <summary>
    /// Drives the program as a user does: an image file opened through the main window, and the
    /// parameter dialogs closed through their own buttons.
    /// </summary>
    internal static class UI
    {
        /// <summary>
        /// Saves the bitmap to a file and opens it through the main window.
        /// </summary>
        public static FormImage Open(FormImgProc main, Bitmap bmp)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            bmp.Save(file);
            try { return main.OpenImage(file); }
            finally { File.Delete(file); }
        }

        /// <summary>
        /// Runs the action; a dialog it opens is closed through its button of the given name.
        /// </summary>
        public static T WithDialog<T>(string button, Action<Form> edit, Func<T> action)
        {
            Form dialog = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Controls[button] != null);
                if (open == null) return;
                timer.Stop();
                dialog = open;
                edit?.Invoke(open);
                ((Button)open.Controls[button]).PerformClick();
            };
            timer.Start();
            try { return action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
