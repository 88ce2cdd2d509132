/*
 * Defines combinable lookbook options, where Images and Optimized can be set together, and the
 * five output formats a lookbook can be written in.
 */
using Sims4TrayImporter.Helpers;
using System;

namespace Sims4TrayImporter.Dialogs
{
    [Flags]
    public enum LookbookOptions
    {
        Default = 0,
        Images = 1,
        Optimized = 2,
    }
    public enum LookBookFormat
    {
        Default = 0,
        Xml = 1,
        Html = 2,
        Text = 3,
        Binary = 4,
    }
}
