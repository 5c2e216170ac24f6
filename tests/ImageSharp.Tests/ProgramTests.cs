/*
 * Drives the whole program: its entry point, the main MDI window's menus, image windows and their
 * controller, and undo and redo history. The tests run algorithms from menu items or from the
 * controller directly, answering their dialogs through the UI helpers. They then check the image,
 * what the window shows and the ImgList history. Undo appends the working state before stepping
 * back, redo can remove it again, and a new run cuts everything after the current state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ImageSharp.Images;
using ImageSharpApp;
using ImageSharpApp.AlgProcessor;
using Xunit;
using static ImageSharp.Tests.UI;

namespace ImageSharp.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Looks through the drop-down items of every top-level menu. It returns the first item
        /// whose Tag or Text equals tagOrText; algorithm items are found by their IPAlgorithms
        /// value, edit items by text such as "&amp;Undo".
        /// </summary>
        private static ToolStripMenuItem Item(FormImgProc main, object tagOrText)
        {
            return main.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripMenuItem>())
                .First(i => tagOrText.Equals(i.Tag) || tagOrText.Equals(i.Text));
        }

        [Fact]
        public void StartOpensMainWindowWithAnItemForEachAlgorithm()
        {
            bool mdi = false;
            List<object> tags = null;
            // Invoking the entry point blocks while the program runs, so the checks happen from a
            // WinForms timer. Its ticks run on that message loop; it polls every 20 ms until the
            // main window exists, records what it needs and closes the window.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                FormImgProc main = Application.OpenForms.OfType<FormImgProc>().FirstOrDefault();
                if (main == null) return;
                timer.Stop();
                mdi = main.IsMdiContainer;
                tags = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                    .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Select(i => i.Tag).Where(t => t != null).ToList();
                main.Close();
            };
            timer.Start();
            typeof(FormImgProc).Assembly.EntryPoint.Invoke(null, null);

            Assert.True(mdi);
            // Sequence equality: every enum value must have exactly one menu item, in the enum's
            // value order.
            Assert.Equal(System.Enum.GetValues(typeof(IPAlgorithms)).Cast<object>(), tags);
        }

        [Fact]
        public void OpenedFileBecomesColourImageWindowThatMenuItemsProcess()
        {
            using (FormImgProc main = new FormImgProc())
            {
                main.Show();
                // with no image open an algorithm item does nothing
                Item(main, IPAlgorithms.GrayImgInversion).PerformClick();
                Assert.Empty(main.MdiChildren);

                // The step runs bright to dark here, 255 then 60, so inversion gives 0 on the left
                // and 195 on the right. One coloured pixel shows that all three channels are
                // loaded.
                Bitmap bmp = UI.Step(255, 60);
                bmp.SetPixel(0, 0, Color.FromArgb(200, 30, 10));
                FormImage form = Open(main, bmp);
                Assert.Same(form, main.ActiveImageForm);
                Assert.Equal("step.png", form.Text);
                ImageColor img = Assert.IsType<ImageColor>(form.Img);
                Assert.Equal(new[] { 40, 24 }, new[] { img.Width, img.Height });
                Assert.Equal(new byte[] { 200, 30, 10 }, new[] { img.Data[0, 0].R, img.Data[0, 0].G, img.Data[0, 0].B });

                Item(main, IPAlgorithms.GrayImgInversion).PerformClick();
                // Cast to ImageGray: running the gray inversion on the colour image left a gray
                // image in the window.
                byte[,] inverted = (byte[,])((ImageGray)form.Img).Data.Clone();
                Assert.Equal(new byte[] { 0, 195 }, new[] { inverted[Row, DarkFlat], inverted[Row, BrightFlat] });
                // the window shows the gray result, opaque
                Bitmap shown = (Bitmap)form.Controls.OfType<PictureBox>().Single().Image;
                // The displayed bitmap is compared by ARGB, so alpha must be 255 and all three
                // channels 195.
                Assert.Equal(Color.FromArgb(255, 195, 195, 195).ToArgb(), shown.GetPixel(BrightFlat, Row).ToArgb());

                // Confirmed with the dialog's default threshold, the inverted levels 0 and 195
                // must split into 0 and 255.
                Assert.True(WithDialog("buttonOK", null, () => main.ActiveImageForm.Controller.Process(IPAlgorithms.SegThresholding)));
                Assert.Equal(new byte[] { 0, 255 }, new[] { ((ImageGray)form.Img).Data[Row, DarkFlat], ((ImageGray)form.Img).Data[Row, BrightFlat] });
            }
        }

        [Fact]
        public void UndoAndRedoFromEditMenuStepThroughHistory()
        {
            using (FormImgProc main = new FormImgProc())
            {
                main.Show();
                FormImage form = Open(main, UI.Step(60, 180));
                ToolStripMenuItem undo = Item(main, "&Undo"), redo = Item(main, "&Redo");
                Item(main, IPAlgorithms.GrayImgInversion).PerformClick();

                // History after the inversion is colour, then gray, with the inverted image
                // current. The first undo shows the gray image; the second shows the colour one.
                undo.PerformClick();
                Assert.Equal(60, ((ImageGray)form.Img).Data[Row, DarkFlat]);
                undo.PerformClick();
                Assert.IsType<ImageColor>(form.Img);
                // A third undo has no earlier state, so the colour image stays.
                undo.PerformClick();
                Assert.IsType<ImageColor>(form.Img);

                // Two redos return to the inverted image, and a third has nothing further to go
                // to.
                redo.PerformClick();
                redo.PerformClick();
                Assert.Equal(195, ((ImageGray)form.Img).Data[Row, DarkFlat]);
                redo.PerformClick();
                Assert.Equal(195, ((ImageGray)form.Img).Data[Row, DarkFlat]);
            }
        }

        [Fact]
        public void UndoIsOfferedOnlyWithHistory()
        {
            using (FormImgProc main = new FormImgProc())
            {
                main.Show();
                // Items[1] is taken as the Edit menu. Its drop-down is opened before each Enabled
                // check, so the check sees the state the open menu shows.
                ToolStripMenuItem edit = (ToolStripMenuItem)main.MainMenuStrip.Items[1];
                FormImage form = Open(main, UI.Step(60, 180));
                edit.ShowDropDown();
                Assert.False(Item(main, "&Undo").Enabled);
                edit.HideDropDown();

                // Undo on an empty history must not reach RestoreLastImgFromList
                Item(main, "&Undo").PerformClick();
                Assert.IsType<ImageColor>(form.Img);

                // After one run there is history, so Undo must become enabled.
                Item(main, IPAlgorithms.GrayImgInversion).PerformClick();
                edit.ShowDropDown();
                Assert.True(Item(main, "&Undo").Enabled);
                edit.HideDropDown();
            }
        }

        [Fact]
        public void GrayOnlyAlgorithmOnColourImageConvertsAndRecordsTwoStates()
        {
            FormImage form = Window(UI.Step(60, 180));
            // The median takes gray images only. The controller first records the colour image,
            // then the converted gray one, then filters.
            Run(form, IPAlgorithms.FilterNonLinearMedian);

            Assert.IsType<ImageGray>(form.Img);
            Assert.Equal(2, form.ImgList.Count);
            Assert.IsType<ImageColor>(form.ImgList[0]);
            Assert.Equal(60, ((ImageGray)form.ImgList[1]).Data[Row, DarkFlat]);

            // an algorithm that takes colour images keeps the colour image and records one state
            FormImage colour = Window(UI.Step(60, 180));
            // Seam carving accepts colour images, so only the original is recorded and the result
            // stays in colour.
            WithDialog("buttonOK", null, () => colour.Controller.Process(IPAlgorithms.GeoSeamCarving));
            Assert.IsType<ImageColor>(colour.Img);
            Assert.Single(colour.ImgList);
        }

        [Fact]
        public void CancelInDialogReturnsFalseAndLeavesImage()
        {
            FormImage form = Window(UI.Step(60, 180));
            Run(form, IPAlgorithms.GrayImgInversion);
            byte[,] before = (byte[,])((ImageGray)form.Img).Data.Clone();

            // With buttonCancel, Process returns false even though gamma was changed in the
            // dialog, and the gray data must stay identical.
            Assert.False(WithDialog("buttonCancel", f => Set(f, "numericUpDownGamma", 3),
                () => form.Controller.Process(IPAlgorithms.GrayGammaCorrection)));
            Assert.Equal(before, ((ImageGray)form.Img).Data);

            // A cancelled seam carving dialog leaves the width at 40.
            Assert.False(WithDialog("buttonCancel", null, () => form.Controller.Process(IPAlgorithms.GeoSeamCarving)));
            Assert.Equal(40, form.Img.Width);
        }

        [Fact]
        public void CancelledDialogLeavesItsParametersForTheNextRun()
        {
            FormImage form = Window(UI.Step(60, 180));
            // Checked for two dialogs, each through one of its numeric fields.
            foreach (var (algo, field) in new[] { (IPAlgorithms.EdgesShenCastan, "numericUpDownThreshLow"), (IPAlgorithms.GrayContrastAdapt, "numericUpDownPercLow") })
            {
                decimal first = 0, afterCancel = 0, afterOK = 0;
                // The first dialog raises the field by 5 and cancels. The next dialog must show
                // the old value, which it is then raised to and confirmed. A third dialog must
                // show the raised value.
                WithDialog("buttonCancel", f => { first = Get(f, field); Set(f, field, first + 5); }, () => form.Controller.Process(algo));
                WithDialog("buttonOK", f => { afterCancel = Get(f, field); Set(f, field, first + 5); }, () => form.Controller.Process(algo));
                WithDialog("buttonCancel", f => afterOK = Get(f, field), () => form.Controller.Process(algo));

                Assert.Equal(first, afterCancel);
                Assert.Equal(first + 5, afterOK);
            }
        }

        [Fact]
        public void UndoRedoWalkHistoryAndNewRunCutsRedoStates()
        {
            FormImage form = Window(UI.Step(60, 180));
            Run(form, IPAlgorithms.GrayImgInversion);      // history: colour, gray; current inverted
            Run(form, IPAlgorithms.GrayLUTApplication);    // history: colour, gray, inverted; current LUT

            // undo from the working state appends it, so redo can come back to it
            Assert.True(form.RestoreLastImgFromList());
            // The undo appended the LUT result, so the list is now colour, gray, inverted, LUT: 4
            // entries.
            Assert.Equal(4, form.ImgList.Count);
            Assert.Equal(195, ((ImageGray)form.Img).Data[Row, DarkFlat]);
            Assert.True(form.RestoreLastImgFromList());
            Assert.True(form.RestoreLastImgFromList());
            Assert.IsType<ImageColor>(form.Img);
            Assert.False(form.RestoreLastImgFromList());

            // redo to the last entry takes it out of the list again
            Assert.True(form.RestoreNextImgFromList());
            Assert.True(form.RestoreNextImgFromList());
            Assert.True(form.RestoreNextImgFromList());
            // Stepping onto the last entry removed it, leaving 3. The current image is the LUT of
            // the inverted 195: 255 - 38025 / 256 = 255 - 148 = 107.
            Assert.Equal(3, form.ImgList.Count);
            Assert.Equal(255 - 195 * 195 / 256, ((ImageGray)form.Img).Data[Row, DarkFlat]);
            Assert.False(form.RestoreNextImgFromList());

            // a new run after undo drops the states after the current one
            form.RestoreLastImgFromList();
            form.RestoreLastImgFromList();
            Run(form, IPAlgorithms.GrayImgInversion);
            Assert.Equal(2, form.ImgList.Count);
            Assert.Equal(195, ((ImageGray)form.Img).Data[Row, DarkFlat]);
            Assert.False(form.RestoreNextImgFromList());
            Assert.True(form.RestoreLastImgFromList());
            Assert.Equal(60, ((ImageGray)form.Img).Data[Row, DarkFlat]);
        }

        [Fact]
        public void GrayImageProcessorRefusesColourImage()
        {
            ImageColor img = new ImageColor(UI.Step(60, 180));
            // Apply returns false for a colour image, and the red channel on Row keeps its 60.
            Assert.False(new GrayImgInversionProc().Apply(img));
            Assert.Equal(60, img.Data[Row, DarkFlat].R);
        }
    }
}
