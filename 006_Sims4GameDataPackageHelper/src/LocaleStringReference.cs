/*
 * Pairs a string-table key with its text and the package it came from. The public constructors all
 * turn a path or an open Package into a PackageReference. ToString returns the bare text, so an
 * instance displays as its string.
 */
namespace Sims4.GameData.PackageHelper
{
	public class LocaleStringReference
	{
		internal uint key;
		internal string value;
		internal PackageReference package;

		internal LocaleStringReference() { }

		public LocaleStringReference(uint key, string value, string package) : this(key, value, new PackageReference(package)) { }

		public LocaleStringReference(uint key, string value, Sims4.GameData.Package package) : this(key, value, new PackageReference(package)) { }

		public LocaleStringReference(uint key, string value, PackageReference package)
		{
			this.key = key;
			this.value = value;
			this.package = package;
		}

		public uint Key
		{
			get
			{
				return key;
			}
		}

		public string Value
		{
			get
			{
				return value;
			}
		}

		public PackageReference Package
		{
			get
			{
				return package;
			}
		}

		public override string ToString()
		{
			return value;
		}
	}
}
