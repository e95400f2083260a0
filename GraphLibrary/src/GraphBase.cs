/*
 * Base for a plotted data series. Subclasses report their data range through MinX to MaxY and tell
 * through the useGraduationLabel methods whether an axis shows labels instead of values. They
 * convert data to pixel points with calcGraphPoints and paint them with drawGraph.
 */
using System.Drawing;
using System.ComponentModel;

namespace GraphLibrary
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class GraphBase
	{
		protected static Color DefaultForgroundColor = Color.Black;
		protected Color forgroundColor = DefaultForgroundColor;
		private string myExplanatoryNote;

		protected GraphBase()
		{
		}

		/// <summary>
		/// Color.Empty is replaced by the shared black default on both set and get.
		/// </summary>
		public Color ForgroundColor
		{
			set 
			{
				if (value.IsEmpty)
				{
					forgroundColor = DefaultForgroundColor;
				}
				else
				{
					forgroundColor = value;
				}
			}
			get 
			{
				if (forgroundColor.IsEmpty)
				{
					return DefaultForgroundColor;
				}
				return forgroundColor;
			}
		}

		public string ExplanatoryNote
		{
			get { return myExplanatoryNote; }
			set { myExplanatoryNote = value; }
		}

		public bool useGraduationLabel()
		{
			return (useGraduationLabelX() || useGraduationLabelY());
		}

		public virtual string[] Labels
		{
			get {return null;}
		}

		public abstract double MinX();
		public abstract double MaxX();
		public abstract double MinY();
		public abstract double MaxY();
		public abstract bool useGraduationLabelX();
		public abstract bool useGraduationLabelY();
		public abstract bool isValid();
		public abstract void calcGraphPoints(ref CoordinateX gradX, ref CoordinateY gradY);
		public abstract void drawGraph(System.Drawing.Graphics graphics);
	}
}
