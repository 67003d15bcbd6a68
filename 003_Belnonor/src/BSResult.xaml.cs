/*
 * Shows a window with two line graphs, one for the Left side and one for the Right side of each
 * UsageInfo entry, each drawn as nine colored series of segments and dots on its own canvas.
 * Initialize must run after BsUsageGraph is assigned, since DrawLineIndex reads the list and draws
 * nothing while it is null. Each graph has its own slider; moving it shifts that canvas left by 46
 * pixels per step and renumbers eight column labels to match the first visible entry. Clicking the
 * close image closes the window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace Belnonor
{
    /// <summary>
    /// BSResult.xaml에 대한 상호 작용 논리
    /// </summary>
	public partial class BSResult
	{
		/// <summary>
		/// Data source for both graphs; each element becomes one column 46 pixels wide.
		/// </summary>
		private List<UsageInfo> _bsUsageGraph;

	    public BSResult()
	    {
	        InitializeComponent();
	        // Makes the application's main window the owner of this window.
	        Owner = Application.Current.MainWindow;
	    }

		#region public property

		/// <summary>
		/// Must be set before Initialize; assigning it later does not redraw either canvas.
		/// </summary>
		internal List<UsageInfo> BsUsageGraph
		{
			get { return _bsUsageGraph; }
			set { _bsUsageGraph = value; }
		}

		#endregion

		public void Initialize()
		{
			// Draws the nine left-side series, series n reading Left.Indexn, each with a fixed
			// color that the right-side calls below repeat.
			DrawLineIndex(1, true, Colors.White);
			DrawLineIndex(2, true, Color.FromArgb(255, 255, 0, 216));
			DrawLineIndex(3, true, Color.FromArgb(255, 5, 129, 255));
			DrawLineIndex(4, true, Color.FromArgb(255, 255, 0, 0));
			DrawLineIndex(5, true, Color.FromArgb(255, 255, 204, 0));
			DrawLineIndex(6, true, Color.FromArgb(255, 255, 132, 0));
			DrawLineIndex(7, true, Color.FromArgb(255, 102, 255, 19));
			DrawLineIndex(8, true, Color.FromArgb(255, 186, 111, 255));
			DrawLineIndex(9, true, Color.FromArgb(255, 0, 184, 186));

			bSHSliderControlL.Width = 256;
			bSHSliderControlL.Height = 16;
			bSHSliderControlL.imgBg.Width = 256;
			bSHSliderControlL.imgBg.Height = 16;
			bSHSliderControlL.imgFader.Width = 16;
			bSHSliderControlL.imgFader.Height = 16;
			// Caps the slider at 92 steps, the same limit the change handlers check.
			bSHSliderControlL.MaxSliderValue = 92;

			bSHSliderControlL.imgBg.Source = new BitmapImage(new Uri("/HG;component/Images/slider/small_slider_back1.png", UriKind.RelativeOrAbsolute));
			bSHSliderControlL.imgFader.Source = new BitmapImage(new Uri("/HG;component/Images/slider/small_slider.png", UriKind.RelativeOrAbsolute));

			bSHSliderControlL.SetLeftSlider(0);

			bSHSliderControlL.ValueChanged += new Action(BShSliderControlLValueChanged);

			// The same nine series and colors for the Right side, drawn onto canvasR.
			DrawLineIndex(1, false, Colors.White);
			DrawLineIndex(2, false, Color.FromArgb(255, 255, 0, 216));
			DrawLineIndex(3, false, Color.FromArgb(255, 5, 129, 255));
			DrawLineIndex(4, false, Color.FromArgb(255, 255, 0, 0));
			DrawLineIndex(5, false, Color.FromArgb(255, 255, 204, 0));
			DrawLineIndex(6, false, Color.FromArgb(255, 255, 132, 0));
			DrawLineIndex(7, false, Color.FromArgb(255, 102, 255, 19));
			DrawLineIndex(8, false, Color.FromArgb(255, 186, 111, 255));
			DrawLineIndex(9, false, Color.FromArgb(255, 0, 184, 186));

			bSHSliderControlR.Width = 256;
			bSHSliderControlR.Height = 16;
			bSHSliderControlR.imgBg.Width = 256;
			bSHSliderControlR.imgBg.Height = 16;
			bSHSliderControlR.imgFader.Width = 16;
			bSHSliderControlR.imgFader.Height = 16;
			bSHSliderControlR.MaxSliderValue = 92;

			bSHSliderControlR.imgBg.Source = new BitmapImage(new Uri("/HG;component/Images/slider/small_slider_back1.png", UriKind.RelativeOrAbsolute));
			bSHSliderControlR.imgFader.Source = new BitmapImage(new Uri("/HG;component/Images/slider/small_slider.png", UriKind.RelativeOrAbsolute));

			bSHSliderControlR.SetLeftSlider(0);

			bSHSliderControlR.ValueChanged += new Action(BShSliderControlRValueChanged);

			bSImageClose.LeaveImage = "/HG;component/Images/x_button.png";
			bSImageClose.EnterImage = "/HG;component/Images/x_button_up.png";
			// Clicking the close image closes the window through bSImageClose_MouseDown.
			bSImageClose.MouseDown += new System.Windows.Input.MouseButtonEventHandler(bSImageClose_MouseDown);
		}

		#region event

        void bSImageClose_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Close();
        }
	    /// <summary>
	    /// Scrolls the right graph: each slider step shifts canvasR left by one 46-pixel column, so
	    /// value 3 gives a left margin of -138 and entry 3 sits at the left edge. Values above 92
	    /// are ignored.
	    /// </summary>
	    private void BShSliderControlRValueChanged()
		{
			if (bSHSliderControlR.Value > 92)
			{
				return;
			}

			canvasR.Margin = new Thickness(-(bSHSliderControlR.Value * 46), canvasL.Margin.Top, canvasL.Margin.Right, canvasL.Margin.Bottom);

			SetLableRight(bSHSliderControlR.Value);
		}

		/// <summary>
		/// Same scrolling for the left graph, shifting canvasL and renumbering the left column
		/// labels.
		/// </summary>
		private void BShSliderControlLValueChanged()
		{
			if (bSHSliderControlL.Value > 92)
			{
				return;
			}

			canvasL.Margin = new Thickness(-(bSHSliderControlL.Value * 46), canvasL.Margin.Top, canvasL.Margin.Right, canvasL.Margin.Bottom);

			SetLableLeft(bSHSliderControlL.Value);
		}

		#endregion

		/// <summary>
		/// Draws one series for one side. For each entry whose chosen value is not -1, a point is
		/// placed at x = i * 46 and y = 270 - value * 3, so value 50 at entry 2 lands at (92, 120),
		/// with larger values higher up. Each point gets a line from the previous plotted point and
		/// a 6 by 6 dot. Entries holding -1 are skipped, and the next line joins across the gap to
		/// the last plotted point. Nothing is drawn while the list is null.
		/// </summary>
		public void DrawLineIndex(int index, bool left, Color color)
		{
			Point _startPoint = new Point(0, 0);
			if (_bsUsageGraph != null)
			{
				bool isFirstPointSet = false;

				for (int i = 0; i < _bsUsageGraph.Count; i++)
				{
					// -1 means no value; it is also what an index outside 1 to 9 leaves, so such a
					// call draws nothing.
					int _value = -1;

					switch (index)
					{
						case 1:
							_value = left ? _bsUsageGraph[i].Left.Index1 : _bsUsageGraph[i].Right.Index1;
							break;
						case 2:
							_value = left ? _bsUsageGraph[i].Left.Index2 : _bsUsageGraph[i].Right.Index2;
							break;
						case 3:
							_value = left ? _bsUsageGraph[i].Left.Index3 : _bsUsageGraph[i].Right.Index3;
							break;
						case 4:
							_value = left ? _bsUsageGraph[i].Left.Index4 : _bsUsageGraph[i].Right.Index4;
							break;
						case 5:
							_value = left ? _bsUsageGraph[i].Left.Index5 : _bsUsageGraph[i].Right.Index5;
							break;
						case 6:
							_value = left ? _bsUsageGraph[i].Left.Index6 : _bsUsageGraph[i].Right.Index6;
							break;
						case 7:
							_value = left ? _bsUsageGraph[i].Left.Index7 : _bsUsageGraph[i].Right.Index7;
							break;
						case 8:
							_value = left ? _bsUsageGraph[i].Left.Index8 : _bsUsageGraph[i].Right.Index8;
							break;
						case 9:
							_value = left ? _bsUsageGraph[i].Left.Index9 : _bsUsageGraph[i].Right.Index9;
							break;
					}

					if (_value != -1)
					{
						Point _currentPoint = new Point(i * 46, 270 - (_value * 3));

						// The first plotted point starts its own line, so its segment has zero
						// length.
						if (isFirstPointSet == false)
						{
							isFirstPointSet = true;
							_startPoint = _currentPoint;
						}

						// The line and the dot for a point share this one brush.
						SolidColorBrush _stroke = new SolidColorBrush(color);

						Line _line = new Line
						{
							Stroke = _stroke,
							StrokeThickness = 1,

							X1 = _startPoint.X,
							Y1 = _startPoint.Y,
							X2 = _currentPoint.X,
							Y2 = _currentPoint.Y,
						};

						if (left == true)
						{
							canvasL.Children.Add(_line);
						}
						else
						{
							canvasR.Children.Add(_line);
						}

						// Moves the line start so the next segment begins at this point.
						_startPoint = _currentPoint;

						// The margin offsets the dot by half its size so it is centered on the
						// point.
						Ellipse _ellipse = new Ellipse
						{
							Height = 6,
							Width = 6,
							Fill = _stroke,
							Margin = new Thickness(_currentPoint.X - 3, _currentPoint.Y - 3, 6, 6)
						};

						if (left == true)
						{
							canvasL.Children.Add(_ellipse);
						}
						else
						{
							canvasR.Children.Add(_ellipse);
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the eight left column labels to value+1 through value+8, adding a leading zero
		/// below 10; value 0 gives 01 to 08, value 5 gives 06 to 13. The labels count from one,
		/// while the slider value is the zero-based first visible entry.
		/// </summary>
		private void SetLableLeft(int value)
		{
			if (value + 1 < 10)
			{
				lbLIndex1.Content = "0" + (value + 1);
			}
			else
			{
				lbLIndex1.Content = (value + 1).ToString();
			}
			if (value + 2 < 10)
			{
				lbLIndex2.Content = "0" + (value + 2);
			}
			else
			{
				lbLIndex2.Content = (value + 2).ToString();
			}
			if (value + 3 < 10)
			{
				lbLIndex3.Content = "0" + (value + 3);
			}
			else
			{
				lbLIndex3.Content = (value + 3).ToString();
			}
			if (value + 4 < 10)
			{
				lbLIndex4.Content = "0" + (value + 4);
			}
			else
			{
				lbLIndex4.Content = (value + 4).ToString();
			}
			if (value + 5 < 10)
			{
				lbLIndex5.Content = "0" + (value + 5);
			}
			else
			{
				lbLIndex5.Content = (value + 5).ToString();
			}
			if (value + 6 < 10)
			{
				lbLIndex6.Content = "0" + (value + 6);
			}
			else
			{
				lbLIndex6.Content = (value + 6).ToString();
			}
			if (value + 7 < 10)
			{
				lbLIndex7.Content = "0" + (value + 7);
			}
			else
			{
				lbLIndex7.Content = (value + 7).ToString();
			}
			if (value + 8 < 10)
			{
				lbLIndex8.Content = "0" + (value + 8);
			}
			else
			{
				lbLIndex8.Content = (value + 8).ToString();
			}
		}

		/// <summary>
		/// Same numbering for the right column labels, driven by the right slider.
		/// </summary>
		private void SetLableRight(int value)
		{
			if (value + 1 < 10)
			{
				lbRIndex1.Content = "0" + (value + 1);
			}
			else
			{
				lbRIndex1.Content = (value + 1).ToString();
			}
			if (value + 2 < 10)
			{
				lbRIndex2.Content = "0" + (value + 2);
			}
			else
			{
				lbRIndex2.Content = (value + 2).ToString();
			}
			if (value + 3 < 10)
			{
				lbRIndex3.Content = "0" + (value + 3);
			}
			else
			{
				lbRIndex3.Content = (value + 3).ToString();
			}
			if (value + 4 < 10)
			{
				lbRIndex4.Content = "0" + (value + 4);
			}
			else
			{
				lbRIndex4.Content = (value + 4).ToString();
			}
			if (value + 5 < 10)
			{
				lbRIndex5.Content = "0" + (value + 5);
			}
			else
			{
				lbRIndex5.Content = (value + 5).ToString();
			}
			if (value + 6 < 10)
			{
				lbRIndex6.Content = "0" + (value + 6);
			}
			else
			{
				lbRIndex6.Content = (value + 6).ToString();
			}
			if (value + 7 < 10)
			{
				lbRIndex7.Content = "0" + (value + 7);
			}
			else
			{
				lbRIndex7.Content = (value + 7).ToString();
			}
			if (value + 8 < 10)
			{
				lbRIndex8.Content = "0" + (value + 8);
			}
			else
			{
				lbRIndex8.Content = (value + 8).ToString();
			}
		}
	}
}
