/*
 * Each test runs one IPAlgorithms job through an image window's controller on a two-level step
 * image and checks the gray grid that comes back. A test can pass an edit action that sets named
 * controls on the algorithm's dialog form first. The shared asserts mostly read the row Row at
 * four columns: a flat column and the column beside the step, on each side. They check for a
 * shape: smoothed, overshooting, mid-gray with an edge response, or edges only. Expected values
 * follow integer arithmetic, so a .5 result truncates down.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ImageSharp.Images;
using ImageSharpApp;
using Xunit;
using static ImageSharp.Tests.UI;

namespace ImageSharp.Tests
{
    /// <summary>
    /// One test for each algorithm job, run through an image window's controller on a step image:
    /// a dark left half and a bright right half.
    /// </summary>
    public class AlgorithmTests
    {
        /// <summary>
        /// Opens a window on UI.Step(dark, bright), runs algo through Run and returns the result
        /// grid. The optional edit is passed on so a test can set dialog controls by name.
        /// </summary>
        private static byte[,] Step(IPAlgorithms algo, int dark, int bright, Action<Form> edit = null)
        {
            return Run(Window(UI.Step(dark, bright)), algo, edit);
        }

        /// <summary>
        /// flatTolerance widens only the flat checks; 0 demands exactly 60 and 180. The two columns
        /// beside the step must land strictly between the levels, 61..179, so some blur has to
        /// reach them.
        /// </summary>
        private static void AssertSmoothed(byte[,] d, int flatTolerance)
        {
            Assert.InRange(d[Row, DarkFlat], 60 - flatTolerance, 60 + flatTolerance);
            Assert.InRange(d[Row, BrightFlat], 180 - flatTolerance, 180 + flatTolerance);
            Assert.InRange(d[Row, DarkEdge], 61, 179);
            Assert.InRange(d[Row, BrightEdge], 61, 179);
        }

        /// <summary>
        /// Overshoot means the dark column beside the step dips below the dark flat level and the
        /// bright column rises above the bright flat level, as sharpening filters do.
        /// </summary>
        private static void AssertOvershoot(byte[,] d)
        {
            Assert.True(d[Row, DarkEdge] < d[Row, DarkFlat]);
            Assert.True(d[Row, BrightEdge] > d[Row, BrightFlat]);
        }

        /// <summary>
        /// Flat areas map to 127 for kernels that add half of 255 times their weight sum before
        /// dividing, for example 255 * 8 / 16 = 127.5, which truncates. The dark edge must fall
        /// below that and the bright edge must rise above it.
        /// </summary>
        private static void AssertFlatMidAndEdgeResponse(byte[,] d)
        {
            Assert.Equal(127, d[Row, DarkFlat]);
            Assert.Equal(127, d[Row, BrightFlat]);
            Assert.True(d[Row, DarkEdge] < 127 && d[Row, BrightEdge] > 127);
        }

        /// <summary>
        /// The larger edge value must exceed twice the larger flat value, so a filter that passes
        /// the 60 or 180 levels through would fail.
        /// </summary>
        private static void AssertEdgesKept(byte[,] d)
        {
            int edge = Math.Max(d[Row, DarkEdge], d[Row, BrightEdge]);
            Assert.True(edge > 2 * Math.Max(d[Row, DarkFlat], d[Row, BrightFlat]));
        }

        /// <summary>
        /// Both flat columns must equal flat exactly, and at least one of the two step columns must
        /// differ from it; one marked side is enough.
        /// </summary>
        private static void AssertEdgeOnly(byte[,] d, byte flat)
        {
            Assert.Equal(flat, d[Row, DarkFlat]);
            Assert.Equal(flat, d[Row, BrightFlat]);
            Assert.True(d[Row, DarkEdge] != flat || d[Row, BrightEdge] != flat);
        }

        /// <summary>
        /// The raw step jumps 120 between neighbouring columns, so a limit of 60 requires the jump
        /// to be at least halved.
        /// </summary>
        private static void AssertSpectralSmoothed(byte[,] d)
        {
            // the low frequencies keep the dark level, the step spreads over several columns
            Assert.InRange(d[Row, DarkFlat], 50, 70);
            Assert.True(MaxStep(d) < 60);
        }

        /// <summary>
        /// Largest absolute difference between neighbouring columns, taken on Row only, over width
        /// - 1 pairs. On the unfiltered 60/180 step it is 120, found at the step.
        /// </summary>
        private static int MaxStep(byte[,] d)
        {
            return Enumerable.Range(0, d.GetLength(1) - 1).Max(c => Math.Abs(d[Row, c + 1] - d[Row, c]));
        }

        /// <summary>
        /// With the aspect ratio unticked, width and height are set independently to 30 and 20. The
        /// result must still be a colour image of that size.
        /// </summary>
        [Fact]
        public void GeoSeamCarvingGivesTheSizeSetInItsDialog()
        {
            FormImage form = Window(UI.Step(60, 180));
            Assert.True(WithDialog("buttonOK", f =>
            {
                ((CheckBox)f.Controls.Find("checkBoxAspectRatio", true)[0]).Checked = false;
                Set(f, "numericUpDownWidth", 30);
                Set(f, "numericUpDownHeight", 20);
            }, () => form.Controller.Process(IPAlgorithms.GeoSeamCarving)));

            ImageColor img = Assert.IsType<ImageColor>(form.Img);
            Assert.Equal(30, img.Width);
            Assert.Equal(20, img.Height);
            // Row 10 must keep the dark level in its first column and the bright level in its last
            // column, 29, so carving removed columns without losing either half.
            Assert.Equal(60, img.Data[10, 0].R);
            Assert.Equal(180, img.Data[10, 29].R);
        }

        [Fact]
        public void GeoSeamCarvingKeepsTheAspectRatioWithinTheOtherSidesRange()
        {
            // the shorter side's slider starts at a higher percent (100 / 24 = 4) than the longer
            // side's (100 / 40 = 2); at 2 percent both sides go to their smallest size, 1 pixel
            void Tick(Form f) => ((CheckBox)f.Controls.Find("checkBoxAspectRatio", true)[0]).Checked = true;
            // Each helper first ticks the aspect ratio box, then sets one slider to 2 percent or
            // one numeric box to 1. Either way the other side is forced to its minimum too.
            Action<Form> slider(string name) => f => { Tick(f); ((TrackBar)f.Controls.Find(name, true)[0]).Value = 2; };
            Action<Form> box(string name) => f => { Tick(f); Set(f, name, 1); };
            // Landscape and portrait blank bitmaps are each paired with the slider and the box of
            // their longer side. The last run sets the width before ticking, so ticking alone must
            // fix the height.
            foreach (var run in new[]
            {
                (new Bitmap(40, 24), slider("trackBarWidth")),
                (new Bitmap(40, 24), box("numericUpDownWidth")),
                (new Bitmap(24, 40), slider("trackBarHeight")),
                (new Bitmap(24, 40), box("numericUpDownHeight")),
                // ticked last, after the width was set
                (new Bitmap(40, 24), f => { Set(f, "numericUpDownWidth", 1); Tick(f); }),
            })
            {
                FormImage form = Window(run.Item1);
                Assert.True(WithDialog("buttonOK", run.Item2, () => form.Controller.Process(IPAlgorithms.GeoSeamCarving)));
                Assert.Equal(new Size(1, 1), new Size(form.Img.Width, form.Img.Height));
            }
        }

        /// <summary>
        /// With only the levels 100 and 110 present, stretching to the full range sends the lower
        /// one to 0 and the upper one to 255.
        /// </summary>
        [Fact]
        public void GrayContrastAdaptStretchesToFullRange()
        {
            byte[,] d = Step(IPAlgorithms.GrayContrastAdapt, 100, 110);
            Assert.Equal(0, d[Row, DarkFlat]);
            Assert.Equal(255, d[Row, BrightFlat]);
        }

        [Fact]
        public void GrayContrastStretchMapsThroughItsTwoPoints()
        {
            // 100 -> 60 and 155 -> 195: below 100 the line from 0, above 155 the line to 255
            byte[,] d = Step(IPAlgorithms.GrayContrastStretch, 60, 180);
            // Worked through the two lines: 60 * 60 / 100 = 36, and 195 + (180 - 155) * 60 / 100 =
            // 195 + 15 = 210.
            Assert.Equal(36, d[Row, DarkFlat]);
            Assert.Equal(210, d[Row, BrightFlat]);
        }

        [Fact]
        public void GrayGammaCorrectionAboveOneDarkens()
        {
            // Gamma 2 must darken both levels without reaching 0 or keeping them. That is why the
            // ranges stop one short of each end.
            byte[,] d = Step(IPAlgorithms.GrayGammaCorrection, 60, 180, f => Set(f, "numericUpDownGamma", 2));
            Assert.InRange(d[Row, DarkFlat], 1, 59);
            Assert.InRange(d[Row, BrightFlat], 61, 179);
        }

        [Fact]
        public void GrayLUTApplicationAppliesFallingCurve()
        {
            byte[,] d = Step(IPAlgorithms.GrayLUTApplication, 60, 180);
            // With integer division, 3600 / 256 = 14 gives 241, and 32400 / 256 = 126 gives 129.
            Assert.Equal(255 - 60 * 60 / 256, d[Row, DarkFlat]);
            Assert.Equal(255 - 180 * 180 / 256, d[Row, BrightFlat]);
        }

        [Fact]
        public void GrayFunctionApplicationAppliesFallingCurve()
        {
            // Expects the same values as the LUT test, so computing the curve directly and reading
            // it from a table must agree bit for bit.
            byte[,] d = Step(IPAlgorithms.GrayFunctionApplication, 60, 180);
            Assert.Equal(255 - 60 * 60 / 256, d[Row, DarkFlat]);
            Assert.Equal(255 - 180 * 180 / 256, d[Row, BrightFlat]);
        }

        [Fact]
        public void GrayImgInversionMapsVTo255MinusV()
        {
            FormImage form = Window(UI.Step(60, 180));
            byte[,] d = Run(form, IPAlgorithms.GrayImgInversion);
            byte[,] before = Before(form);
            // 255 - 60 = 195. The next line then compares all 40 columns of Row against the grid
            // Before returns for this window.
            Assert.Equal(195, d[Row, DarkFlat]);
            Assert.All(Enumerable.Range(0, 40), c => Assert.Equal(255 - before[Row, c], d[Row, c]));
        }

        [Fact]
        public void GrayHistEqualizationSpreadsNarrowRange()
        {
            // Half the pixels sit at 100, so their cumulative share is one half, and 255 / 2
            // truncates to 127. The level 110 reaches the full count and maps to 255.
            byte[,] d = Step(IPAlgorithms.GrayHistEqualization, 100, 110);
            Assert.Equal(127, d[Row, DarkFlat]);
            Assert.Equal(255, d[Row, BrightFlat]);
        }

        [Fact]
        public void GrayHistLocalEqualizationRanksInItsMask()
        {
            // mask 3: a dark pixel beside the edge is at or above 2 of 3 columns
            byte[,] d = Step(IPAlgorithms.GrayHistLocalEqualization, 60, 180, f => Set(f, "numericUpDownMaskWidth", 3));
            // In a flat 3 x 3 window all 9 pixels are at or below the centre, giving 255. Beside
            // the step, 6 of 9 are at or below it, so 255 * 6 / 9 = 170. On the bright side all 9
            // are at or below 180, giving 255 again.
            Assert.Equal(255, d[Row, DarkFlat]);
            Assert.Equal(255 * 6 / 9, d[Row, DarkEdge]);
            Assert.Equal(255, d[Row, BrightEdge]);
        }

        [Fact]
        public void GrayHistSpecificationMapsToGaussHistogram()
        {
            // a dark quarter of the image goes to the lower quartile of a Gauss histogram around
            // 128 with sigma 50, about 128 - 0.67 * 50 (equalization would give 255 / 4)
            Bitmap bmp = UI.Step(60, 180);
            // Columns 10 to 19 are repainted bright, leaving only columns 0 to 9 of 40 dark: a
            // quarter of the image.
            for (int y = 0; y < 24; y++)
                for (int x = 10; x < 20; x++)
                    bmp.SetPixel(x, y, Color.FromArgb(180, 180, 180));
            byte[,] d = Run(Window(bmp), IPAlgorithms.GrayHistSpecification);
            // 128 - 0.67 * 50 is about 94, so the 90..99 range separates this from equalization's
            // 255 / 4 = 63.
            Assert.InRange(d[Row, DarkFlat], 90, 99);
            Assert.Equal(255, d[Row, BrightFlat]);
        }

        [Fact]
        public void SegThresholdingSplitsAtDialogThreshold()
        {
            // The threshold 100 lies between the levels 60 and 110. Every output must be strictly
            // 0 or 255, with the dark side 0.
            byte[,] d = Step(IPAlgorithms.SegThresholding, 60, 110, f => Set(f, "numericUpDownThreshold", 100));
            Assert.All(d.Cast<byte>(), v => Assert.True(v == 0 || v == 255));
            Assert.Equal(0, d[Row, DarkFlat]);
            Assert.Equal(255, d[Row, BrightFlat]);
        }

        [Fact]
        public void SegOtsuThresholdingSplitsTwoLevels()
        {
            // The columns beside the step are checked, so the automatic threshold must fall
            // between 60 and 180, not just somewhere inside the histogram.
            byte[,] d = Step(IPAlgorithms.SegOtsuThresholding, 60, 180);
            Assert.Equal(0, d[Row, DarkEdge]);
            Assert.Equal(255, d[Row, BrightEdge]);
        }

        [Fact]
        public void SegADBBinarizesDarkBesideBright()
        {
            // Only the dark column next to bright pixels turns 0. The dark flat area ends up 255
            // like the bright one, so this is not a global threshold.
            byte[,] d = Step(IPAlgorithms.SegADB, 60, 180);
            Assert.All(d.Cast<byte>(), v => Assert.True(v == 0 || v == 255));
            Assert.Equal(0, d[Row, DarkEdge]);
            Assert.Equal(255, d[Row, DarkFlat]);
            Assert.Equal(255, d[Row, BrightFlat]);
        }

        [Fact]
        public void FilterLinearGaussSmoothsStep()
        {
            byte[,] d = Step(IPAlgorithms.FilterLinearGauss, 60, 180);
            // A 3 x 3 kernel sees a single level in the flat columns, so tolerance 0 applies.
            AssertSmoothed(d, 0);
            // weights 1 2 1 across the step: (60 + 2 * 60 + 180) / 4 and (60 + 2 * 180 + 180) / 4
            Assert.Equal(new byte[] { 90, 150 }, new[] { d[Row, DarkEdge], d[Row, BrightEdge] });
        }

        [Fact]
        public void FilterLinearAdaptiveGaussSmoothsStep()
        {
            // Sigma 2 lets rounding move the flat levels by one, hence tolerance 1.
            AssertSmoothed(Step(IPAlgorithms.FilterLinearAdaptiveGauss, 60, 180, f => Set(f, "numericUpDownSigma", 2)), 1);
        }

        [Fact]
        public void FilterLinearLowpassSmoothsStep()
        {
            byte[,] d = Step(IPAlgorithms.FilterLinearLowpass, 60, 180);
            AssertSmoothed(d, 0);
            // The box mean over three columns gives (60 + 60 + 180) / 3 = 100 and (60 + 180 + 180)
            // / 3 = 140.
            Assert.Equal(new byte[] { 100, 140 }, new[] { d[Row, DarkEdge], d[Row, BrightEdge] });
        }

        [Fact]
        public void FilterLinearHighpassGivesFlatAreaMidValue()
        {
            byte[,] d = Step(IPAlgorithms.FilterLinearHighpass, 60, 180);
            // The edge value works out as 1680 / 16 = 105.
            AssertFlatMidAndEdgeResponse(d);
            // (8 * 60 - 5 * 60 - 3 * 180 + 255 * 8) / 16
            Assert.Equal(105, d[Row, DarkEdge]);
        }

        [Fact]
        public void FilterLinearHighboostOvershootsAtStep()
        {
            byte[,] d = Step(IPAlgorithms.FilterLinearHighboost, 60, 180);
            // The flat value works out as 2580 / 25 = 103.2, which truncates to 103.
            AssertOvershoot(d);
            // flat: (17 * 60 - 8 * 60 + 255 * 8) / 25
            Assert.Equal(103, d[Row, DarkFlat]);
        }

        [Fact]
        public void FilterLinearLaplacianGivesFlatAreaMidValue()
        {
            byte[,] d = Step(IPAlgorithms.FilterLinearLaplacian, 60, 180);
            // Flat areas give 1020 / 8 = 127.5, truncated to 127. The step column gives 900 / 8 =
            // 112.5, truncated to 112.
            AssertFlatMidAndEdgeResponse(d);
            // (4 * 60 - 3 * 60 - 180 + 255 * 4) / 8
            Assert.Equal(112, d[Row, DarkEdge]);
        }

        [Fact]
        public void FilterLinearLaplacianSharpenOvershootsAtStep()
        {
            byte[,] d = Step(IPAlgorithms.FilterLinearLaplacianSharpen, 60, 180);
            // The flat value works out as 1080 / 9 = 120.
            AssertOvershoot(d);
            // flat: (5 * 60 - 4 * 60 + 255 * 4) / 9
            Assert.Equal(120, d[Row, DarkFlat]);
        }

        [Fact]
        public void FilterLinearUserDefinedWithZeroMatrixLeavesImage()
        {
            // The dialog's matrix is left as it is; the test name calls it zero. The result must
            // match the pre-run grid exactly, every pixel.
            FormImage form = Window(UI.Step(60, 180));
            byte[,] d = Run(form, IPAlgorithms.FilterLinearUserDefined);
            Assert.Equal(Before(form), d);
        }

        [Fact]
        public void FilterNonLinearMedianRemovesSpikeKeepsStep()
        {
            Bitmap bmp = UI.Step(60, 180);
            // A single white spike sits inside the dark half on Row, away from the step.
            bmp.SetPixel(6, Row, Color.White);
            byte[,] d = Run(Window(bmp), IPAlgorithms.FilterNonLinearMedian);
            // The spike is outvoted by its dark neighbours, while the step columns keep their own
            // levels instead of blurring.
            Assert.Equal(60, d[Row, 6]);
            Assert.Equal(60, d[Row, DarkEdge]);
            Assert.Equal(180, d[Row, BrightEdge]);
        }

        [Fact]
        public void FilterNonLinearUnsharpenAddsDetailToImage()
        {
            // intensity 1: flat areas keep their value, the step's detail is added to it
            byte[,] d = Step(IPAlgorithms.FilterNonLinearUnsharpen, 60, 180, f => Set(f, "numericUpDownIntensity", 1));
            // With intensity 1 the flat levels may move by one at most, and both step columns must
            // rise: the dark one above 61, the bright one above 181.
            Assert.InRange(d[Row, DarkFlat], 59, 61);
            Assert.InRange(d[Row, BrightFlat], 179, 181);
            Assert.True(d[Row, DarkEdge] > 61 && d[Row, BrightEdge] > 181);

            // a higher intensity weights the detail, not the image
            d = Step(IPAlgorithms.FilterNonLinearUnsharpen, 60, 180, f => Set(f, "numericUpDownIntensity", 2));
            // At intensity 2 the flat level still holds, while the bright edge must pass 200, so
            // only the detail term was scaled.
            Assert.InRange(d[Row, DarkFlat], 59, 61);
            Assert.True(d[Row, BrightEdge] > 200);
        }

        [Fact]
        public void FilterNonLinearISEFSmoothsStep()
        {
            // a factor near 1 spreads the step over many columns
            byte[,] d = Step(IPAlgorithms.FilterNonLinearISEF, 60, 180, f => Set(f, "numericUpDownSmoothing", 0.9m));
            // The dark step column must leave 60 without reaching 180. A largest neighbour jump
            // under 20, against the raw 120, shows the spread.
            Assert.InRange(d[Row, DarkEdge], 61, 179);
            Assert.True(MaxStep(d) < 20);
        }

        [Fact]
        public void FilterNonLinearHighboostOvershootsAtStep()
        {
            // Sigma 2 is set on the dialog before the overshoot check.
            AssertOvershoot(Step(IPAlgorithms.FilterNonLinearHighboost, 60, 180, f => Set(f, "numericUpDownSigma", 2)));
        }

        [Fact]
        public void FilterNonLinearHighboost2OvershootsAtStep()
        {
            byte[,] d = Step(IPAlgorithms.FilterNonLinearHighboost2, 60, 180);
            // Flat areas must come back unchanged: 2 * 60 - 60 = 60, and likewise 180.
            AssertOvershoot(d);
            // 2 * image - blurred image keeps flat areas
            Assert.Equal(new byte[] { 60, 180 }, new[] { d[Row, DarkFlat], d[Row, BrightFlat] });
        }

        [Fact]
        public void FilterSpectralLaplaceRespondsOnlyAtTheStep()
        {
            byte[,] d = Step(IPAlgorithms.FilterSpectralLaplace, 60, 180);
            // The flat areas must stay near 0 and both step columns above 150, so the filter's
            // output is the magnitude of the response.
            Assert.True(d[Row, DarkFlat] < 5 && d[Row, BrightFlat] < 5);
            Assert.True(d[Row, DarkEdge] > 150 && d[Row, BrightEdge] > 150);
        }

        [Fact]
        public void FilterSpectralLoGGivesSmoothResponse()
        {
            byte[,] d = Step(IPAlgorithms.FilterSpectralLoG, 60, 180, f => Set(f, "numericUpDownSigma", 2));
            // No neighbour jump reaches 20, yet the grid must span more than 20 levels in all, so
            // the response is smooth but not flat.
            Assert.True(MaxStep(d) < 20);
            Assert.True(d.Cast<byte>().Max() - d.Cast<byte>().Min() > 20);
        }

        [Fact]
        public void FilterSpectralBandpassKeepsEdges()
        {
            // Frequencies 2 to 30 are kept, which drops the lowest band carrying the two flat
            // levels.
            AssertEdgesKept(Step(IPAlgorithms.FilterSpectralBandpass, 60, 180, f =>
            {
                Set(f, "numericUpDownMin", 2);
                Set(f, "numericUpDownMax", 30);
            }));
        }

        [Fact]
        public void FilterSpectralLowpassSmoothsStep()
        {
            // Cutoff 3 keeps only the lowest frequencies.
            AssertSpectralSmoothed(Step(IPAlgorithms.FilterSpectralLowpass, 60, 180, f => Set(f, "numericUpDownCutoff", 3)));
        }

        [Fact]
        public void FilterSpectralHighpassKeepsEdges()
        {
            // Cutoff 5 removes the low band, so the flat levels drop while the step remains.
            AssertEdgesKept(Step(IPAlgorithms.FilterSpectralHighpass, 60, 180, f => Set(f, "numericUpDownCutoff", 5)));
        }

        [Fact]
        public void FilterSpectralSmoothBandpassKeepsEdges()
        {
            AssertEdgesKept(Step(IPAlgorithms.FilterSpectralSmoothBandpass, 60, 180, f =>
            {
                Set(f, "numericUpDownMin", 2);
                Set(f, "numericUpDownMinSmooth", 1);
            }));
        }

        [Fact]
        public void FilterSpectralSmoothLowpassSmoothsStep()
        {
            // Run twice: once with a 2-wide ramp past the cutoff, once with ramp 0. Both must pass
            // the same smoothing check.
            AssertSpectralSmoothed(Step(IPAlgorithms.FilterSpectralSmoothLowpass, 60, 180, f =>
            {
                Set(f, "numericUpDownCutoff", 3);
                Set(f, "numericUpDownCutoffSmooth", 2);
            }));
            // no ramp: a sharp cutoff
            AssertSpectralSmoothed(Step(IPAlgorithms.FilterSpectralSmoothLowpass, 60, 180, f =>
            {
                Set(f, "numericUpDownCutoff", 3);
                Set(f, "numericUpDownCutoffSmooth", 0);
            }));
        }

        [Fact]
        public void FilterSpectralSmoothHighpassKeepsEdges()
        {
            // The same edge check is run with a ramp of 2 and with no ramp, at cutoff 5.
            AssertEdgesKept(Step(IPAlgorithms.FilterSpectralSmoothHighpass, 60, 180, f =>
            {
                Set(f, "numericUpDownCutoff", 5);
                Set(f, "numericUpDownCutoffSmooth", 2);
            }));
            AssertEdgesKept(Step(IPAlgorithms.FilterSpectralSmoothHighpass, 60, 180, f =>
            {
                Set(f, "numericUpDownCutoff", 5);
                Set(f, "numericUpDownCutoffSmooth", 0);
            }));
        }

        [Fact]
        public void EdgesCannyMarksStep()
        {
            // Sigma 1.5 and low threshold 40 should mark only the step, leaving flat areas 0.
            AssertEdgeOnly(Step(IPAlgorithms.EdgesCanny, 60, 180, f =>
            {
                Set(f, "numericUpDownSigma", 1.5m);
                Set(f, "numericUpDownThreshLow", 40);
            }), 0);

            // the gradient alone: a strong step saturates at the border rows too
            byte[,] d = Step(IPAlgorithms.EdgesCanny, 0, 255, f =>
                ((CheckBox)f.Controls.Find("checkBoxGradOnly", true)[0]).Checked = true);
            // A 0 to 255 step with only the gradient shown saturates at 255 beside the step. It
            // does so on Row and also in row 0, so the border rows are not cleared.
            Assert.Equal(255, d[Row, BrightEdge]);
            Assert.Equal(255, d[0, DarkEdge]);
        }

        [Fact]
        public void EdgesShenCastanMarksStep()
        {
            // A smoothing factor of 0.7 is set before checking that only the step is marked on a
            // black background.
            AssertEdgeOnly(Step(IPAlgorithms.EdgesShenCastan, 60, 180, f => Set(f, "numericUpDownSmooth", 0.7m)), 0);
        }

        [Fact]
        public void EdgesMarrHildrethMarksStep()
        {
            byte[,] d = Step(IPAlgorithms.EdgesMarrHildreth, 60, 180, f => Set(f, "numericUpDownSigma", 2.5m));
            AssertEdgeOnly(d, 0);
            // no frame around the image
            Assert.Equal(0, d[0, DarkFlat]);
            Assert.Equal(0, d[Row, 39]);
        }

        [Fact]
        public void EdgesRobertsMarksStep()
        {
            // A 40-level step times the square root of 2 is about 56.57, which truncates to 56.
            byte[,] d = Step(IPAlgorithms.EdgesRoberts, 60, 100);
            AssertEdgeOnly(d, 0);
            // the diagonal difference 40, times the square root of 2
            Assert.Equal(56, d[Row, DarkEdge]);
        }

        [Fact]
        public void EdgesPrewittMarksStep()
        {
            byte[,] d = Step(IPAlgorithms.EdgesPrewitt, 60, 100);
            AssertEdgeOnly(d, 0);
            // three differences of 40
            Assert.Equal(120, d[Row, DarkEdge]);
        }

        [Fact]
        public void EdgesSobelMarksStep()
        {
            byte[,] d = Step(IPAlgorithms.EdgesSobel, 60, 100);
            AssertEdgeOnly(d, 0);
            // weights 1 2 1 on differences of 40
            Assert.Equal(160, d[Row, DarkEdge]);
        }

        [Fact]
        public void EdgesLaplaceMarksStep()
        {
            // The Laplace output puts flat areas at 127 rather than 0, so the edge check uses 127
            // as its flat value.
            AssertEdgeOnly(Step(IPAlgorithms.EdgesLaplace, 60, 180), 127);
        }
    }
}
