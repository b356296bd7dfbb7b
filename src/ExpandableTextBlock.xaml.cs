/*
 * Shows a line of text with an arrow that, when clicked, rotates and slides a popup of extra lines
 * open below the text, and collapses it again on the next click. The popup content is built once
 * in the constructor, while the adorner wrapping it is created on the first expansion and then
 * reused, being added to and removed from the adorner layer. _isExpanded carries the state between
 * clicks and is checked again when the collapse animation finishes. Height animations use
 * FillBehavior.Stop, so the animated height drops back to its base value once each one ends.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System;
using UI;

namespace PopupAdornerSample
{
	/// <summary>
	/// Interaction logic for ExpandableTextBlock.xaml
	/// </summary>
	public partial class ExpandableTextBlock : UserControl
	{
		private Border _infoContainer;
		private PopupAdorner _infoPopup;

		/// <summary>
		/// Flipped at the end of each branch of TogglePopup; the collapse completion handler reads
		/// it later to decide whether to hide.
		/// </summary>
		private bool _isExpanded = false;
		private DoubleAnimation _extendAnimation;
		private DoubleAnimation _collapseAnimation;
		private DoubleAnimation _extendArrowAnimation;
		private DoubleAnimation _collapseArrowAnimation;
		private RotateTransform _extendArrowTransform;
		private RotateTransform _collapseArrowTransform;

		public ExpandableTextBlock(string displayText, string[] additionalInfo)
		{
			InitializeComponent();
			InitializeAnimations();

			txt_DisplayText.Text = displayText;

			_infoContainer = DynamicAdornerContent.GetSimpleInfoPopup(additionalInfo);
		}

		/// <summary>
		/// The arrow turns between 0 and -90 degrees over a quarter second each way, with one
		/// transform kept for each direction.
		/// </summary>
		private void InitializeAnimations()
		{
			_extendArrowAnimation = new DoubleAnimation(0, -90, new Duration(TimeSpan.FromSeconds(0.25)));
			_collapseArrowAnimation = new DoubleAnimation(-90, 0, new Duration(TimeSpan.FromSeconds(0.25)));

			_extendArrowTransform = new RotateTransform
									{
										Angle = -90,
										CenterX = 0.5,
										CenterY = 0.5
									};
			_collapseArrowTransform = new RotateTransform
									  {
										  Angle = 0,
										  CenterX = 0.5,
										  CenterY = 0.5
									  };
		}

		private void TogglePopup(object sender, MouseButtonEventArgs e)
		{
			// Centres the arrow's rotation on its middle.
			ctl_Expander.RenderTransformOrigin = new Point(0.5, 0.5);

			if (_isExpanded)
			{
				ctl_Expander.RenderTransform = _collapseArrowTransform;
				_collapseArrowTransform.BeginAnimation(RotateTransform.AngleProperty, _collapseArrowAnimation);

				// Rebuilt on every collapse so it starts from the height currently shown.
				_collapseAnimation = new DoubleAnimation(_infoContainer.ActualHeight, 0, new Duration(TimeSpan.FromSeconds(0.25)), FillBehavior.Stop);
				_collapseAnimation.Completed += (s, ev) =>
				{
					// The animation ends 0.25 seconds later, so the popup is hidden only if no
					// click has expanded it again in the meantime.
					if (!_isExpanded)
					{
						_infoPopup.Hide();
					}
				};

				_infoPopup.BeginAnimation(FrameworkElement.HeightProperty, _collapseAnimation);

				_isExpanded = false;
			}
			else
			{
				if (_infoPopup == null)
				{
					// The offset becomes the adorner's margin, placing the popup 29 units below
					// the top of the container grid.
					_infoPopup = new PopupAdorner(grid_Container, _infoContainer, new Vector(0, 29));

					// Measuring with unlimited space gives the content's natural height, for
					// example 158 for six lines, as the target of the slide-open animation before
					// it is ever shown.
					_infoContainer.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
					_extendAnimation = new DoubleAnimation(0, _infoContainer.DesiredSize.Height, new Duration(TimeSpan.FromSeconds(0.25)), FillBehavior.Stop);

					_infoContainer.Loaded += (s, ev) =>
											{
												_infoContainer.BeginAnimation(FrameworkElement.HeightProperty, _extendAnimation);
											};
				}


				ctl_Expander.RenderTransform = _extendArrowTransform;
				_extendArrowTransform.BeginAnimation(RotateTransform.AngleProperty, _extendArrowAnimation);

				// Clears any collapse animation still running on the adorner so it shows at full
				// height.
				_infoPopup.BeginAnimation(FrameworkElement.HeightProperty, null);

				// An adorner with no visual parent is not in a layer yet; one whose collapse
				// handler has not removed it is kept as it is.
				if (VisualTreeHelper.GetParent(_infoPopup) == null)
				{
					_infoPopup.Show();
				}

				_isExpanded = true;
			}
		}
	}
}
