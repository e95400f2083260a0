/*
 * Holds the plot area's border style and margin and raises PropertyChanged after either property
 * is assigned, so a listener can repaint. The TypeConverter attribute lets a property grid show
 * the object as an expandable entry.
 */
using System;

namespace GraphLibrary
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GraphAreaSettings
    {
        public event EventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with empty event data after each assignment; GraphControl
        /// subscribes its Invalidate handler to it in its constructor.
        /// </summary>
        private void Invalidate()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, EventArgs.Empty);
            }
        }
        BorderStyle borderStyle;
        public System.Windows.Forms.BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                Invalidate();
            }

        }

        Padding margin = new Padding();
        public Padding Margin
        {
            get { return margin; }
            set
            {
                margin = value;
                Invalidate();
            }
        }
    }
}
