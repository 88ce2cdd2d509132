/*
 * Builds the application's modal About dialog from assembly metadata and localized strings. The
 * property accessors each read one attribute of the running assembly and fall back to an empty
 * string, the title or the current time when it is missing. The constructor reads them once, while
 * it builds a nested TableLayout with a header, logos, version and build date, the description,
 * link buttons and a single OK button. The static Show method creates a new dialog and blocks
 * until it is closed. LinkButtonEx is a link button that also opens its Url with the operating
 * system when clicked.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using Eto.Drawing;
using Eto.Forms;
using System.IO;

namespace Sims4TrayImporter.Forms
{
	/// <summary>
	/// The dialog holds no state beyond its controls, so each Show call builds a fresh instance.
	/// </summary>
	internal class AboutBox : Dialog
	{
		#region Assembly Attribute Accessors

		public string AssemblyTitle
		{
			get
			{
				// Only the first title attribute is used, and only if its title is not an empty
				// string.
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (attributes.Length > 0) {
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					if (titleAttribute.Title != "") {
						return titleAttribute.Title;
					}
				}
				// Fallback is the assembly's file name without extension, so a missing or blank
				// title still yields a readable window caption.
				return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		public string AssemblyVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		public string AssemblyDescription
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				if (attributes.Length == 0) {
					return "";
				}
				// Only the first description attribute is used when it is present.
				return ((AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}

		public string AssemblyProduct
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				// A missing attribute and a present but blank product both lead to the title
				// fallback below.
				string prod = (attributes.Length == 0 ? "" : ((AssemblyProductAttribute)attributes[0]).Product);
				// Whitespace-only products count as blank, so the product label is never empty
				// when a title exists.
				return (string.IsNullOrWhiteSpace(prod) ? AssemblyTitle : prod);
			}
		}

		public string AssemblyCopyright
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if (attributes.Length == 0) {
					return "";
				}
				return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		public string AssemblyCompany
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				if (attributes.Length == 0) {
					return "";
				}
				return ((AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}
        /// <summary>
        /// Build time is approximated by the last write time of the assembly file on disk, not by
        /// any value stored in the assembly.
        /// </summary>
        public DateTime AssemblyBuildTime
        {
            get
            {
				try
				{
					// If reading the file time throws, the exception is ignored and the current
					// time is shown instead.
					return (File.GetLastWriteTime(System.Reflection.Assembly.GetExecutingAssembly().Location));
				}
				catch
				{ }
				return (DateTime.Now);
            }
        }

		#endregion
		#region Constructor

		public AboutBox()
		{
			// The caption inserts the assembly title into the localized About_AboutAppFmt pattern.
			base.Title = string.Format(Strings.About_AboutAppFmt, AssemblyTitle);
			if (base.Platform.IsWinForms)
			{
				// A minimum size is set only on the WinForms backend; other platforms size the
				// dialog from its content.
				base.MinimumSize = new Size(580, 300);
			}
			var button1 = new Button();
			button1.Text = Strings.About_Ok;
			var bigLabelFont = Eto.Drawing.SystemFonts.Label();
			// The header font is the system label font, enlarged by a third and made bold; for
			// example size 9 becomes 9 + (int)3.0 = 12, and size 10 becomes 10 + (int)3.33 = 13.
			bigLabelFont = new Eto.Drawing.Font(bigLabelFont.Family, bigLabelFont.Size + (int)(bigLabelFont.Size / 3f), Eto.Drawing.FontStyle.Bold);
			// Layout is an outer table with two rows: a header block (small logo, app name, code
			// name and a one-pixel grey rule) and the main block (large image beside the text
			// column).
			base.Content = new TableLayout
			{
				Spacing = new Size(5, 5),
				Padding = new Padding(10),
				Rows = {
                       new TableLayout {
                            Spacing = new Size(5, 5),
                            Rows = {
                                new TableLayout {
                                    Spacing = new Size(8, 5),
                                    Rows = {
                                        new TableRow {
                                            // The null entries on both sides of the logo and text
                                            // cells act as empty spacer cells around them.
                                            Cells = {
                                                null,
                                                new PictureBox {
                                                    Width = 64,
                                                    Height = 64,
                                                    Image = BitmapFromResource.Get("Pikachu_mini.png", GetType())
                                                },
                                                new TableLayout {
                                                    Rows = {
                                                        null,
                                                        new Label { Text = Strings.AppName },
                                                        new Label {
                                                            Text = "Code Name - Pikachu ^_^",
                                                            Font = bigLabelFont,
                                                            VerticalAlignment = VerticalAlignment.Top
                                                        },
                                                        null
                                                    }
                                                },
                                                null
                                            }
                                        }
                                    }
                                },
                                new TableLayout {
      								Rows = {
                                            null,
                                            new Panel { Height = 1, 
                                                        BackgroundColor = Colors.DarkGray 
                                            },
                                            null }
                                      , 
                                    Height = 15
								}
                            }
                       },
                       new TableLayout { // main content
                            Spacing = new Size(8, 5),
                            Rows = {
                                new TableRow {
                                    Cells = {
                                        new PictureBox {
                                            // The large image has a fixed 131 by 259 box, and
                                            // UniformToFill fills it completely and crops any
                                            // overflow instead of letterboxing.
                                            Width = 131,
                                            Height = 259,
                                            StretchMode = PictureBoxStretchMode.UniformToFill,
											Image = BitmapFromResource.Get("Sims4ImporterIcon.png", GetType())
                                        },
                                        new TableLayout {
                                            Spacing = new Size(5, 5),
                                            Rows = {
                                                new TableLayout {
                                                    Spacing = new Size(5, 5),
                                                    Rows = {
                                                        new Label { Text = AssemblyProduct },
                                                        new TableLayout {
                                                            Spacing = new Size(5, 5),
                                                            Rows = {
                                                                new TableRow {
                                                                    // Version and build date share one row, so the date
                                                                    // appears in parentheses right after the version
                                                                    // text.
                                                                    Cells = {
                                                                        new Label { Text = string.Format(Strings.About_VersionFmt, AssemblyVersion) },
                                                                        new Label { Text = " (" +AssemblyBuildTime.ToShortDateString() + ")" }
																	}
                                                                }
                                                            }
                                                        },
                                                        new Label { Text = AssemblyCopyright },
                                                        new Label { Text = AssemblyCompany }
													},
                                                    Padding = new Padding(0, 0, 0, 8)
                                                },
                                                new TableRow {
        									        Cells = 
                                                    {
											        new TextArea { Text = Strings.AppDesc, ReadOnly = true }
                                                    },
                                                    ScaleHeight = true
										        },
												new Label { Text = Strings.About_Note, Width = 300 },
                                                new TableRow(),
                                                new TableLayout {
                                                    Spacing = new Size(5, 5),
                                                    Rows = {
                                                        new TableRow {
                                                            Cells = {
                                                                new Label { 
                                                                    // The right alignment lines this label up with the
                                                                    // link button in the same row; the support link
                                                                    // below uses an empty label to stay in the same
                                                                    // column.
                                                                    Text = Strings.About_HomeLabel,
                                                                    TextAlignment = TextAlignment.Right
                                                                },
                                                                new LinkButtonEx { Text = "trayimporter.example", Url = new Uri(AppInfo.HomeUrl) }
															}
                                                        },
                                                        new TableRow {
                                                            Cells = {
                                                                new Label(),
                                                                new LinkButtonEx { Text = Strings.About_Support, Url = new Uri(AppInfo.SupportUrl) }
															}
                                                        }
                                                    },
                                                    Padding = new Padding(0, 8, 0, 0)
                                                },
                                                new TableLayout {
                                                    Spacing = new Size(5, 5),
                                                    Rows = {
                                                        new TableRow {
                                                           Cells = {
                                                               new Label { Text = Strings.About_SpecialThanks, TextColor = Colors.DarkGray }, 
                                                               new Label { Text = "Tester One (*Mac), Tester Two, Tester Three, Tester Four (*XP), ...", TextColor = Colors.DarkGray }                                                       
															}
														}
													},
                                                    Padding = new Padding(0, 8, 0, 0)
												},
                                                new TableRow { 
                                                    Cells = {
                                                        new TableLayout {
                                                            Rows = {
                                                                new TableRow {
                                                                    // The width-scaling empty cell takes up the spare
                                                                    // width and pushes the OK button to the right edge.
                                                                    Cells = {
                                                                        new TableCell() { ScaleWidth = true }, 
                                                                        button1
                                                                    }
                                                                }
                                                            },
                                                            Padding = new Padding(0, 8, 0, 0)
                                                        }
                                                    },
                                                    ScaleHeight = false
                                                }
                                            }
                                        }
                                    }
                                }
							}
						}
					}
			};
			// The OK button is both abort and default button, so Escape and Enter each act like
			// clicking it.
			base.AbortButton = (base.DefaultButton = button1);
			button1.Click += delegate(object s, EventArgs e)
			{
				// Closing from the click handler ends the ShowModal call in Show.
				this.Close();
			};
		}

		#endregion

        /// <summary>
        /// Parent may be null; ShowModal blocks the caller until the dialog closes.
        /// </summary>
        public static void Show(Control parent = null)
        {
            var dlg = new AboutBox();
            dlg.ShowModal(parent);
        }
	}
    /// <summary>
    /// Link button that opens Url with the system's default handler after raising the normal click.
    /// </summary>
    public class LinkButtonEx : LinkButton
    {
        public LinkButtonEx()
        {
        }

        public Uri Url { get; set; }

        /// <summary>
        /// The base call runs first, so Click subscribers still run even when no Url is set or
        /// opening it fails.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Url != null)
            {
                try
                {
                    // The absolute URI string is handed to Process.Start, and any exception from
                    // starting it is ignored so a click never throws.
                    Process.Start(Url.AbsoluteUri);
                } catch 
                { }
            }
        }
    }
}
