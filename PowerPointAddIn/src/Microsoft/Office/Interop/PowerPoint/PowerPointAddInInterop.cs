/*
 * Declares COM interop interfaces through which managed code reaches the host's view, presentation
 * and slide objects, matching each interface to the host type by its GUID and each member by its
 * DispId. No member has a managed body: the InternalCall attribute leaves the runtime to forward
 * every call to the COM object behind the reference. Return values are marshalled by kind: strings
 * as BSTRs, typed host objects as COM interface pointers, and loosely typed values as IDispatch
 * objects that C# sees as dynamic or object. The interfaces hold no state of their own, so every
 * read and write goes straight to the live host object.
 */
namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// Only the members declared here can be called through this interface; the type is matched to
    /// the host's type by its GUID, so the GUID must stay as it is.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("91493458-5A91-11CF-8700-00AA0060263B")]
    public interface View
    {
        /// <summary>
        /// The DispId on the property and on each accessor must agree, because late-bound calls
        /// reach the host by this number rather than by name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2004)]
        int Zoom
        {
            // Reading Zoom asks the host for the current value on every access; the runtime keeps
            // no managed copy between reads.
            [System.Runtime.InteropServices.DispId(2004)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter passes the new zoom as an input-only int, so any range check happens in
            // the host and not in this declaration.
            [System.Runtime.InteropServices.DispId(2004)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The slide comes back as a plain IDispatch object, so callers must cast it to the slide
        /// type they expect before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2006)]
        dynamic Slide
        {
            // Because the getter is typed dynamic, member names used on the result are resolved
            // only at run time, so a misspelt member fails when the call runs rather than at
            // compile time.
            [System.Runtime.InteropServices.DispId(2006)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            // The setter hands the assigned value to the host as an IDispatch pointer, so it
            // should be a slide object that came from the host.
            [System.Runtime.InteropServices.DispId(2006)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// Index is handed to the host unchanged; whether it counts from one or from zero is up to
        /// the host.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2007)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GotoSlide([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// ZoomToFit is a tri-state rather than a bool, so a mixed value can come back as well as
        /// true or false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2009)]
        Microsoft.Office.Core.MsoTriState ZoomToFit
        {
            // Compare the result with the named enum values rather than with numbers; msoTrue is
            // -1 in the core enum, not 1.
            [System.Runtime.InteropServices.DispId(2009)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter forwards the tri-state unchanged, so an int 1 cast to this enum is not
            // msoTrue, which is -1; assign the named value.
            [System.Runtime.InteropServices.DispId(2009)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Members of this interface are declared with their host DispIds, which are not contiguous; a
    /// new member needs its real DispId, not the next free number.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("9149349D-5A91-11CF-8700-00AA0060263B")]
    public interface _Presentation
    {
        /// <summary>
        /// Application returns the host application object that owns this deck, and it has no
        /// setter here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2001)]
        Application Application
        {
            // The result comes back as a COM interface pointer wrapped for managed use, so its
            // members can be called through the Application type without a cast.
            [System.Runtime.InteropServices.DispId(2001)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// NotesMaster and HandoutMaster both return the Master type, so the same code can read
        /// either master; they differ only in DispId, 2009 against 2010.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2009)]
        Master NotesMaster
        {
            // Only a getter is declared, so the notes master cannot be reassigned through this
            // interface.
            [System.Runtime.InteropServices.DispId(2009)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// HandoutMaster sits at DispId 2010, and its getter must carry the same number as the
        /// property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2010)]
        Master HandoutMaster
        {
            [System.Runtime.InteropServices.DispId(2010)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Slides has only a getter, so the slide collection itself cannot be replaced through this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2011)]
        Slides Slides
        {
            // Interface marshalling hands back a typed wrapper, so calls on the collection need no
            // casts, unlike the dynamic members in this file.
            [System.Runtime.InteropServices.DispId(2011)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// PageSetup returns the deck's page settings object and is read-only here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2012)]
        PageSetup PageSetup
        {
            // A failure reported by the host while running this getter reaches managed code as an
            // exception at the call site, not as a null result.
            [System.Runtime.InteropServices.DispId(2012)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// ExtraColors is declared at 2014 after PageSetup's 2012, which shows that a member's
        /// DispId cannot be worked out from its position in the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2014)]
        ExtraColors ExtraColors
        {
            [System.Runtime.InteropServices.DispId(2014)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Windows returns the document windows showing this deck, typed as the DocumentWindows
        /// collection rather than as a managed array.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2017)]
        DocumentWindows Windows
        {
            // Each call on the returned collection goes to the host, so counts read at different
            // times can differ as windows open and close.
            [System.Runtime.InteropServices.DispId(2017)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Tags returns the deck's tag collection; only reading the property is declared, so the
        /// collection cannot be swapped for another.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2018)]
        Tags Tags
        {
            [System.Runtime.InteropServices.DispId(2018)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Both property collections come back as IDispatch objects and are reached by late
        /// binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2020)]
        dynamic BuiltInDocumentProperties
        {
            // An index such as ["Title"] on the result is resolved through IDispatch at run time,
            // so an unknown property name raises an error only when that line runs.
            [System.Runtime.InteropServices.DispId(2020)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// CustomDocumentProperties sits at 2021, next to the built-in set at 2020, and is likewise
        /// read-only as a reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2021)]
        dynamic CustomDocumentProperties
        {
            // Like the built-in set, the result goes through dynamic dispatch, so every property
            // read on it is a separate late-bound call to the host.
            [System.Runtime.InteropServices.DispId(2021)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// ReadOnly, Saved and DefaultLanguageID use Office core types, so the core interop
        /// assembly must be referenced together with this one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2023)]
        Microsoft.Office.Core.MsoTriState ReadOnly
        {
            // Only a getter is declared, so the read-only state can be checked but not changed
            // through this interface; test it against msoTrue, which is -1.
            [System.Runtime.InteropServices.DispId(2023)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// FullName, Name and Path take the consecutive DispIds 2024 to 2026, and each is a
        /// read-only string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2024)]
        string FullName
        {
            // The BSTR is copied into a managed string, and .NET strings are immutable, so a later
            // SaveAs in the host does not alter a value already read.
            [System.Runtime.InteropServices.DispId(2024)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Name has no setter, so it cannot be assigned through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2025)]
        string Name
        {
            // A null BSTR from the host arrives as a null string, so callers should not assume a
            // value is present.
            [System.Runtime.InteropServices.DispId(2025)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2026)]
        string Path
        {
            // Each read produces a new managed string copied from the host's BSTR.
            [System.Runtime.InteropServices.DispId(2026)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Setting Saved changes the host's dirty flag without writing the file to disk.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2027)]
        Microsoft.Office.Core.MsoTriState Saved
        {
            // The getter reports the dirty state as a tri-state, so it should be compared with
            // msoTrue or msoFalse rather than treated as a bool.
            [System.Runtime.InteropServices.DispId(2027)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter is marked input-only, so the value flows from managed code to the host
            // and nothing is written back.
            [System.Runtime.InteropServices.DispId(2027)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Save takes no file name and writes to the deck's current location; SaveAs and SaveCopyAs
        /// below take a target path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2035)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// The defaults map to the host's own defaults; passing the mixed state for
        /// EmbedTrueTypeFonts leaves font embedding as the host decides.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2036)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveAs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, [System.Runtime.InteropServices.InAttribute()] Microsoft.Office.Core.MsoTriState EmbedTrueTypeFonts = Microsoft.Office.Core.MsoTriState.msoTriStateMixed);
        
        /// <summary>
        /// Unlike SaveAs, the open deck keeps its current path and name after the copy is written.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2037)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveCopyAs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, [System.Runtime.InteropServices.InAttribute()] Microsoft.Office.Core.MsoTriState EmbedTrueTypeFonts = Microsoft.Office.Core.MsoTriState.msoTriStateMixed);
        
        /// <summary>
        /// Close takes no arguments, so there is no save option on it; any save has to be called
        /// first, and this reference should not be used after the deck is closed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2039)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close();
        
        /// <summary>
        /// DefaultLanguageID has both accessors, so the deck's default language can be read and
        /// assigned through the core MsoLanguageID enum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2050)]
        Microsoft.Office.Core.MsoLanguageID DefaultLanguageID
        {
            // A C# enum is only an int underneath, so values with no named member in MsoLanguageID
            // can still arrive from the host.
            [System.Runtime.InteropServices.DispId(2050)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The enum is passed to the host as its underlying int, so any int cast to
            // MsoLanguageID reaches the host with no check on the managed side.
            [System.Runtime.InteropServices.DispId(2050)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Designs returns the deck's design collection and is declared read-only at DispId 2063.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2063)]
        Designs Designs
        {
            [System.Runtime.InteropServices.DispId(2063)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The optional parameters carry their defaults through DefaultParameterValue, so callers
        /// can leave out everything after FixedFormatType; the order of the parameters must match
        /// the host's.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2096)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExportAsFixedFormat([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.InAttribute()] PpFixedFormatType FixedFormatType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(PpFixedFormatIntent.ppFixedFormatIntentScreen)] PpFixedFormatIntent Intent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(Microsoft.Office.Core.MsoTriState.msoFalse)] Microsoft.Office.Core.MsoTriState FrameSlides, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(PpPrintHandoutOrder.ppPrintHandoutVerticalFirst)] PpPrintHandoutOrder HandoutOrder, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(PpPrintOutputType.ppPrintOutputSlides)] PpPrintOutputType OutputType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(Microsoft.Office.Core.MsoTriState.msoFalse)] Microsoft.Office.Core.MsoTriState PrintHiddenSlides, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PrintRange PrintRange, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(PpPrintRangeType.ppPrintAll)] PpPrintRangeType RangeType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SlideShowName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool IncludeDocProperties, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool KeepIRMSettings, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool DocStructureTags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool BitmapMissingFonts, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool UseISO19005_1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ExternalExporter);
        
        /// <summary>
        /// Final is a plain bool, unlike ReadOnly and Saved, so COM interop marshals it as a
        /// VARIANT_BOOL and it can be assigned true or false directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2104)]
        bool Final
        {
            [System.Runtime.InteropServices.DispId(2104)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter only sends the new flag to the host; what the host does with a final deck
            // is outside this declaration.
            [System.Runtime.InteropServices.DispId(2104)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// SectionProperties returns the deck's section collection at DispId 2111, the highest
        /// DispId in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2111)]
        SectionProperties SectionProperties
        {
            [System.Runtime.InteropServices.DispId(2111)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// This slide interface declares only part of the host's members, each under its own DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("9149346A-5A91-11CF-8700-00AA0060263B")]
    public interface _Slide
    {
        /// <summary>
        /// Parent is returned as IDispatch and has to be cast to the expected owner type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2002)]
        object Parent
        {
            // Parent is typed object because it is marshalled as IDispatch; casting it to an
            // interface the host object does not support throws InvalidCastException at the cast.
            [System.Runtime.InteropServices.DispId(2002)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Shapes returns the slide's shape collection as a typed interface, so no cast is needed,
        /// unlike Parent above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        Shapes Shapes
        {
            [System.Runtime.InteropServices.DispId(2003)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// SlideShowTransition returns the slide's transition settings object and has no setter, so
        /// it cannot be replaced as a whole.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2005)]
        SlideShowTransition SlideShowTransition
        {
            [System.Runtime.InteropServices.DispId(2005)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// SlideID stays with the slide as slides move, while SlideIndex follows its current
        /// position in the deck.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2009)]
        int SlideID
        {
            // SlideID has only a getter, so the identity cannot be assigned; keep it rather than
            // SlideIndex when a slide must be found again after reordering.
            [System.Runtime.InteropServices.DispId(2009)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Delete removes the slide in the host; afterwards this wrapper no longer refers to a live
        /// slide, so none of its members should be used.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2016)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// SlideIndex is read-only and shifts when earlier slides change; a slide at index 5
        /// becomes index 4 once a slide before it is deleted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2018)]
        int SlideIndex
        {
            [System.Runtime.InteropServices.DispId(2018)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SlideNumber may differ from SlideIndex when numbering starts from a value other than
        /// one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2019)]
        int SlideNumber
        {
            // SlideNumber is read-only; with numbering starting at 10, the first slide has
            // SlideIndex 1 but SlideNumber 10.
            [System.Runtime.InteropServices.DispId(2019)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// NotesPage is typed as a SlideRange rather than a single slide, so the notes page is
        /// handled through range members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2022)]
        SlideRange NotesPage
        {
            [System.Runtime.InteropServices.DispId(2022)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Master returns the slide master this slide uses, through the same Master type as the
        /// deck's notes and handout masters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2023)]
        Master Master
        {
            [System.Runtime.InteropServices.DispId(2023)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Hyperlinks returns the slide's link collection as a typed interface and has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2024)]
        Hyperlinks Hyperlinks
        {
            [System.Runtime.InteropServices.DispId(2024)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A ScaleWidth or ScaleHeight of zero leaves that dimension to the host's default size.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2025)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Export([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilterName, [System.Runtime.InteropServices.InAttribute()] int ScaleWidth = 0, [System.Runtime.InteropServices.InAttribute()] int ScaleHeight = 0);
        
        /// <summary>
        /// Comments returns the slide's comment collection; like the other collections here, the
        /// reference itself is read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2028)]
        Comments Comments
        {
            [System.Runtime.InteropServices.DispId(2028)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Design has both a getter and a setter, so a slide can be given another design by
        /// assigning a Design object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2029)]
        Design Design
        {
            [System.Runtime.InteropServices.DispId(2029)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter hands the assigned Design to the host as an input-only COM interface
            // pointer.
            [System.Runtime.InteropServices.DispId(2029)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// TimeLine returns the slide's animation timeline as a typed object and is read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2031)]
        TimeLine TimeLine
        {
            [System.Runtime.InteropServices.DispId(2031)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// CustomLayout can be read and assigned, so a slide can be switched to another layout by
        /// assigning one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2034)]
        CustomLayout CustomLayout
        {
            [System.Runtime.InteropServices.DispId(2034)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The assigned layout is marshalled as a COM interface pointer and passed input-only,
            // as with Design above.
            [System.Runtime.InteropServices.DispId(2034)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// ThemeColorScheme uses a type from the Office core library rather than the PowerPoint
        /// types, so the core interop assembly must be loaded to use it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2036)]
        Microsoft.Office.Core.ThemeColorScheme ThemeColorScheme
        {
            [System.Runtime.InteropServices.DispId(2036)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// HasNotesPage is a tri-state, so it should be compared with the enum values, not cast to
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2043)]
        Microsoft.Office.Core.MsoTriState HasNotesPage
        {
            // The getter returns the raw tri-state; a test such as != 0 would also count
            // msoTriStateMixed, which is -2, as true.
            [System.Runtime.InteropServices.DispId(2043)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
