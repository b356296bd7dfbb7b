/*
 * Draws arbitrary content over an element through the element's adorner layer, shifted by a
 * margin. The content sits in one ContentPresenter, which is the adorner's only visual child and
 * sets its size. Show and Hide add the adorner to that layer or remove it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace UI
{
	public class PopupAdorner : Adorner
	{
		private VisualCollection _visuals;
		private ContentPresenter _presenter;

		public PopupAdorner(UIElement adornedElement, UIElement content, Vector offset) : base(adornedElement)
		{
			// Creating the collection with this as parent makes the presenter a visual child,
			// which GetVisualChild and VisualChildrenCount then expose.
			_visuals = new VisualCollection(this);

			_presenter = new ContentPresenter();
			_visuals.Add(_presenter);
			_presenter.Content = content;

			Margin = new Thickness(offset.X, offset.Y, 0, 0);
		}

		protected override Size MeasureOverride(Size constraint)
		{
			// The adorner takes the content's size rather than the size of the adorned element.
			_presenter.Measure(constraint);

			return _presenter.DesiredSize;
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			_presenter.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));

			return _presenter.RenderSize;
		}

		protected override Visual GetVisualChild(int index)
		{
			return _visuals[index];
		}

		protected override int VisualChildrenCount => _visuals.Count;

		public void Show()
		{
			// The layer is looked up again on each call from the adorned element's visual
			// ancestors.
			var layer = AdornerLayer.GetAdornerLayer(AdornedElement);
			layer.Add(this);
		}

		public void Hide()
		{
			var layer = AdornerLayer.GetAdornerLayer(AdornedElement);
			layer.Remove(this);
		}
	}
}
