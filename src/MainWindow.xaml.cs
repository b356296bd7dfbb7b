/*
 * Sets up the main window and places two expandable text samples in its main grid, each given a
 * one-line summary and the lines shown in its popup. The first stays in the grid's default row and
 * the second is moved to row 1.
 */
using System.Windows;
using System.Windows.Controls;

namespace PopupAdornerSample
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();

			CreateFirstSamplePopup();
			CreateSecondSamplePopup();
		}

		private void CreateFirstSamplePopup()
		{
			var displayText = "This is a brief summary";
			// Each string becomes one row of the popup, so this sample opens with six rows.
			var additionalInfo = new[]
								 {
									 "And here are several lines of additional information.",
									 "This information could be from any source in",
									 "any format.",
									 "It can even contain user interactions, such as a popup edit box",
									 "Since the base element is a UserControl, the sky is pretty much",
									 "the limit on what you can do."
								 };

			var popup = new ExpandableTextBlock(displayText, additionalInfo);

			_grid_WndMain.Children.Add(popup);
		}

		private void CreateSecondSamplePopup()
		{
			var displayText = "Another bit of information";
			// Five strings here, so this popup is five rows tall.
			var additionalInfo = new[]
								 {
									 "So here is more information.",
									 "Another useful thing about this is that a lot of content can be",
									 "quietly hidden away.  This information could be a customer's",
									 "mailing address.  A short info blob, e.g. 1111 S. 5th St.",
									 "could be followed by and expandable area to include lots more."
								 };
			var popup = new ExpandableTextBlock(displayText, additionalInfo);

			// Without this both samples would share row 0 and overlap.
			Grid.SetRow(popup, 1);

			_grid_WndMain.Children.Add(popup);
		}
	}
}
