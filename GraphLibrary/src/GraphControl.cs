/*
 * A WinForms user control that plots a list of graphs on a picture box, with an optional title
 * label and a legend group. Draw and the Resize handler lay out the child controls, set each
 * axis's pixel span, compute the data range from valid graphs and let each graph map its values to
 * pixel points. Each Paint starts a new bitmap and draws graphs, tick labels, frame and axes on it
 * through a cached Graphics that is flipped so Y grows upward. Property setters and the
 * PropertyChanged events of the coordinates and the area settings invalidate the control.
 */
using System;
using System.Linq;

namespace GraphLibrary
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    public class GraphControl : UserControl
    {
        /// <summary>
        /// Colour of the rectangle DrawFrame draws around the data range; assigning it invalidates
        /// the control.
        /// </summary>
        public Color FrameColor
        {
            get { return myFrameColor; }
            set
            {
                myFrameColor = value;
                Invalidate();
            }
        }

        public CoordinateX CoordinateX
        {
            get{return myCoordinateX;}
            set
            {
                myCoordinateX = value;
                Invalidate();
            }
        }

        public CoordinateY CoordinateY
        {
            get { return myCoordinateY; }
            set
            {
                myCoordinateY = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Content visibility makes the designer write the list's items into its generated code
        /// rather than assigning a new list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GraphListClass GraphList
        {
            get { return myGraphList; }
            set { myGraphList = value; }
        }

        /// <summary>
        /// Created on first use against the picture box's image; if there is no image yet, a bitmap
        /// the size of the primary screen's working area is made first. The transform moves the
        /// origin to the bottom row of the picture box and flips Y, so drawing code works with Y
        /// growing upward. ChartControl_Paint disposes this Graphics and sets it to null, so the
        /// next access rebuilds it on the new bitmap.
        /// </summary>
        public System.Drawing.Graphics ChartGraphics
        {
            get
            {
                if (myChartGraphics == null)
                {
                    if(pictGraphArea.Image == null)
                        pictGraphArea.Image = new Bitmap(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width,
                        System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height);

                    myChartGraphics = System.Drawing.Graphics.FromImage(pictGraphArea.Image);
                    myChartGraphics.ResetTransform();
                    myChartGraphics.TranslateTransform(0, pictGraphArea.Height - 1);
                    myChartGraphics.ScaleTransform(1, -1);
                }
                return myChartGraphics;
            }
        }

        /// <summary>
        /// An empty title hides the title label, and ResizeControls then gives the label's height
        /// back to the plot area.
        /// </summary>
        public string Title
        {
            get { return myTitle; }
            set
            {
                myTitle = value;
                if (myTitle == string.Empty)
                {
                    ChartTitleLabel.Visible = false;
                }
                else
                {
                    ChartTitleLabel.Visible = true;
                    ChartTitleLabel.Text = myTitle;
                }

                this.Invalidate();
            }
        }

        public string ExplanationGroupTitle
        {
            get { return ExplanationGroup.Text; }
            set
            {
                ExplanationGroup.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The getter copies the picture box's current border and margin into the settings object
        /// before returning it, so the object reflects changes made directly to the picture box;
        /// the setter pushes the new values onto the picture box.
        /// </summary>
        public GraphAreaSettings GraphArea
        {
            get
            {
                myGraphArea.BorderStyle = pictGraphArea.BorderStyle;
                myGraphArea.Margin = pictGraphArea.Margin;
                return myGraphArea;
            }
            set
            {
                myGraphArea = value;
                pictGraphArea.BorderStyle = value.BorderStyle;
                pictGraphArea.Margin = value.Margin;
                Invalidate();
            }

        }

        System.Drawing.Graphics myChartGraphics;
        /// <summary>
        /// Initialised from the static DefaultForColor, which is set before any instance is built.
        /// </summary>
        Color myFrameColor = DefaultForColor;
        CoordinateX myCoordinateX = new CoordinateX();
        CoordinateY myCoordinateY = new CoordinateY();
        GraphListClass myGraphList = new GraphListClass();
        string myTitle = string.Empty;
        GraphAreaSettings myGraphArea = new GraphAreaSettings();
        /// <summary>
        /// The CoordinateX and CoordinateY setters do not subscribe to the new objects;
        /// ChartControl_Load and ChartControl_Resize add the handler to the current objects when
        /// hasPropertyChangedEvent returns false.
        /// </summary>
        public GraphControl()
        {
            InitializeComponent();
            this.myGraphArea.PropertyChanged += new EventHandler(this.Coordinate_PropertyChanged);
            this.myCoordinateX.PropertyChanged += new EventHandler(this.Coordinate_PropertyChanged);
            this.myCoordinateY.PropertyChanged += new EventHandler(this.Coordinate_PropertyChanged);
        }

        /// <summary>
        /// Adds the graph. If the graph supplies axis labels, its Labels replace that axis's
        /// Labels, so a later labelled graph overrides an earlier one. Always returns true.
        /// </summary>
        public bool AddGraph(GraphBase graph)
        {
            this.myGraphList.Add(graph);
            if (graph.useGraduationLabelX())
            {
                this.myCoordinateX.Labels = graph.Labels;
            }

            if (graph.useGraduationLabelY())
            {
                this.myCoordinateY.Labels = graph.Labels;
            }
            return true;
        }
        /// <summary>
        /// Starts both axes at 0 to 1, then widens them to the union of every valid graph's
        /// extents. Graphs report MaxValue or MinValue for axes they don't span, so those values
        /// don't move the result. If no graph is valid, the 0 to 1 defaults stay. For example, a
        /// vertical GraphLine at X 3 plus a horizontal GraphBGColor split at Y {1, 4} gives X 3 to
        /// 3 and Y 1 to 4.
        /// </summary>
        public void CalcMinMax()
        {
            bool bValid = false;
            this.myCoordinateX.Min = 0.0f;
            this.myCoordinateY.Min = 0.0f;
            this.myCoordinateX.Max = 1.0f;
            this.myCoordinateY.Max = 1.0f;
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;

            for (int i = 0; i < myGraphList.Count; i++)
            {
                if (myGraphList[i].isValid())
                {
                    bValid = true;
                    minX = Math.Min(minX, myGraphList[i].MinX());
                    minY = Math.Min(minY, myGraphList[i].MinY());
                    maxX = Math.Max(maxX, myGraphList[i].MaxX());
                    maxY = Math.Max(maxY, myGraphList[i].MaxY());
                }
            }

            if (bValid)
            {
                this.myCoordinateX.Min = minX;
                this.myCoordinateY.Min = minY;
                this.myCoordinateX.Max = maxX;
                this.myCoordinateY.Max = maxY;
            }

            this.myCoordinateX.CalcGraduation();
            this.myCoordinateY.CalcGraduation();

            // Each axis is adjusted by the room the other axis's title and labels take: X by the Y
            // title height plus the widest Y label, and Y by the tallest X label plus the X title
            // height.
            this.myCoordinateX.adjustScale((int)myCoordinateY.TitleSize().Height + myCoordinateY.LabelMaxSize.Width);
            this.myCoordinateY.adjustScale(myCoordinateX.LabelMaxSize.Height + (int)myCoordinateX.TitleSize().Height);
        }

        public void ClearAllGraphs()
        {
            this.myGraphList.Clear();
            this.myCoordinateX.clear();
            this.myCoordinateY.clear();
        }
        /// <summary>
        /// Call after changing graphs or settings. It lays out the child controls, then recomputes
        /// the ranges and each graph's points; the pixels themselves are drawn only in
        /// ChartControl_Paint.
        /// </summary>
        public void Draw()
        {
            ResizeControls();
            UpdateGraphData();
        }
        /// <summary>
        /// Rebuilds the legend first, because the legend's visibility and size decide how much
        /// width is left for the plot. The title label is briefly auto-sized to learn its height,
        /// then fixed to the plot width. The plot area sits under the title at the left margin, and
        /// the legend is right-aligned at the same top. Always returns true.
        /// </summary>
        private bool ResizeControls()
        {
            DrawExplanations();
            int width;
            int height;
            int startHeight;
            width = this.Size.Width - this.Margin.Size.Width;
            height = this.Size.Height - this.Margin.Size.Height;
            startHeight = this.Margin.Top;
            if (ExplanationGroup.Visible)
                width -= ExplanationGroup.Size.Width;
            if (this.ChartTitleLabel.Visible)
            {
                ChartTitleLabel.AutoSize = true;
                height -= ChartTitleLabel.Size.Height;
                startHeight += ChartTitleLabel.Size.Height;
                ChartTitleLabel.AutoSize = false;
                ChartTitleLabel.Size = new Size(width, ChartTitleLabel.Size.Height);
            }
            pictGraphArea.Size = new Size(width, height);
            pictGraphArea.Location = new Point(this.Margin.Left, startHeight);
            if (ExplanationGroup.Visible)
            {
                ExplanationGroup.Location = new Point(this.Width - ExplanationGroup.Size.Width - this.Margin.Right, startHeight);
            }
            if (ChartTitleLabel.Visible)
                ChartTitleLabel.Location = new Point(this.Margin.Left, this.Margin.Top);
            return true;
        }
        /// <summary>
        /// Sets each axis's pixel span from the picture box minus its margin. Y runs from the
        /// bottom margin up to height minus top margin, matching the flipped graphics; for example,
        /// a 300 by 200 box with margin 10 gives X 10 to 290 and Y 10 to 190. The range is
        /// recomputed before each graph builds its points, so the points map with the current span
        /// and range.
        /// </summary>
        private void UpdateGraphData()
        {
            int left;
            int right;
            int bottom;
            int top;
            left = pictGraphArea.Margin.Left;
            right = pictGraphArea.Width - pictGraphArea.Margin.Right;
            bottom = pictGraphArea.Margin.Bottom;
            top = pictGraphArea.Height - pictGraphArea.Margin.Top;
            myCoordinateX.SetArea(left, right);
            myCoordinateY.SetArea(bottom, top);
            CalcMinMax();

            for (int i = 0; i < myGraphList.Count; i++)
            {
                myGraphList[i].calcGraphPoints(ref this.myCoordinateX, ref this.myCoordinateY);
            }

        }
        /// <summary>
        /// Rebuilds the legend from scratch: one label per graph with a non-empty note, coloured
        /// with the graph's foreground colour. Columns are switched to AutoSize, and the group is
        /// shown only when at least one label was added.
        /// </summary>
        private void DrawExplanations()
        {
            this.ExplanationTable.Controls.Clear();
            ExplanationTable.RowCount = 0;
            bool bContents = false;
            foreach (GraphBase graph in myGraphList)
            {
                if (!string.IsNullOrEmpty(graph.ExplanatoryNote))
                {
                    Label label = new Label();
                    label.AutoSize = true;
                    label.Text = graph.ExplanatoryNote;
                    label.ForeColor = graph.ForgroundColor;
                    ExplanationTable.Controls.Add(label);
                    bContents = true;
                }
            }
            System.Windows.Forms.TableLayoutColumnStyleCollection columns = ExplanationTable.ColumnStyles;
            foreach(System.Windows.Forms.ColumnStyle column in columns)
            {
                if(column.SizeType != System.Windows.Forms.SizeType.AutoSize)
                {
                    column.SizeType = System.Windows.Forms.SizeType.AutoSize;
                }
            }
            ExplanationGroup.Visible = bContents;
        }
        /// <summary>
        /// ChartGraphics is Y-flipped, so text drawn directly would be mirrored. This method flips
        /// back around the target point, draws, and then restores the transform. On screen the text
        /// hangs downward from posy.
        /// </summary>
        private void DrawString(string str, Font font, Brush brush, int posx, int posy)
        {
            Graphics g = ChartGraphics;
            g.TranslateTransform(posx, posy);
            g.ScaleTransform(1, -1);
            g.DrawString(str, font, brush, 0, 0);
            g.ScaleTransform(1, -1);
            g.TranslateTransform(-posx, -posy);
        }
        /// <summary>
        /// Rotates by angle degrees around (posx, posy) and restores the transform afterwards, so
        /// the surrounding transform is unchanged when it returns.
        /// </summary>
        private void DrawRotatedString(string str, Font font, Brush brush, int posx, int posy, float angle)
        {
            ChartGraphics.TranslateTransform(posx, posy);
            ChartGraphics.RotateTransform(angle);
            DrawString(str, font, brush, 0, 0);
            ChartGraphics.RotateTransform(-angle);
            ChartGraphics.TranslateTransform(-posx, -posy);
        }
        /// <summary>
        /// Tick labels come either from Labels, placed at index positions 0, 1, 2 and so on, or
        /// from numbers. For numbers, graduation starts at GraduationMin and steps by Pich, with
        /// value = graduation × GraduationKeta, until value passes Max. For example, GraduationMin
        /// 0, Pich 1, GraduationKeta 0.5 and Max 2 give 0, 0.5, 1, 1.5, 2. In label mode it returns
        /// early when Labels is null.
        /// </summary>
        private void drawGraduationX()
        {
            if (this.myGraphList == null)
            {
                return;
            }
            if (myCoordinateX.UseLabel && myCoordinateX.Labels == null)
            {
                return;
            }
            System.Drawing.Pen pen = new System.Drawing.Pen(this.myCoordinateX.GraduationLineColor);
            SolidBrush brush = new SolidBrush(this.myCoordinateX.ForeColor);
            if(this.myCoordinateX.DrawGraduationLine)
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            }

            int lineStart = myCoordinateY.CoordGraduationLineStart(myCoordinateX.DrawGraduationLine);
            int lineEnd = myCoordinateY.CoordGraduationLineEnd(myCoordinateX.DrawGraduationLine);
            int axisLineY = myCoordinateY.ToCoordinate(myCoordinateY.Origin.Value);
            int graduation = myCoordinateX.GraduationMin;
            int tagCounter = 0;
            double value= 0.0;
            // GraduationLabelAngle is in radians, but RotateTransform takes degrees.
            float angle = (float)(this.myCoordinateX.GraduationLabelAngle * 180 / Math.PI);
            double sinAngle = Math.Sin(this.myCoordinateX.GraduationLabelAngle);
            double cosAngle = Math.Cos(this.myCoordinateX.GraduationLabelAngle);
            while ((myCoordinateX.UseLabel && myCoordinateX.Labels.Length > tagCounter) || (!myCoordinateX.UseLabel && ((value = graduation * myCoordinateX.GraduationKeta) <= myCoordinateX.Max)))
            {
                // In label mode the label index is the position, as in DrawGraduationY.
                if (myCoordinateX.UseLabel)
                    value = tagCounter;
                int position = myCoordinateX.ToCoordinate(value);
                string valStr = myCoordinateX.UseLabel ? myCoordinateX.Labels[tagCounter] : value.ToString();
                SizeF size = this.ChartGraphics.MeasureString(valStr, myCoordinateX.Font);

                // Shifts the label by half its rotated width and height so it centres on the tick,
                // and moves it below the axis by the vertical extent of its rotated width.
                int strPositionX = position - (int)Math.Ceiling(size.Width * cosAngle / 2) - (int)Math.Ceiling(size.Height * sinAngle / 2);
                int strPositionY = axisLineY - (int)Math.Ceiling(size.Width * sinAngle);
                DrawRotatedString(valStr, myCoordinateX.Font, brush, strPositionX, strPositionY, angle);
                // The tick line is dotted when DrawGraduationLine is set, and spans
                // CoordGraduationLineStart to CoordGraduationLineEnd of the Y axis.
                ChartGraphics.DrawLine(pen, new Point(position, lineStart), new Point(position, lineEnd));
                tagCounter++;
                graduation += myCoordinateX.Pich;
            }
            // The X title is centred horizontally on the picture box and placed below the axis by
            // the height of the tallest label.
            if (!string.IsNullOrEmpty(this.myCoordinateX.Title))
            {
                DrawString(this.myCoordinateX.Title, myCoordinateX.Font, brush,
                    (this.pictGraphArea.Margin.Left + this.pictGraphArea.Width / 2) - (int)(this.myCoordinateX.TitleSize().Width / 2), axisLineY - this.myCoordinateX.LabelMaxSize.Height);
            }
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Uses the same stepping as drawGraduationX but draws horizontal tick lines; the labels
        /// end at the Y axis line and are centred vertically on their tick.
        /// </summary>
        private void DrawGraduationY()
        {
            System.Drawing.Pen pen = new System.Drawing.Pen(this.myCoordinateY.GraduationLineColor);
            SolidBrush brush = new SolidBrush(this.myCoordinateY.ForeColor);
            if (this.myCoordinateY.DrawGraduationLine)
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            }

            int lineStart = myCoordinateX.CoordGraduationLineStart(myCoordinateY.DrawGraduationLine);
            int lineEnd = myCoordinateX.CoordGraduationLineEnd(myCoordinateY.DrawGraduationLine);
            int axisLineX = myCoordinateX.ToCoordinate(myCoordinateX.Origin.Value);
            int graduation = myCoordinateY.GraduationMin;
            int tagCounter = 0;
            double value = 0.0;

            while ((myCoordinateY.UseLabel && myCoordinateY.Labels.Length > tagCounter) || ((value = graduation * myCoordinateY.GraduationKeta) <= myCoordinateY.Max))
            {
                // The while condition's second clause is evaluated in either mode, so each branch
                // repeats its own mode's test and breaks. This stops label mode at the last label
                // instead of carrying on into numeric steps.
                if (myCoordinateY.UseLabel)
                {
                    value = tagCounter;
                    if (!(myCoordinateY.Labels.Length > tagCounter))
                        break;
                }
                else
                {
                    value = graduation * myCoordinateY.GraduationKeta;
                    if (!(value <= myCoordinateY.Max))
                        break;
                }
                int position = myCoordinateY.ToCoordinate(value);
                string valStr = myCoordinateY.UseLabel ? myCoordinateY.Labels[tagCounter] : value.ToString();
                SizeF size = this.ChartGraphics.MeasureString(valStr, myCoordinateY.Font);
                ChartGraphics.DrawLine(pen, new Point(lineStart, position), new Point(lineEnd, position));
                // An x of axis minus label width right-aligns the text against the axis; because
                // DrawString hangs text downward from its y, adding half the height centres the
                // text on the tick.
                DrawString(valStr, myCoordinateY.Font, brush, axisLineX - (int)size.Width, position + (int)(size.Height / 2));

                tagCounter++;
                graduation += myCoordinateY.Pich;
            }

            // The title is rotated 90 degrees, placed left of the widest label and centred along
            // the axis's pixel length.
            if (!string.IsNullOrEmpty(this.myCoordinateY.Title))
            {
                string str = this.myCoordinateY.Title;
                SizeF size = this.ChartGraphics.MeasureString(str, myCoordinateY.Font);
                Point pt = new Point(
                    axisLineX - (int)size.Height - this.myCoordinateY.LabelMaxSize.Width,
                    myCoordinateY.StartPosition + (myCoordinateY.Length / 2) - (int)size.Width / 2);
                DrawRotatedString(str, myCoordinateY.Font, brush, pt.X, pt.Y, 90.0f);
            }
            pen.Dispose();
            brush.Dispose();

        }
        /// <summary>
        /// Graphs draw in list order, so later graphs cover earlier ones.
        /// </summary>
        private void DrawAllGraphes()
        {
            foreach (GraphBase graph in myGraphList)
                graph.drawGraph(this.ChartGraphics);
        }
        /// <summary>
        /// Outlines the data range. DrawRectangle covers one pixel beyond its width and height, so
        /// a far edge at or past EndPosition is pulled in by one pixel.
        /// </summary>
        private void DrawFrame()
        {
            if (GraphList == null)
            {
                return;
            }

            int minX, maxX, minY, maxY;
            minX = myCoordinateX.ToCoordinate(myCoordinateX.Min);
            maxX = myCoordinateX.ToCoordinate(myCoordinateX.Max);
            minY = myCoordinateY.ToCoordinate(myCoordinateY.Min );
            maxY = myCoordinateY.ToCoordinate(myCoordinateY.Max );
            if (maxX >= myCoordinateX.EndPosition)
                maxX--;
            if (maxY >= myCoordinateY.EndPosition)
                maxY--;
            using (System.Drawing.Pen pen = new System.Drawing.Pen(myFrameColor,1.0f))
                ChartGraphics.DrawRectangle(pen, minX, minY, maxX - minX,
                    maxY - minY);
        }
        /// <summary>
        /// Draws the X axis at the Y axis's Origin across the full X range; it is skipped unless
        /// both coordinates report isValid.
        /// </summary>
        private void DrawXAxis()
        {
            if (null == myGraphList)
            {
                return;
            }
            if (!myCoordinateX.isValid() || !myCoordinateY.isValid())
            {
                return;
            }
            int axisY = myCoordinateY.ToCoordinate(myCoordinateY.Origin.Value);
            int axisStart = myCoordinateX.ToCoordinate(myCoordinateX.Min);
            int axisEnd = myCoordinateX.ToCoordinate(myCoordinateX.Max);
            using (System.Drawing.Pen pen = new System.Drawing.Pen(myCoordinateX.AxisLineColor))
                this.ChartGraphics.DrawLine(pen, axisStart, axisY, axisEnd, axisY);
        }
        /// <summary>
        /// Draws the Y axis at the X axis's Origin across the full Y range.
        /// </summary>
        private void DrawYAxis()
        {
            if (null == myGraphList)
            {
                return;
            }
            int axisX = myCoordinateX.ToCoordinate(myCoordinateX.Origin.Value);
            int axisStart = myCoordinateY.ToCoordinate(myCoordinateY.Min);
            int axisEnd = myCoordinateY.ToCoordinate(myCoordinateY.Max);
            using (System.Drawing.Pen pen = new System.Drawing.Pen(myCoordinateY.AxisLineColor))
                this.ChartGraphics.DrawLine(pen, axisX, axisStart, axisX, axisEnd);
        }
        private void Coordinate_PropertyChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
        /// <summary>
        /// Hands the control to both coordinates and subscribes to their change events when
        /// hasPropertyChangedEvent returns false.
        /// </summary>
        private void ChartControl_Load(object sender, EventArgs e)
        {
            this.myCoordinateX.SetChartControl(this);
            this.myCoordinateY.SetChartControl(this);

            if (!myCoordinateX.hasPropertyChangedEvent())
            {
                this.myCoordinateX.PropertyChanged += new EventHandler(this.Coordinate_PropertyChanged);
            }
            if (!myCoordinateY.hasPropertyChangedEvent())
            {
                this.myCoordinateY.PropertyChanged += new EventHandler(this.Coordinate_PropertyChanged);
            }
        }
        /// <summary>
        /// Repeats the Load setup, then lays out the controls again, recomputes the data and calls
        /// Refresh to repaint at once.
        /// </summary>
        private void ChartControl_Resize(object sender, EventArgs e)
        {
            this.myCoordinateX.SetChartControl(this);
            this.myCoordinateY.SetChartControl(this);
            if (!myCoordinateX.hasPropertyChangedEvent())
            {
                this.myCoordinateX.PropertyChanged += new EventHandler(this.Coordinate_PropertyChanged);
            }
            if (!myCoordinateY.hasPropertyChangedEvent())
            {
                this.myCoordinateY.PropertyChanged += new EventHandler(this.Coordinate_PropertyChanged);
            }
            if (!ResizeControls())
            {
                return;
            }

            this.UpdateGraphData();
            this.Refresh();
        }
        /// <summary>
        /// Each paint starts on a new bitmap: the old image and its Graphics are disposed and
        /// cleared, so the next ChartGraphics access builds a fresh flipped Graphics on the new
        /// bitmap. Drawing order sets the layering: graphs first, then ticks and labels, then the
        /// frame, with the axes on top.
        /// </summary>
        private void ChartControl_Paint(object sender, PaintEventArgs e)
        {
            if (this.pictGraphArea.Image != null)
            {
                this.pictGraphArea.Image.Dispose();
                this.pictGraphArea.Image = null;
                myChartGraphics.Dispose();
                myChartGraphics = null;
            }
            this.pictGraphArea.Image = new Bitmap(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width,
                System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height);
            this.DrawAllGraphes();
            this.drawGraduationX();
            this.DrawGraduationY();
            this.DrawFrame();
            this.DrawXAxis();
            this.DrawYAxis();

        }

        /// <summary>
        /// Also disposes the cached Graphics and its bitmap once they have been created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && myChartGraphics != null)
            {
                myChartGraphics.Dispose();
                pictGraphArea.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the picture box, the legend group with its one-column table and the title label,
        /// and wires the Load, Paint and Resize handlers; the legend starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictGraphArea = new System.Windows.Forms.PictureBox();
            this.ExplanationGroup = new System.Windows.Forms.GroupBox();
            this.ExplanationTable = new System.Windows.Forms.TableLayoutPanel();
            this.ChartTitleLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictGraphArea)).BeginInit();
            this.ExplanationGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictGraphArea
            // 
            this.pictGraphArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictGraphArea.BackColor = System.Drawing.SystemColors.Control;
            this.pictGraphArea.Location = new System.Drawing.Point(14, 32);
            this.pictGraphArea.Name = "pictGraphArea";
            this.pictGraphArea.Size = new System.Drawing.Size(337, 285);
            this.pictGraphArea.TabIndex = 0;
            this.pictGraphArea.TabStop = false;
            // 
            // ExplanationGroup
            //
            this.ExplanationGroup.AutoSize = true;
            this.ExplanationGroup.Controls.Add(this.ExplanationTable);
            this.ExplanationGroup.Location = new System.Drawing.Point(323, 51);
            this.ExplanationGroup.MinimumSize = new System.Drawing.Size(10, 10);
            this.ExplanationGroup.Name = "ExplanationGroup";
            this.ExplanationGroup.Size = new System.Drawing.Size(10, 18);
            this.ExplanationGroup.TabIndex = 1;
            this.ExplanationGroup.TabStop = false;
            this.ExplanationGroup.Text = "凡例";
            this.ExplanationGroup.Visible = false;
            // 
            // ExplanationTable
            // 
            this.ExplanationTable.AutoSize = true;
            this.ExplanationTable.ColumnCount = 1;
            this.ExplanationTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ExplanationTable.Location = new System.Drawing.Point(3, 15);
            this.ExplanationTable.Name = "ExplanationTable";
            this.ExplanationTable.RowCount = 1;
            this.ExplanationTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ExplanationTable.Size = new System.Drawing.Size(4, 0);
            this.ExplanationTable.TabIndex = 0;
            // 
            // ChartTitleLabel
            // 
            this.ChartTitleLabel.AutoSize = true;
            this.ChartTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.ChartTitleLabel.Name = "ChartTitleLabel";
            this.ChartTitleLabel.Size = new System.Drawing.Size(60, 12);
            this.ChartTitleLabel.TabIndex = 2;
            this.ChartTitleLabel.Text = "Chart Title";
            // 
            // GraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ExplanationGroup);
            this.Controls.Add(this.pictGraphArea);
            this.Controls.Add(this.ChartTitleLabel);
            this.MinimumSize = new System.Drawing.Size(10, 0);
            this.Name = "GraphControl";
            this.Size = new System.Drawing.Size(391, 369);
            this.Load += new System.EventHandler(this.ChartControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ChartControl_Paint);
            this.Resize += new System.EventHandler(this.ChartControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictGraphArea)).EndInit();
            this.ExplanationGroup.ResumeLayout(false);
            this.ExplanationGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictGraphArea;
        private System.Windows.Forms.GroupBox ExplanationGroup;
        private System.Windows.Forms.TableLayoutPanel ExplanationTable;
        private System.Windows.Forms.Label ChartTitleLabel;

        static Color DefaultForColor = Color.Black;
    }
}
