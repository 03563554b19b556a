/*
 * Maps a ContentType's MIME type to a file-pattern filter and a localized description, meant to be
 * used together as one file-type filter entry. A static table lists the known types, and the
 * static constructor copies it into a dictionary keyed by MIME type. Both public accessors go
 * through one lookup, which falls back to a match-all pattern for unlisted types.
 */
using Valmeria.SharedAddIn;
using System.Collections.Generic;

namespace PowerPointAddIn
{
  static class ContentTypeFilters
  {
    /// <summary>
    /// Each row holds a MIME type, its file patterns joined by semicolons, and a resource
    /// description; the two unknown rows match all files.
    /// </summary>
    static readonly (string mimeType, string extensions, string description)[] filtersTable =
    { ("image/x-emf", "*.emf", Properties.Resources.FilterDescriptionEmf)
    , ("image/gif", "*.gif", Properties.Resources.FilterDescriptionGif)
    , ("image/jpeg", "*.jpg;*.jpeg;*.jfif;*.jpe", Properties.Resources.FilterDescriptionJpeg)
    , ("image/png", "*.png", Properties.Resources.FilterDescriptionPng)
    , ("image/svg+xml", "*.svg", Properties.Resources.FilterDescriptionSvg)
    , ("image/tiff", "*.tif;*.tiff", Properties.Resources.FilterDescriptionTiff)
    , ("image/vnd.ms-photo", "*.wdp", Properties.Resources.FilterDescriptionWdp)
    , ("image/x-wmf", "*.wmf", Properties.Resources.FilterDescriptionWmf)
    , ("audio/mpeg", "*.mp3", Properties.Resources.FilterDescriptionMp3)
    , ("audio/mp4", "*.mp4;*.m4a", Properties.Resources.FilterDescriptionMp4Audio)
    , ("audio/x-ms-wma", "*.wma", Properties.Resources.FilterDescriptionWma)
    , ("audio/x-wav", "*.wav", Properties.Resources.FilterDescriptionWav)
    , ("audio/aac", "*.aac", Properties.Resources.FilterDescriptionAac)
    , ("audio/mid", "*.mid", Properties.Resources.FilterDescriptionMidi)
    , ("audio/unknown", "*.*", Properties.Resources.FilterDescriptionUnknown)
    , ("video/mp4", "*.mp4;*.m4v", Properties.Resources.FilterDescriptionMp4Video)
    , ("video/quicktime", "*.mov", Properties.Resources.FilterDescriptionMov)
    , ("video/x-ms-asf", "*.asf", Properties.Resources.FilterDescriptionAsf)
    , ("video/x-msvideo", "*.avi", Properties.Resources.FilterDescriptionAvi)
    , ("video/3gpp", "*.3gp;*.3g2", Properties.Resources.FilterDescription3gpp)
    , ("video/x-ms-wmv", "*.wmv", Properties.Resources.FilterDescriptionWmv)
    , ("video/unknown", "*.*", Properties.Resources.FilterDescriptionUnknown)
    };

    static readonly Dictionary<string, (string filter, string description)> filters;

    static ContentTypeFilters()
    {
      filters = new Dictionary<string, (string filter, string description)>();

      // Keys are compared as exact strings, so if a MIME type were repeated, only its last row
      // would be kept.
      foreach (var f in filtersTable)
        filters[f.mimeType] = (f.extensions, f.description);

      // Aliases the nonstandard image/jpg to the same patterns and description as image/jpeg; it
      // must follow the loop, because the loop is what adds the jpeg key.
      filters["image/jpg"] = filters["image/jpeg"];
    }

    public static string Filter(ContentType contentType) => Lookup(contentType).filter;
    public static string FilterDescription(ContentType contentType) => Lookup(contentType).description;

    static (string filter, string description) Lookup(ContentType contentType)
    {
      if (filters.TryGetValue(contentType.MimeType, out var result))
        return result;

      // Unlisted MIME types, such as text/plain, get *.* with the unknown description instead of
      // failing.
      return ("*.*", Properties.Resources.FilterDescriptionUnknown);
    }
  }
}
