/*
 * Resizes a gray or color image by seam carving to a width and height entered in a dialog.
 */
using System.Windows.Forms;

using ImageSharp;
using ImageSharp.Images;
using ImageSharpApp.AlgProcessor.Forms;

namespace ImageSharpApp.AlgProcessor
{
	/// <summary>
	/// Beschreibung für GeoSeamCarving.
	/// </summary>
	internal class GeoSeamCarvingProc : IAlgProcessor
	{
		#region IAlgProcessor Member

		public bool Apply(IImage img)
		{
			// Any other image type returns false before a dialog appears.
			if ((!(img is ImageGray)) && (!(img is ImageColor))) { return false; }

			// Params start from the current size on each call, so nothing carries over from
			// earlier images.
			GeoSeamCarvingParams pars = new GeoSeamCarvingParams(img.Width, img.Height);
			GeoSeamCarvingForm form = new GeoSeamCarvingForm(pars, img.Width, img.Height);

			if (form.ShowDialog() == DialogResult.OK)
			{
				// NWidth and NHeight are read from pars after the form closes.
				if (img is ImageGray) { (img as ImageGray).Apply(new SeamCarving(pars.NWidth, pars.NHeight)); }
				else if (img is ImageColor) { (img as ImageColor).Apply(new SeamCarving(pars.NWidth, pars.NHeight)); }
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion
	}
}
