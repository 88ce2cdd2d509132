/*
 * Restores and saves a form's window placement. On start it can copy the placement of another
 * running instance, or restore placement from a string saved in the application's settings. The
 * saved string has the form "state|x,y,w,h|screens". The screens part is a fingerprint of all
 * monitor working areas, and stored bounds are reused only while that fingerprint still matches.
 * Before use, bounds are clamped into a screen's working area by ConstraintsPosition, and
 * IsVisibleOnAllSpace decides whether the exact location is kept or Windows picks one.
 */
using Sims4TrayImporter.Standard;
using Sims4TrayImporter.Standard.NativeMethods;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sims4TrayImporter
{
    static class FormStateHelper
    {
        public static bool PositionFromOtherProcess(Form form)
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] otherProcesses;

            // A process name ending in ".vshost" has that suffix removed before the lookup, so
            // other instances are found by the plain process name.
            if(currentProcess.ProcessName.EndsWith(".vshost"))
                otherProcesses = Process.GetProcessesByName(currentProcess.ProcessName.Replace(".vshost", ""));
            else
                otherProcesses = Process.GetProcessesByName(currentProcess.ProcessName);

            Rectangle prevBounds = Rectangle.Empty;

            if(otherProcesses.Length > 0)
            {
                string title1 = form.Text;
                // A second accepted title is the form's text with one fixed substring swapped for
                // another, so a window with either title counts as a match.
                string title2 = form.Text.Replace("1.4.5.200", "1.4.5.100");

                // Among the other instances whose main window title matches, the one started last
                // is chosen.
                var otherProcess = otherProcesses.Where(k => k != currentProcess && (k.MainWindowTitle == title1 || k.MainWindowTitle == title2))
                    .OrderBy(k => k.StartTime).LastOrDefault();

                if(otherProcess != null)
                {
                    var formHandle = new HandleRef(form, otherProcess.MainWindowHandle);

                    if(User32.IsWindowVisible(formHandle))
                    {
                        FormWindowState newState = FormWindowState.Normal;
                        WINDOWPLACEMENT wind = User32.GetWindowPlacement(otherProcess.MainWindowHandle);
                        prevBounds = wind.rcNormalPosition.ToRectangle();
                        // Masking with 2 keeps only the Maximized bit of FormWindowState, so the
                        // new form opens either Normal or Maximized and never minimized.
                        newState = (FormWindowState)((wind.showCmd > Standard.SW.SHOWMAXIMIZED ? 0 : wind.showCmd - SW.SHOWNORMAL) & 2);
                        var currentState = wind.showCmd;

                        switch(currentState)
                        {
                            case SW.SHOWNORMAL:
                                Rectangle prevClient = Rectangle.Empty;
                                User32.GetWindowRect(formHandle, out prevClient);
                                // Falls through into the shared placement logic below.
                                goto case SW.SHOWMINIMIZED;

                            case SW.SHOWMINIMIZED:
                            case SW.SHOWMAXIMIZED:
                                prevBounds.Offset(26, 26); //cascade show position like cmd prompt
                                prevBounds = ConstraintsPosition(prevBounds, form.MinimumSize);
                                // With non-empty bounds, the form is placed exactly only if it is
                                // fully inside the working areas; otherwise only the size is
                                // copied and Windows chooses the location.
                                if(!prevBounds.Size.IsEmpty)
                                    if(IsVisibleOnAllSpace(prevBounds))
                                    {
                                        form.StartPosition = FormStartPosition.Manual;
                                        form.DesktopBounds = prevBounds;
                                    }
                                    else
                                    {
                                        form.StartPosition = FormStartPosition.WindowsDefaultLocation;
                                        form.Size = prevBounds.Size;
                                    }

                                // The window state is applied even when the bounds were empty.
                                form.WindowState = newState;
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        private static Rectangle ConstraintsMinimumSize(Rectangle desiredBounds, Rectangle minimumSize)
        {
            if(desiredBounds.Width < minimumSize.Width)
                desiredBounds.Width = minimumSize.Width;

            if(desiredBounds.Height < minimumSize.Height)
                desiredBounds.Height = minimumSize.Height;

            return desiredBounds;
        }

        /// <summary>
        /// Returns true only when every pixel of the rectangle lies in some screen's working area.
        /// Each intersection area is subtracted from the total, e.g. a 100x100 rect split evenly
        /// over two screens gives 10000-5000-5000 = 0, so true. An empty rectangle starts at 0 and
        /// is always reported visible.
        /// </summary>
        public static bool IsVisibleOnAllSpace(Rectangle rect)
        {
            int rectArea = rect.Width * rect.Height;

            foreach(Screen screen in Screen.AllScreens)
            {
                Rectangle workingArea = screen.WorkingArea;

                if(workingArea.IntersectsWith(rect))
                {
                    Rectangle visibleOnlyArea = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
                    visibleOnlyArea.Intersect(workingArea);
                    rectArea -= visibleOnlyArea.Width * visibleOnlyArea.Height;

                    if(rectArea == 0)
                        break;
                }
            }

            return rectArea == 0;
        }

        /// <summary>
        /// Malformed input (blank, not exactly three parts, or a non-numeric state) leaves the form
        /// untouched.
        /// </summary>
        public static void PositionFromString(string position, Form form)
        {
            if(string.IsNullOrWhiteSpace(position))
                return;

            string[] states = position.Split('|');

            if(states.Length == 3)
            {
                int windowState;

                if(!int.TryParse(states[0], out windowState))
                    return;

                // Only the Maximized bit survives, so a stored value can restore Normal or
                // Maximized but never Minimized.
                FormWindowState fws = (FormWindowState)(windowState & 2);
                string[] bounds = states[1].Split(',');
                Rectangle screenPrevBounds;

                // Any missing or non-numeric bounds field makes the bounds empty, so only the
                // window state is restored.
                try { screenPrevBounds = new Rectangle(int.Parse(bounds[0]), int.Parse(bounds[1]), int.Parse(bounds[2]), int.Parse(bounds[3])); }
                catch { screenPrevBounds = Rectangle.Empty; }

                // Empty bounds, or coordinates at or below -16000, skip positioning and apply only
                // the state.
                if(screenPrevBounds.Size.IsEmpty || screenPrevBounds.X <= -16000 || screenPrevBounds.Y <= -16000)
                {
                    form.WindowState = fws;
                    return;
                }
                else
                {
                    // Bounds are reused only if the monitor layout is unchanged since they were
                    // saved; otherwise the form keeps its default position.
                    if((ScreensPositionToString() == states[2]))
                    {
                        screenPrevBounds = ConstraintsPosition(screenPrevBounds, form.MinimumSize);

                        // A manual start position is set only when the clamped bounds are fully
                        // visible, but DesktopBounds is still assigned either way.
                        if(IsVisibleOnAllSpace(screenPrevBounds))
                            form.StartPosition = FormStartPosition.Manual;

                        form.DesktopBounds = screenPrevBounds;
                    }

                    form.WindowState = fws;
                }
            }
        }

        public static void PositionFromSettings(string property, Form form)
        {
            ApplicationSettingsBase settings = GetSettings(form);

            if(settings != null)
                PositionFromString(settings[property] as string, form);
        }

        /// <summary>
        /// Finds the static Default property of the type "&lt;assembly
        /// name&gt;.Properties.Settings" in the form's own assembly. Returns null if either is
        /// absent; a plain Form instance throws ArgumentException.
        /// </summary>
        private static ApplicationSettingsBase GetSettings(Form form)
        {
            Type formType = form.GetType();

            if(formType == typeof(Form))
                throw new ArgumentException();

            string assemblyName = formType.Assembly.GetName().Name;
            Type settingsType = formType.Assembly.GetType(assemblyName + ".Properties.Settings");

            if(settingsType != null)
                return settingsType.GetProperty("Default", BindingFlags.Public | BindingFlags.Static)?.GetValue(null, null) as ApplicationSettingsBase;

            return null;
        }

        /// <summary>
        /// For a Normal window the normal position is read from the OS placement (empty on
        /// failure); otherwise RestoreBounds supplies the size it would restore to. The state is
        /// masked the same way as on reading, so a minimized form saves as 0.
        /// </summary>
        public static string PositionToString(Form form)
        {
            Rectangle normalBounds;

            if(form.WindowState == FormWindowState.Normal)
            {
                try { normalBounds = User32.GetWindowPlacement(form.Handle).rcNormalPosition.ToRectangle(); }
                catch { normalBounds = Rectangle.Empty; }
            }
            else
                normalBounds = form.RestoreBounds;

            return string.Format("{0}|{1},{2},{3},{4}|{5}", (int)form.WindowState & 2, normalBounds.X, normalBounds.Y, normalBounds.Width, normalBounds.Height, ScreensPositionToString());
        }

        public static void PositionToSettings(string property, Form form)
        {
            ApplicationSettingsBase settings = GetSettings(form);

            if(settings != null)
                settings[property] = PositionToString(form);
        }

        /// <summary>
        /// Produces e.g. "0,0,1920,1040!1920,0,1280,984", with one entry per screen in
        /// Screen.AllScreens order and the trailing '!' trimmed.
        /// </summary>
        public static string ScreensPositionToString()
        {
            string result = "";

            foreach(Screen screen in Screen.AllScreens)
                result += string.Format("{0},{1},{2},{3}!", screen.WorkingArea.X, screen.WorkingArea.Y, screen.WorkingArea.Width, screen.WorkingArea.Height);

            return result.TrimEnd('!');
        }

        /// <summary>
        /// First widens the bounds to the minimum size. It then uses the working area of the screen
        /// holding most of the desired rectangle, and pulls the left and top edges inside it.
        /// </summary>
        public static Rectangle ConstraintsPosition(Rectangle desiredBounds, Size minimumSize)
        {
            var resultBounds = new Rectangle(desiredBounds.X, desiredBounds.Y,
                Math.Max(desiredBounds.Width, minimumSize.Width), Math.Max(desiredBounds.Height, minimumSize.Height));

            Rectangle workingArea = Screen.GetWorkingArea(desiredBounds);

            //more to left
            if(desiredBounds.X < workingArea.X)
            {
                resultBounds.X = workingArea.X;
            }

            //more to up
            if(desiredBounds.Y < workingArea.Y)
            {
                resultBounds.Y = workingArea.Y;
            }

            //more to down
            if(resultBounds.Bottom > workingArea.Bottom)
            {
                // On bottom overflow the window moves to the top of the working area, then shrinks
                // to fit but not below the minimum height. With working area 0,0,1000,800 and
                // bounds 0,700,300,200, Y becomes 0 and the bottom (200) fits.
                if(resultBounds.Y >= workingArea.Y)
                    resultBounds.Y = workingArea.Y;

                if(resultBounds.Bottom > workingArea.Bottom)
                    resultBounds.Height = Math.Max(workingArea.Bottom - resultBounds.Y, minimumSize.Height);
            }

            //more to right
            if(resultBounds.Right > workingArea.Right)
            {
                // Same for the right edge: 900,100,300,200 in a 1000-wide area gives Right 1200,
                // so X becomes 0 and the width 300 fits.
                if(resultBounds.X >= workingArea.X)
                    resultBounds.X = workingArea.X;

                if(resultBounds.Right > workingArea.Right)
                    resultBounds.Width = Math.Max(workingArea.Right - resultBounds.X, minimumSize.Width);
            }

            return resultBounds;
        }
    }
}
