/*
 * Holds an axis origin; while Auto is true, the axis's CalcGraduation overwrites Value.
 */
using System.ComponentModel;

namespace GraphLibrary
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Origin
	{
		private bool myAuto = true;
		private double myValue;

		public Origin()
		{
		}

		public bool Auto
		{
			get { return myAuto; }
			set {myAuto = value; }
		}

		public double Value
		{
			get { return myValue; }
			set { myValue = value; }

		}
	}
}
