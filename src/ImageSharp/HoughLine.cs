using ImageSharp.Detections.HoughTransforms;
using ImageSharp.Maths;
using System;
using System.Drawing;

namespace ImageSharp
{
    /// <summary>
    /// Class for storing information about line
    /// </summary>
    /// <remarks>Class is used in Hough line's transformation calculations.</remarks>
    /// 
    internal class HoughLine
    {
        public Line Line;

        // Accuval and PxCount are fuzzy parameters (they are not well defined)
        // they are only estimations! Be careful!
        public double Accuval; // a measure of the existance of the line pixels
        public double PxCount; // the estimated number of pixels in the line
        public double LineLength; // the line length (or squared radius if its circle)

        public double NormedAccuval
        {
            get
            {
                // For example, 200*50/100 = 100. A zero LineLength gives 0 instead of a division.
                return ( LineLength != 0 ) ? Accuval * PxCount / LineLength : 0;
            }
        }

        #region Constructors
        public HoughLine()
        { }

        public HoughLine( Line line, double accuval, double pxCount, double lineLength )
        {
            this.Line = line;
            this.Accuval = accuval;
            this.PxCount = pxCount;
            this.LineLength = lineLength;
        }
        #endregion

    }
    /// <summary>
    /// Class for storing information about line
    /// </summary>
    /// <remarks>Class is used in Hough line's transformation calculations and in some Line structured images</remarks>
    /// 
    internal class Line
    {
        /// <summary>
        /// Gets position of line's start
        /// </summary>
        /// <remarks>
        /// <para><note>This information is not important for Hough Line Transformation - it is here
        /// for information obtained from images containing Lines,
        /// like 'thinning' or 'skeletonization' )</note></para>
        /// </remarks>
        public Point StartPoint = new Point();

        /// <summary>
        /// Gets position of line's end
        /// </summary>
        /// <remarks>
        /// <para><note>This information is not important for Hough Line Transformation - it is here
        /// for information obtained from images containing Lines,
        /// like 'thinning' or 'skeletonization' )</note></para>
        /// </remarks>
        public Point EndPoint = new Point();

        /// <summary>
        /// Line's angle
        /// </summary>
        public double Angle = -1;

        /// <summary>
        /// Line's radius
        /// </summary>
        /// <remarks><note>Radius is a distance from the center of the coordinate system to the line</note></remarks>
        public double Radius;

        /// <summary>
        /// Line's length
        /// </summary>
        /// <remarks>
        /// <para><note>This information is not important for Hough Line Transformation - it is here
        /// for information obtained from images containing Lines,
        /// like 'thinning' or 'skeletonization' )</note></para>
        /// </remarks>
        public double Length
        {
            get
            {
                // Point.IsEmpty is true at (0,0), so a segment touching the origin reports 0.
                // (0,0)-(3,4) gives 0, while (1,1)-(4,5) gives 5.
                if ( ( !( this.StartPoint.IsEmpty ) ) && ( !( this.EndPoint.IsEmpty ) ) )
                {
                    int dx, dy;
                    dx = this.EndPoint.X - this.StartPoint.X;
                    dy = this.EndPoint.Y - this.StartPoint.Y;
                    return Math.Sqrt( ( dx * dx ) + ( dy * dy ) );
                }
                else
                    return 0;
            }
        }

        #region Constructors
        public Line() { }

        public Line( Point start, Point end )
        {
            this.StartPoint = start;
            this.EndPoint = end;
        }

        public Line( double angle, double radius )
        {
            this.Angle = angle;
            this.Radius = radius;
        }

        public Line( double angle, double radius, Point start, Point end )
        {
            this.StartPoint = start;
            this.EndPoint = end;
            this.Angle = angle;
            this.Radius = radius;
        }

        #endregion

        /// <summary>
        /// Builds the normal form x*cos(angle) + y*sin(angle) = radius, with angle folded into [0,
        /// π].
        /// </summary>
        public static Line FromPoints( Point start, Point end )
        {
            // The segment direction is turned by π/2. Atan2 gives -π..π, so this is -π/2..3π/2
            // before folding.
            double ang = ( Math.PI / 2 ) + Math.Atan2( end.Y - start.Y, end.X - start.X );
            if ( ang < 0 )
                ang = Math.PI + ang;
            if ( ang > Math.PI )
                ang -= Math.PI;

            // Radius can be negative. (3,0)-(3,10) gets angle π and radius -3, while (0,5)-(10,5)
            // gets angle π/2 and radius 5.
            double rad = start.X * Math.Cos( ang ) + start.Y * Math.Sin( ang );

            return new Line( ang, rad, start, end );

        }
    }
}
