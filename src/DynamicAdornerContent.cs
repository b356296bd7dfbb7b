/*
 * Builds popup content as a bordered, white-backed grid that shows each input string on its own
 * fixed-height row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UI
{
	public static class DynamicAdornerContent
	{
		#region Simple Text Popup
		public static Border GetSimpleInfoPopup(string[] textInfo)
		{
			var popupContainer = new Border
								 {
									 BorderBrush = Brushes.Black,
									 BorderThickness = new Thickness(1)
								 };
			var container = new Grid
							{
								Background = Brushes.White
							};
			// One style is shared by every text block so each line sits left-aligned and
			// vertically centred within its row.
			var style = new Style
			{
				TargetType = typeof(TextBlock)
			};
			style.Setters.Add(new Setter { Property = TextBlock.HorizontalAlignmentProperty, Value = HorizontalAlignment.Left });
			style.Setters.Add(new Setter { Property = TextBlock.VerticalAlignmentProperty, Value = VerticalAlignment.Center });

			for (int i = 0; i < textInfo.Length; i++)
			{
				// Rows are a fixed 26 units, so six strings give a 156-unit grid plus the 1-unit
				// border on both sides, 158 in all; an empty array yields an empty grid inside the
				// border.
				container.RowDefinitions.Add(new RowDefinition { Height = new GridLength(26) });
				var block = new TextBlock
							{
								Style = style,
								Text = textInfo[i]
							};
				Grid.SetRow(block, i);
				container.Children.Add(block);
			}

			popupContainer.Child = container;

			return popupContainer;
		}

		#endregion

	}
}
