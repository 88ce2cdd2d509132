// Headless stand-in for the Eto GTK platform: one state-keeping handler that implements every Eto handler
// interface through DispatchProxy. A property that is set is kept and read back; only the members that must act
// (show, close, selection, text and index changes, menus, bitmaps and their pixels, fonts, drawing records) have code of their own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Eto.Drawing;
using Eto.Forms;
using SD = System.Drawing;

namespace Eto.GtkSharp
{
	public class Handler : DispatchProxy
	{
		readonly Dictionary<string, object> state = new Dictionary<string, object>();
		List<object> selected = new List<object>();
		SD.Bitmap bitmap;

		/// <summary>Texts and images drawn through this graphics handler.</summary>
		internal readonly List<string> Drawn = new List<string>();

		internal static object Create(Type type) =>
			typeof(DispatchProxy).GetMethod(nameof(DispatchProxy.Create)).MakeGenericMethod(type, typeof(Handler)).Invoke(null, null);

		internal static T Callback<T>(Widget widget) => (T)((ICallbackSource)widget).Callback;

		Widget Widget => Get<Widget>("Widget");
		Size Size => (Size)Read("Size", typeof(Size));
		List<object> Store => (Get<IEnumerable>("DataStore")?.Cast<object>() ?? Enumerable.Empty<object>()).ToList();

		T Get<T>(string name) => state.TryGetValue(name, out var value) ? (T)value : default(T);

		protected override object Invoke(MethodInfo method, object[] args)
		{
			if (method.Name.StartsWith("set_") && args.Length == 1)
			{
				Set(method.Name.Substring(4), args[0]);
				return null;
			}
			if (method.Name.StartsWith("get_") && args.Length == 0)
				return Read(method.Name.Substring(4), method.ReturnType);
			return Call(method, args);
		}

		void Set(string name, object value)
		{
			switch (name)
			{
				case "Width": value = new Size((int)value, Size.Height); name = "Size"; break;
				case "Height": value = new Size(Size.Width, (int)value); name = "Size"; break;
				case "ClientSize": name = "Size"; break;
			}
			var old = state.ContainsKey(name) ? state[name] : name == "SelectedIndex" ? (object)-1 : null;
			state[name] = value;
			if (Equals(old, value))
				return;
			switch (name)
			{
				case "Text" when Widget is TextControl control:
					Callback<TextControl.ICallback>(control).OnTextChanged(control, EventArgs.Empty);
					break;
				case "Checked" when Widget is CheckBox box:
					Callback<CheckBox.ICallback>(box).OnCheckedChanged(box, EventArgs.Empty);
					break;
				case "SelectedIndex" when Widget is ListControl list:
					Callback<ListControl.ICallback>(list).OnSelectedIndexChanged(list, EventArgs.Empty);
					break;
				case "SelectedIndex" when Widget is TabControl tabs:
					Callback<TabControl.ICallback>(tabs).OnSelectedIndexChanged(tabs, EventArgs.Empty);
					break;
				case "DataStore":
					// A new store clears the selection; a changed one keeps the selected items it still holds.
					if (old is INotifyCollectionChanged oldStore)
						oldStore.CollectionChanged -= StoreChanged;
					if (value is INotifyCollectionChanged newStore)
						newStore.CollectionChanged += StoreChanged;
					if (Widget is ListControl)
						Set("SelectedIndex", -1);
					Select(Enumerable.Empty<object>());
					break;
			}
		}

		void StoreChanged(object sender, NotifyCollectionChangedEventArgs e) => Select(selected.Where(Store.Contains).ToList());

		void Select(IEnumerable<object> items)
		{
			var list = items.Distinct().ToList();
			var changed = list.Count != selected.Count || list.Except(selected).Any();
			selected = list;
			if (changed && Widget is Grid grid)
				Callback<Grid.ICallback>(grid).OnSelectionChanged(grid, EventArgs.Empty);
		}

		object Read(string name, Type type)
		{
			switch (name)
			{
				case "Width": return Size.Width;
				case "Height": return Size.Height;
				case "ClientSize": name = "Size"; break;
				case "SelectedItems": return Store.Where(selected.Contains).ToArray();
				case "SelectedRows": return Store.Select((item, row) => selected.Contains(item) ? row : -1).Where(r => r >= 0).ToArray();
				case "ApplicationMenu": return Menu("&File", -100);
				case "HelpMenu": return Menu("&Help", 1000);
				case "Filenames" when !state.ContainsKey(name): return Get<string>("FileName") == null ? new string[0] : new[] { Get<string>("FileName") };
				case "CommonModifier": return Keys.Control;
				case "ContainsUris": return state.ContainsKey("Uris");
				case "VisualControls": return (Widget as Eto.Forms.Container)?.Controls ?? Enumerable.Empty<Control>();
				case "LineHeight": return Get<float>("Size") * 1.3f;
				case "Ascent": return Get<float>("Size");
			}
			if (state.TryGetValue(name, out var value))
				return value;
			if (type == typeof(bool))
				return name == "Visible" || name == "Enabled" || name == "RecurseToChildren";
			if (type == typeof(Size))
				return new Size(-1, -1);
			if (name == "SelectedIndex")
				return -1;
			return Default(type);
		}

		static object Default(Type type)
		{
			if (type == typeof(void))
				return null;
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
				return Array.CreateInstance(type.GetGenericArguments()[0], 0);
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		}

		/// <summary>The menu bar's application (File) and help menus, made on first use.</summary>
		ButtonMenuItem Menu(string text, int order)
		{
			if (!state.TryGetValue(text, out var menu))
				state[text] = menu = ((MenuBar)Widget).Items.GetSubmenu(text, order, false, true);
			return (ButtonMenuItem)menu;
		}

		object Call(MethodInfo method, object[] args)
		{
			var widget = Widget;
			switch (method.Name)
			{
				case "Create" when method.DeclaringType == typeof(Bitmap.IHandler):
					bitmap = args[0] is Stream stream ? Decode(stream)
						: args[0] is Image image ? new SD.Bitmap(((Handler)(object)image.Handler).bitmap, (int)args[1], (int)args[2])
						: new SD.Bitmap((int)args[0], (int)args[1]);
					state["Size"] = new Size(bitmap.Width, bitmap.Height);
					return null;
				case "Create" when method.DeclaringType == typeof(Font.IHandler):
					state["Family"] = args[0] as FontFamily ?? new FontFamily(FontFamilies.SansFamilyName);
					state["Size"] = args[1] as float? ?? 9f;
					if (args[2] is FontStyle style)
						state["FontStyle"] = style;
					return null;
				case "Create" when method.DeclaringType == typeof(FontFamily.IHandler):
					state["Name"] = args[0];
					return null;
				case "Create" when method.ReturnType == typeof(object):
					// brushes keep their colour, pens their brush, texture brushes their image
					return args[0];
				case "GetPixel":
					var pixel = bitmap.GetPixel((int)args[0], (int)args[1]);
					return Color.FromArgb(pixel.R, pixel.G, pixel.B, pixel.A);
				// This stub estimates 0.6 of the font size per character and 1.3 of it per line.
				// Eto measures the text with the real font.
				case "MeasureString":
					var size = ((Font)args[0]).Size;
					return new SizeF(((string)args[args.Length - 1] ?? "").Length * size * 0.6f, size * 1.3f);
				case "DrawText":
					Drawn.Add(args[args.Length - 1] as string);
					return null;
				case "DrawImage":
					Drawn.Add("[image " + ((Image)args[0]).Size.Width + "x" + ((Image)args[0]).Size.Height + "]");
					return null;
				case "Show":
					Open((Window)widget, false);
					return null;
				// This returns once Answer has been asked, with no message loop. Eto's ShowModal
				// blocks until the window closes.
				case "ShowModal":
					Open((Window)widget, true);
					return null;
				case "ShowDialog":
					Console.WriteLine(widget == null ? "[MessageBox] " + Get<string>("Caption") + ": " + Get<string>("Text") : "[" + widget.GetType().Name + "] " + Get<string>("Title"));
					var result = Platform.Answer?.Invoke(widget ?? (object)this) ?? DialogResult.Cancel;
					Refocus((args[0] as Control)?.ParentWindow);
					return result;
				case "Close":
					Close((Window)widget);
					return null;
				case "SetOwner":
					state["Owner"] = args[0];
					return null;
				case "Run":
					Callback<Application.ICallback>(widget).OnInitialized((Application)widget, EventArgs.Empty);
					return null;
				case "Quit":
					var quitting = new CancelEventArgs();
					Callback<Application.ICallback>(widget).OnTerminating((Application)widget, quitting);
					if (!quitting.Cancel)
						((Application)widget).MainForm?.Close();
					return null;
				// This runs the action at once on the calling thread. Eto queues it to run later
				// on the UI thread.
				case "AsyncInvoke":
					((Action)args[0])();
					return null;
				case "Focus":
					state["HasFocus"] = true;
					Callback<Control.ICallback>(widget).OnGotFocus((Control)widget, EventArgs.Empty);
					return null;
				case "SelectRow":
					var item = Store.ElementAtOrDefault((int)args[0]);
					if (item != null)
						Select(Get<bool>("AllowMultipleSelection") ? selected.Concat(new[] { item }) : new[] { item });
					return null;
				case "UnselectAll":
					Select(Enumerable.Empty<object>());
					return null;
				case "InsertTab":
					if (!state.ContainsKey("SelectedIndex"))
						state["SelectedIndex"] = 0;
					return null;
				case "SetQuitItem":
					((MenuItem)args[0]).Order = 1000;
					Menu("&File", -100).Items.Add((MenuItem)args[0]);
					return null;
				case "SetAboutItem":
					Menu("&Help", 1000).Items.Add((MenuItem)args[0]);
					return null;
			}
			return Default(method.ReturnType);
		}

		static SD.Bitmap Decode(Stream stream)
		{
			var copy = new MemoryStream();
			stream.CopyTo(copy);
			return new SD.Bitmap(copy);
		}

		/// <summary>
		/// Shows a window: load complete, shown and got focus are raised, its screen is printed and Answer is asked.
		/// A modal window is then closed through its default (Ok, Yes) or abort button, or by Close.
		/// </summary>
		void Open(Window window, bool modal)
		{
			state["Open"] = true;
			Callback<Window.ICallback>(window).OnLoadComplete(window, EventArgs.Empty);
			Callback<Control.ICallback>(window).OnShown(window, EventArgs.Empty);
			state["HasFocus"] = true;
			Callback<Control.ICallback>(window).OnGotFocus(window, EventArgs.Empty);
			Console.Write(Platform.Screen(window));
			var answer = Platform.Answer?.Invoke(window) ?? DialogResult.Cancel;
			if (!modal || !Get<bool>("Open"))
				return;
			var dialog = window as Dialog;
			(answer == DialogResult.Ok || answer == DialogResult.Yes ? dialog?.DefaultButton : dialog?.AbortButton)?.PerformClick();
			if (Get<bool>("Open"))
				window.Close();
			Refocus(Get<Window>("Owner"));
		}

		/// <summary>The window under a closed dialog gets the focus back.</summary>
		static void Refocus(Window owner)
		{
			if (owner != null)
				Callback<Control.ICallback>(owner).OnGotFocus(owner, EventArgs.Empty);
		}

		void Close(Window window)
		{
			if (!Get<bool>("Open"))
				return;
			var closing = new CancelEventArgs();
			Callback<Window.ICallback>(window).OnClosing(window, closing);
			if (closing.Cancel)
				return;
			state["Open"] = false;
			Callback<Window.ICallback>(window).OnClosed(window, EventArgs.Empty);
		}
	}
}
