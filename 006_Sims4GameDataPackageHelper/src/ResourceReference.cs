/*
 * PackageReference ties a package file path to a Package that may or may not be open. It opens the
 * package on demand and closes it only when it can be reopened from the path. ResourceReference
 * pairs one index entry with such a reference and reads the resource bytes through it.
 */
using System.IO;

namespace Sims4.GameData.PackageHelper
{
	public class PackageReference
	{
		/// <summary>
		/// May be null when built from a Package; the Path property then falls back to the
		/// package's FileName.
		/// </summary>
		internal string path;
		internal Package package;
		internal SourceLocation sourcelocation;

		internal PackageReference() { }

		public PackageReference(string path)
		{
			this.path = path;
		}

		public PackageReference(Package package)
		{
			this.package = package;
			if (package != null)
				path = package.FileName;
		}

		public PackageReference(Package package, string path)
		{
			this.package = package;
			this.path = path;
			if (path == null && package != null)
				this.path = package.FileName;
		}

		public PackageReference(Package package, string path, SourceLocation location)
		{
			this.package = package;
			this.path = path;
			if (path == null && package != null)
				this.path = package.FileName;
			sourcelocation = location;
		}

		public string Path
		{
			get
			{
				if (path == null && package != null) return package.FileName;
				return path;
			}
		}

		public Package Package
		{
			get
			{
				return package;
			}
		}

		public SourceLocation SourceLocation
		{
			get
			{
				return sourcelocation;
			}
		}

		public bool IsPackageOpened
		{
			get
			{
				return package != null;
			}
		}

		/// <summary>
		/// Returns true when a package is held after the call, and false only when there is neither
		/// a package nor a path; exceptions from Package.Open pass to the caller.
		/// </summary>
		public bool OpenPackage()
		{
			if (package == null)
			{
				if (path != null)
				{
					package = Sims4.GameData.Package.Open(path);
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Disposes only when a path exists to reopen from; a package given without a path is left
		/// open and false is returned.
		/// </summary>
		public bool ClosePackage()
		{
			if (package != null && path != null)
			{
				package.Dispose();
				package = null;
				return true;
			}
			return false;
		}

		public override string ToString()
		{
			return Path;
		}
	}
}

namespace Sims4.GameData.PackageHelper
{
	public class ResourceReference
	{
		internal Package.IndexEntry entry;
		internal PackageReference package;
		internal SourceLocation sourcelocation;

		internal ResourceReference() { }

		/// <summary>
		/// Reads package.FileName directly, so a null package throws NullReferenceException here.
		/// </summary>
		public ResourceReference(Package.IndexEntry entry, Package package)
		{
			this.entry = entry;
			this.package = new PackageReference(package, package.FileName);
		}

		public ResourceReference(Package.IndexEntry entry, Package package, string packagepath)
		{
			this.entry = entry;
			// Sets the path as given rather than falling back to package.FileName at construction,
			// and leaves the source location at its default; the Path property still falls back
			// when the path is null.
			this.package = new PackageReference() { package = package, path = packagepath };
		}

		public ResourceReference(Package.IndexEntry entry, Package package, SourceLocation location)
		{
			this.entry = entry;
			this.package = new PackageReference(package, package.FileName, location);
			sourcelocation = location;
		}

		public ResourceReference(Package.IndexEntry entry, Package package, string packagepath, SourceLocation location)
		{
			this.entry = entry;
			this.package = new PackageReference(package, packagepath, location);
			sourcelocation = location;
		}

		public ResourceReference(Package.IndexEntry entry, PackageReference package)
		{
			this.entry = entry;
			this.package = package;
			// The source location is copied from the package reference when one is given.
			if (package != null)
			{
				sourcelocation = package.sourcelocation;
			}
		}

		public Package.IndexEntry Entry
		{
			get
			{
				return entry;
			}
		}

		public PackageReference Source
		{
			get
			{
				return package;
			}
		}

		public SourceLocation SourceLocation
		{
			get
			{
				return sourcelocation;
			}
		}

		/// <summary>
		/// When the reference has neither a package nor a path, OpenPackage returns false and the
		/// next line dereferences null.
		/// </summary>
		public Stream GetResource()
		{
			// When only a path is held, the package is opened once and kept on the reference.
			this.package.OpenPackage();
			var package = this.package.package;
			return package.GetResource(entry);
		}

		/// <summary>
		/// Formats type, group and instance as 8 lowercase hex digits each, with the instance as
		/// its high half then its low half: type 0x1, group 0, mInstanceEx 0xA and mInstance 0xB
		/// give Key: 0x00000001:0x00000000:0x0000000a0000000b.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Key: 0x{0:x8}:0x{1:x8}:0x{2:x8}{3:x8}", entry.mType, entry.mGroup, entry.mInstanceEx, entry.mInstance);
		}
	}
}
