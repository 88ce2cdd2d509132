/*
 * Nested helper types that GeneralView uses to show a sim's aspiration and traits as a cluster of
 * hexagon badges. ThumbnailItem pairs a file name with a lazily loaded image. SimPersonality
 * exposes a sim's aspiration, traits, age and gender as TraitModel values, and how many
 * personality slots the sim's age allows. TraitListView turns a SimPersonality into TraitView
 * objects, lays them out once in its constructor, and paints them. TraitView owns one hexagon's
 * points and bounds, which Offset moves in place, and caches the pens and brushes that Dispose
 * releases.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DRASANEX.Sims4.Persistence.Package;
using S4TI.LocaleManager;
using Sims4TrayImporter.Properties;
using Sims4;
using Sims4.UserData;

namespace Sims4TrayImporter.Controls
{
	internal partial class GeneralView : UserControl, IUpdateLocale
	{
		/// <summary>
		/// Holds a file name with its optional description; the description also becomes the
		/// initial tooltip text.
		/// </summary>
		class ThumbnailItem
		{
			public ThumbnailItem(string filename, string description = null)
			{
				FileName = filename;
				Description = description;
				ToolTip = description;
			}

			public Image Image
			{
				get;
				set;
			}

			public Image SmallImage
			{
				get;
				set;
			}

			public string Description
			{
				get;
				set;
			}

			public string ToolTip
			{
				get;
				set;
			}

			public bool IsBroken
			{
				get;
				set;
			}

			public string FileName
			{
				get;
				set;
			}

			/// <summary>
			/// 画像を取得(読み込んでいない場合は読み込む)
			/// </summary>
			public bool LoadImage()
			{
				// Loads from FileName once and keeps the result. Any exception is swallowed and
				// reported as false, and Image stays null, so a later call tries the file again.
				try
				{
					if (Image == null)
					{
						Image = ConvertImage(FileName);
					}
					return true;
				}
				catch
				{
				}
				return false;
			}

			/// <summary>
			/// 画像ファイルを読み込む
			/// </summary>
			/// <param name="filename">読み込む画像ファイルのパス</param>
			private static Image ConvertImage(string filename)
			{
				return Utility.LoadImageWithAlpha(filename);
			}
		}

		partial class SimPersonality
		{
			/// <summary>
			/// The getters below return these fields as they are; the property setters do nothing,
			/// so these fields are the only state that is read back.
			/// </summary>
			private DRASANEX.Sims4.Persistence.FileSerialization.SimData _simData;
			private TraitModel aspiration;
			private IList<TraitModel> traits;
			private Sims4.UserData.Simulation.SimAge simAge;
			private Sims4.UserData.Simulation.SimGender simGender;
			private IList<TraitModel> _personalityTraits;
			private TraitModel _aspirationBonus;
			private TraitModel _simAge;
			private TraitModel _simGender;
			private static Dictionary<ulong, TraitModel> _trayCache = null;

			public TraitModel Aspiration
			{
				get
				{
					return aspiration;
				}
			}

			public IList<TraitModel> Traits
			{
				get
				{
					return traits;
				}
			}

			public DRASANEX.Sims4.Persistence.FileSerialization.SimData SimData
			{
				get
				{
					return _simData;
				}
			}

			/// <summary>
			/// The number of personality slots for the age: Child 1, Teen 2, YoungAdult, Adult and
			/// Elder 3, and 0 for any other value. TraitListView uses it to decide how many of its
			/// three slots to fill.
			/// </summary>
			public int PersonalityTraitCount
			{
				get
				{
					switch (simAge)
					{
					case Sims4.UserData.Simulation.SimAge.Child:
						return 1;
					case Sims4.UserData.Simulation.SimAge.Teen:
						return 2;
					case Sims4.UserData.Simulation.SimAge.YoungAdult:
					case Sims4.UserData.Simulation.SimAge.Adult:
					case Sims4.UserData.Simulation.SimAge.Elder:
						return 3;
					}
					return 0;
				}
			}

			public IList<TraitModel> PersonalityTraits
			{
				get
				{
					return _personalityTraits;
				}
				set
				{
				}
			}

			public TraitModel AspirationBonus
			{
				get
				{
					return _aspirationBonus;
				}
				set
				{
				}
			}

			public TraitModel SimAge
			{
				get
				{
					return _simAge;
				}
				set
				{
				}
			}

			public TraitModel SimGender
			{
				get
				{
					return _simGender;
				}
				set
				{
				}
			}

			public bool IsAspirationBonusVisible
			{
				get
				{
					// Relies on the enum order, so every age declared after Child shows the bonus
					// hexagon.
					return simAge > Sims4.UserData.Simulation.SimAge.Child;
				}
			}

			public override string ToString()
			{
				// Guards against a null list so that ToString can run before the traits are
				// loaded.
				return "count: " + (_personalityTraits == null ? 0 : _personalityTraits.Count);
			}
		}

		/// <summary>
		/// Builds the aspiration cluster: a large aspiration hexagon, a small bonus hexagon at its
		/// upper right, and up to three small upright personality hexagons beneath it in a zigzag.
		/// The constructor already calls Arrange, so callers only need Offset to place the whole
		/// cluster.
		/// </summary>
		class TraitListView : IDisposable
		{
			/// <summary>
			/// The connector brush and pen are created on the first Draw and kept until Dispose.
			/// </summary>
			private System.Drawing.Drawing2D.LinearGradientBrush _brLine;
			private Pen _pnLine;

			public TraitListView(SimPersonality simPersonality)
			{
				// Uses the one-argument TraitView constructor, so the aspiration is the large,
				// flat-topped hexagon.
				Aspiration = new TraitView(simPersonality.Aspiration)
				{
					Image = simPersonality.Aspiration.icon, 
					IsMissing = simPersonality.AspirationBonus != null ? simPersonality.AspirationBonus.isMissing : false
				};
				AspirationBonus = new TraitView(simPersonality.AspirationBonus, false, TraitView.HexagonDirection.Horizontal)
				{
					Image = simPersonality.AspirationBonus != null ? simPersonality.AspirationBonus.icon : null, 
					IsVisible = simPersonality.IsAspirationBonusVisible,
					IsMissing = simPersonality.AspirationBonus != null ? simPersonality.AspirationBonus.isMissing : false
				};

				// Always three slots, hidden and borderless. Only the first PersonalityTraitCount
				// slots are shown; the rest stay invisible and are skipped by drawing and hit
				// testing.
				PersonalityTraits = new TraitView[]
				{
					new TraitView(null, false, TraitView.HexagonDirection.Vertical)
					{
						BorderWidth = 0, 
						IsVisible = false 
					},
					new TraitView(null, false, TraitView.HexagonDirection.Vertical)
					{
						BorderWidth = 0, 
						IsVisible = false 
					},
					new TraitView(null, false, TraitView.HexagonDirection.Vertical)
					{
						BorderWidth = 0, 
						IsVisible = false 
					},
				};
				int count = simPersonality.PersonalityTraitCount;
				// Keeps only Personality-type traits, in list order. Slot i shows the i-th of
				// these.
				var tts = simPersonality.PersonalityTraits.Where(k => k.Type == TraitType.Personality).ToArray();
				for (int i = 0; i < count; i++)
				{
					// Pads a short list with placeholders. For example, a Teen with one
					// personality trait gets slot 0 real, slot 1 as a "???" entry with no image
					// flagged missing, and slot 2 still hidden.
					if (i >= tts.Length)
					{
						PersonalityTraits[i].TraitModel = new TraitModel(simPersonality, 0)
						{
							description = "???", 
							displayname = "???", 
							type = 0UL
						};
						PersonalityTraits[i].Image = null;
						PersonalityTraits[i].IsVisible = true;
						PersonalityTraits[i].IsMissing = true;
					}
					else
					{
						PersonalityTraits[i].TraitModel = tts[i];
						PersonalityTraits[i].Image = tts[i].icon;
						PersonalityTraits[i].IsVisible = true;
						PersonalityTraits[i].IsMissing = tts[i].isMissing;
					}
				}

				SimAge = new TraitView(simPersonality.SimAge, false, TraitView.HexagonDirection.Horizontal)
				{
					Image = simPersonality.SimAge.icon,
					IsMissing = simPersonality.AspirationBonus != null ? simPersonality.AspirationBonus.isMissing : false
				};
				SimGender = new TraitView(simPersonality.SimGender, false, TraitView.HexagonDirection.Horizontal)
				{
					Image = simPersonality.SimGender.icon,
					IsMissing = simPersonality.AspirationBonus != null ? simPersonality.AspirationBonus.isMissing : false
				};

				// Layout runs while every view still sits at the origin, because Arrange positions
				// by relative offsets from there.
				Arrange();
			}

			public TraitView Aspiration
			{
				get;
				set;
			}

			public TraitView AspirationBonus
			{
				get;
				set;
			}

			public TraitView[] PersonalityTraits
			{
				get;
				set;
			}

			public TraitView SimAge
			{
				get;
				set;
			}

			public TraitView SimGender
			{
				get;
				set;
			}

			/// <summary>
			/// Hit test in paint-independent order: aspiration, then bonus, then each visible
			/// personality slot. The first view whose bounding rectangle contains the point wins;
			/// null means no hit.
			/// </summary>
			public TraitView ContainsMouse(int x, int y)
			{
				if (Aspiration != null && Aspiration.IsVisible)
				{
					if (Aspiration.Bounds.Contains((float)x, (float)y))
					{
						return Aspiration;
					}
				}
				if (AspirationBonus != null && AspirationBonus.IsVisible)
				{
					if (AspirationBonus.Bounds.Contains((float)x, (float)y))
					{
						return AspirationBonus;
					}
				}
				for (int i = 0; i < PersonalityTraits.Length; i++)
				{
					if (PersonalityTraits[i] != null && PersonalityTraits[i].IsVisible)
					{
						if (PersonalityTraits[i].Bounds.Contains((float)x, (float)y))
						{
							return PersonalityTraits[i];
						}
					}
				}
				return null;
			}

			public bool IsVisible
			{
				get;
				set;
			}

			public bool IsMouseOver
			{
				get;
				set;
			}

			public TraitView MouseOverTrait
			{
				get;
				set;
			}

			/// <summary>
			/// Offsets are cumulative, so this must run once on freshly built views. Traced for the
			/// default sizes: aspiration bounds are (0,0,57,50), and the bonus is 36x32 with
			/// ShortSide 9.24 and BorderWidth 3.
			/// </summary>
			public void Arrange()
			{
				// Places the bonus so that its left point tucks into the aspiration's right edge:
				// (int)(57 - 9.24 - 1.5) = 46.
				int x = (int)(Aspiration.Bounds.Right - AspirationBonus.ShortSide - AspirationBonus.BorderWidth / 2f);
				AspirationBonus.Offset(x + AspirationBonus.BorderWidth, AspirationBonus.BorderWidth);
				// Pushes the aspiration down by the bonus's short side (9.24) so that the bonus
				// overlaps its top edge instead of sitting above it.
				Aspiration.Offset(0f, AspirationBonus.ShortSide);

				for (int i = 0; i < PersonalityTraits.Length; i++)
				{
					if (PersonalityTraits[i] != null)
					{
						// Centers each 32-wide slot under the aspiration, at x 12.5, and drops it
						// 10 px below the aspiration's bottom.
						PersonalityTraits[i].Offset(
							Aspiration.Bounds.X + (Aspiration.Bounds.Width - PersonalityTraits[i].Bounds.Width) / 2f,
							Aspiration.Bounds.Bottom + 8f + 2f);
						// Even slots stay in the left column and odd slots shift right by
						// ShortSide (16). Each slot i moves down by (36 - 8 + BorderWidth) * i, so
						// with border 0 the slots sit at 0, 28 and 56 and interlock like a
						// honeycomb.
						if ((i & 1) == 0)
						{
							PersonalityTraits[i].Offset(0f, i == 0 ? 0 : (PersonalityTraits[i].Bounds.Height - PersonalityTraits[i].ShortSide / 2f + PersonalityTraits[i].BorderWidth) * i);
						}
						else
						{
							PersonalityTraits[i].Offset(PersonalityTraits[i].ShortSide, (PersonalityTraits[i].Bounds.Height - PersonalityTraits[i].ShortSide / 2f + PersonalityTraits[i].BorderWidth) * i);
						}
					}
				}
			}

			/// <summary>
			/// Moves the aspiration, the bonus and each personality slot by the same amount;
			/// TraitView.Offset mutates their points and bounds.
			/// </summary>
			public void Offset(int x, int y)
			{
				if (Aspiration != null)
				{
					Aspiration.Offset(x, y);
				}
				if (AspirationBonus != null)
				{
					AspirationBonus.Offset(x, y);
				}
				for (int i = 0; i < PersonalityTraits.Length; i++)
				{
					if (PersonalityTraits[i] != null)
					{
						PersonalityTraits[i].Offset(x, y);
					}
				}
			}

			public void Offset(float x, float y)
			{
				if (Aspiration != null)
				{
					Aspiration.Offset(x, y);
				}
				if (AspirationBonus != null)
				{
					AspirationBonus.Offset(x, y);
				}
				for (int i = 0; i < PersonalityTraits.Length; i++)
				{
					if (PersonalityTraits[i] != null)
					{
						PersonalityTraits[i].Offset(x, y);
					}
				}
			}

			/// <summary>
			/// Paints in three passes: every shadow first, then the connector, then every hexagon.
			/// This way no shadow or line is drawn over a neighbouring badge.
			/// </summary>
			public void Draw(Graphics graphics)
			{
				if (AspirationBonus.IsVisible)
				{
					AspirationBonus.DrawShadow(graphics);
				}
				if (Aspiration.IsVisible)
				{
					Aspiration.DrawShadow(graphics);
				}
				for (int i = 0; i < PersonalityTraits.Length; i++)
				{
					if (PersonalityTraits[i] != null && PersonalityTraits[i].IsVisible)
					{
						PersonalityTraits[i].DrawShadow(graphics);
					}
				}
				// The connector is a 5-px-wide band centred under the aspiration. It runs from
				// just below the aspiration to 3 px into the first personality slot, and is drawn
				// as two 3-px lines at its left and right edges.
				if (PersonalityTraits.Length > 0)
				{
					Rectangle rc = Rectangle.FromLTRB(
						(int)(Aspiration.Bounds.Left + Aspiration.Bounds.Width / 2 - 2.5),
						(int)(Aspiration.Bounds.Bottom + 1),
						(int)(Aspiration.Bounds.Right - Aspiration.Bounds.Width / 2 + 2.5),
						(int)(PersonalityTraits[0].Bounds.Top + 3));
					// The gradient is fixed to the band's rectangle on the first call and reused
					// after that.
					if (_pnLine == null)
					{
						_brLine = new LinearGradientBrush(rc, Color.Gold, Color.Silver, LinearGradientMode.Vertical);
						_pnLine = new Pen(_brLine, 3f);
					}
					graphics.DrawLine(_pnLine, rc.X, rc.Y, rc.X, rc.Bottom);
					graphics.DrawLine(_pnLine, rc.X + 5, rc.Y, rc.X + 5, rc.Bottom);
				}

				if (AspirationBonus.IsVisible)
				{
					AspirationBonus.Draw(graphics);
				}
				if (Aspiration.IsVisible)
				{
					Aspiration.Draw(graphics);
				}
				for (int i = 0; i < PersonalityTraits.Length; i++)
				{
					if (PersonalityTraits[i] != null && PersonalityTraits[i].IsVisible)
					{
						PersonalityTraits[i].Draw(graphics);
					}
				}
			}

			/// <summary>
			/// Releases the connector pen and brush; a later Draw recreates them.
			/// </summary>
			public void Dispose()
			{
				if (_brLine != null)
				{
					_brLine.Dispose();
					_brLine = null;
				}
				if (_pnLine != null)
				{
					_pnLine.Dispose();
					_pnLine = null;
				}
			}
		}

		/// <summary>
		/// One hexagon badge. It has a fill, an optional gold border, a centred icon or a "?"
		/// placeholder, a small warning triangle when the icon is absent or IsMissing is set, and a
		/// two-layer soft shadow.
		/// </summary>
		class TraitView : IDisposable
		{
			private bool _large;
			private HexagonDirection _direction;
			private TraitModel _traitModel;
			private RectangleF _bounds;
			private float _shortSide;
			private float _longSide;

			/// <summary>
			/// Drawing objects are created on first use. Setters that change their colour or width
			/// dispose them so that the next Draw rebuilds them.
			/// </summary>
			private Pen _brPen = null;
			private Brush _bgBrush = null;
			private Brush _shadBrush = null;
			private Brush _bgShadowBrush1 = null;
			private Brush _bgShadowBrush2 = null;

			/// <summary>
			/// Shadow outlines are created lazily by DrawShadow and placed from the bounds at that
			/// moment.
			/// </summary>
			private PointF[] ShadowPoints1 = null;
			private PointF[] ShadowPoints2 = null;
			public TraitView(TraitModel traitModel)
				: this(traitModel, true, HexagonDirection.Horizontal)
			{
			}

			private int _brWidth = 3;
			private Color _brColor = Color.Gold;
			private Color _bgColor = Color.Silver;

			/// <summary>
			/// The geometry is built at the origin. large selects a 50 px or 32 px hexagon between
			/// its flat sides, and direction selects flat top and bottom (Horizontal) or flat left
			/// and right (Vertical).
			/// </summary>
			public TraitView(TraitModel traitModel, bool large, HexagonDirection direction = HexagonDirection.Horizontal)
			{
				TraitModel = traitModel;
				_large = large;
				_direction = direction;
				Init(large, direction);
			}

			private void Init(bool large, HexagonDirection direction)
			{
				// For example, small and Vertical gives a side of 18.475: 32 px wide and about
				// 36.95 px tall.
				PointF[] points = CreateHexagonFromEllipse(large ? 50 : 32, 0, 0, direction);
				var rc = GetPolygonBounds(points);

				IsVisible = true;
				Points = points;
				// The bounds are truncated to whole pixels, so the 36.95 px height becomes 36.
				// Arrange's spacing is based on these truncated values.
				_bounds = (RectangleF)new Rectangle((int)rc.X, (int)rc.Y, (int)rc.Width, (int)rc.Height);
				// For a small Vertical hexagon this yields ShortSide 16 and LongSide 18.475.
				// ShortSide is half the width, and Arrange uses it for the column shift.
				SideWidth = GetHexagonSideWidth(points, out _shortSide, out _longSide);
			}

			public TraitModel TraitModel
			{
				get
				{
					return _traitModel;
				}
				set
				{
					_traitModel = value;
				}
			}

			public PointF[] Points
			{
				get;
				private set;
			}

			public RectangleF Bounds
			{
				get
				{
					return _bounds;
				}
			}

			public float SideWidth
			{
				get;
				private set;
			}

			public float ShortSide
			{
				get
				{
					return _shortSide;
				}
			}

			public float LongSide
			{
				get
				{
					return _longSide;
				}
			}

			public int BorderWidth
			{
				get
				{
					return _brWidth;
				}
				set
				{
					// Assigning the same width keeps the cached pen. A change disposes it so that
					// the next Draw creates one with the new width.
					if (value != _brWidth)
					{
						_brWidth = value;
						if (_brPen != null)
						{
							_brPen.Dispose();
							_brPen = null;
						}
					}
				}
			}

			public Color BorderColor
			{
				get
				{
					return _brColor;
				}
				set
				{
					if (value != _brColor)
					{
						_brColor = value;
						if (_brPen != null)
						{
							_brPen.Dispose();
							_brPen = null;
						}
					}
				}
			}

			public Color FillColor
			{
				get
				{
					return _bgColor;
				}
				set
				{
					if (value != _bgColor)
					{
						_bgColor = value;
						if (_bgBrush != null)
						{
							_bgBrush.Dispose();
							_bgBrush = null;
						}
					}
				}
			}

			public Image Image
			{
				get;
				set;
			}

			public bool IsVisible
			{
				get;
				set;
			}

			public bool IsMissing
			{
				get;
				set;
			}

			/// <summary>
			/// x and y shift only this drawing; Points and Bounds are left unchanged.
			/// </summary>
			public void Draw(Graphics graphics, float x = 0, float y = 0)
			{
				if (!IsVisible)
				{
					return;
				}
				if (_bgBrush == null)
				{
					_bgBrush = new SolidBrush(_bgColor);
				}
				PointF[] points;
				// A nonzero shift copies the points so that the stored polygon is not moved.
				if (x != 0 || y != 0)
				{
					points = new PointF[Points.Length];
					for (int i = 0; i < points.Length; i++)
					{
						points[i].X = Points[i].X + x;
						points[i].Y = Points[i].Y + y;
					}
				}
				else
				{
					points = Points;
				}
				graphics.FillPolygon(_bgBrush, points);
				// A width of 0, as set on the personality slots, skips the outline entirely.
				if (_brWidth > 0)
				{
					if (_brPen == null)
					{
						_brPen = new Pen(_brColor, BorderWidth)
						{
							Alignment = PenAlignment.Center
						};
					}
					graphics.DrawPolygon(_brPen, points);
				}
				Rectangle rc = new Rectangle((int)(Bounds.X + x), (int)(Bounds.Y + y), (int)Bounds.Width, (int)Bounds.Height);
				var rc2 = rc;
				// The icon area is the bounds shrunk by 10% of width and height on each side. For
				// 32x36 that is 3 px each way, giving 26x30, then nudged 1 px right and down.
				rc2.Inflate((int)-(Bounds.Width * 0.2f / 2), (int)-(Bounds.Height * 0.2f / 2));
				rc2.Offset(1, 1);
				if (Image != null)
				{
					graphics.DrawImageCentered(Image, rc2);
				}
				else
				{
					rc.Offset(1, 1);
					using (Font font = new Font(Control.DefaultFont.Name, 22, FontStyle.Bold))
					using (StringFormat fmt = new StringFormat
					{
						Alignment = StringAlignment.Center,
						LineAlignment = StringAlignment.Center,
					})
					{
						// Draws a half-transparent black "?" 3 px right and 2 px down, then a
						// white one at the original spot, giving a drop-shadow look.
						rc.Offset(3, 2);
						if (_shadBrush == null)
						{
							_shadBrush = new SolidBrush(Color.FromArgb(128, Color.Black));
						}
						graphics.DrawString("?", font, _shadBrush, rc, fmt);
						rc.Offset(-3, -2);
						graphics.DrawString("?", font, Brushes.White, rc, fmt);
					}
				}
				// The warning mark sits in the lower-left corner of the icon area. A 14 px dark
				// triangle is drawn 1 px further out behind a 12 px gold triangle, with a 7 pt "!"
				// on top.
				if (Image == null || IsMissing)
				{
					Rectangle rc3 = new Rectangle(rc2.X + 2, rc2.Bottom - 14, 12, 12);
					Rectangle rc_1 = new Rectangle(rc2.X + 1, rc2.Bottom - 15, 14, 14);
					if (_shadBrush == null)
					{
						_shadBrush = new SolidBrush(Color.FromArgb(128, Color.Black));
					}
					graphics.FillPolygon(_shadBrush, new Point[]
						{
							new Point(rc_1.X, rc_1.Bottom),
							new Point(rc_1.X + rc_1.Width / 2, rc_1.Y),
							new Point(rc_1.Right, rc_1.Bottom)
						});
					graphics.FillPolygon(Brushes.Gold, new Point[]
						{
							new Point(rc3.X, rc3.Bottom),
							new Point(rc3.X + rc3.Width / 2, rc3.Y),
							new Point(rc3.Right, rc3.Bottom)
						});
					rc3.Offset(0, 1);
					using (Font font = new Font(Control.DefaultFont.Name, 7f, FontStyle.Bold))
					using (StringFormat fmt = new StringFormat
					{
						Alignment = StringAlignment.Center,
						LineAlignment = StringAlignment.Center,
					})
					{
						graphics.DrawString("!", font, Brushes.Black, rc3, fmt);
					}
				}
			}

			/// <summary>
			/// Fills two slightly larger hexagons with very faint black: the outer ring has alpha 7
			/// and the inner has alpha 15. The overlap makes the shadow darker near the badge and
			/// softer at its edge.
			/// </summary>
			public void DrawShadow(Graphics graphics, float x = 0, float y = 0)
			{
				if (!IsVisible)
				{
					return;
				}
				if (_bgShadowBrush1 == null || _bgShadowBrush2 == null)
				{
					_bgShadowBrush1 = new SolidBrush(Color.FromArgb(15, Color.Black));
					_bgShadowBrush2 = new SolidBrush(Color.FromArgb(7, Color.Black));
				}
				if (ShadowPoints1 == null || ShadowPoints2 == null)
				{
					// The shadow hexagons are built at the origin, then moved by the current
					// bounds origin so that they follow any Offset done before this first call.
					ShadowInit(_large, _direction);
					SetPolygonOffset(ShadowPoints1, _bounds.X, _bounds.Y);
					SetPolygonOffset(ShadowPoints2, _bounds.X, _bounds.Y);
				}
				PointF[] sp1, sp2;
				if (x != 0 || y != 0)
				{
					sp1 = new PointF[ShadowPoints1.Length];
					sp2 = new PointF[ShadowPoints1.Length];
					for (int i = 0; i < sp1.Length; i++)
					{
						sp1[i].X = ShadowPoints1[i].X + x;
						sp1[i].Y = ShadowPoints1[i].Y + y;
						sp2[i].X = ShadowPoints2[i].X + x;
						sp2[i].Y = ShadowPoints2[i].Y + y;
					}
				}
				else
				{
					sp1 = ShadowPoints1;
					sp2 = ShadowPoints2;
				}

				// The outer, fainter polygon is filled first so the inner one stacks on top of it.
				graphics.FillPolygon(_bgShadowBrush2, sp2);
				graphics.FillPolygon(_bgShadowBrush1, sp1);
			}

			private void ShadowInit(bool large, HexagonDirection direction)
			{
				// Two pixels larger than the badge. It starts at (-1,-1), so a small badge's
				// shadow reaches about 1 px past it on the top and left, and a little further on
				// the right and bottom.
				double length = (large ? 50 : 32) + 2;
				int offset = large ? -1 : -1;
				// Aspiration badges get a wider shadow: length 55.5 at offset -3 for the large
				// size.
				if (_traitModel != null && _traitModel.Type == TraitType.Aspiration)
				{
					offset -= 2;
					length += 3.5;
				}
				PointF[] points = CreateHexagonFromEllipse(length, offset, offset, direction);
				ShadowPoints1 = points;
				// The outer ring grows by another 2 px and starts 1 px further up and left.
				length += 2;
				--offset;
				points = CreateHexagonFromEllipse(length, offset, offset, direction);
				ShadowPoints2 = points;
			}

			/// <summary>
			/// Mutates Points and Bounds in place, so repeated calls add up.
			/// </summary>
			public void Offset(int x, int y)
			{
				SetPolygonOffset(Points, x, y);
				_bounds.Offset(x, y);
			}

			public void Offset(float x, float y)
			{
				SetPolygonOffset(Points, x, y);
				_bounds.Offset(x, y);
			}

			/// <summary>
			/// 多角形を囲む矩形を取得します
			/// </summary>
			private static RectangleF GetPolygonBounds(PointF[] points)
			{
				//最大値、最小値
				float minX = 0, minY = 0, maxX = 0, maxY = 0;

				// The extremes start at zero, so the rectangle always includes the origin. The
				// hexagons built here start at (0,0), so the result begins at the origin.
				for (int i = 0; i < points.Length; i++)
				{
					if (points[i].X < minX)
					{
						minX = points[i].X;
					}
					else if (points[i].X > maxX)
					{
						maxX = points[i].X;
					}
					if (points[i].Y < minX)
					{
						minY = points[i].Y;
					}
					else if (points[i].Y > maxY)
					{
						maxY = points[i].Y;
					}
				}

				return new RectangleF(minX, minY, maxX - minX, maxY - minY);
			}

			/// <summary>
			/// PointFの配列にオフセットを加えて返す
			/// </summary>
			private static PointF[] SetPolygonOffset(PointF[] points, int x, int y)
			{
				// Changes the caller's array in place and returns that same array.
				for (int i = 0; i < points.Length; i++)
				{
					points[i].X += x;
					points[i].Y += y;
				}
				return points;
			}

			private static PointF[] SetPolygonOffset(PointF[] points, float x, float y)
			{
				for (int i = 0; i < points.Length; i++)
				{
					points[i].X += x;
					points[i].Y += y;
				}
				return points;
			}

			/// <summary>
			/// side is the length of the two flat edges. The slanted edges add sin30·side
			/// horizontally and cos30·side vertically. With side 28.87 that is 14.43 and 25, so a
			/// Horizontal hexagon is 57.74 wide and 50 tall, listed clockwise from its top-left
			/// vertex.
			/// </summary>
			private static PointF[] CreateHexagon(double sideWidth, int x = 0, int y = 0, HexagonDirection direction = HexagonDirection.Horizontal)
			{
				PointF[] hexagon = new PointF[6];
				float offsetWidth = Convert.ToSingle(Math.Sin(Math.PI / 6d) * sideWidth);
				float offsetHeight = Convert.ToSingle(Math.Cos(Math.PI / 6d) * sideWidth);
				float inWidth = (float)sideWidth;
				// Vertical swaps the roles of the axes, so the flat edges are the left and right
				// sides, listed from the upper-left.
				if (direction == HexagonDirection.Horizontal)
				{
					hexagon[0] = new PointF(x + offsetWidth, y);
					hexagon[1] = new PointF(x + offsetWidth + inWidth, y);
					hexagon[2] = new PointF(x + offsetWidth + inWidth + offsetWidth, y + offsetHeight);
					hexagon[3] = new PointF(x + offsetWidth + inWidth, y + offsetHeight + offsetHeight);
					hexagon[4] = new PointF(x + offsetWidth, y + offsetHeight + offsetHeight);
					hexagon[5] = new PointF(x, y + offsetHeight);
				}
				else
				{
					hexagon[0] = new PointF(x, y + offsetWidth);
					hexagon[1] = new PointF(x, y + offsetWidth + inWidth);
					hexagon[2] = new PointF(x + offsetHeight, y + offsetWidth + inWidth + offsetWidth);
					hexagon[3] = new PointF(x + offsetHeight + offsetHeight, y + offsetWidth + inWidth);
					hexagon[4] = new PointF(x + offsetHeight + offsetHeight, y + offsetWidth);
					hexagon[5] = new PointF(x + offsetHeight, y);
				}
				return hexagon;
			}

			/// <summary>
			/// Same vertices as the integer overload, with fractional origins so that shadows can
			/// start at half-pixel-free float offsets.
			/// </summary>
			private static PointF[] CreateHexagon(double sideWidth, float x = 0f, float y = 0f, HexagonDirection direction = HexagonDirection.Horizontal)
			{
				PointF[] hexagon = new PointF[6];
				float offsetWidth = Convert.ToSingle(Math.Sin(Math.PI / 6d) * sideWidth);
				float offsetHeight = Convert.ToSingle(Math.Cos(Math.PI / 6d) * sideWidth);
				float inWidth = (float)sideWidth;
				if (direction == HexagonDirection.Horizontal)
				{
					hexagon[0] = new PointF(x + offsetWidth, y);
					hexagon[1] = new PointF(x + offsetWidth + inWidth, y);
					hexagon[2] = new PointF(x + offsetWidth + inWidth + offsetWidth, y + offsetHeight);
					hexagon[3] = new PointF(x + offsetWidth + inWidth, y + offsetHeight + offsetHeight);
					hexagon[4] = new PointF(x + offsetWidth, y + offsetHeight + offsetHeight);
					hexagon[5] = new PointF(x, y + offsetHeight);
				}
				else
				{
					hexagon[0] = new PointF(x, y + offsetWidth);
					hexagon[1] = new PointF(x, y + offsetWidth + inWidth);
					hexagon[2] = new PointF(x + offsetHeight, y + offsetWidth + inWidth + offsetWidth);
					hexagon[3] = new PointF(x + offsetHeight + offsetHeight, y + offsetWidth + inWidth);
					hexagon[4] = new PointF(x + offsetHeight + offsetHeight, y + offsetWidth);
					hexagon[5] = new PointF(x + offsetHeight, y);
				}
				return hexagon;
			}
			/// <summary>
			/// Chooses the side so that the distance between the flat sides equals ellipseWidth:
			/// side = ellipseWidth / 2 / sin60. For example, 50 gives 28.87 and 32 gives 18.475.
			/// </summary>
			private static PointF[] CreateHexagonFromEllipse(int ellipseWidth, int x = 0, int y = 0, HexagonDirection direction = HexagonDirection.Horizontal)
			{
				double sin90 = Math.Sin(Math.PI / 2d);
				double sin60 = Math.Sin(Math.PI / 3d);
				// Divides by 2d so an odd integer width is not truncated.
				return CreateHexagon(ellipseWidth / 2d * (sin90 / sin60), x, y, direction);
			}

			private static PointF[] CreateHexagonFromEllipse(double ellipseWidth, float x = 0f, float y = 0f, HexagonDirection direction = HexagonDirection.Horizontal)
			{
				double sin90 = Math.Sin(Math.PI / 2d);
				double sin60 = Math.Sin(Math.PI / 3d);
				return CreateHexagon(ellipseWidth / 2 * (sin90 / sin60), x, y, direction);
			}

			/// <summary>
			/// 外周の長さの配列から六角形の一辺の長さを取得する
			/// </summary>
			private static float GetHexagonSideWidth(PointF[] points, out float shortSide, out float longSide)
			{
				// Measures each edge by its horizontal extent, or by its vertical extent when both
				// ends share an X. This gives flat edges their full length and slanted edges their
				// projection, not their true length.
				float sideWidth = 0;
				shortSide = 0;
				longSide = 0;
				// Starts at 1, so the closing edge from the last vertex back to the first is not
				// measured.
				for (int i = 1; i < points.Length; i++)
				{
					float width;
					if (points[i - 1].X != points[i].X)
					{
						if (points[i - 1].X > points[i].X)
						{
							width = points[i - 1].X - points[i].X;
						}
						else
						{
							width = points[i].X - points[i - 1].X;
						}
					}
					else
					{
						if (points[i - 1].Y > points[i].Y)
						{
							width = points[i - 1].Y - points[i].Y;
						}
						else
						{
							width = points[i].Y - points[i - 1].Y;
						}
					}
					// A zero running value means "not set yet", so the first edge seeds both
					// extremes.
					if (shortSide == 0 || width < shortSide)
					{
						shortSide = width;
					}
					if (longSide == 0 || width > longSide)
					{
						longSide = width;
					}
					// Keeps the first edge unless a later one is neither shortest nor longest. For
					// a Horizontal hexagon the first edge is the flat top, so SideWidth equals the
					// flat side, 28.87 for the large size.
					if (sideWidth == 0 || (width != shortSide && width != longSide))
					{
						sideWidth = width;
					}
				}
				return sideWidth;
			}

			/// <summary>
			/// Releases the cached border pen and fill brush and drops the model reference.
			/// </summary>
			public void Dispose()
			{
				if (_brPen != null)
				{
					_brPen.Dispose();
					_brPen = null;
				}
				if (_bgBrush != null)
				{
					_bgBrush.Dispose();
					_bgBrush = null;
				}
				if (_traitModel != null)
				{
					_traitModel = null;
				}
			}

			/// <summary>
			/// Horizontal means flat top and bottom; Vertical means flat left and right.
			/// </summary>
			public enum HexagonDirection
			{
				Horizontal, Vertical,
			}
		}
	}
}
