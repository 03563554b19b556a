/*
 * Declares what a command can reach: the open presentation and its file, the tree node it was
 * invoked on, master and font queries, media and colour helpers, and the owner window. The
 * interface holds no state itself, and every member is supplied by whatever class implements it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.CloudFiles;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn.Commands {
    internal interface ICommandContext {
        Presentation Presentation { get; }

        PresentationFile PresentationFile { get; }

        TreeListNode InvokedNode { get; }
        bool ConfirmReopen();

        /// <summary>
        /// Takes a callback that receives a string and returns a Presentation. afterReopen and
        /// embedFonts default to null, so a caller may pass only editClosedFile. embedFonts is a
        /// nullable bool, so besides true and false it has a third, null state.
        /// </summary>
        Presentation SaveDoActionAndReopen(Action<string> editClosedFile, Action<Presentation> afterReopen = null, bool? embedFonts = null);

        /// <summary>
        /// Both arguments default to null, so a caller may pass a node, an object reference, both
        /// or neither.
        /// </summary>
        void ShowInPowerPoint(TreeListNode node = null, ObjectRef objectRef = null);

        IEnumerable<SlideMaster> GetActiveMasters();
        IEnumerable<SlideMaster> GetUnusedMasters();
        IEnumerable<SlideMaster> GetAllMasters();

        IEnumerable<string> GetInstalledFontNames();

        void RunImageAudit();

        void SaveState();

        void ResetMainTreeAfterReplaceFonts();

        bool IsPresentationNode(TreeListNode node);

        void ShowMainTreeNode(TreeListNode node);

        IWin32Window Window { get; }
        int SlideNumberOffset { get; }

        ThisAddIn AddIn { get; }

        CloudFileMapper CloudFileMapper { get; }

        MissingLinkSources MissingLinkSources { get; }

        IEnumerable<TreeListNode> InternalMediaNodes { get; }

        /// <summary>
        /// includeImages defaults to true, so a caller passes false only to change that test.
        /// </summary>
        bool IsExportableMediaNode(TreeListNode node, bool includeImages = true);


        bool IsEmptyNotesPlaceholderNode(TreeListNode node);

        IEnumerable<MediaObject> GetMediaObjectsForSelection();

        RecentlyPickedColours RecentlyPickedColours { get; }

        AutofitTypes GetAutofitTypes(TreeListNode node);

        bool CanReplaceImage(Valmeria.SlidewiseCore.Image image);
        IEnumerable<Valmeria.SharedAddIn.ContentType> SupportedReplacementImageTypes { get; }

        ShapeRef GetCoreShapeRef(MediaObject mediaObj, Microsoft.Office.Interop.PowerPoint.Shape ppShape);

        OwnerWindow OwnerWindow { get; }
    }
}
