// Headless stand-in for the Eto GTK platform (no Eto platform package is served here). Eto.Platform.Detect
// loads "Eto.GtkSharp.Platform, Eto.Gtk" on Linux; this class registers one state-keeping Handler for every Eto
// handler interface, prints each window it shows as text, and takes the answers of modal windows, message boxes
// and file dialogs from Answer.
using System;
using System.Linq;
using System.Text;
using Eto.Drawing;
using Eto.Forms;

namespace Eto.GtkSharp
{
	public class Platform : Eto.Platform
	{
		/// <summary>
		/// The one hook a test or the example sets. It is called with each window when it is shown (a Form or a
		/// Dialog, which it may drive), with each file dialog (set its FileName), and with the MessageBox.IHandler
		/// of each message box (Text, Caption). Its answer closes a dialog through its DefaultButton (Ok, Yes) or
		/// AbortButton (others). Unset, everything answers Cancel.
		/// </summary>
		public static Func<object, DialogResult> Answer;

		public override string ID => "Gtk";
		public override bool IsGtk => true;
		public override bool IsDesktop => true;

		public Platform()
		{
			foreach (var type in typeof(Widget).Assembly.GetExportedTypes())
				if (type.IsInterface && type.Name == "IHandler" && !type.ContainsGenericParameters)
					Add(type, () => Handler.Create(type));
		}

		/// <summary>The window's visible state, one line a control: title, menus, toolbar, texts, list and grid rows.</summary>
		public static string Screen(Window window)
		{
			var text = new StringBuilder();
			text.AppendLine("[" + window.GetType().Name + "] " + window.Title);
			if (window.Menu != null)
				foreach (var menu in window.Menu.Items.OfType<ButtonMenuItem>().Where(m => m.Enabled && m.Visible))
					text.AppendLine("Menu " + Plain(menu.Text) + ": " + string.Join(" | ", menu.Items.Where(m => m.Enabled && m.Visible && !(m is SeparatorMenuItem)).Select(m => Plain(m.Text))));
			if (window.ToolBar != null)
				text.AppendLine("ToolBar: " + string.Join(" | ", window.ToolBar.Items.Where(t => t.Enabled && t.Visible && !string.IsNullOrWhiteSpace(t.Text)).Select(t => t.Text.Trim())));
			Walk(window.Content, text);
			return text.ToString();
		}

		static string Plain(string text) => text?.Replace("&", "");

		static void Walk(Control control, StringBuilder text)
		{
			if (control == null || !control.Visible)
				return;
			var name = control.GetType().Name + (control.ID == null ? "" : " " + control.ID);
			switch (control)
			{
				case TabControl tabs:
					text.AppendLine(name + ": " + string.Join(" | ", tabs.Pages.Select((p, i) => i == tabs.SelectedIndex ? "[" + p.Text + "]" : p.Text)));
					Walk(tabs.SelectedPage?.Content, text);
					return;
				case ListControl list:
					text.AppendLine(name + ":");
					int row = 0;
					foreach (var item in list.DataStore ?? Enumerable.Empty<object>())
						text.AppendLine((row++ == list.SelectedIndex ? "  > " : "    ") + (list.ItemTextBinding?.GetValue(item) ?? item?.ToString()));
					return;
				case GridView grid:
					Rows(grid, name, text);
					return;
				case TextControl label:
					if (!string.IsNullOrEmpty(label.Text))
						text.AppendLine(name + ": " + (control is CheckBox box ? (box.Checked == true ? "[x] " : "[ ] ") : "")
							+ label.Text.Replace("\r", "").Replace("\n", " / ") + (control.Enabled || control is Label ? "" : " (disabled)"));
					return;
			}
			if (control.GetType().GetProperty("Image", typeof(Image))?.GetValue(control) is Image image)
				text.AppendLine(name + ": image " + image.Size.Width + "x" + image.Size.Height);
			if (control is Container container)
				foreach (var child in container.Controls)
					Walk(child, text);
		}

		/// <summary>Grid rows as their bound text; drawable cells show what they draw, red text is marked.</summary>
		static void Rows(GridView grid, string name, StringBuilder text)
		{
			var columns = grid.Columns.Where(c => c.Visible).ToList();
			var selected = grid.SelectedRows.ToList();
			text.AppendLine(name + ": " + string.Join(" | ", columns.Select(c => c.HeaderText)));
			int row = 0;
			foreach (var item in grid.DataStore ?? Enumerable.Empty<object>())
			{
				var cells = columns.Select(c => Cell(grid, c, item, row, selected.Contains(row)));
				text.AppendLine((selected.Contains(row++) ? "  > " : "    ") + string.Join(" | ", cells));
			}
		}

		static string Cell(GridView grid, GridColumn column, object item, int row, bool selected)
		{
			var format = new Format(column, item, row);
			Handler.Callback<Grid.ICallback>(grid).OnCellFormatting(grid, format);
			string value = null;
			switch (column.DataCell)
			{
				case TextBoxCell cell:
					value = cell.Binding?.GetValue(item);
					break;
				case CheckBoxCell cell:
					value = cell.Binding?.GetValue(item) == true ? "[x]" : "[ ]";
					break;
				case DrawableCell cell:
					var handler = (Handler)Handler.Create(typeof(Graphics.IHandler));
					var area = new RectangleF(0, 0, column.Width, grid.RowHeight);
					Handler.Callback<DrawableCell.ICallback>(cell).OnPaint(cell, new DrawableCellPaintEventArgs(new Graphics((Graphics.IHandler)(object)handler), area, selected ? CellStates.Selected : CellStates.None, item));
					value = string.Join(" / ", handler.Drawn);
					break;
			}
			return value + (format.ForegroundColor == Colors.Red ? " (red)" : "");
		}

		class Format : GridCellFormatEventArgs
		{
			public Format(GridColumn column, object item, int row) : base(column, item, row) { }
			public override Font Font { get; set; }
			public override Color BackgroundColor { get; set; }
			public override Color ForegroundColor { get; set; }
		}
	}
}
