/*
 * Rewrites colours and swaps or extracts images and media inside a presentation package through
 * the Open XML SDK, and uses ImageSharp to inspect and re-encode image data. ReplaceColours
 * gathers the slide-like parts that a scope covers. It rewrites matching hex colours in their XML,
 * theme object defaults and charts, and hands the changed parts to a FastDocUpdater. The export
 * and stream getters open the package for reading and find the part whose URI string equals the
 * object's Id. They copy its bytes to a file or to a rewound MemoryStream that the caller then
 * owns. ReplaceImage adds one new image part per container and points every matching blip at its
 * relationship id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Valmeria.SharedCore;
using Valmeria.SlidewiseCore;
using Valmeria.SlidewiseCore.AddImage;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Compression.Zlib;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Formats.Tiff;
using SixLabors.ImageSharp.Formats.Tiff.Constants;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace Valmeria.SlidewiseCore
{
	public partial class PresentationFile
	{
		#region Public Static Methods

		/// <summary>
		/// The scope decides which parts change: a slide or its notes slide by 1-based index, the
		/// first handout or notes master, or a slide master by 1-based number together with its
		/// layouts and dependent slides. Chart colours are handled only by replacements whose usage
		/// is Chart.
		/// </summary>
		public static void ReplaceColours( string path, IFileOpener opener, MediaRefContainerRef scope, IEnumerable<ColourReplacement> replacements )
		{
			#region Parameter Validation

			if ( path == null ) throw new ArgumentNullException( nameof( path ) );

			if ( opener == null ) throw new ArgumentNullException( nameof( opener ) );

			if ( replacements == null ) throw new ArgumentNullException( nameof( replacements ) );

			#endregion

			WithFileOpenReadZipWrite( path, opener, ( doc, zip ) =>
			{
				// Slide-likes are gathered first, and all of them then go through one shared
				// colour pass below.
				var slideLikes = new List<SlideLikeAdapter>();

				// Select slide-likes

				if ( scope is SlideRef slideRef )
				{
					// SlideIndex is 1-based. An index of 3 skips two slide parts and takes the
					// third, and an index past the end makes First throw.
					slideLikes.Add( new SlideAdapter( GetSlidePartsInOrder( doc.PresentationPart ).Skip( slideRef.SlideIndex - 1 ).First() ));
				}
				else if ( scope is NotesSlideRef notesSlideRef )
				{
					slideLikes.Add( new NotesSlideAdapter( GetSlidePartsInOrder( doc.PresentationPart ).Skip( notesSlideRef.SlideIndex-1 ).First().NotesSlidePart ) );
				}
				else if ( scope is HandoutMasterRef )
				{
					slideLikes.Add( new HandoutMasterAdapter( GetHandoutMasterPartsInOrder( doc.PresentationPart ).First() ) );
				}
				else if ( scope is NotesMasterRef )
				{
					// Besides the notes master, notes slides that carry their own theme override
					// part are added. Notes slides without one are left out.
					slideLikes.Add( new NotesMasterAdapter( GetNotesMasterPartsInOrder( doc.PresentationPart ).First() ) );
						
					// Add NOTES slides with custom theme
					foreach ( SlidePart slidePart in GetSlidePartsInOrder( doc.PresentationPart ) )
					{
						NotesSlidePart notesSlidePart = slidePart.NotesSlidePart;

						if ( notesSlidePart != null && notesSlidePart.ThemeOverridePart != null )
						{
							slideLikes.Add( new NotesSlideAdapter( notesSlidePart ) );
						}
					}
				}
				else if ( scope is SlideMasterRef slideMasterRef )
				{
					SlideMasterPart masterPart = GetSlideMasterPartsInOrder( doc.PresentationPart ).Skip( slideMasterRef.MasterNumber-1 ).First();
					slideLikes.Add( new SlideMasterAdapter( masterPart ) );

					// Layouts of this master are kept in a set so the slide pass below can test
					// membership cheaply.
					var addedLayoutParts = new HashSet<SlideLayoutPart>();
					foreach ( var slideLayoutPart in masterPart.SlideLayoutParts )
					{
						slideLikes.Add( new SlideLayoutAdapter( slideLayoutPart ) );
						addedLayoutParts.Add( slideLayoutPart );
					}

					foreach ( SlidePart slidePart in GetSlidePartsInOrder( doc.PresentationPart ) )
					{
						// Add SLIDE slides using a custom layout, where the layout is provided by that 
						// master.

						// From Section 13.3.6 of Microsoft Word page 659
						// >>> slideLayout contains a theme override part
						// In this case, none of the elements in slideLayout correspond to properties in the 
						// corresponding themes.

						if ( addedLayoutParts.Contains( slidePart.SlideLayoutPart ) && slidePart.ThemeOverridePart == null )
						{
							// A slide is included only when its layout belongs to this master and
							// it has no theme override part of its own.
							slideLikes.Add( new SlideAdapter( slidePart ) );
						}
					}
				}
				else
				{
					// Any other MediaRefContainerRef subtype is rejected before any part is
					// edited.
					throw new ArgumentException( scope.GetType().Name + " is not a valid scope" );
				}

				var fastDocUpdater = new FastDocUpdater(zip);
				// This is computed once, so charts are walked only when at least one replacement
				// targets chart usage.
				var anyChartReplacements = replacements.Any( x => ColourUsages.Chart == x.ColourUsages );

				foreach ( SlideLikeAdapter slideLike in slideLikes )
				{
					// Theme object defaults (shape, text and line) are rewritten with usage checks
					// on. The theme part is registered only when something matched.
					if ( slideLike.ThemePart != null && ReplaceColoursInObjectDefaults( slideLike.ThemePart.Theme, replacements ) )
					{
						fastDocUpdater.RegisterUpdatedPart( slideLike.ThemePart );
					}

					if ( anyChartReplacements )
					{
						foreach ( var chartPart in slideLike.ChartParts )
						{
							// See https://docs.microsoft.com/en-us/office/open-xml/presentation/how-to-change-a-chart-series-formatting
							// For discussion of the chart format in Open XML

							if ( chartPart.ThemeOverridePart == null )
							{
								// Inside charts the usage is not checked, so each chart
								// replacement matches on colour alone. Charts with their own theme
								// override part are left untouched.
								if ( ReplaceColoursInPresentationMl( chartPart.ChartSpace, replacements.Where( x => ColourUsages.Chart == x.ColourUsages ), checkUsage: false ) )
								{
									fastDocUpdater.RegisterUpdatedPart( chartPart );
								}
							}
						}
					}

					// Parts we must do ourselves

					if ( ReplaceColoursInPresentationMl( slideLike.RootElement, replacements ) )
					{
						// Registration happens only on a change, so parts that no replacement
						// touched are not rewritten.
						fastDocUpdater.RegisterUpdatedPart( slideLike.Part );
					}
				}

				// Update is called once, after every slide-like has been processed, so all
				// registered parts are written together.
				fastDocUpdater.Update();
			} );
		}

		/// <summary>
		/// Walks every srgbClr element under root. For the first replacement whose source colour
		/// parses equal to the element's value, it either rewrites the hex value or swaps the
		/// element for a schemeClr. With checkUsage on, GetColourUsages classifies the element and
		/// may ask for it to be skipped, and the replacement's usage must equal that
		/// classification. Returns true when any element matched.
		/// </summary>
		private static bool ReplaceColoursInPresentationMl( OpenXmlElement root, IEnumerable<ColourReplacement> replacementList, bool checkUsage = true )
		{
			bool anyReplaced = false;
			// Descendants is copied to a list first, since the tree may be edited: an element
			// replaced by a scheme colour is removed after the new node is inserted before it.
			foreach ( var colourElement in root.Descendants<RgbColorModelHex>().ToList() )
			{
				// Elements without a val attribute are skipped.
				if ( colourElement.Val.HasValue )
				{
					var colourUsages = ColourUsages.None;
					bool skipColourElement = false;

					// Check to see if we're in a scenario we need to ignore, and if we are, leave the colour alone

					if ( checkUsage )
					{
						colourUsages = GetColourUsages( colourElement, out skipColourElement );
					}

					if ( !skipColourElement )
					{
						// Both sides go through Colour.ParseHex, so matching compares parsed
						// colours rather than raw strings. When several replacements share a
						// source colour, the first one wins.
						var replacement = replacementList.FirstOrDefault( x => Colour.ParseHex( x.SourceHexColour ) == Colour.ParseHex( colourElement.Val ) && ( !checkUsage || x.ColourUsages == colourUsages ) );

						if ( replacement != null )
						{
							if ( replacement.TargetHexColour != null )
							{
								// The first character of the target is dropped, so a target of
								// "#1F4E79" is stored as 1F4E79.
								colourElement.Val = replacement.TargetHexColour.Substring( 1 );
							}
							else if ( replacement.TargetThemeColour != ThemeColour.None )
							{
								var schemeColourElement = new SchemeColor();
								schemeColourElement.Val = ThemeColourXmlValue( replacement.TargetThemeColour );

								// Child elements such as colour transforms are cloned onto the
								// scheme colour, so tints and shades carry over.
								foreach ( var element in colourElement.ChildElements )
								{
									schemeColourElement.AppendChild( element.CloneNode( true ) );
								}

								// Inserting the new element before removing the old one keeps it
								// at the same position in its parent.
								colourElement.Parent.InsertBefore( schemeColourElement, colourElement );
								colourElement.Remove();
							}

							anyReplaced = true;
						}
					}
				}
			}

			return anyReplaced;
		}

		/// <summary>
		/// Runs the colour pass over each object default present in the theme and reports whether
		/// any of them changed.
		/// </summary>
		private static bool ReplaceColoursInObjectDefaults( Drawing.Theme theme, IEnumerable<ColourReplacement> replacementList )
		{
			bool isReplaced = false;

			if ( theme?.ObjectDefaults?.ShapeDefault != null )
			{
				// The code uses |= rather than || so that every default is processed, even after
				// an earlier one reports a change.
				isReplaced |= ReplaceColoursInPresentationMl( theme.ObjectDefaults.ShapeDefault, replacementList );
			}

			if ( theme?.ObjectDefaults?.TextDefault != null )
			{
				isReplaced |= ReplaceColoursInPresentationMl( theme.ObjectDefaults.TextDefault, replacementList );
			}

			if ( theme?.ObjectDefaults?.LineDefault != null )
			{
				isReplaced |= ReplaceColoursInPresentationMl( theme.ObjectDefaults.LineDefault, replacementList );
			}
			return isReplaced;
		}

		/// <summary>
		/// Maps the library's theme colour to the DrawingML scheme value. None or any unlisted
		/// value throws ArgumentException.
		/// </summary>
		public static Drawing.SchemeColorValues ThemeColourXmlValue( ThemeColour themeColour )
		{
			switch ( themeColour )
			{
				case ThemeColour.Dark1: { return Drawing.SchemeColorValues.Dark1; }
				case ThemeColour.Light1: { return Drawing.SchemeColorValues.Light1; }
				case ThemeColour.Dark2: { return Drawing.SchemeColorValues.Dark2; }
				case ThemeColour.Light2: { return Drawing.SchemeColorValues.Light2; }
				case ThemeColour.Accent1: { return Drawing.SchemeColorValues.Accent1; }
				case ThemeColour.Accent2: { return Drawing.SchemeColorValues.Accent2; }
				case ThemeColour.Accent3: { return Drawing.SchemeColorValues.Accent3; }
				case ThemeColour.Accent4: { return Drawing.SchemeColorValues.Accent4; }
				case ThemeColour.Accent5: { return Drawing.SchemeColorValues.Accent5; }
				case ThemeColour.Accent6: { return Drawing.SchemeColorValues.Accent6; }
				case ThemeColour.Hyperlink: { return Drawing.SchemeColorValues.Hyperlink; }
				case ThemeColour.FollowedHyperlink: { return Drawing.SchemeColorValues.FollowedHyperlink; }
				default: throw new ArgumentException( nameof( themeColour ) );
			}
		}

		#endregion

		#region Media Object

		/// <summary>
		/// Copies the bytes of one media part to the file at exportPath.
		/// </summary>
		public static void ExportMediaObject( string path, IFileOpener opener, MediaObject mediaObject, string exportPath )
		{
			#region Parameter Validation

			if ( path == null ) throw new ArgumentNullException( nameof( path ) );

			if ( mediaObject == null ) throw new ArgumentNullException( nameof( mediaObject ) );

			if ( exportPath == null ) throw new ArgumentNullException( nameof( exportPath ) );

			#endregion

			WithFileOpenRead( path, opener, ( doc, strm ) =>
			{
				// Audio and video are data parts, which GetAllParts leaves out.
				using ( var objectStream = doc.GetAllParts().FirstOrDefault( p => p.Uri.ToString() == mediaObject.Id )?.GetStream( FileMode.Open, FileAccess.Read ) ?? doc.DataParts.First( p => p.Uri.ToString() == mediaObject.Id ).GetStream( FileMode.Open, FileAccess.Read ) )
				using ( var outputStream = new FileStream( exportPath, FileMode.OpenOrCreate, FileAccess.Write ) )
				{
					// FileMode.OpenOrCreate does not truncate, so SetLength trims leftover bytes
					// when exportPath already held a longer file.
					objectStream.CopyTo( outputStream );
					outputStream.SetLength( objectStream.Length );
				}
			} );
		}

		/// <summary>
		/// Writes each media object into the exportPath folder under its own name. When that name
		/// is already taken, it chooses a numbered name.
		/// </summary>
		public static void ExportMediaObjects( string path, IFileOpener opener, IEnumerable<MediaObject> mediaObjects, string exportPath )
		{
			#region Parameter Validation

			if ( path == null ) throw new ArgumentNullException( nameof( path ) );

			if ( mediaObjects == null ) throw new ArgumentNullException( nameof( mediaObjects ) );

			if ( exportPath == null ) throw new ArgumentNullException( nameof( exportPath ) );

			#endregion

			WithFileOpenRead( path, opener, ( doc, strm ) =>
			{
				foreach ( MediaObject mediaObject in mediaObjects )
				{
					// Ordinary parts are searched first, then data parts. An Id found in neither
					// makes First throw.
					using ( var objectStream = doc.GetAllParts().FirstOrDefault( p => p.Uri.ToString() == mediaObject.Id )?.GetStream( FileMode.Open, FileAccess.Read ) ?? doc.DataParts.First( p => p.Uri.ToString() == mediaObject.Id ).GetStream( FileMode.Open, FileAccess.Read ) )
					using ( var outputStream = CreateUniqueFile( exportPath, mediaObject.Name ) )
					{
						objectStream.CopyTo( outputStream );
						outputStream.SetLength( objectStream.Length );
					}
				}
			} );
		}

		/// <summary>
		/// Keeps trying FileMode.CreateNew until a file is created. On a name clash it strips any
		/// trailing " (n)" and appends the counter. With clip.mp4 and clip (1).mp4 already present,
		/// the tries are clip.mp4, then clip (1).mp4, then clip (2).mp4. The counter starts at 1
		/// whatever number the original name held.
		/// </summary>
		private static FileStream CreateUniqueFile( string path, string filename )
		{
			int iteration = 1;

			// Matches a trailing counter such as " (2)", with optional whitespace before it.
			var rx = new Regex( @"(\s?\(\d+\))$" );

			FileStream outputStream;

			while ( true )
			{
				try
				{
					// Any other IOException propagates; only the two exists codes lead to a retry.
					outputStream = new FileStream( System.IO.Path.Combine( path, filename ), FileMode.CreateNew, FileAccess.Write );
				}
				catch ( IOException e ) when ( e.HResult == unchecked((int)0x80070050) || e.HResult == unchecked((int)0x800700B7) )
				{
					// We couldn't create the file, try a new name
					// 0x80070050 is Windows for file exists
					// 0x800700B7 is Windows for file already exists

					string baseFilename = System.IO.Path.GetFileNameWithoutExtension( filename );
					string extension = System.IO.Path.GetExtension( filename );
					var match = rx.Match( baseFilename );

					if ( match.Success )
					{
						baseFilename = baseFilename.Substring( 0, baseFilename.Length - match.Length );
					}

					filename = baseFilename + " (" + iteration.ToString( System.Globalization.CultureInfo.CurrentCulture ) + ")" + extension;
					iteration++;

					continue;
				}

				break;
			}

			return outputStream;
		}
	
		/// <summary>
		/// Decodes any format ImageSharp can read and re-encodes it in the format named by
		/// mimeType. It returns a MemoryStream positioned at 0 that the caller must dispose. The
		/// input stream is read but not disposed here.
		/// </summary>
		public static Stream RecompressImage( Stream pngStream, string mimeType )
		{
			#region Parameter Validation

			if ( pngStream == null ) throw new ArgumentNullException( nameof( pngStream ) );

			if ( mimeType == null ) throw new ArgumentNullException( nameof( mimeType ) );

			#endregion

			var memoryStream = new MemoryStream();

			try
			{
				using ( var img = SixLabors.ImageSharp.Image.Load( pngStream ) )
				{
					IImageEncoder encoder = null;

					switch ( mimeType )
					{
						case "image/gif":
							{
								encoder = new GifEncoder();
								break;
							}
						case "image/jpeg":
							{
								// JPEG quality is fixed at 90.
								encoder = new JpegEncoder { Quality = 90 };
								break;
							}
						case "image/png":
							{
								// ExcludeAll drops ancillary PNG chunks such as metadata. Maximum
								// compression with adaptive filtering favours a smaller file over
								// encoding time.
								encoder = new PngEncoder
								{
									ChunkFilter = PngChunkFilter.ExcludeAll,
									CompressionLevel = PngCompressionLevel.BestCompression,
									FilterMethod = PngFilterMethod.Adaptive
								};
								break;
							}
						case "image/tiff":
							{
								encoder = new TiffEncoder
								{
									Compression = TiffCompression.Deflate,
									HorizontalPredictor = TiffPredictor.Horizontal,
									CompressionLevel = DeflateCompressionLevel.BestCompression,
									PhotometricInterpretation = TiffPhotometricInterpretation.Rgb
								};
								break;
							}
						default:
							// The image is decoded before the MIME type is checked, so an
							// unsupported type still costs a full decode before this throws.
							throw new ArgumentException( $@"'{mimeType}' is not a supported type for recompressing images" );
					}

					img.Save( memoryStream, encoder );
					// The stream is rewound so the caller can read the encoded bytes from the
					// start.
					memoryStream.Seek( 0, SeekOrigin.Begin );
				}

				return memoryStream;
			}
			catch ( Exception )
			{
				// On any failure the buffer is disposed and the exception rethrown. On success the
				// caller takes ownership of it.
				memoryStream.Dispose();

				throw;
			}
		}

		/// <summary>
		/// Finds the part whose URI string equals img.Id and returns an in-memory copy of its
		/// bytes. First throws when no part matches.
		/// </summary>
		public static Stream GetImageStream( string path, IFileOpener opener, Image img )
		{
			#region Parameter Validation

			if ( path == null ) throw new ArgumentNullException( nameof( path ) );

			if ( opener == null ) throw new ArgumentNullException( nameof( opener ) );

			if ( img == null ) throw new ArgumentNullException( nameof( img ) );

			#endregion

			MemoryStream imageStream = null;

			WithFileOpenRead( path, opener, ( doc, stream ) =>
			{
                // The bytes are copied inside the callback while the part stream is open. The
                // using then disposes the part stream, and the copy outlives it.
                using ( var sourceStream = doc.GetAllParts().First( p => p.Uri.ToString() == img.Id ).GetStream( FileMode.Open, FileAccess.Read ) )
                {
                    imageStream = CopyToMemoryStream(sourceStream);
				}
			} );

			return imageStream;
		}

		/// <summary>
		/// Returns an in-memory copy of the package thumbnail part.
		/// </summary>
		public static Stream GetThumbnailStream( string path, IFileOpener opener )
		{
			#region Parameter Validation

			if ( path == null ) throw new ArgumentNullException( nameof( path ) );

			if ( opener == null ) throw new ArgumentNullException( nameof( opener ) );

			#endregion

			MemoryStream imageStream = null;

			WithFileOpenRead( path, opener, ( doc, stream ) =>
			{
				using ( var sourceStream = doc.ThumbnailPart.GetStream( FileMode.Open, FileAccess.Read ) )
				{
					imageStream = CopyToMemoryStream(sourceStream);
				}
			} );

			return imageStream;
		}

        /// <summary>
        /// Pre-sizes the buffer from stream.Length, so the source must report a length. The copy is
        /// rewound before it is returned, and it is disposed if copying fails.
        /// </summary>
        private static MemoryStream CopyToMemoryStream(Stream stream)
        {
            var memoryStream = new MemoryStream((int)stream.Length);

			try
			{
				stream.CopyTo(memoryStream);

				// Go back to the curious who forgot to `Seek(0)`
				memoryStream.Seek(0, SeekOrigin.Begin);

				return memoryStream;
			}
			catch(Exception)
			{
				memoryStream.Dispose();
                throw;
			}
		}

		/// <summary>
		/// Reads the file's header to find its format. It returns true with the format's default
		/// MIME type. It returns false with mimeType null when the format is unknown or detection
		/// throws one of the three listed exceptions. Other exceptions propagate.
		/// </summary>
		public static bool GetImageFormat( string imagePath, IFileOpener opener, out string mimeType )
		{
			#region Parameter Validation

			if ( imagePath == null ) throw new ArgumentNullException( nameof( imagePath ) );

			if ( opener == null ) throw new ArgumentNullException( nameof( opener ) );
			#endregion

			mimeType = null;

			// The file is opened with FileShare.Read, so other readers can keep it open meanwhile.
			using ( var stream = opener.Open( imagePath, FileAccess.Read, FileShare.Read ) )
			{
				try
				{
					var format = SixLabors.ImageSharp.Image.DetectFormat( stream );

					if ( format != null )
					{
						mimeType = format.DefaultMimeType;
						return true;
					}
				}
				catch ( Exception e ) when ( e is NotSupportedException || e is InvalidImageContentException || e is UnknownImageFormatException )
				{
				}
			}

			return false;
		}


		/// <summary>
		/// Reads header information through Identify without decoding pixels. It returns false,
		/// with every output left at zero or false, when no image is recognised. Only
		/// InvalidImageContentException is caught; other exceptions propagate.
		/// </summary>
		private static bool GetImageProperties( Stream stream, out int width, out int height, out int bitsPerPixel, out bool hasColourProfile )
		{
			width = height = bitsPerPixel = 0;
			hasColourProfile = false;

			try
			{
				var info = SixLabors.ImageSharp.Image.Identify( stream );
				if ( info != null )
				{
					width = info.Width;
					height = info.Height;
					// Bits per pixel come from the pixel type, for example 32 for Rgba32.
					bitsPerPixel = info.PixelType.BitsPerPixel;
					// A colour profile counts as present when the metadata holds an ICC profile.
					hasColourProfile = info.Metadata.IccProfile != null;

					return true;
				}
			}
			catch ( InvalidImageContentException )
			{
				// Not a recognisable image format
			}

			return false;
		}

		/// <summary>
		/// Opens the file through the opener with shared read access and measures the image from
		/// that stream.
		/// </summary>
		public static bool GetImageProperties( string imagePath, IFileOpener opener, out int width, out int height, out int bitsPerPixel, out bool hasColourProfile )
		{
			#region Parameter Validation

			if ( imagePath == null ) throw new ArgumentNullException( nameof( imagePath ) );

			if ( opener == null ) throw new ArgumentNullException( nameof( opener ) );

			#endregion

			using ( var stream = opener.Open( imagePath, FileAccess.Read, FileShare.Read ) )
			{
				return GetImageProperties( stream, out width, out height, out bitsPerPixel, out hasColourProfile );
			}
		}

		/// <summary>
		/// Measures the image part of the package whose URI string equals img.Id.
		/// </summary>
		public static bool GetImageProperties( string path, IFileOpener opener, Image img, out int width, out int height, out int bitsPerPixel, out bool hasColourProfile )
		{
			#region Parameter Validation

			if ( path == null ) throw new ArgumentNullException( nameof( path ) );

			if ( opener == null ) throw new ArgumentNullException( nameof( opener ) );

			if ( img == null ) throw new ArgumentNullException( nameof( img ) );

			#endregion
			
			bool result = false;

			// Out parameters can't be captured by a lambda, so the callback fills these locals,
			// which are copied out afterwards.
			var tempWidth = 0;
			var tempHeight = 0;
			var tempBitsPerPixel = 0;
			var tempHasColourProfile = false;

			WithFileOpenRead( path, opener, ( doc, stream ) =>
			{
				using ( var sourceStream = doc.GetAllParts().First( p => p.Uri.ToString() == img.Id ).GetStream( FileMode.Open, FileAccess.Read ) )
				{
					result = GetImageProperties( sourceStream, out tempWidth, out tempHeight, out tempBitsPerPixel, out tempHasColourProfile );
				}
			} );

			width = tempWidth;
			height = tempHeight;
			bitsPerPixel = tempBitsPerPixel;
			hasColourProfile = tempHasColourProfile;

			return result;
		}

		/// <summary>
		/// Replaces the image behind each MediaRef with the new stream. Refs are grouped by their
		/// container adapter, and each container gets one new image part shared by all its refs.
		/// Every blip for those refs gets the new relationship id, and then the container is saved.
		/// </summary>
		public static void ReplaceImage( string path, IFileOpener opener, IEnumerable<MediaRef> refsToReplace, Stream newImageStream, string mimeType, bool clearCropOffsets = false )
		{
			#region Parameter Validation

			if ( path == null ) throw new ArgumentNullException( nameof( path ) );

			if ( opener == null ) throw new ArgumentNullException( nameof( opener ) );

			if ( refsToReplace == null ) throw new ArgumentNullException( nameof( refsToReplace ) );

			if ( newImageStream == null ) throw new ArgumentNullException( nameof( newImageStream ) );

			if ( mimeType == null ) throw new ArgumentNullException( nameof( mimeType ) );

			#endregion

			WithFileOpenReadWrite( path, opener, doc =>
			{
				PresentationPart presentationPart = doc.PresentationPart;

				// Grouping means a container with several refs receives a single image part rather
				// than one part per ref.
				var containers = new Dictionary<AddImage.Adapter, List<MediaRef>>();

				// Create a mapping from image container to mediarefs referring to that image container

				foreach ( MediaRef mediaRef in refsToReplace )
				{
					AddImage.Adapter container = GetAddImageAdapterForContainer( presentationPart, mediaRef.Parent );

					if ( !containers.TryGetValue( container, out var mediaRefs ) )
					{
						mediaRefs = containers[ container ] = new List<MediaRef>();
					}

					mediaRefs.Add( mediaRef );
				}

				// For each image container add a new image part, and set the image references to match the new part

				foreach ( KeyValuePair<AddImage.Adapter, List<MediaRef>> entry in containers )
				{
					AddImage.Adapter container = entry.Key;
					List<MediaRef> mediaRefs = entry.Value;

					// The part type comes from mimeType. If the type is not one of the four
					// supported, this throws before the first part is added.
					ImagePart newPart = container.AddImagePart( GetImagePartTypeFromMimeType( mimeType ) );
					// The stream is rewound before every feed because the previous FeedData read
					// it to the end, so newImageStream must be seekable.
					newImageStream.Seek( 0, SeekOrigin.Begin );
					newPart.FeedData( newImageStream );

                    // This is the relationship id of the new part within the container's part, and
                    // it becomes each blip's embed reference.
                    var newId = container.Part.GetIdOfPart(newPart);

					foreach ( MediaRef entryMediaRef in mediaRefs )
					{
						foreach ( Blip blip in GetBlipElementsForMediaRef( container, entryMediaRef ) )
						{
							// Set the ID for the media ref

							blip.Embed = newId;

							// Cropping is cleared only on request. Blips under any other parent
							// type are left as they are.
							if ( clearCropOffsets )
							{
								BlipFillAdapter blipFillAdapter = null;

								if ( blip.Parent is Drawing.BlipFill bf )
								{
									// Picture Fill Object
									blipFillAdapter = BlipFillAdapter.Create( bf );
								}
								else if ( blip.Parent is DocumentFormat.OpenXml.Presentation.BlipFill pf )
								{
									blipFillAdapter = BlipFillAdapter.Create( pf );
								}

								if ( blipFillAdapter != null ) ClearCropOffsets( blipFillAdapter );
							}
						}
					}

					// Each container is saved once, after all its blips point at the new part.
					container.Save();
				}
			} );
		}

		/// <summary>
		/// Sets the four srcRect and fillRect offsets to null, which removes the attributes. Each
		/// offset then takes the DrawingML default of 0, so the whole image is shown over the full
		/// fill area.
		/// </summary>
		private static void ClearCropOffsets( BlipFillAdapter blipFillAdapter )
		{
			var sourceRectangle = blipFillAdapter.SourceRectangle;

			if ( sourceRectangle != null )
			{
				sourceRectangle.Left = null;
				sourceRectangle.Top = null;
				sourceRectangle.Right = null;
				sourceRectangle.Bottom = null;
			}

			var stretch = blipFillAdapter.Stretch;

			// A fill with no stretch or no fillRect has nothing to reset.
			var fillRectangle = stretch?.FillRectangle;

			if ( fillRectangle != null )
			{
				fillRectangle.Left = null;
				fillRectangle.Top = null;
				fillRectangle.Right = null;
				fillRectangle.Bottom = null;
			}
		}

		/// <summary>
		/// Maps the four MIME types that RecompressImage can produce to Open XML image part types.
		/// Any other string throws ArgumentException.
		/// </summary>
		private static ImagePartType GetImagePartTypeFromMimeType( string mimeType )
		{
			switch ( mimeType )
			{
				case "image/gif": { return ImagePartType.Gif; }
				case "image/jpeg": { return ImagePartType.Jpeg; }
				case "image/png": { return ImagePartType.Png; }
				case "image/tiff": { return ImagePartType.Tiff; }
				default: throw new ArgumentException( $@"MIME type '{mimeType}' is not supported for image replacement" );
			}
		}

		#endregion
	}
}
