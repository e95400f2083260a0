/*
 * Maps data values on one chart axis to pixel positions and works out that axis's tick spacing and
 * label sizes. A caller sets the pixel span with SetArea and the data range with Min and Max, then
 * runs CalcGraduation. CalcGraduation rounds the range, picks a tick step, places the origin,
 * measures every label and computes the scale; subclasses then set rotation and end margins
 * through CalcRotatedLabelSize and adjustScale. ToCoordinate uses that scale and the label
 * margins. Most setters raise PropertyChanged when the value changes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.ComponentModel;

namespace GraphLibrary
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class Coordinate
	{
		protected Color myForeColor = Color.Black;
		protected Color myGraduationLineColor = Color.Gray;
		protected Color myAxisLineColor = Color.Black;
		protected string myTitle = "";
		protected Font myFont = null;
		protected double scale = Double.NaN;
        protected bool myDrawGraduationLine = false;
		protected Origin myOrigin = new Origin();
		protected bool bTypeInt = false;
		protected string[] myLabels = null;
		/// <summary>
		/// Pixel ends set by SetArea; Length uses their absolute difference, so they may come in
		/// either order.
		/// </summary>
		protected int startPosition;
		protected int endPosition;
		protected double min = 0.0;
		protected double max = 1.0;
        protected Size labelMaxSize = new Size(0, 0);
		protected bool useLabel = false;
		/// <summary>
		/// Tick indexes: tick values run from graduationMin * myGraduationKeta to graduationMax *
		/// myGraduationKeta in steps of pich indexes.
		/// </summary>
		protected int graduationMin = 0;
		protected int graduationMax = 1;
		protected double myGraduationKeta = 1.0;
		protected int pich = 1;
        protected double myGraduationLabelAngle = 0.0;
        protected GraphControl chartControl = null;
		/// <summary>
		/// Pixels held free for labels at the start and end of the axis; ToCoordinate shifts by the
		/// first and calcScale removes both from the usable length.
		/// </summary>
		protected int adjustGraphAreaForLabel0 = 0;
		protected int adjustGraphAreaForLabel1 = 0;
		/// <summary>
		/// Divisor in CalcGraduation's tick-count estimate; a larger value gives fewer ticks.
		/// </summary>
		protected int myFontCount = 1;

		public Coordinate()
		{
			chartControl = null;
		}

		public void SetChartControl(GraphControl chart)
		{
			chartControl = chart;
		}

		public Font Font 
		{
			set 
			{
                if (myFont == value)
                    return;

				myFont = value;
				Invalidate();
			}
			get
			{
				if (myFont != null)
				{
					return myFont;
				}
				else if (chartControl != null)
				{
					return chartControl.Font;
				}
                else
                    return null;
			}
		}

		/// <summary>
		/// The stored colour wins unless it is Color.Empty, then the control's ForeColor, then
		/// black; both line colours below follow the same rule.
		/// </summary>
		public Color ForeColor
		{
			set 
			{
				if (myForeColor == value)
					return;

				myForeColor = value;
				Invalidate();
			}
            get
            {
                if (!myForeColor.IsEmpty)
                {
                    return myForeColor;
                }
                else if (chartControl != null)
                {
                    return chartControl.ForeColor;
                }
                else
                    return Color.Black;
            }
		}

		public Color GraduationLineColor
		{
			set 
			{
				if (myGraduationLineColor == value)
					return;

				myGraduationLineColor = value;
				Invalidate();
			}
            get
            {
                if (!myGraduationLineColor.IsEmpty)
                {
                    return myGraduationLineColor;
                }
                else if (chartControl != null)
                {
                    return chartControl.ForeColor;
                }
                else
                    return Color.Black;
            }
		}

		public Color AxisLineColor
		{
			set 
			{
				if (myAxisLineColor == value)
					return;

				myAxisLineColor = value;
				Invalidate();
			}
            get
            {
                if (!myAxisLineColor.IsEmpty)
                {
                    return myAxisLineColor;
                }
                else if (chartControl != null)
                {
                    return chartControl.ForeColor;
                }
                else
                    return Color.Black;
            }
		}

        public bool DrawGraduationLine
        {
            set
            {
                if (myDrawGraduationLine == value)
                    return;

                myDrawGraduationLine = value;
                Invalidate();
            }
            get { return myDrawGraduationLine; }
        }

        [Browsable(false)]
        public int StartPosition
        {
            get { return startPosition; }
        }

        [Browsable(false)]
        public int EndPosition
        {
            get { return endPosition; }
        }

        [Browsable(false)]
        public int Length
        {
            get { return Math.Abs(startPosition - endPosition); }
        }

		public bool TypeInt 
		{
			set 
			{
				if (bTypeInt == value)
					return;

				bTypeInt = value;
				Invalidate();
			}
			get { return bTypeInt; }
		}
		[Browsable(false)]
		public double Scale 
		{
			// Each read runs calcScale, so ToCoordinate uses the current length, margins and
			// range.
			get 
			{
				if (Double.IsNaN(Double.NaN))
				{
					calcScale();
				}
				return scale;
			}
		}
		public Origin Origin 
		{
			set { myOrigin = value; }
			get { return myOrigin; }
		}
		public string Title 
		{
			set 
			{
				if (myTitle == value)
					return;

				myTitle = value;
				Invalidate();
			}
			get { return myTitle; }
        }
 
    
		/// <summary>
		/// A non-null array turns on label mode; assigning null leaves useLabel as it was, and only
		/// clear() turns it off.
		/// </summary>
		public string[] Labels
		{
			set 
			{
				myLabels = value; 
				if (value != null)
				{
					useLabel = true;
				}
				Invalidate();
			}
			get { return myLabels; }
		}
		/// <summary>
		/// Min and Max raise no event and recompute nothing; run CalcGraduation after setting them.
		/// </summary>
		[Browsable(false)]
		public double Min
		{
			set { min = value; }
			get { return min; }
		}
		[Browsable(false)]
		public double Max
		{
			set { max = value; }
			get { return max; }
		}
		[Browsable(false)]
        public Size LabelMaxSize
		{
			get { return labelMaxSize; }
		}
		[Browsable(false)]
		public bool UseLabel 
		{
			get {return useLabel; }
		}
		[Browsable(false)]
		public int GraduationMin 
		{
			get { return graduationMin; }
		}
		[Browsable(false)]
		public double GraduationMax
		{
			get { return graduationMax; }
		}
		[Browsable(false)]
		public int Pich 
		{
			get { return pich; }
		}
		[Browsable(false)]
		public double GraduationKeta 
		{
			get=>myGraduationKeta;
		}
	
		[Browsable(false)]
		public double GraduationLabelAngle
		{
			get { return myGraduationLabelAngle;}
		}

		public event EventHandler PropertyChanged;
		private void Invalidate()
		{
			if (PropertyChanged != null)
				PropertyChanged(this, EventArgs.Empty);
		}

		public bool hasPropertyChangedEvent()
		{
			if (PropertyChanged == null)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// With false the line is a 10-pixel tick starting at the origin's pixel; with true it
        /// spans the axis from min to max.
        /// </summary>
        public int CoordGraduationLineStart(bool gradLineType)
        {
            if (!gradLineType)
            {
                return ToCoordinate(Origin.Value);
            }
            else
                return ToCoordinate(min);
        }

        public int CoordGraduationLineEnd(bool gradLineType)
        {
            if (!gradLineType)
            {
                return ( ToCoordinate(Origin.Value) +10);
            }
            else
                return  ToCoordinate(max);
        }

        protected virtual void CalcRotatedLabelSize(int gradCnt)
		{
		}

		/// <summary>
		/// Example: min 0, scale 10, startPosition 50 and start margin 20 map pos 5 to 50 + 50 + 20
		/// = 120; the cast truncates toward zero.
		/// </summary>
		public int ToCoordinate(double pos)
		{
            return (int)((pos - min) * Scale) + startPosition + adjustGraphAreaForLabel0;
        }

		public void SetArea(int startPos, int endPos)
        {
			startPosition = startPos;
			endPosition = endPos;
        }

		public void clear()
		{
			adjustGraphAreaForLabel0 = 0;
			adjustGraphAreaForLabel1 = 0;
			graduationMin = 0;
			graduationMax = 0;
			labelMaxSize.Width = 0;
			labelMaxSize.Height = 0;
            scale = 1.0;
            min = 0.0;
            max = 1.0;
			myLabels = null;
			useLabel = false;
		}

        public abstract void adjustScale(int labelSize);

		//calculating axis scale and coordinate range
		public void calcScale()
        {
            // Example: Length 400, margins 20 and 10, range 0 to 37 gives 370 / 37 = 10 pixels per
            // unit. The subclasses' adjustScale returns before calling this when max equals min.
            scale = ((Length - adjustGraphAreaForLabel0 - adjustGraphAreaForLabel1) / (max - min));
        }

		public void CalcGraduation()
		{
			if (chartControl == null)
			{
				return;
			}

			pich = 1;
			myGraduationKeta = 1.0;
			//axis
			if (useLabel == true)
			{
				// Label mode: one tick per label index from 0, with integer ticks; bTypeInt is set
				// directly, so no PropertyChanged fires.
				pich = 1;
				myGraduationKeta = 1.0f;
				if (myOrigin.Auto == true)
				{
					myOrigin.Value = min;
				}
				graduationMin = 0;
				bTypeInt = true;
			}
			else
			{
				//calputating scale
				//(max-min)/ Space =1,10,100,1000,10000...
				if (max == min)
				{
					// A zero-width range at 0 becomes 0 to 1.
					if (min == 0.0)
					{
						myGraduationKeta = 1.0;
						pich = 1;
						min = 0.0;
						max = 1.0;
					}
					else
					{
						// A single non-zero value is widened to multiples of its power of ten; for
						// example, min = max = 7 gives keta 1 and the range 7 to 8.
						pich = 1;
						CalcGraduationKeta(Math.Abs(max));
						min = Math.Floor(min / myGraduationKeta) * myGraduationKeta;
						max = Math.Ceiling(max / myGraduationKeta) * myGraduationKeta;
						if (min == max)
						{
							max += myGraduationKeta;
						}
					}
				}
				else
				{
					//graduation labels number
					//grad = (max-min)/gradPitch
					double pitch = Font.SizeInPoints;
					// Example: Length 400, an 8 pt font and myFontCount 3 give 400 / 8 / 3 = 16,
					// capped to 10 ticks.
					int grad = Math.Min(10, (int)(this.Length / pitch / myFontCount));
					double gradPitch = (max - min) / grad;
					CalcGraduationKeta(gradPitch);

					//step of labels
					double calc = (gradPitch / myGraduationKeta);
					// Rounds the step to 1, 2 or 5 times keta, or to the next power of ten. For
					// example, range 0 to 37 over 10 ticks gives pitch 3.7 and keta 1, so pich 5.
					if (calc <= 1.0)
					{
						pich = 1;
					}
					else if (calc <= 2.0)
					{
						pich = 2;
					}
					else if (calc <= 5.0)
					{
						pich = 5;
					}
					else
					{
						pich = 1;
						myGraduationKeta *= 10;
					}
				}
				// An automatic origin sits at 0 when the range crosses zero, otherwise at min.
				if (myOrigin.Auto == true)
				{
					if (max * min < 0.0)
					{
						myOrigin.Value = 0;
					}
					else
					{
						myOrigin.Value = min;
					}
				}
				// Moves up from the tick at or below min until its value reaches min and its last
				// digit is a multiple of pich; for example, min 2.3 with pich 2 steps 2, 3, then
				// 4.
				graduationMin = (int)Math.Floor(min / myGraduationKeta);

				while (graduationMin * myGraduationKeta < min)
				{
					int y;
					do
					{
						graduationMin++;
						y = graduationMin % 10;
					} while ((y % pich) != 0);
				}
			}
			// A manual origin below min extends the range down to it.
			if (min > myOrigin.Value)
			{
				min = myOrigin.Value;
			}

			//calculate maximum width, height
			int labelCount = 0;
			labelMaxSize.Width = 0;
			labelMaxSize.Height = 0;
			if (useLabel == true && Labels != null)
			{
				foreach (string label in Labels)
				{
					SizeF size = chartControl.ChartGraphics.MeasureString(label.ToString(), Font);
					labelMaxSize.Width = Math.Max(labelMaxSize.Width, (int)size.Width);
					labelMaxSize.Height = Math.Max(labelMaxSize.Height, (int)size.Height);
					labelCount++;
				}
			}
			else
			{
				// With min 0, keta 1, pich 5 and max 37 this measures 0, 5, ..., 35 and leaves
				// graduationMax at 35.
				for (int i = graduationMin; i * myGraduationKeta <= max; i += pich)
				{
					graduationMax = i;
					var graduationStr = (i * myGraduationKeta).ToString();
					var measure = chartControl.ChartGraphics.MeasureString(graduationStr, this.Font);
					this.labelMaxSize.Width = Math.Max(this.labelMaxSize.Width, (int)measure.Width);
					this.labelMaxSize.Height = Math.Max(this.labelMaxSize.Height, (int)measure.Height);
					labelCount++;
				}
			}

			adjustGraphAreaForLabel0 = 0;
			adjustGraphAreaForLabel1 = 0;
			calcScale();
			// Subclasses use the label count to share the length when choosing a rotation; the
			// base does nothing.
			CalcRotatedLabelSize(labelCount);
		}

		public double range()
		{
			return max - min;
		}

		internal bool isValid()
		{
			if (chartControl == null)
			{
				return false;
			}
			return true;
		}

		internal void CalcGraduationKeta(double val)
		{
			// Largest power of ten not above val; for example, 0.037 gives 0.01 and 370 gives 100.
			// Integer axes stay at 1 or more.
			myGraduationKeta = Math.Pow(10.0, (Math.Floor(Math.Log10(val))));
			if (bTypeInt == true && myGraduationKeta < 1)
			{
				myGraduationKeta = 1;
			}
		}

		public SizeF TitleSize() 
		{
			if (String.IsNullOrEmpty(this.Title)) 
			{
				return new SizeF(0, 0);
			}
			if (this.chartControl == null) 
			{
				return new SizeF();
			}
            return chartControl.ChartGraphics.MeasureString(this.Title, this.Font);
		}
    }

}
