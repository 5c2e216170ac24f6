/*
 * Calibrates a camera by the Direct Linear Transformation: at least six pairs of known world
 * points and their image coordinates, read from a calibration XML document or passed in as an
 * array, form a linear system whose solution is the 11 coefficients in L. Each constructor sets
 * imgWidth, fills pointsCalib and then calls calibrate, which must run before either transform
 * because both read L. WorldToImageCoords projects a 3D point with those coefficients, and
 * ImageToRailLayerCoords inverts the projection for points on the plane Z = 0. Control-point image
 * coordinates are taken to be at the 640-pixel reference width, and both transforms rescale
 * between that width and imgWidth. calibrate also derives inner orientation, correction terms,
 * camera position, a rotation matrix and three angles into fields.
 */
using System;
using System.Xml;
using System.Collections;
using ImageSharp.Maths;

namespace ImageSharp.Camera
{
	/// <summary>
	/// Camera calibration: Direct Linear Transformation.
	/// </summary>
	internal class Calibration
	{
        /// <summary>
        /// Reference width that the control points' image coordinates are expressed in; calibrate
        /// works only in this space.
        /// </summary>
        private double fixedWidth = 640d;
        /// <summary>
        /// Width of the images the transforms are used on; the ratio to fixedWidth converts between
        /// the two, so 1280 gives a factor of 2 and 320 a factor of 0.5.
        /// </summary>
        private double imgWidth = 640d;

		/// <summary>
		/// Set from the unit attribute of the XML; when that attribute is absent, or the points
		/// come from the array constructor, it keeps its default value.
		/// </summary>
		private MeasureUnit measureUnit;					// Messeinheit
        /// <summary>
        /// Holds PassPoint objects, each pairing an image point with a world point; calibrate reads
        /// nothing else.
        /// </summary>
        private ArrayList pointsCalib = new ArrayList();	// Matrix mit Paßpunkten
		// Werte der Kalibrierungsmatrix
		private double[] L;
		// Innere Orientierung
		private double x0;
		private double y0;
		private double fx;
		private double fy;
		private double f;
		// Korrekturwerte
		private double s;
		/// <summary>
		/// The sign of m, computed from −det in calibrate, decides the sign used when phi is
		/// derived.
		/// </summary>
		private double m;
		// Äußere Orientierung
		private double Xw0;
		private double Yw0;
		private double Zw0;
		/// <summary>
		/// Rotation matrix; calibrate fills column 2 first, because columns 0 and 1 are computed
		/// from it.
		/// </summary>
		private double[,] R = new double[3, 3];
		private double omega;
		private double phi;
		private double kappa;

		// Xml-Tags
		string XmlCalibElemRoot = "ImageSharpCalibration";
		/// <summary>
		/// Expected nesting: ImageSharpCalibration &gt; measureData &gt; calibrations &gt;
		/// calibration &gt; calibData (with attribute unit) &gt; point, where each point has a
		/// world child with x, y, z and an img child with x, y.
		/// </summary>
		string XmlCalibElemMeasureData = "measureData";
		string XmlCalibElemCalibrations = "calibrations";
		string XmlCalibElemCalibration = "calibration";
		string XmlCalibElemCalibData = "calibData";
        string XmlCalibAttribCalibDataUnit = "unit";
		string XmlCalibElemPoint = "point";
		string XmlCalibElemPointWorld = "world";
		string XmlCalibElemPointImg = "img";
		string XmlCalibAttribPointX = "x";
		string XmlCalibAttribPointY = "y";
		string XmlCalibAttribPointZ = "z";


		/// <summary>
		/// Initialisierung des Kalibrierungsobjekts.
		/// </summary>
		public Calibration(string xmlFile, double imgWidth)
		{
            this.imgWidth = imgWidth;
			// XML-Kalibrierungsdatei auslesen
			XmlDocument xmlDoc = new XmlDocument();
			// Any failure while loading, such as a missing file or malformed XML, is replaced by
			// an Exception with this message.
			try
			{
                xmlDoc.Load(xmlFile);
			}
			catch (Exception)
			{
				throw new Exception("Kalibrierungs-Datei konnte nicht geladen werden.");
			}
			// Parsing throws if the structure or any point is incomplete, so calibrate is reached
			// only with at least six complete pairs.
			readCalibFromXmlDocument(xmlDoc);
			// Kalibrierungswerte berechnen
			calibrate();
		}
        /// <summary>
        /// Same path as the file constructor, but for an already loaded document; parse errors
        /// propagate unchanged.
        /// </summary>
        public Calibration(XmlDocument doc, double imgWidth)
        {
            this.imgWidth = imgWidth;
            readCalibFromXmlDocument(doc);
            calibrate();
        }
		/// <summary>
		/// Initialisierung des Kalibrierungsobjekts.
		/// </summary>
		public Calibration(PassPoint[] pointPairs, double imgWidth)
		{
            this.imgWidth = imgWidth;
			// Six pairs give 12 equations for the 11 unknowns; unlike the XML path, world
			// coordinates given here are not multiplied by a unit scale.
			if (pointPairs.Length < 6)
			{
				throw new Exception("Für die Kalibrierung werden mindestens 6 Punkte-Paare benötigt.");				
			}
			foreach(PassPoint pointPair in pointPairs)
			{
				pointsCalib.Add(new PassPoint(pointPair));
			}
			calibrate();
		}

		/// <summary>
		/// Transformation Weltkoordinaten -> Bildkoordinaten.
		/// </summary>
		public Point2D WorldToImageCoords(Point3D p) 
		{
			// p = [x, y, z] -> p' = [sx, sy, s] by p'*K
			Point2D p_ = new Point2D();			
			// Both coordinates share the denominator L[8]X + L[9]Y + L[10]Z + 1, and a zero
			// denominator gives infinity or NaN. Example: with L[0] = 2, L[3] = 5 and every other
			// coefficient 0, world X = 3 gives x = (6 + 5) / 1 = 11, which stays 11 when imgWidth
			// is 640.
			p_.X = (L[0] * p.X + L[1] * p.Y + L[2] * p.Z + L[3]) / (L[8] * p.X + L[9] * p.Y + L[10] * p.Z + 1);
			p_.Y = (L[4] * p.X + L[5] * p.Y + L[6] * p.Z + L[7]) / (L[8] * p.X + L[9] * p.Y + L[10] * p.Z + 1);

            // Normieren auf unterschiedliche Größe
            double scale = imgWidth / fixedWidth;
            // y is scaled by the width ratio as well, so both axes change by the same factor.
            p_.X *= scale;
            p_.Y *= scale;
			return p_;
		}

		/// <summary>
		/// Transformation Bildkoordinaten -> Modellkordinaten.
		/// Da alle Weltpunkte in dieser Arbeit immer die Z-Koordinate = 0 haben,
		/// wird dadurch ein beliebiger Ebenen-Schnitt mit einem von dieser Ebene
		/// unterschiedlichen Schnittbild ermöglicht.
		/// </summary>
		public Point3D ImageToRailLayerCoords(Point2D p)
		{
            // Normieren auf 640x480
            double scale = fixedWidth / imgWidth;
            // Brings the input back to the 640 reference, the inverse of the scaling in
            // WorldToImageCoords.
            Point2D p_ = new Point2D(p);
            p_.X *= scale;
            p_.Y *= scale;

			// With Z fixed at 0, u = (L0 X + L1 Y + L3) / (L8 X + L9 Y + 1) rearranges to (L0 − u
			// L8) X + (L1 − u L9) Y = u − L3, and v gives the same form with L4, L5 and L7; lin
			// and rechts hold these two equations.
			Point3D pModelLayer = new Point3D();			
			// Linearkombination DLT-Matrix
			double[,] lin = new double[,] 
			{
				{ L[0] - p_.X * L[8],  L[1] - p_.X * L[9] },
				{ L[4] - p_.Y * L[8],  L[5] - p_.Y * L[9] }
			};
			double[] rechts = new double[] 
			{
				p_.X - L[3],
				p_.Y - L[7]
			};
			// Two equations in two unknowns; the solution is the world X and Y on the Z = 0 plane.
			double[] erg = MathCalc.SolveLinEqnSystem(lin, rechts);
			
			pModelLayer.X = erg[0];
			pModelLayer.Y = erg[1];
			// Z is 0 by construction, not solved.
			pModelLayer.Z = 0;
			return pModelLayer;
		}

		/// <summary>
		/// Auslesen des Xml-Documents
		/// </summary>
		private void readCalibFromXmlDocument(XmlDocument xmlDoc)
		{
			// Cleared so that reading a document never mixes in points from an earlier read.
			pointsCalib.Clear();
			// Only the first element found at each level is used: root, measureData, calibrations,
			// calibration and calibData. GetElementsByTagName also matches deeper descendants, not
			// just direct children.
			XmlNodeList nodesCalibRoot = xmlDoc.GetElementsByTagName(XmlCalibElemRoot);
			if (nodesCalibRoot.Count > 0) // Root-Element gefunden?
			{
				XmlNodeList nodesMeasurements = (nodesCalibRoot[0] as XmlElement).GetElementsByTagName(XmlCalibElemMeasureData);
				if (nodesMeasurements.Count > 0) // Messelement
				{
					XmlNodeList nodesCalibrations = (nodesMeasurements[0] as XmlElement).GetElementsByTagName(XmlCalibElemCalibrations);
					if (nodesCalibrations.Count > 0) // Kalibrierungselement
					{
						XmlNodeList nodesCalibration = (nodesCalibrations[0] as XmlElement).GetElementsByTagName(XmlCalibElemCalibration);
						if (nodesCalibration.Count > 0) // wenigstens eine Kalibrierung
						{
							XmlNodeList nodesCalibData = (nodesCalibration[0] as XmlElement).GetElementsByTagName(XmlCalibElemCalibData);
							if (nodesCalibData.Count > 0) // Kalibrierdaten, d.H. Messeinheit und ein Punkt vorhanden
							{
								XmlElement elCalibData = nodesCalibData[0] as XmlElement;
								// Messeinheit 
                                XmlAttribute elUnit = elCalibData.GetAttributeNode(XmlCalibAttribCalibDataUnit);
								if (elUnit != null) 
								{
									// The unit is stored as the integer value of the enum;
									// int.Parse throws on any other text.
									measureUnit = (MeasureUnit)int.Parse(elUnit.Value);
								}
								// Scaling der Eingabewerte
								double scale = MeasureScales.Scale(measureUnit);
								// alle Punkte auslesen, die mit den XML-Tags für eine Paßpunktkoordinate
								// im Weltkoordintensystem bzw im Bildkoordintensystem übereinstimmen
								XmlNodeList nodesCalibPoints = elCalibData.GetElementsByTagName(XmlCalibElemPoint);
								// World coordinates are multiplied by the unit's scale, while
								// image coordinates are stored as read.
								foreach (XmlElement elCalibData_Point in nodesCalibPoints) 
								{
									// Each point needs a world child and an img child; only the
									// first of each is used, and a missing one aborts the whole
									// read.
									XmlNodeList nodesCalibPoints_World = elCalibData_Point.GetElementsByTagName(XmlCalibElemPointWorld);
									XmlNodeList nodesCalibPoints_Img = elCalibData_Point.GetElementsByTagName(XmlCalibElemPointImg);

									if (nodesCalibPoints_World.Count == 0) 
									{
										throw new Exception("Zu einem Kalibrierungs-Punkt sind keine Weltkoordination angegeben.");
									}
									if (nodesCalibPoints_Img.Count == 0) 
									{
										throw new Exception("Zu einem Kalibrierungs-Punkt sind keine Bildkoordination angegeben.");
									}

									XmlElement elCalibData_Point_World = nodesCalibPoints_World[0] as XmlElement;
									XmlElement elCalibData_Point_Img = nodesCalibPoints_Img[0] as XmlElement;

									// Attribute der X,Y und Z-Koordinaten phys.Welt-Koord.
									XmlAttribute attribWorld_X = elCalibData_Point_World.GetAttributeNode(XmlCalibAttribPointX);
									XmlAttribute attribWorld_Y = elCalibData_Point_World.GetAttributeNode(XmlCalibAttribPointY);
									XmlAttribute attribWorld_Z = elCalibData_Point_World.GetAttributeNode(XmlCalibAttribPointZ);
									// Attribute der X,Y und Z-Koordinaten im Pixel-Koord.
									XmlAttribute attribImg_X = elCalibData_Point_Img.GetAttributeNode(XmlCalibAttribPointX);
									XmlAttribute attribImg_Y = elCalibData_Point_Img.GetAttributeNode(XmlCalibAttribPointY);

									if (attribWorld_X == null) 
									{
										throw new Exception("Zu einem Kalibrierungs-Punkt im Weltkoordinatensystem ist keine x-Koordinate angegeben.");
									}
									if (attribWorld_Y == null) 
									{
										throw new Exception("Zu einem Kalibrierungs-Punkt im Weltkoordinatensystem ist keine y-Koordinate angegeben.");
									}
									if (attribWorld_Z == null) 
									{
										throw new Exception("Zu einem Kalibrierungs-Punkt im Weltkoordinatensystem ist keine z-Koordinate angegeben.");
									}
									if (attribImg_X == null) 
									{
										throw new Exception("Zu einem Kalibrierungs-Punkt im Bildkoordinatensystem ist keine x-Koordinate angegeben.");
									}
									if (attribImg_Y == null) 
									{
										throw new Exception("Zu einem Kalibrierungs-Punkt im Bildkoordinatensystem ist keine y-Koordinate angegeben.");
									}

									// Attribut-Werte
									double pointWorldX = MathCalc.ParseDouble(attribWorld_X.Value);
									double pointWorldY = MathCalc.ParseDouble(attribWorld_Y.Value);
									double pointWorldZ = MathCalc.ParseDouble(attribWorld_Z.Value);
									double pointImgX = MathCalc.ParseDouble(attribImg_X.Value);
									double pointImgY = MathCalc.ParseDouble(attribImg_Y.Value);

									// A NaN from MathCalc.ParseDouble in any of the five values is
									// treated as a failed conversion.
									if (double.IsNaN(pointWorldX) || double.IsNaN(pointWorldY) ||
										double.IsNaN(pointWorldZ) || double.IsNaN(pointImgX) || double.IsNaN(pointImgY)) 
									{
										throw new Exception("Eine ausgelesene Punktkoordinate konnte nicht in double umgewandelt werden.");
									}

									pointsCalib.Add(
										new PassPoint(
											new Point2D(pointImgX, pointImgY), 
											new Point3D(pointWorldX * scale, pointWorldY * scale, pointWorldZ * scale)));								
								}

								// Checked after all points are read, so a document with fewer than
								// six points fails here rather than inside calibrate.
								if (pointsCalib.Count < 6) 
								{
									throw new Exception("Für die Kalibrierung werden mindestens 6 Punkte-Paare benötigt.");
								}
							}
							else 
							{									
								throw new Exception("Kalibrierung konnte nicht gelesen werden (kein Daten-Element innerhalb einer Kalibrierung)");
							}
						}
						else 
						{
							throw new Exception("Kalibrierung konnte nicht gelesen werden (keine Kalibrierung gefunden)");
						}
					}
					else 
					{
						throw new Exception("Kalibrierung konnte nicht gelesen werden (kein gültiges Kalibrierungen-Element)");
					}
				}
				else 
				{
					throw new Exception("Kalibrierung konnte nicht gelesen werden (kein gültiges Messdatenelement)");
				}
			}
			else 
			{
				throw new Exception("Kalibrierung konnte nicht gelesen werden (kein gültiges Wurzelelement)");
			}
		}		

		/// <summary>
		/// Der Kern des Programms. Kalibriert mithilfe von bekannten Weltpunkten
		/// und ihren Koordinaten in einem Bildkoordinatensystem die Kameraposition.
		/// Arbeitet mit normalisierten Bildkoordinaten (-> Festlege normalisierte Größe [640x480])
		/// </summary>
		private void calibrate()
		{
			// Berechnung der Kalibrierungs-Matrix aus der Linearkombination [der Paßpunkte L1*x, L2*y ...]
			double[,] lin = new double[2 * pointsCalib.Count, 11];
			// Each pair adds two rows, giving 2n rows and 11 columns; columns 4–7 of an x row and
			// 0–3 of a y row stay 0 from array initialization.
			double[] res = new double[2 * pointsCalib.Count];
			int count = 0;
			// Example: world (1, 2, 0) with image (10, 20) gives the x row [1, 2, 0, 1, 0, 0, 0,
			// 0, −10, −20, 0] with right side 10, and the y row [0, 0, 0, 0, 1, 2, 0, 1, −20, −40,
			// 0] with right side 20.
			foreach (PassPoint pair in pointsCalib)
			{				
				// x-Komponente
				lin[count, 0] = pair.PointWorld.X;
				lin[count, 1] = pair.PointWorld.Y;
				lin[count, 2] = pair.PointWorld.Z;
				lin[count, 3] = 1;
				lin[count, 8] = -pair.PointImg.X * pair.PointWorld.X;
				lin[count, 9] = -pair.PointImg.X * pair.PointWorld.Y;
				lin[count, 10] = -pair.PointImg.X * pair.PointWorld.Z;
				// y-Komponente
				lin[count + 1, 4] = pair.PointWorld.X;
				lin[count + 1, 5] = pair.PointWorld.Y;
				lin[count + 1, 6] = pair.PointWorld.Z;
				lin[count + 1, 7] = 1;
				lin[count + 1, 8] = -pair.PointImg.Y * pair.PointWorld.X;
				lin[count + 1, 9] = -pair.PointImg.Y * pair.PointWorld.Y;
				lin[count + 1, 10] = -pair.PointImg.Y * pair.PointWorld.Z;

				// Rechter Vektor
				res[count] = pair.PointImg.X;
				res[count + 1] = pair.PointImg.Y;
				// Steps by two so the next pair writes into the next two rows.
				count += 2;
			}
			// Koeffizienten
			L = MathCalc.SolveLinEqnSystem(lin, res);

			// Bestimmung von x0, y0, fx', fy', f' und einigen Korrekturwerten
			double tw = L[8] * L[8] + L[9] * L[9] + L[10] * L[10];	// Hilfsterm tw
			// tw is the squared length of (L[8], L[9], L[10]), and tw_ is that length; the
			// orientation values below are normalized by one or the other.
			double tw_ = Math.Sqrt(tw);	// Hilfsterm tw'
			// Hilfsterme ptz
			double p = L[0] * L[8] + L[1] * L[9] + L[2] * L[10];
			double q = L[4] * L[8] + L[5] * L[9] + L[6] * L[10];
			double r = L[0] * L[4] + L[1] * L[5] + L[2] * L[6];
			// This local s shadows the field s; inside calibrate a plain s means this sum of
			// squares, and the field is written only through this.s.
			double s = L[0] * L[0] + L[1] * L[1] + L[2] * L[2];
			double t = L[4] * L[4] + L[5] * L[5] + L[6] * L[6];
			// Korrekturen
			double[,] M = new double[,] 
			{
				{ L[0], L[1], L[2] } ,
				{ L[4], L[5], L[6] } ,
				{ L[8], L[9], L[10] }
			};
			// det is the determinant of M by the rule of Sarrus; K is M's inverse built from the
			// adjugate divided by det, so det = 0 makes the entries of K infinite or NaN.
			double det = M[0, 0] * M[1, 1] * M[2, 2] +			
				M[0, 1] * M[1, 2] * M[2, 0] +
				M[0, 2] * M[1, 0] * M[2, 1] - M[0, 0] * M[1, 2] * M[2, 1] -
				M[0, 1] * M[1, 0] * M[2, 2] - M[0, 2] * M[1, 1] * M[2, 0];
			double[,] K = new double[,] 
			{
				{
					(M[1, 1] * M[2, 2] - M[1, 2] * M[2, 1]) / det,
					(M[0, 2] * M[2, 1] - M[0, 1] * M[2, 2]) / det,
					(M[0, 1] * M[1, 2] - M[0, 2] * M[1, 1]) / det
				},
				{
					(M[1, 2] * M[2, 0] - M[1, 0] * M[2, 2]) / det,
					(M[0, 0] * M[2, 2] - M[0, 2] * M[2, 0]) / det,
					(M[0, 2] * M[1, 0] - M[0, 0] * M[1, 2]) / det,
				},
				{
					(M[1, 0] * M[2, 1] - M[1, 1] * M[2, 0]) / det,
					(M[0, 1] * M[2, 0] - M[0, 0] * M[2, 1]) / det,
					(M[0, 0] * M[1, 1] - M[0, 1] * M[1, 0]) / det
				}
			};
			// Innere Orientierung
			this.x0 = p / tw;
			this.y0 = q / tw;
			// fx and fy become NaN when the value under the square root is negative.
			this.fx = Math.Sqrt(s / tw - x0 * x0);
			this.fy = Math.Sqrt(t / tw - y0 * y0);
			// f is the mean of the two focal terms.
			this.f = (fx + fy) / 2;
			// Korrektur
			this.s = (r * tw - p * q) / (s * tw - p * p);
			this.m = (-det) / (tw_ * tw_ * tw_ * fx * fx);
			// Äußere Orientierung
			this.Xw0 = -L[3] * K[0, 0] - L[7] * K[0, 1] - K[0, 2];
			// Camera position is −K · (L[3], L[7], 1); Xw0, Yw0 and Zw0 are rows 0, 1 and 2 of
			// that product.
			this.Yw0 = -L[3] * K[1, 0] - L[7] * K[1, 1] - K[1, 2];
			this.Zw0 = -L[3] * K[2, 0] - L[7] * K[2, 1] - K[2, 2];

			// Column 2 comes first, since columns 0 and 1 combine it with x0, y0, fx and fy.
			R[0, 2] = L[8] / tw_;
			R[1, 2] = L[9] / tw_;
			R[2, 2] = L[10] / tw_;
			R[0, 0] = (x0 * R[0, 2] - L[0] / tw_) / fx;
			R[1, 0] = (x0 * R[1, 2] - L[1] / tw_) / fx;
			R[2, 0] = (x0 * R[2, 2] - L[2] / tw_) / fx;
			R[0, 1] = (y0 * R[0, 2] - L[4] / tw_) / fy;
			R[1, 1] = (y0 * R[1, 2] - L[5] / tw_) / fy;
			R[2, 1] = (y0 * R[2, 2] - L[6] / tw_) / fy;
			// RotationsWinkel
			this.omega = Math.Atan(-R[1, 2] / R[2, 2]);
			// phi flips the sign of R[0, 2] by the sign of m before Asin; omega and kappa use
			// Math.Atan of a ratio, which returns only angles in (−π/2, π/2).
			this.phi = Math.Asin(-Math.Sign(m) * R[0, 2]);
			this.kappa = Math.Atan(-R[0, 1] / R[0, 0]);			
		}

		/// <summary>
		/// Gibt die benutzte Messeinheit (Meter, cm, Zoll oder Fuß) zurück
		/// </summary>
		public MeasureUnit Unit 
		{
			// Reflects the unit read from the XML; the array constructor leaves it at its default
			// value.
			get { return measureUnit; }
		}

	}
}
