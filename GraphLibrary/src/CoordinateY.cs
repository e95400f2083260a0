/*
 * Vertical axis whose adjustScale sets the two label margins in three passes. The first makes room
 * for labelSize before the origin tick, the second for half the first tick label's height at the
 * start, and the third for the last label's full height past the end. The scale is recalculated
 * after each pass, so later positions use it.
 */
using System;
using System.Drawing;

namespace GraphLibrary
{
	public class CoordinateY : Coordinate
	{
	    public CoordinateY() : base()
        {
            myFontCount = 3;
        }

        public override void adjustScale(int labelSize)
        {
			if (max == min)
            {
				return;
            }
			// Margins are zeroed first, so results from earlier runs do not add up.
			adjustGraphAreaForLabel0 = 0;
			adjustGraphAreaForLabel1 = 0;
			calcScale();

			int tickPosition = ToCoordinate( Origin.Value );
			if (tickPosition - labelSize < StartPosition)
			{
				adjustGraphAreaForLabel0 = (StartPosition - (tickPosition - labelSize)) + 1;
			}
			calcScale();

			//最初のY軸
			var firstValue = graduationMin * myGraduationKeta;
			tickPosition = ToCoordinate(firstValue);
			var firstLabelSize = chartControl.ChartGraphics.MeasureString(firstValue.ToString(), Font);
			if (tickPosition - firstLabelSize.Height / 2f < StartPosition)
			{
				adjustGraphAreaForLabel0 = StartPosition - (tickPosition - (int)firstLabelSize.Height / 2);
			}
			calcScale();


			//最後のY軸
			var lastValue = graduationMax * myGraduationKeta;
			tickPosition = ToCoordinate(lastValue);
			var lastLabelSize = chartControl.ChartGraphics.MeasureString(lastValue.ToString(), Font);
			if (tickPosition + lastLabelSize.Height > EndPosition)
			{
				adjustGraphAreaForLabel1 = tickPosition + (int)lastLabelSize.Height - EndPosition;
			}
			calcScale();

        }
    }
}
