using System;
using System.Drawing;

namespace GraphLibrary
{
	/// <summary>
	/// Horizontal axis. myFontCount 5 gives each tick room for about five characters.
	/// </summary>
	public class CoordinateX : Coordinate
	{
	    public CoordinateX() : base()
        {
            myFontCount = 5;
        }

        /// <summary>
        /// Tries 0, 30, 45 and 90 degrees in turn and keeps the first rotation whose bounding width
        /// fits 70% of the per-tick space. 90 degrees is accepted regardless. LabelMaxSize is
        /// replaced by the rotated bounds. A gradCnt of 0 (no label) counts as 1.
        /// </summary>
        protected override void CalcRotatedLabelSize(int gradCnt)
        {
            //caluculating scale and max label size
            //label size
            const Double labelSpace = 0.7;
            var nextLabelRoomSize = this.Length / Math.Max(gradCnt, 1) * labelSpace;
            var angleList = new double[] { 0.0, Math.PI / 6.0, Math.PI / 4.0, Math.PI / 2.0 };

            for (int i = 0; i < angleList.Length; i++)
            {
                var rotateSize = this.LabelMaxSize.Width * Math.Cos(angleList[i]) +
                    this.LabelMaxSize.Height * Math.Sin(angleList[i]);
                if (rotateSize > nextLabelRoomSize && i < angleList.Length - 1)
                    continue;
 
                myGraduationLabelAngle = angleList[i];
                this.labelMaxSize.Height =
                    (int)Math.Ceiling(this.LabelMaxSize.Width * Math.Sin(angleList[i]) +
                    this.LabelMaxSize.Height * Math.Cos(angleList[i]));
                this.labelMaxSize.Width = (int)rotateSize;
                break;
            }
        }

        /// <summary>
        /// Shrinks the usable length so the origin label and the last tick label fit inside
        /// StartPosition..EndPosition. Each reserve changes the scale, so calcScale runs after
        /// every step.
        /// </summary>
        public override void adjustScale(int labelSize)
        {
			if (max == min)
            {
				return;
            }
			adjustGraphAreaForLabel0 = 0;
			adjustGraphAreaForLabel1 = 0;
			calcScale();

			int tickPosition = ToCoordinate( Origin.Value );
			if (tickPosition + adjustGraphAreaForLabel0 - labelSize < StartPosition)
			{
				adjustGraphAreaForLabel0 = (labelSize - (tickPosition - this.StartPosition)) + 1;
			}
			calcScale();


			var lastValue = graduationMax * myGraduationKeta;

			tickPosition = ToCoordinate( lastValue );
			var lastLabelSize = chartControl.ChartGraphics.MeasureString(lastValue.ToString(), this.Font);
			if (tickPosition - adjustGraphAreaForLabel1 + lastLabelSize.Width > EndPosition + adjustGraphAreaForLabel1)
			{
				adjustGraphAreaForLabel1 = tickPosition + (int)lastLabelSize.Width - (EndPosition + adjustGraphAreaForLabel1);
			}
			calcScale();

        }
    }
}
