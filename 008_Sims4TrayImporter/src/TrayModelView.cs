using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using DRASANEX.Sims4.Network.Consts;
using Sims4.GameInfos;
using Sims4.UserData;

namespace Sims4TrayImporter
{
	/// <summary>
	/// The main window's view model: the tray items of the user's Tray folder, the ones the kind and
	/// text filters let through (newest first), and the selected one.
	/// </summary>
	class TrayModelView : SeldaZa.ComponentModel.ObservableModel
	{
		// The kinds of the filter choices, in their order; AllTypes lets every kind through.
		static readonly ExchangeItemTypes[] filterTypes = { ExchangeItemTypes.AllTypes, ExchangeItemTypes.Household, ExchangeItemTypes.Blueprint, ExchangeItemTypes.Room };
		readonly TrayItemModelViewSorter sorter = new TrayItemModelViewSorter(TrayItemSortMode.Date, ListSortDirection.Descending);
		List<TrayItemModelView> loaded = new List<TrayItemModelView>();
		int filterChoiceIndex = -1;
		string filterText;
		bool isFilterEnabled;
		TrayItemModelView selectedItem;

		public ObservableCollection<string> FilterChoices { get; } = new ObservableCollection<string> { Strings.ContentFilter_ALL, Strings.ContentFilter_HH, Strings.ContentFilter_BP, Strings.ContentFilter_RO };

		public int FilterChoiceIndex
		{
			get { return filterChoiceIndex; }
			set
			{
				if (SetProperty(ref filterChoiceIndex, value))
					ApplyFilter();
			}
		}

		public string FilterText
		{
			get { return filterText; }
			set
			{
				if (SetProperty(ref filterText, value))
					ApplyFilter();
			}
		}

		public string FilterTextPlaceHolder => Strings.Search;

		/// <summary>True once the Tray folder has been read.</summary>
		public bool IsFilterEnabled
		{
			get { return isFilterEnabled; }
			set { SetProperty(ref isFilterEnabled, value); }
		}

		public ObservableCollection<TrayItemModelView> DisplayedItems { get; } = new ObservableCollection<TrayItemModelView>();

		public IEnumerable<TrayItem> Items => loaded.Select(k => k.TrayItem);

		public TrayItemModelView SelectedItem
		{
			get { return selectedItem; }
			set
			{
				// An equal item (same id) read again still replaces the old one.
				if (ReferenceEquals(selectedItem, value))
					return;
				selectedItem = value;
				OnPropertyChanged(nameof(SelectedItem));
				OnPropertyChanged(nameof(SelectedIndex));
			}
		}

		public int SelectedIndex => selectedItem == null ? -1 : DisplayedItems.IndexOf(selectedItem);

		public string ItemCount => DisplayedItems.Count.ToString();

		/// <summary>
		/// Reads every tray item of GameInstallation.UserDataTrayDir (unreadable ones and ones of no known
		/// kind are left out). A first load (reload false) starts with nothing selected; a reload keeps
		/// the selected item while it is still shown.
		/// </summary>
		public void LoadContent(bool reload)
		{
			if (!reload)
				SelectedItem = null;
			var items = new List<TrayItemModelView>();
			string dir = GameInstallation.UserDataTrayDir;
			if (dir != null && Directory.Exists(dir))
			{
				foreach (string file in Directory.EnumerateFiles(dir, "*.trayitem"))
				{
					try
					{
						var item = TrayItem.Open(file);
						// A file that reads as no known kind (a household, lot, room or all three) is no tray item.
						if (Array.IndexOf(filterTypes, item.Metadata.Type) < 0)
							throw new InvalidDataException("unknown kind " + item.Metadata.Type);
						items.Add(new TrayItemModelView(item));
					}
					catch (Exception ex)
					{
						Console.WriteLine($"Cannot read '{file}': {ex.Message}");
					}
				}
			}
			items.Sort(sorter);
			loaded = items;
			IsFilterEnabled = dir != null && Directory.Exists(dir);
			ApplyFilter();
		}

		bool IsShown(TrayItemModelView item)
		{
			var type = filterTypes[Math.Max(0, filterChoiceIndex)];
			if (type != ExchangeItemTypes.AllTypes && item.TrayItem.Metadata.Type != type)
				return false;
			return string.IsNullOrWhiteSpace(filterText)
				|| item.Name.IndexOf(filterText.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0
				|| item.CurrentCreator.IndexOf(filterText.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		/// <summary>
		/// Brings DisplayedItems to the loaded items the filters let through. Rows that stay are
		/// replaced in place rather than removed, so that the list keeps its selection.
		/// </summary>
		void ApplyFilter()
		{
			var shown = loaded.Where(IsShown).ToList();
			for (int i = DisplayedItems.Count - 1; i >= 0; i--)
			{
				if (!shown.Contains(DisplayedItems[i]))
					DisplayedItems.RemoveAt(i);
			}
			for (int i = 0; i < shown.Count; i++)
			{
				if (i == DisplayedItems.Count || !DisplayedItems[i].Equals(shown[i]))
					DisplayedItems.Insert(i, shown[i]);
				else if (!ReferenceEquals(DisplayedItems[i], shown[i]))
					DisplayedItems[i] = shown[i];
			}
			while (DisplayedItems.Count > shown.Count)
				DisplayedItems.RemoveAt(DisplayedItems.Count - 1);

			if (selectedItem != null)
				SelectedItem = DisplayedItems.FirstOrDefault(k => k.Equals(selectedItem));
			OnPropertyChanged(nameof(SelectedIndex));
			OnPropertyChanged(nameof(ItemCount));
		}
	}
}
