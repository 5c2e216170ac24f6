/*
 * Resizes gray and color images to a target width and height by seam carving. rescale filters a
 * gray copy with Sobel once to get an energy map. It then removes one cheapest seam at a time
 * until neither dimension exceeds its target, alternating direction while both are too large.
 * After that it widens, then heightens, by duplicating batches of non-overlapping cheap seams.
 * Color pixels and gradient values travel together in ImgPair, so both arrays keep equal
 * dimensions and the gradient is carried along rather than recomputed.
 */
using System;
using ImageSharp.Images;
using ImageSharp.Filtering.Linear;
using System.Collections;

namespace ImageSharp
{
	class SeamCarving : IGrayImgApplicable, IColorImgApplicable
	{
		/// <summary>
		/// Target width and height; rescale removes or adds seams until the working arrays have
		/// exactly these dimensions.
		/// </summary>
		int nWidth, nHeight;

		public SeamCarving(int nWidth, int nHeight)
		{
			this.nWidth = nWidth;
			this.nHeight = nHeight;
		}

		#region Public Methods

		/// <summary>
		/// Runs the color path on a color copy, then rebuilds the gray image at the carved size
		/// from each result pixel's R channel.
		/// </summary>
		public void Apply(ImageGray img)
		{
			ImageColor imgOut = new ImageColor(img);
			this.rescale(imgOut, img);
			// The loops below read img.Height and img.Width after CreateFrom, so they walk the
			// carved size.
			img.CreateFrom(imgOut.Width, imgOut.Height);
			for (int y = 0; y < img.Height; y++)
			{
				for (int x = 0; x < img.Width; x++)
				{
					img.Data[y, x] = imgOut.Data[y, x].R;
				}
			}
		}

		/// <summary>
		/// The gray copy serves only as the gradient source; rescale writes the carved pixels back
		/// into img itself.
		/// </summary>
		public void Apply(ImageColor img)
		{
			rescale(img, new ImageGray(img));
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Carves img to nWidth × nHeight using grad as the energy map. Example: an image 100 wide
		/// and 80 high with target 90 × 80 starts with Vertical and keeps it for all 10 removals,
		/// since the height never needs shrinking.
		/// </summary>
		private void rescale(ImageColor img, ImageGray grad)
		{
			// The Sobel filter is applied to grad before its Data is read, so grayData holds the
			// filtered values used as per-pixel energy.
			grad.Apply(GradientFilters.Sobel);
			RGBData[,] colorData = img.Data;
			byte[,] grayData = grad.Data;

			// A horizontal seam removes a row, so it goes first only when the height is above
			// target.
			SeamDirection dir = nHeight < colorData.GetLength(0) ? SeamDirection.Horizontal : SeamDirection.Vertical;
			while (nWidth < colorData.GetLength(1) || nHeight < colorData.GetLength(0))
			{
				Seam best = findBestSeam(colorData, grayData, dir);
				ImgPair nd = excludeSeamFromImg(best, colorData, grayData);
				colorData = nd.ColorData;
				grayData = nd.GrayData;                
				// While both dimensions are above target the direction alternates each step; once
				// one reaches its target, the other direction is kept until the loop ends.
				dir = dir == SeamDirection.Horizontal ?
					nWidth < colorData.GetLength(1) ? SeamDirection.Vertical : SeamDirection.Horizontal :
					nHeight < colorData.GetLength(0) ? SeamDirection.Horizontal : SeamDirection.Vertical;
			}

			// findBestSeams may return fewer seams than requested, so each loop repeats until the
			// dimension reaches its target; a pass never adds more than the missing count.
			while (nWidth > colorData.GetLength(1))
			{
				SeamPair best = findBestSeams(colorData, grayData, SeamDirection.Vertical, nWidth - colorData.GetLength(1));
				ImgPair nd = includeSeamsToImg(best, colorData, grayData, SeamDirection.Vertical);
				colorData = nd.ColorData;
				grayData = nd.GrayData;
			}
			while (nHeight > colorData.GetLength(0))
			{
				SeamPair best = findBestSeams(colorData, grayData, SeamDirection.Horizontal, nHeight - colorData.GetLength(0));
				ImgPair nd = includeSeamsToImg(best, colorData, grayData, SeamDirection.Horizontal);
				colorData = nd.ColorData;
				grayData = nd.GrayData;
			}

			// CopyFrom puts the final array into img, which is how both Apply overloads receive
			// the result.
			img.CopyFrom(colorData);
		}

		/// <summary>
		/// Finds the single cheapest connected seam by dynamic programming. table[r, c] holds
		/// grad[r, c] plus the smallest table value among its up to three neighbors in the next
		/// column (next row for vertical), filled from the far edge back to index 0. The seam is
		/// then traced forward from the cheapest start.
		/// </summary>
		private Seam findBestSeam(RGBData[,] img, byte[,] grad, SeamDirection dir)
		{
			Seam best = null;
			bool btmtop = dir == SeamDirection.Horizontal;
			int R = img.GetLength(0), C = img.GetLength(1);

			int[,] table = new int[R, C];
			if (btmtop)
			{
				for (int r = 0; r < R; r++)
					table[r, C - 1] = grad[r, C - 1];

				for (int r, c = C - 2; c >= 0; c--)
				{
					for (r = 0; r < R; r++)
					{
						// Out-of-range neighbors stay at Int32.MaxValue so Math.Min ignores them;
						// val is always in range, so MaxValue is never added to grad.
						int prev = Int32.MaxValue, next = Int32.MaxValue, val;
						val = table[r, c + 1];
						if (r > 0)
							prev = table[r - 1, c + 1];
						if (r < R - 1)
							next = table[r + 1, c + 1];
						// Example: next-column values 5, 3 and 7 with grad 2 give table[r, c] = 5.
						table[r, c] = grad[r, c] + Math.Min(prev, Math.Min(val, next));
					}
				}
				IntPair[] buffer = new IntPair[R];
				for (int i = 0; i < R; i++)
					buffer[i] = new IntPair(i, table[i, 0]);
				// Sorting by Value puts the cheapest start first; equal values can come out in any
				// order because Array.Sort is not stable.
				Array.Sort(buffer);
				int index = buffer[0].Index;
				best = new Seam(C, SeamDirection.Horizontal);
				best.SeamArray[0] = index;
				// The cumulative table value at the start already sums grad along the whole path,
				// so it is the seam's total cost.
				best.SeamValue = buffer[0].Value;
				// Each step moves to whichever of the up to three adjacent rows has the smallest
				// table value; the comparisons are strict, so on ties the straight step wins, and
				// left wins over right.
				for (int c = 1; c < C; c++)
				{
					int prevI = best.SeamArray[c - 1];
					if (best.SeamArray[c - 1] > 0)
					{
						int left = best.SeamArray[c - 1] - 1;
						if (table[left, c] < table[prevI, c])
							prevI = left;
					}
					if (best.SeamArray[c - 1] < R - 1)
					{
						int right = best.SeamArray[c - 1] + 1;
						if (table[right, c] < table[prevI, c])
							prevI = right;
					}
					best.SeamArray[c] = prevI;
				}
			}
			else
			{
				// Same computation with rows and columns swapped: the seam runs from row 0 to the
				// last row, and here the loop variable c counts rows while r counts columns.
				for (int c = 0; c < C; c++)
					table[R - 1, c] = grad[R - 1, c];

				for (int r, c = R - 2; c >= 0; c--)
				{
					for (r = 0; r < C; r++)
					{
						int prev = Int32.MaxValue, next = Int32.MaxValue, val;
						val = table[c + 1, r];
						if (r > 0)
							prev = table[c + 1, r - 1];
						if (r < C - 1)
							next = table[c + 1, r + 1];
						table[c, r] = grad[c, r] + Math.Min(prev, Math.Min(val, next));
					}
				}

				IntPair[] buffer = new IntPair[C];
				for (int i = 0; i < C; i++)
					buffer[i] = new IntPair(i, table[0, i]);
				Array.Sort(buffer);
				int index = buffer[0].Index;
				best = new Seam(R, SeamDirection.Vertical);
				best.SeamArray[0] = index;
				best.SeamValue = buffer[0].Value;
				for (int c = 1; c < R; c++)
				{
					int prevI = best.SeamArray[c - 1];
					if (best.SeamArray[c - 1] > 0)
					{
						int left = best.SeamArray[c - 1] - 1;
						if (table[c, left] < table[c, prevI])
							prevI = left;
					}
					if (best.SeamArray[c - 1] < C - 1)
					{
						int right = best.SeamArray[c - 1] + 1;
						if (table[c, right] < table[c, prevI])
							prevI = right;
					}
					best.SeamArray[c] = prevI;
				}
			}
			return best;
		}

		/// <summary>
		/// Removes one seam. For each position along it (each column of a horizontal seam, each row
		/// of a vertical one), pixels are copied in order with the seam's cell skipped, so that
		/// dimension shrinks by one.
		/// </summary>
		private ImgPair excludeSeamFromImg(Seam seam, RGBData[,] img, byte[,] grad)
		{
			int R = img.GetLength(0), C = img.GetLength(1);
			int nR = seam.Direction == SeamDirection.Horizontal ? R - 1 : R;
			int nC = seam.Direction == SeamDirection.Horizontal ? C : C - 1;
			RGBData[,] outColorImg = new RGBData[nR, nC];
			byte[,] outGrayImg = new byte[nR, nC];
			int N = seam.Direction == SeamDirection.Horizontal ? C : R;
			int M = seam.Direction == SeamDirection.Horizontal ? R : C;

			for (int i = 0; i < N; i++)
			{
				int k = 0;
				int j = 0;

				while (k < M)
				{
					// k reads the source and j writes the output. With M = 5 and the seam at 2,
					// sources 0, 1, 3 and 4 land at 0, 1, 2 and 3; with the seam at 4, k jumps to
					// 5 and the check below stops the write.
					if (k == seam.SeamArray[i])
						k++;
					if (k < M)
					{
						if (seam.Direction == SeamDirection.Horizontal)
						{
							outColorImg[j, i] = img[k, i];
							outGrayImg[j, i] = grad[k, i];
						}
						else
						{
							outColorImg[i, j] = img[i, k];
							outGrayImg[i, j] = grad[i, k];
						}
					}
					k++;
					j++;
				}
			}

			return new ImgPair(outColorImg, outGrayImg);
		}

		/// <summary>
		/// Picks up to count non-overlapping seams for enlarging. One greedy candidate starts at
		/// each index of the first column (or row) and at each step moves to the cheapest
		/// unreserved cell among straight, left and right, judged by raw gradient rather than
		/// cumulative cost. Accepted candidates reserve their cells so later ones cannot cross
		/// them, and only the cheapest count are kept.
		/// </summary>
		private SeamPair findBestSeams(RGBData[,] img, byte[,] grad, SeamDirection dir, int count)
		{
			int RN = img.GetLength(0), CN = img.GetLength(1);
			ArrayList seams = new ArrayList();
			bool btmtop = dir == SeamDirection.Horizontal;
			int cycles = btmtop ? RN : CN;
			bool[,] reservedMap = new bool[RN, CN];
			for (int d = 0; d < cycles; d++)
			{
				Seam tmp = new Seam(btmtop ? CN : RN, dir);
				// Earlier accepted seams start at smaller indexes, so this first cell is never
				// reserved.
				tmp.SeamArray[0] = d;
				tmp.SeamValue = btmtop ? grad[d, 0] : grad[0, d];
				bool reserved = false;
				for(int c=1;c<tmp.SeamArray.Length;c++)
				{
					int left, right, prev=tmp.SeamArray[c-1];
					int valP = btmtop?grad[prev,c]:grad[c,prev];
					bool lok=prev>0;
					bool rok=prev<cycles-1;
					if (lok)
					{
						left = tmp.SeamArray[c - 1] - 1;
						if (!(btmtop?reservedMap[left,c]:reservedMap[c, left]))
						{
							int valL=btmtop?grad[left,c]:grad[c,left];
							// A neighbor also takes over when the current choice is reserved, even
							// at higher cost, which lets the walk step around an earlier seam.
							if (valL < valP || (btmtop ? reservedMap[prev, c] : reservedMap[c, prev]))
							{
								prev = left;
								valP = valL;
							}
						}
					}
					if(rok)
					{                       
						right = tmp.SeamArray[c - 1] + 1;
						if (!(btmtop ? reservedMap[right, c] : reservedMap[c, right]))
						{
							int valR = btmtop ? grad[right, c] : grad[c, right];
							if (valR < valP || (btmtop ? reservedMap[prev, c] : reservedMap[c, prev]))
							{
								prev = right;
								valP = valR;
							}
						}
					}
					// If every reachable cell is reserved, the candidate is dropped and reserves
					// nothing.
					if (btmtop ? reservedMap[prev, c] : reservedMap[c, prev])
					{
						reserved = true;
						break;
					}
					tmp.SeamArray[c] = prev;
					tmp.SeamValue += valP;
				}
				if (!reserved)
				{
					seams.Add(tmp);
					for (int i = 0; i < tmp.SeamArray.Length; i++)
						if (btmtop)
							reservedMap[tmp.SeamArray[i], i] = true;
						else
							reservedMap[i, tmp.SeamArray[i]] = true;
				}
			}

			
			// ArrayList.Sort uses Seam.CompareTo, so the cheapest seams come first.
			seams.Sort();

			Seam[] outSeams = new Seam[Math.Min(count, seams.Count)];
			int j = 0;
			foreach (Seam seam in seams)
			{
				outSeams[j++] = seam;
				if (j >= outSeams.Length)
					break;
			}


			// The map is rebuilt from the kept seams only, because includeSeamsToImg duplicates
			// every marked cell and dropped candidates must leave no marks.
			reservedMap = new bool[RN, CN];
			for (j = 0; j < outSeams.Length; j++)
				for (int i = 0; i < outSeams[j].SeamArray.Length; i++)
					if (btmtop)
						reservedMap[outSeams[j].SeamArray[i], i] = true;
					else
						reservedMap[i, outSeams[j].SeamArray[i]] = true;

			return new SeamPair(outSeams, reservedMap);
		}

		/// <summary>
		/// Duplicates every reserved cell. Walking each line across the seams, a marked source cell
		/// is written twice: first as the average of itself and a neighbor (the previous cell, or
		/// the next one at index 0), then as itself. Seams never share a cell and each has one cell
		/// per line, so every line grows by exactly seams.Length.
		/// </summary>
		private ImgPair includeSeamsToImg(SeamPair s, RGBData[,] img, byte[,] grad, SeamDirection dir)
		{
			int R = img.GetLength(0), C = img.GetLength(1);
			Seam[] seams = s.Seams;
			bool[,] reservedMap = s.Reserved;
			int nR = dir == SeamDirection.Horizontal ? R + seams.Length : R;
			int nC = dir == SeamDirection.Horizontal ? C : C + seams.Length;
			RGBData[,] outColorImg = new RGBData[nR, nC];
			byte[,] outGrayImg = new byte[nR, nC];
			int M = dir == SeamDirection.Horizontal ? C : R;
			int N = dir == SeamDirection.Horizontal ? R : C;

			for (int i = 0; i < M; i++)
			{
				int k = 0;
				int j = 0;

				while (k < N)
				{
					if (dir == SeamDirection.Horizontal)
					{
						if (reservedMap[k, i])
						{
							int cur = k;
							int adj = k == 0 ? k + 1 : k - 1;
							// Integer averaging truncates: values 10 and 15 give 12.
							outColorImg[j, i].A = (byte)((img[cur, i].A + img[adj, i].A) / 2);
							outColorImg[j, i].R = (byte)((img[cur, i].R + img[adj, i].R) / 2);
							outColorImg[j, i].G = (byte)((img[cur, i].G + img[adj, i].G) / 2);
							outColorImg[j, i].B = (byte)((img[cur, i].B + img[adj, i].B) / 2);
							outGrayImg[j, i] = (byte)((grad[cur, i] + grad[adj, i]) / 2);
							j++;
						}
						outColorImg[j, i] = img[k, i];
						outGrayImg[j, i] = grad[k, i];
					}
					else
					{
						if (reservedMap[i, k])
						{
							int cur = k;
							int adj = k == 0 ? k + 1 : k - 1;
							outColorImg[i, j].A = (byte)((img[i, cur].A + img[i, adj].A) / 2);
							outColorImg[i, j].R = (byte)((img[i, cur].R + img[i, adj].R) / 2);
							outColorImg[i, j].G = (byte)((img[i, cur].G + img[i, adj].G) / 2);
							outColorImg[i, j].B = (byte)((img[i, cur].B + img[i, adj].B) / 2);
							outGrayImg[i, j] = (byte)((grad[i, cur] + grad[i, adj]) / 2);
							j++;
						}
						outColorImg[i, j] = img[i, k];
						outGrayImg[i, j] = grad[i, k];
					}
					k++;
					j++;
				}
			}
			return new ImgPair(outColorImg, outGrayImg);
		}

		/// <summary>
		/// Removes all reserved cells in one pass by skipping runs of marked cells along each line,
		/// so the chosen dimension shrinks by seams.Length.
		/// </summary>
		private ImgPair excludeSeamsFromImg(SeamPair s, SeamDirection dir, RGBData[,] img, byte[,] grad)
		{
			Seam[] seams = s.Seams;
			bool[,] reservedMap = s.Reserved;
			int R = img.GetLength(0), C = img.GetLength(1);
			int nR = dir == SeamDirection.Horizontal ? R - seams.Length : R;
			int nC = dir == SeamDirection.Horizontal ? C : C - seams.Length;
			RGBData[,] outColorImg = new RGBData[nR, nC];
			byte[,] outGrayImg = new byte[nR, nC];
			int N = dir == SeamDirection.Horizontal ? C : R;
			int M = dir == SeamDirection.Horizontal ? R : C;

			for (int i = 0; i < N; i++)
			{
				int k = 0;
				int j = 0;

				while (k < M)
				{
					if (dir == SeamDirection.Horizontal)
					{
						while (k < R)
						{
							if (reservedMap[k, i])
								k++;
							else
								break;
						}
						if (k >= R)
							continue;
						outColorImg[j, i] = img[k, i];
						outGrayImg[j, i] = grad[k, i];
					}
					else
					{
						while (k < C)
						{
							if (reservedMap[i, k])
								k++;
							else
								break;
						}
						if (k < C)
						{
							outColorImg[i, j] = img[i, k];
							outGrayImg[i, j] = grad[i, k];
						}
					}
					k++;
					j++;
				}
			}

			return new ImgPair(outColorImg, outGrayImg);
		}

		#endregion

		/// <summary>
		/// represent a sequence of pixel in row or column with a miminum total gradient value
		/// </summary>
		class Seam : IComparable<Seam>, IComparable
		{
			public SeamDirection direction;
			/// <summary>
			/// One entry per position along the seam: the row for each column of a horizontal seam,
			/// or the column for each row of a vertical one.
			/// </summary>
			public int[] seamArray;
			/// <summary>
			/// Total gradient cost: findBestSeam stores the cumulative table value at the start,
			/// and findBestSeams stores the sum of grad along the path.
			/// </summary>
			public float seamValue;

			public int[] SeamArray
			{
				get
				{
					return this.seamArray;
				}
			}
			public float SeamValue
			{
				get
				{
					return this.seamValue;
				}
				set
				{
					this.seamValue = value;
				}
			}
			public SeamDirection Direction
			{
				get
				{
					return this.direction;
				}
			}

			public Seam(int length, SeamDirection dir)
			{
				this.seamArray = new int[length];
				this.direction = dir;
			}

			#region IComparable<Seam> Members

			/// <summary>
			/// Orders seams by cost only, so sorting puts the cheapest first.
			/// </summary>
			public int CompareTo(Seam other)
			{
				return SeamValue.CompareTo(other.SeamValue);
			}

			#endregion

			#region IComparable Members

			/// <summary>
			/// Used by ArrayList.Sort; any argument that is not a Seam, null included, throws.
			/// </summary>
			public int CompareTo(object obj)
			{
				if (obj is Seam)
					return CompareTo((Seam)obj);
				throw new Exception("The method or operation is not implemented.");
			}

			#endregion
		}

		/// <summary>
		/// Color pixels and their gradient values as equal-sized arrays, moved together so removals
		/// and insertions keep them aligned.
		/// </summary>
		struct ImgPair
		{
			public RGBData[,] ColorData;
			public byte[,] GrayData;

			public ImgPair(RGBData[,] color, byte[,] gray)
			{
				this.ColorData = color;
				this.GrayData = gray;
			}
		}

		/// <summary>
		/// Reserved has the image's size and marks the cells of Seams; includeSeamsToImg uses Seams
		/// only for its count.
		/// </summary>
		struct SeamPair
		{
			public Seam[] Seams;
			public bool[,] Reserved;

			public SeamPair(Seam[] seams, bool[,] reserved)
			{
				this.Seams = seams;
				this.Reserved = reserved;
			}
		}

		/// <summary>
		/// A start index paired with its cumulative cost; sorting compares Value only.
		/// </summary>
		struct IntPair : IComparable<IntPair>
		{
			public int Index;
			public int Value;

			public IntPair(int index, int value)
			{
				this.Index = index;
				this.Value = value;
			}

			#region IComparable<IntPair> Members

			public int CompareTo(IntPair other)
			{
				return Value.CompareTo(other.Value);
			}

			#endregion
		}

		/// <summary>
		/// Horizontal seams cross the columns and remove or add a row; vertical seams cross the
		/// rows and remove or add a column.
		/// </summary>
		enum SeamDirection
		{
			Horizontal = 0,
			Vertical = 1
		}
	}
}
