/*
 * Models tray images grouped into collections. Each TrayImage comes from a file path, or from an
 * open stream plus a name, and its Index and Size are decoded from hex digits in that name during
 * construction. A collection is identified by type, ID and index, and keeps its images, a default
 * image and size, and dirty and custom flags.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Sims4TrayImporter.Dialogs
{
	internal class TrayImageCollection
	{
		private List<TrayImage> _images;

		public TrayImageCollection(TrayImageCollectionType type, ulong id, int index)
		{
			Type = type;
			ID = id;
			Index = index;
			// Every new collection starts with Large as its default size; DefaultImage stays null
			// until it is set.
			DefaultSize = TrayImageSize.Large;
		}

		public TrayImageCollectionType Type
		{
			get;
			private set;
		}

		public ulong ID
		{
			get;
			private set;
		}

		public int Index
		{
			get;
			private set;
		}

		public TrayImageSize DefaultSize
		{
			get;
			set;
		}

		public TrayImage DefaultImage
		{
			get;
			set;
		}

		public List<TrayImage> Images
		{
			get
			{
				if (_images == null)
				{
					_images = new List<TrayImage>();
				}
				return _images;
			}
		}

		public bool IsDirty
		{
			get;
			set;
		}

		public bool IsCustom
		{
            get;
            set;
        }
	}

	internal class TrayImage
	{
		private TrayImageCollection _collection;
		private TrayImageCollectionType _collectionType;
		private string _name;
		private string _filename;
        private Stream _stream;
        private int _index;
		private TrayImageSize _size;

		public TrayImage(TrayImageCollectionType type, string filename)
		{
			_collectionType = type;
			_filename = filename;
			_name = Path.GetFileName(filename);
			ParseGroup(_name);
		}

        /// <summary>
        /// Keeps the stream as given and stores the name as Filename; Index and Size still come
        /// from the name's file part.
        /// </summary>
        public TrayImage(TrayImageCollectionType type, Stream stream, string name)
		{
			_collectionType = type;
			_stream = stream;
			_filename = name;
            _name = Path.GetFileName(name);
            ParseGroup(_name);
		}

		public TrayImage(TrayImageCollection collection, string filename)
		{
			_collection = collection;
			// The type is copied from the collection, so a null collection throws
			// NullReferenceException before the name is parsed.
			_collectionType = _collection.Type;
			_filename = filename;
			_name = Path.GetFileName(filename);
			ParseGroup(_name);
		}

		public TrayImage(TrayImageCollection collection, Stream stream, string name)
		{
			_collection = collection;
			_collectionType = _collection.Type;
			_stream = stream;
			_filename = name;
			_name = Path.GetFileName(name);
			ParseGroup(_name);
		}

		public TrayImageCollection Collection
		{
			get { return _collection; }
			set { _collection = value; }
		}

		public TrayImageCollectionType CollectionType
		{
			get { return _collectionType; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string Filename
		{
			get { return _filename; }
		}

		public Stream Stream
		{
			get { return _stream; }
        }

		public int Index
		{
			get { return _index; }
		}

		public TrayImageSize Size
		{
			get { return _size; }
		}

		public bool IsDirty
		{
			get;
			set;
		}

		public bool IsCustom
		{
			get;
            set;
        }

		public bool IsBroken
		{
			get;
			set;
		}

		#region protected

		/// <summary>
		/// Reads Index and Size from fixed positions in the name: household names use one hex digit
		/// each at positions 8 and 9, other types two digits each at 6-7 and 8-9.
		/// </summary>
		protected void ParseGroup(string name)
		{
			if (!name.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				// Throw exception.
				throw new ArgumentException("Invalid image name.", "name");
			}

			int digits = _collectionType == TrayImageCollectionType.Household ? 1 : 2;
            int length = digits == 1 ? 1 : 2;

            // A name shorter than ten characters makes Substring throw
            // ArgumentOutOfRangeException, and non-hex digits make int.Parse throw
            // FormatException.
            _index = int.Parse(name.Substring(10 - digits - length, length), System.Globalization.NumberStyles.HexNumber);

			// Household "0x00000013" gives index 1 and size 3 | 0x10 = 0x13; with index 0 the raw
			// digit is kept. Another type's "0x00000102" gives index 1 and size 2.
			if (_collectionType == TrayImageCollectionType.Household && _index > 0)
			{
				_size = (TrayImageSize)(int.Parse(name.Substring(10 - digits, digits), System.Globalization.NumberStyles.HexNumber) | 0x10);
			}
			else
			{
				_size = (TrayImageSize)int.Parse(name.Substring(10 - digits, digits), System.Globalization.NumberStyles.HexNumber);
			}
		}
		#endregion
	}
}
