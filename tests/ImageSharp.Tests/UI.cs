using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageSharp.Images;
using ImageSharpApp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageSharp.Tests
{
    /// <summary>
    /// Drives the program as a user does: images drawn by the test, opened through the main window
    /// or shown in an image window, and parameter dialogs closed through their own buttons.
    /// </summary>
    internal static class UI
    {
        /// <summary>Row and columns of the step images: dark left half, bright right half.</summary>
        public const int Row = 12, DarkFlat = 8, DarkEdge = 19, BrightEdge = 20, BrightFlat = 31;

        /// <summary>
        /// A 40x24 colour image whose left half has the gray value dark and whose right half has
        /// bright (values whose gray conversion is exact, such as 60, 100, 110, 180).
        /// </summary>
        public static Bitmap Step(int dark, int bright)
        {
            Bitmap bmp = new Bitmap(40, 24);
            for (int y = 0; y < 24; y++)
                for (int x = 0; x < 40; x++)
                {
                    int v = x < 20 ? dark : bright;
                    bmp.SetPixel(x, y, Color.FromArgb(v, v, v));
                }
            return bmp;
        }

        /// <summary>An image window on the colour image.</summary>
        public static FormImage Window(Bitmap bmp)
        {
            return new FormImage(new ImageColor(bmp));
        }

        /// <summary>
        /// Saves the bitmap to a file and opens it through the main window.
        /// </summary>
        public static FormImage Open(FormImgProc main, Bitmap bmp)
        {
            string file = Path.Combine(Path.GetTempPath(), "step.png");
            bmp.Save(file);
            try { return main.OpenImage(file); }
            finally { File.Delete(file); }
        }

        /// <summary>
        /// Runs the algorithm on the window through its controller, accepting its dialog (after
        /// edit) through buttonOK; returns the gray result.
        /// </summary>
        public static byte[,] Run(FormImage form, IPAlgorithms algo, Action<Form> edit = null)
        {
            Assert.True(WithDialog("buttonOK", edit, () => form.Controller.Process(algo)));
            return ((ImageGray)form.Img).Data;
        }

        /// <summary>The gray image as it was before the last algorithm, from the undo history.</summary>
        public static byte[,] Before(FormImage form)
        {
            return ((ImageGray)form.ImgList[form.ImgList.Count - 1]).Data;
        }

        /// <summary>The value a numeric field of a dialog shows.</summary>
        public static decimal Get(Form dialog, string name)
        {
            return ((NumericUpDown)dialog.Controls.Find(name, true)[0]).Value;
        }

        /// <summary>Sets a numeric field of a dialog as the user types it.</summary>
        public static void Set(Form dialog, string name, decimal value)
        {
            ((NumericUpDown)dialog.Controls.Find(name, true)[0]).Value = value;
        }

        /// <summary>
        /// Runs the action; a dialog it opens is closed through its button of the given name. An
        /// exception thrown by the edit is thrown again once the action returns.
        /// </summary>
        public static T WithDialog<T>(string button, Action<Form> edit, Func<T> action)
        {
            Exception error = null;
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Controls.Find(button, true).Length > 0);
                if (open == null) return;
                timer.Stop();
                try { edit?.Invoke(open); }
                catch (Exception ex) { error = ex; }
                ((Button)open.Controls.Find(button, true)[0]).PerformClick();
            };
            timer.Start();
            try
            {
                T result = action();
                if (error != null) throw error;
                return result;
            }
            finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
