/*
 * Displays one period of values as either a column chart or a line chart on a single OxyPlot
 * model. SetUpModel builds both a category x-axis and a date x-axis for the chosen period. It
 * places the one that matches the format at Axes[0] and the value axis at Axes[1]. AddPoint feeds
 * each value to both series and maps its date to a column index for the bar view. ShowFormat
 * attaches one series and calls SetAxes, which swaps the matching x-axis into Axes[0] and titles
 * it from the date. Calls are expected in the order SetUpModel, then AddPoint, then ShowFormat.
 */
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FitnessWPF
{
    /// <summary>
    /// Interaction logic for Chart.xaml
    /// </summary>
    public partial class Chart : UserControl
    {
        /// <summary>
        /// Period codes passed as xAxisType or type. Each one picks the x labels, tick format and
        /// column index mapping.
        /// </summary>
        private const int DAYLY_TYPE = 0;
        private const int WEEKLY_TYPE = 1;
        private const int MONTHLY_TYPE = 2;
        private const int YEARLY_TYPE = 3;

        /// <summary>
        /// Format codes: bars use the column series on the category axis, and lines use the line
        /// series on the date axis.
        /// </summary>
        private const int BAR_FORMAT = 0;
        private const int LINE_FORMAT = 1;
        private PlotModel plotModel;
        private LineSeries lineSerie;
        private ColumnSeries columnSeries;
        private CategoryAxis categoryAxis;
        private DateTimeAxis dateAxis;

        public Chart()
        {
            InitializeComponent();
            this.plotModel = new PlotModel();
            this.plotModel.Background = OxyColors.Transparent;

            this.lineSerie = new LineSeries();
            this.lineSerie.MarkerType = MarkerType.Circle;
            this.lineSerie.Color = OxyColor.FromRgb(8, 182, 220);
            this.lineSerie.MarkerFill = OxyColor.FromRgb(255, 255, 255);
            this.lineSerie.Background = OxyColors.Transparent;

            this.columnSeries = new ColumnSeries();          
            this.columnSeries.FillColor = OxyColor.FromRgb(8, 182, 220);
            this.columnSeries.Background = OxyColors.Transparent;
            this.columnSeries.TrackerFormatString = "{2}";


            // Lets bindings in the XAML resolve against this control's properties, such as
            // PlotModel.
            DataContext = this;


            // Building axes here ensures Axes[0] and Axes[1] exist before ShowFormat or SetAxes
            // index them.
            SetUpModel(DAYLY_TYPE, BAR_FORMAT, DateTime.Now);
        }

        /// <summary>
        /// x is an OxyPlot date value. The line series takes it unchanged, while the column index
        /// is derived from the date so it lines up with SetUpModel's labels. Daily: 14:30 gives
        /// index 14, label "14". Monthly: day 5 gives index 4, label "05". Yearly: March gives
        /// index 2.
        /// </summary>
        public void AddPoint(double x, double y, int xAxisType)
        {
            this.lineSerie.Points.Add(new DataPoint(x, y));

            switch (xAxisType)
            {
                case DAYLY_TYPE:

                    this.columnSeries.Items.Add(new ColumnItem(y, DateTimeAxis.ToDateTime(x).Hour));
                    break;

                case WEEKLY_TYPE:

                    // Matches month and day against the "MM/dd" labels from SetUpModel with
                    // WEEKLY_TYPE; for example 03/07 hits the label "03/07". The year is ignored,
                    // and a date outside the seven labels adds no column.
                    for (int i = 0; i < 7; i++)
                    {
                        if (DateTimeAxis.ToDateTime(x).Month.ToString("D2") == this.categoryAxis.Labels[i].Substring(0, 2))
                        {
                            if (DateTimeAxis.ToDateTime(x).Day.ToString("D2") == this.categoryAxis.Labels[i].Substring(3, 2))
                            {                               
                                this.columnSeries.Items.Add(new ColumnItem(y, i));
                                break;
                            }
                          
                        }
                    }
                    break;

                case MONTHLY_TYPE:

                    this.columnSeries.Items.Add(new ColumnItem(y, DateTimeAxis.ToDateTime(x).Day - 1));
                    break;



                case YEARLY_TYPE:

                    this.columnSeries.Items.Add(new ColumnItem(y, DateTimeAxis.ToDateTime(x).Month - 1));
                    break;
            }
        }

        public void ShowFormat(int format, int type, DateTime inputDate)
        {
            // Exactly one series is shown at a time. The value axis title at Axes[1] is read here
            // and passed through so SetAxes can reapply it.
            this.plotModel.Series.Clear();
            switch (format)
            {
                case BAR_FORMAT:
                    this.plotModel.Series.Add(this.columnSeries);
                    SetAxes(this.plotModel.Axes[1].Title, BAR_FORMAT, type, inputDate);

                    break;

                case LINE_FORMAT:
                    this.plotModel.Series.Add(this.lineSerie);
                    SetAxes(this.plotModel.Axes[1].Title, LINE_FORMAT, type, inputDate);
                    break;
            }
            // Passing true makes OxyPlot refresh the series data, not just redraw.
            this.plotModel.InvalidatePlot(true);
        }

        /// <summary>
        /// The series objects are kept and only emptied, so they stay reusable by ShowFormat for
        /// the next period.
        /// </summary>
        public void ClearSeries()
        {
            this.plotModel.Series.Clear();
            this.lineSerie.Points.Clear();
            this.columnSeries.Items.Clear();

            this.plotModel.InvalidatePlot(true);
        }

        public PlotModel PlotModel { get { return this.plotModel; } set { plotModel = value; } }

        /// <summary>
        /// Fresh axis objects are created on every call, which drops the old labels. Both x-axes
        /// are built whatever the format, so SetAxes can swap between them later. An unknown type
        /// leaves a category axis with no labels.
        /// </summary>
        public void SetUpModel(int xAxisType, int format, DateTime startDate)
        {
            categoryAxis = new CategoryAxis();
            dateAxis = new DateTimeAxis();

            plotModel.Axes.Clear();
            switch (xAxisType)
            {
                case DAYLY_TYPE:                 
                    this.dateAxis = new DateTimeAxis { Position = AxisPosition.Bottom, Title = "", StringFormat = "HH", MajorGridlineStyle = LineStyle.None, MinorGridlineStyle = LineStyle.None,  IntervalType = DateTimeIntervalType.Hours, IsZoomEnabled = false };
                    for (int i = 0; i < 24; i++)                   
                        this.categoryAxis.Labels.Add(i.ToString("D2"));
                    break;

                case WEEKLY_TYPE:
                    this.dateAxis = new DateTimeAxis { Position = AxisPosition.Bottom, Title = "", StringFormat = "MM/dd", MajorGridlineStyle = LineStyle.None, MinorGridlineStyle = LineStyle.None, IntervalType = DateTimeIntervalType.Days,  IsZoomEnabled = false };
                    // Labels are start date plus 0 to 6 days. A start of 12/29 gives "12/29"
                    // through "01/04" across the year end.
                    for (int i = 0; i < 7; i++)
                        this.categoryAxis.Labels.Add(startDate.AddDays(i).Month.ToString("D2") + "/" +  startDate.AddDays(i).Day.ToString("D2"));
                    break;

                case MONTHLY_TYPE:
                    this.dateAxis = new DateTimeAxis { Position = AxisPosition.Bottom, Title = "", StringFormat = "dd", MajorGridlineStyle = LineStyle.None, MinorGridlineStyle = LineStyle.None, IntervalType = DateTimeIntervalType.Days, IsZoomEnabled = false };
                    // One label per day of the start date's month; February 2024 gives 29 labels.
                    for (int i = 1; i <= DateTime.DaysInMonth(startDate.Year, startDate.Month); i++)
                        this.categoryAxis.Labels.Add(i.ToString("D2"));
                    break;

                case YEARLY_TYPE:
                    this.dateAxis = new DateTimeAxis { Position = AxisPosition.Bottom, Title = "", StringFormat = "MMM", MajorGridlineStyle = LineStyle.None, MinorGridlineStyle = LineStyle.None, IntervalType = DateTimeIntervalType.Months,  IsZoomEnabled = false };                 
                    for (int i = 0; i < 12; i++)
                        this.categoryAxis.Labels.Add(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.AbbreviatedMonthGenitiveNames[i]);
                    break;
            }
            this.dateAxis.TickStyle = OxyPlot.Axes.TickStyle.None;
            // The x-axis goes in first so it sits at index 0 and the value axis at index 1.
            // SetAxes relies on those positions.
            if (format == BAR_FORMAT)
                plotModel.Axes.Add(categoryAxis);                          
            else
                plotModel.Axes.Add(dateAxis);

            // A minimum and absolute minimum of 0 keep the value baseline at zero and stop it
            // being moved below.
            LinearAxis axis1 = new LinearAxis { Position = AxisPosition.Left, Minimum = 0, MajorGridlineStyle = LineStyle.None, MinorGridlineStyle = LineStyle.None, Title = "", AbsoluteMinimum = 0, IsZoomEnabled =false };
       
            axis1.TickStyle = OxyPlot.Axes.TickStyle.None;
            axis1.IsPanEnabled = false;

            this.dateAxis.IsZoomEnabled = false;
            this.dateAxis.IsPanEnabled = false;

            this.categoryAxis.IsZoomEnabled = false;
            this.categoryAxis.IsPanEnabled = false;

            

            this.categoryAxis.AxisTitleDistance = 35;
            this.dateAxis.AxisTitleDistance = 35;

           

            plotModel.Axes.Add(axis1);   
        }

        /// <summary>
        /// Axes[0] is replaced with whichever x-axis suits the format. Its title shows the date at
        /// the period's granularity: the short date for a day, the year for a week or year, and
        /// year/month for a month.
        /// </summary>
        public void SetAxes(string title, int format, int type, DateTime intputDate)
        {
            // Positions are set again because the value axis at index 1 must stay on the left
            // after the swap.
            plotModel.Axes[1].Title = title;
            plotModel.Axes[0].Position = AxisPosition.Bottom;
            plotModel.Axes[1].Position = AxisPosition.Left;

            if (format == BAR_FORMAT)
            {
                this.plotModel.Axes.RemoveAt(0);
                this.plotModel.Axes.Insert(0, categoryAxis);
                if (type == DAYLY_TYPE)
                {
                    this.plotModel.Axes[0].Title = intputDate.ToShortDateString();
                }
                else if (type == WEEKLY_TYPE)
                {
                    this.plotModel.Axes[0].Title = intputDate.ToString("yyyy");
                }
                else if (type == MONTHLY_TYPE)
                {
                    this.plotModel.Axes[0].Title = intputDate.ToString("yyyy/MMM");
                }
                else if (type == YEARLY_TYPE)
                {
                    this.plotModel.Axes[0].Title = intputDate.ToString("yyyy");
                }

            }
            else if (format == LINE_FORMAT)
            {
                this.plotModel.Axes.RemoveAt(0);
                this.plotModel.Axes.Insert(0, dateAxis);

                // Fits the date axis to the span from the first to the last plotted point; a period
                // with no points keeps the axis as it is.
                if (this.lineSerie.Points.Count > 0)
                    this.plotModel.Axes[0].Zoom(this.lineSerie.Points[0].X, this.lineSerie.Points[ this.lineSerie.Points.Count - 1].X);


                if (type == DAYLY_TYPE)
                {
                    // IntervalLength is the target spacing in pixels between major ticks, so
                    // smaller values give more labels. Daily hours use 15, weekly days 50, monthly
                    // days 13 and months 25.
                    this.plotModel.Axes[0].IntervalLength = 15;
                    this.plotModel.Axes[0].Title = intputDate.ToShortDateString();
                }
                else if (type == WEEKLY_TYPE)
                {
                    this.plotModel.Axes[0].IntervalLength = 50;
                    this.plotModel.Axes[0].Title = intputDate.ToString("yyyy");
                }
                else if (type == MONTHLY_TYPE)
                {
                    this.plotModel.Axes[0].IntervalLength = 13;
                    this.plotModel.Axes[0].Title = intputDate.ToString("yyyy/MMM");
                }
                else if (type == YEARLY_TYPE)
                {
                    this.plotModel.Axes[0].IntervalLength = 25;
                    this.plotModel.Axes[0].Title = intputDate.ToString("yyyy");
                }
            }
        }
    }
}
