using System.Drawing;
using ImageSharp.Images;
using ImageSharpApp;
using Xunit;

namespace ImageSharp.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void OpenedImageRunsAlgorithmWithAndWithoutDialog()
        {
            using (FormImgProc main = new FormImgProc())
            using (Bitmap bmp = new Bitmap(8, 6))
            {
                main.Show();
                for (int y = 0; y < 6; y++)
                    for (int x = 0; x < 8; x++)
                        bmp.SetPixel(x, y, x < 4 ? Color.White : Color.FromArgb(20, 20, 220));

                FormImage form = UI.Open(main, bmp);
                Assert.Same(form, main.ActiveImageForm);
                Assert.IsType<ImageColor>(form.Img);
                Assert.Equal(8, form.Img.Width);

                Assert.True(form.Controller.Process(IPAlgorithms.GrayImgInversion));
                byte[,] inverted = (byte[,])((ImageGray)form.Img).Data.Clone();

                Assert.True(UI.WithDialog("buttonOK", null, () => main.ActiveImageForm.Controller.Process(IPAlgorithms.SegThresholding)));
                byte[,] data = ((ImageGray)form.Img).Data;
                for (int y = 0; y < 6; y++)
                    for (int x = 0; x < 8; x++)
                        Assert.Equal(inverted[y, x] > 128 ? 255 : 0, data[y, x]);
            }
        }
    }
}
