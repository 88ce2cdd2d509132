using Eto.Drawing;
using Eto.Forms;

namespace UIStyle
{
	/// <summary>
	/// The program's style helpers, written against Eto's public API: the values are kept in the
	/// widget's property store, where a platform's style handler can read them.
	/// </summary>
	public static class Styles
	{
		public static class ListBoxStyles
		{
			static readonly object itemHeightKey = new object();

			/// <summary>The row height the main window's lists use (56 px) unless one was set.</summary>
			public const float DefaultItemHeight = 56f;

			public static void SetItemHeight(ListBox listBox, float height)
			{
				listBox.Properties[itemHeightKey] = height;
			}

			public static float GetItemHeight(ListBox listBox)
			{
				return listBox.Properties.Get(itemHeightKey, DefaultItemHeight);
			}

			/// <summary>A list's border (1 px) and padding (1 px) on one side.</summary>
			public static int GetBorderAndPadding()
			{
				return 2;
			}
		}

		public static class GridViewStyles
		{
			static readonly object hScrollKey = new object();

			public static void SetHScrollBarVisible(GridView gridView, bool visible)
			{
				gridView.Properties[hScrollKey] = visible;
			}
		}

		public static class ButtonStyles
		{
			static readonly object paddingKey = new object();

			public static void SetPadding(Button button, float left, float top, float right, float bottom)
			{
				button.Properties[paddingKey] = new Padding((int)left, (int)top, (int)right, (int)bottom);
			}
		}
	}
}
