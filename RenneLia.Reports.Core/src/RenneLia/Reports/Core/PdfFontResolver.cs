using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace RenneLia.Reports.Core
{
    /// <summary>
    /// Finds the TrueType files of the machine for the PDF invoice engines. PDFsharp 6 reads no
    /// system fonts by itself, so every family the print settings name (Arial, Tahoma, Courier
    /// New ...) is looked up by file name in the font folders, and a family that is not installed
    /// falls back to a metric-compatible one (Liberation, DejaVu) of the same kind.
    /// </summary>
    public class PdfFontResolver : IFontResolver
    {
        private static readonly object lockObject = new object();
        private static bool registered;

        private readonly Dictionary<string, string> fontFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Sets this resolver as PDFsharp's font resolver once per process, unless another one was
        /// set before.
        /// </summary>
        public static void Register()
        {
            lock (lockObject)
            {
                if (!registered)
                {
                    if (GlobalFontSettings.FontResolver == null)
                    {
                        GlobalFontSettings.FontResolver = new PdfFontResolver();
                    }
                    registered = true;
                }
            }
        }

        public PdfFontResolver()
        {
            var folders = new List<string>
            {
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                "/usr/share/fonts",
                "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local/share/fonts")
            };
            foreach (var folder in folders.Where(w => !string.IsNullOrEmpty(w) && Directory.Exists(w)))
            {
                try
                {
                    foreach (var file in Directory.EnumerateFiles(folder, "*.*", SearchOption.AllDirectories)
                        .Where(w => w.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase)))
                    {
                        var key = Path.GetFileNameWithoutExtension(file);
                        if (!fontFiles.ContainsKey(key))
                        {
                            fontFiles.Add(key, file);
                        }
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        /// <summary>
        /// The file names tried for a family, best first: the family itself (Windows and Linux
        /// spellings), then the fallbacks of its kind.
        /// </summary>
        private static IEnumerable<string> GetCandidates(string familyName, bool bold, bool italic)
        {
            var family = (familyName ?? string.Empty).Replace(" ", string.Empty);
            var style = bold && italic ? "-BoldItalic" : bold ? "-Bold" : italic ? "-Italic" : "-Regular";
            var windowsStyle = bold && italic ? "bi" : bold ? "bd" : italic ? "i" : string.Empty;
            yield return family + style;
            yield return family + windowsStyle;
            if (!bold && !italic)
            {
                yield return family;
            }

            var lower = family.ToLowerInvariant();
            bool mono = lower.Contains("courier") || lower.Contains("mono") || lower.Contains("consolas") || lower.Contains("console") || lower.Contains("fixed");
            bool serif = !mono && (lower.Contains("times") || lower.Contains("serif") && !lower.Contains("sans") || lower.Contains("georgia") || lower.Contains("roman"));
            if (mono)
            {
                yield return "LiberationMono" + style;
                yield return "DejaVuSansMono" + (bold && italic ? "-BoldOblique" : bold ? "-Bold" : italic ? "-Oblique" : string.Empty);
                yield return "NotoMono-Regular";
            }
            else if (serif)
            {
                yield return "LiberationSerif" + style;
                yield return "DejaVuSerif" + (bold && italic ? "-BoldItalic" : bold ? "-Bold" : italic ? "-Italic" : string.Empty);
            }
            yield return "LiberationSans" + style;
            yield return "DejaVuSans" + (bold && italic ? "-BoldOblique" : bold ? "-Bold" : italic ? "-Oblique" : string.Empty);
            yield return "DejaVuSans";
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            foreach (var candidate in GetCandidates(familyName, isBold, isItalic))
            {
                if (fontFiles.ContainsKey(candidate))
                {
                    // The face name is the file's key; a style the file lacks is simulated.
                    bool boldFace = candidate.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0 || candidate.EndsWith("bd") || candidate.EndsWith("bi");
                    bool italicFace = candidate.IndexOf("Italic", StringComparison.OrdinalIgnoreCase) >= 0 || candidate.IndexOf("Oblique", StringComparison.OrdinalIgnoreCase) >= 0
                        || candidate.EndsWith("bi") || (candidate.EndsWith("i") && !candidate.EndsWith("bi"));
                    return new FontResolverInfo(candidate, isBold && !boldFace, isItalic && !italicFace);
                }
            }
            // Any installed font is better than none.
            var any = fontFiles.Keys.OrderBy(o => o).FirstOrDefault();
            return any != null ? new FontResolverInfo(any, isBold, isItalic) : null;
        }

        public byte[] GetFont(string faceName)
        {
            string file;
            return faceName != null && fontFiles.TryGetValue(faceName, out file) ? File.ReadAllBytes(file) : null;
        }
    }
}
