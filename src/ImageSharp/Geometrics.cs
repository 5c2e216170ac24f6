/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using ImageSharp;
using ImageSharp.Images;
using System.Windows.Forms;

namespace ImageSharp
{
	class Geometrics
	{
		public Geometrics()
		{
		}
	}
}
