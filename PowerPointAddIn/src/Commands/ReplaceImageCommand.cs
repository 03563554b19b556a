/*
 * Replaces an image in the presentation with a file the user picks, at every place it appears, at
 * one instance, or at a subset chosen in a form. Execute starts from a tree node and
 * ExecuteCustomUI from the shape selected in PowerPoint; both call ReplaceImage. ReplaceImage
 * chooses references, checks the new file and compares aspect ratios, possibly offering a crop. It
 * then saves, rewrites the image in the file on disk and reopens it. When the user keeps the full
 * uncropped image, AdjustShapeSizes resizes the reopened shapes to the new ratio.
 */
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.WindowsAPICodePack.Dialogs;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Valmeria.SharedCore;
using DevExpress.XtraTreeList.Nodes;

#nullable enable
namespace PowerPointAddIn.Commands {
    internal class ReplaceImageCommand : CommandBase {
        public override string DefaultCaption => Properties.Resources.CommandCaptionReplaceImage;
        public override bool NeedsCleanPresentation => true;
        public override bool NeedsShortPath => true;
        public override bool NeedsWriteablePresentation => true;
        public override DevExpress.Utils.Svg.SvgImage Icon => SvgImages.Collection["ContextChangePicture"];

        public ReplaceImageCommand(Func<TreeListNode, bool> fn)
            : base(fn) {
            // noop
        }

        /// <summary>
        /// Offered only when a single PowerPoint shape is selected and at least one media object
        /// mapped from the selection is an Image the context allows to be replaced.
        /// </summary>
        public override bool GetCustomUICommandAvailable(ICommandContext context) {
            var ppSelection = context.AddIn.Application.ActiveWindow.Selection.GetSingleShape();
            if (ppSelection != null) {
                return context.GetMediaObjectsForSelection().Any(mediaObject => mediaObject is Valmeria.SlidewiseCore.Image image && context.CanReplaceImage(image));
            }
            return false;
        }

        public override void ExecuteCustomUI(ICommandContext context) {
            // Takes the first Image among the selection's media objects and resolves the core
            // reference of the selected shape, so ReplaceImage starts from that one instance.
            var image = (Valmeria.SlidewiseCore.Image)context.GetMediaObjectsForSelection().First(mediaObject => mediaObject is Valmeria.SlidewiseCore.Image);
            var ppSelection = context.AddIn.Application.ActiveWindow.Selection.GetSingleShape();
            var coreShapeRef = context.GetCoreShapeRef(image, ppSelection);
            ReplaceImage(context, image, coreShapeRef);
        }

        /// <summary>
        /// A node tagged with the image itself works across all its references. A reference node
        /// under an image node limits the work to that reference.
        /// </summary>
        public override void Execute(ICommandContext context) {
            var node = context.InvokedNode;
            Valmeria.SlidewiseCore.Image? image = null;
            if (node.Tag is NodeTag nodeTag) {
                if (nodeTag.IsMedia(out image)) {
                    ReplaceImage(context, image, null);
                }
                else {
                    var parent = node.ParentNode.Tag as NodeTag;
                    if (parent != null && parent.IsMedia(out image) && nodeTag.IsRef(out MediaRef? mediaRef)) {
                        ReplaceImage(context, image, mediaRef);
                    }
                }
            }

            _ = image;
        }

        /// <summary>
        /// selectedInstance narrows the candidates to one reference; null means all of the image's
        /// references.
        /// </summary>
        private void ReplaceImage(
            ICommandContext context,
            Valmeria.SlidewiseCore.Image image,
            MediaRef? selectedInstance = null
        ) {
            // The pixel sizes and the PNG flag are filled by the out parameters of the property
            // readers below.
            int currentImagePxX, currentImagePxY;
            bool isPng;
            IEnumerable<MediaRef>? mediaRefs = null;
            if (selectedInstance == null) {
                mediaRefs = image.References;
            }
            else {
                mediaRefs = new[] { selectedInstance };
            }


            if (mediaRefs == null) {
                return;
            }

            IEnumerable<MediaRef>? refsToReplace = null;
            // An image with exactly one reference is replaced there without asking. With more, the
            // instances form lists the candidates (all references, or only the selected one). Only
            // the references checked and confirmed with OK are replaced, and any other dialog
            // result stops here.
            if (1 == image.References.Count) {
                refsToReplace = new[] { image.References[0] };
            }
            else {
                using (
                    var form = new ReplaceImageInstancesForm(image, mediaRefs, context.SlideNumberOffset)
                ) {
                    // The form can jump to an instance in PowerPoint through this callback.
                    form.ShowInPowerPoint = mediaRef => context.ShowInPowerPoint(null, mediaRef);
                    var dialogResult = form.ShowDialog(context.Window);
                    if (DialogResult.OK == dialogResult) {
                        refsToReplace = form.SelectedReferences.ToList();
                    }
                }
            }

            if (refsToReplace == null) {
                return;
            }



            using (var dialog = new CommonOpenFileDialog()) {
                dialog.Multiselect = false;
                dialog.EnsureFileExists = true;
                dialog.Filters.Clear();
                {
                    // The first filter joins every supported type's pattern with semicolons so all
                    // of them show together. One filter per type and an all-files filter follow.
                    dialog.Filters.Add(new CommonFileDialogFilter(
                        Properties.Resources.AllSupportedPictures,
                        string.Join(";", context.SupportedReplacementImageTypes.Select(x => ContentTypeFilters.Filter(x)))
                    ));
                }

                {
                    foreach (var contentType in context.SupportedReplacementImageTypes) {
                        dialog.Filters.Add(new CommonFileDialogFilter(
                            ContentTypeFilters.FilterDescription(contentType),
                            ContentTypeFilters.Filter(contentType)
                        ));
                    }
                    dialog.Filters.Add(new CommonFileDialogFilter(
                        Properties.Resources.FilterDescriptionAllFiles,
                        "*.*"
                    ));
                }
                dialog.Title = Properties.Resources.DialogTitleReplaceImage;
                var dialogResult = dialog.ShowDialog(context.Window.Handle);
                if (CommonFileDialogResult.Ok == dialogResult) {
                    // Because the all-files filter lets any file through, the file's real format
                    // and pixel size are read from its content. If either cannot be read, an error
                    // is shown and nothing changes.
                    if (
                        !PresentationFile.GetImageFormat(
                            dialog.FileName,
                            new FileOpener(),
                            out var format
                        ) ||
                        !PresentationFile.GetImageProperties(
                            dialog.FileName,
                            new FileOpener(),
                            out int newImagePxX,
                            out int newImagePxY,
                            out var componentsCount,
                            out isPng
                        )) {
                        context.OwnerWindow.ShowError(Properties.Resources.BrokenReplacementImageMessage);
                        return;
                    }

                    // The detected MIME type, not the file extension, decides whether the file is
                    // a supported replacement type.
                    var newImageContentType = ContentType.FromMimeType(format);
                    if (
                        !context.SupportedReplacementImageTypes.Contains(newImageContentType)
                    ) {
                        context.OwnerWindow.ShowError(Properties.Resources.BrokenReplacementImageMessage);
                        return;
                    }

                    bool proceed = false;
                    var adjustShapes = false;

                    // The current image's properties are read from the presentation file on disk,
                    // through its local path.
                    var presPath = context.CloudFileMapper.GetLocalPath(context.Presentation.FullName);
                    Stream? replacementImageStream = null;
                    double currentAspect = 0;
                    double newAspect = 0;
                    // If the current image's size cannot be read, the aspect check is skipped and
                    // the new file is used unchanged.
                    if (
                        PresentationFile.GetImageProperties(
                            presPath,
                            new FileOpener(),
                            image,
                            out currentImagePxX,
                            out currentImagePxY,
                            out var _,
                            out var _
                        )
                    ) {
                        currentAspect = (double)currentImagePxX / (double)currentImagePxY;
                        newAspect = (double)newImagePxX / (double)newImagePxY;
                        // Ratios are compared larger over smaller, so their order doesn't matter.
                        // Example: current 4:3 (1.333) and new 5:4 (1.25) give 1.067, which is at
                        // least 1.05, so the crop form appears. 1.333 against 1.3 gives 1.026, and
                        // the file is used as is.
                        if (Math.Max(currentAspect, newAspect) / Math.Min(currentAspect, newAspect) >= 1.05) {
                            // The new image has a different aspect
                            // ratio than the image to
                            // be replaced; ask the user if they want
                            // cropping or adjusting of the shapes
                            using (
                                var cropForm = new ReplaceImageCropForm(
                                    context.AddIn,
                                    isPng
                                )
                            ) {
                                {
                                    // This stream is closed at the end of the inner block, once
                                    // the form has loaded the image.
                                    using var imageStream = LongPathFile.Open(
                                        dialog.FileName,
                                        FileMode.Open,
                                        FileAccess.Read,
                                        FileShare.Read
                                    );
                                    cropForm.LoadReplacementImage(imageStream);
                                }
                                // The crop frame is fixed to the current image's ratio so the
                                // cropped result fits the existing shapes.
                                cropForm.AspectRatio = (float)currentAspect;
                                var result = cropForm.ShowDialog();
                                // OK crops, and No keeps the full image but resizes the shapes.
                                // Any other result leaves proceed false, and the replacement is
                                // abandoned.
                                if (DialogResult.OK == result) {
                                    using var croppedStream = cropForm.CroppedImagePngStream;
                                    // Recompress the PNG. The image will
                                    // also be converted if it was originally
                                    // a GIF.
                                    replacementImageStream = PresentationFile.RecompressImage(
                                        croppedStream,
                                        newImageContentType.MimeType
                                    );
                                    proceed = true;
                                }
                                if (DialogResult.No == result) {
                                    // adjust the shapes but don't crop
                                    adjustShapes = true;
                                    proceed = true;
                                }
                            }
                        }
                        else {
                            proceed = true;
                        }
                    }
                    else {
                        proceed = true;
                    }

                    // Without a cropped stream, the chosen file itself is streamed into the
                    // presentation.
                    if (proceed && replacementImageStream == null) {
                        replacementImageStream = LongPathFile.Open(
                            dialog.FileName,
                            FileMode.Open,
                            FileAccess.Read,
                            FileShare.Read
                        );
                    }
                    // The finally block disposes the replacement stream whether the user confirms
                    // the reopen, declines it, or an exception is thrown.
                    try {
                        if (proceed && context.ConfirmReopen()) {
                            // The first callback rewrites the chosen references in the file on
                            // disk. The second runs on the reopened presentation: it resizes
                            // shapes when asked, flags the presentation as modified, and saves it.
                            context.SaveDoActionAndReopen(localPath => {
                                PresentationFile.ReplaceImage(
                                    localPath,
                                    new FileOpener(),
                                    refsToReplace,
                                    replacementImageStream,
                                    newImageContentType.MimeType,
                                    adjustShapes
                                );
                            }, localPres => {
                                if (adjustShapes) {
                                    AdjustShapeSizes(localPres, refsToReplace, newAspect);
                                }
                                localPres.Saved = MsoTriState.msoFalse;
                                localPres.Save();
                            });
                        }
                    }
                    finally {
                        replacementImageStream?.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Fits each shape to newAspect by keeping one side and deriving the other, then moves the
        /// shape so its centre stays where it was.
        /// </summary>
        private static void AdjustShapeSizes(
            Presentation pres,
            IEnumerable<MediaRef> mediaRefs,
            double newAspect
        ) {
            // Only ShapeRef references are resized. Each is mapped through its adapter's parent to
            // the PowerPoint shape by name and id. The query is lazy and runs during the loop
            // below.
            var ppShapeRefs = mediaRefs.OfType<ShapeRef>().Select(x => {
                var adapter = PPAdapters.Adapter.GetAdapter(pres, x) as PPAdapters.Shape;
                var parentingAdapter = adapter.Parent;
                return parentingAdapter.GetPPShape(x.Name, x.Id);
            });

            foreach (var ppShape in ppShapeRefs) {
                var oldLockAspectRatio = ppShape.LockAspectRatio;
                // The lock is released so setting Width does not also change Height. It is
                // restored after resizing.
                ppShape.LockAspectRatio = MsoTriState.msoFalse;

                var currentWidth = ppShape.Width;
                var currentHeight = ppShape.Height;
                var currentAspectRatio = currentWidth / currentHeight;
                double newWidth;
                double newHeight;

                // Example: a 400 by 300 shape and a new ratio of 2.0 keep the width of 400 and get
                // a height of 200.
                if (currentAspectRatio >= 1 && newAspect >= 1) {
                    // widescreen -> widescreen:
                    // adjust height
                    newWidth = currentWidth;
                    newHeight = newWidth / newAspect;
                }
                else if (currentAspectRatio < 1 && newAspect < 1) {
                    // portrait -> portrait:
                    // adjust width
                    newHeight = currentHeight;
                    newWidth = newHeight * newAspect;
                }
                else {
                    // widescreen -> portrait or vice versa:
                    // adjust the smaller of height and width
                    if (newAspect > currentAspectRatio) {
                        // Example: a 300 by 400 portrait shape (ratio 0.75) with a new ratio of
                        // 2.0. Since 2.0 is larger, the width becomes 400, the old height, and the
                        // height becomes 200.
                        newWidth = currentHeight;
                        newHeight = newWidth / newAspect;
                    }
                    else {
                        newHeight = currentWidth;
                        newWidth = newHeight * newAspect;
                    }
                }

                var sizeError = false;
                // Width is set first. If PowerPoint rejects it with ArgumentException, height and
                // position are left alone and only the lock is restored.
                try {
                    ppShape.Width = (float)newWidth;
                }
                catch (ArgumentException) {
                    // this shape can't be resized
                    sizeError = true;
                }

                if (!sizeError) {
                    ppShape.Height = (float)newHeight;
                    // Half of each size change is added to Left and Top, keeping the centre. In
                    // the 400 by 300 to 400 by 200 example, Top moves down by 50 and Left stays
                    // put.
                    ppShape.Left = (float)(ppShape.Left + (currentWidth - newWidth) / 2);
                    ppShape.Top = (float)(ppShape.Top + (currentHeight - newHeight) / 2);
                }

                ppShape.LockAspectRatio = oldLockAspectRatio;
            }
        }
    }
}
