using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.PPAdapters;
using Presentation = Microsoft.Office.Interop.PowerPoint.Presentation;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;

namespace PowerPointAddIn.Commands
{
  /// <summary>
  /// Base class for commands on external links.
  /// </summary>
  abstract class ExternalLinkBaseCommand : CommandBase
  {
    public override bool IsAvailableInFreeMode => true;


    #region Constructor
    public ExternalLinkBaseCommand(Func<TreeListNode,bool> fn)
      : base(fn)
    { }
    #endregion


    #region Protected methods
    /// <summary>
    /// Resolves the path of an external link.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="externalLink">Externale link</param>
    /// <returns>URI of the linked file</returns>
    protected Uri ResolveExternalLinkPath(ICommandContext context,
      ExternalLink externalLink)
    {
      // An absolute source path is returned as it is. Anything else is treated as relative to the
      // presentation's local path.
      if (Uri.TryCreate(externalLink.SourcePath, UriKind.Absolute, out var result))
        return result;
      // Source path is relative.
      // Get the local path to the current presentation file.
      var currentFilePath = context.CloudFileMapper
        .GetLocalPath(context.Presentation.FullName);
      // Make the source path absolute by resolving it relative
      // to the current file.
      return new Uri(UriHelper.UriFromLocalPath(currentFilePath),
        externalLink.SourcePath);
    }


    /// <summary>
    /// Helper function to obtain a string for the URI and, if possible, the
    /// local path of a given external link.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="link"></param>
    /// <returns></returns>
    protected string GetString(ICommandContext context, ExternalLink link)
    {
      var uri = ResolveExternalLinkPath(context, link);
      // File URIs are shown as a local path and any other scheme as the absolute URI.
      if (uri.IsFile)
        return uri.LocalPath;
      else
        return uri.AbsoluteUri;
    }


    /// <summary>
    /// Obtains all hyperlinks of the given hyperlink kind in the given document
    /// whose source address equals the given one.
    /// If the given node refers to a media, then the source address is taken
    /// from the corresponding external link and hyperlinks are considered
    /// only in that slide that contains the media shape.
    /// Otherwise all hyperlinks of the document are considered.
    /// </summary>
    /// <param name="pres"></param>
    /// <param name="doc"></param>
    /// <param name="node">Node in the presentation tree</param>
    /// <param name="address">Source address</param>
    /// <returns></returns>
    protected IEnumerable<Microsoft.Office.Interop.PowerPoint.Hyperlink>
      GetHyperlinks(Presentation pres, PresentationFile doc, TreeListNode node,
        out string address)
    {
      // The address stays null when there are no external links. Otherwise it holds the source
      // path of the last link examined, which is the only link for a media node.
      address = null;
      IEnumerable<ExternalLink> externalLinks;
      var nodeTag = node.Tag as NodeTag;
      // For a media node only its own link is searched, and for any other node every external link
      // in the document is searched.
      if (nodeTag!=null && nodeTag.IsMedia(out ExternalLink mediaLink))
        externalLinks = new List<ExternalLink>(new[]{ mediaLink });
      else
        externalLinks = doc.ExternalLinks;
      var hyperlinksBySlides = new Dictionary<MediaRefContainerRef,
        List<Microsoft.Office.Interop.PowerPoint.Hyperlink>>();
      foreach (var externalLink in externalLinks)
      {
        // Determine the source address of the external link.
        address = externalLink.SourcePath;
        foreach (var reference in externalLink.References)
        {
          // Determine the slide-like AddIn object that contains the reference.
          var adapter =
            Adapter.GetAdapter(pres, reference.Parent);
          // Find the matching hyperlink(s).
          foreach (var ppHyperlink in adapter.PPHyperlinks)
          {
            var shape = GetShape(ppHyperlink);
            // A hyperlink matches only when its address equals the link source and its shape has
            // the same id as the referenced shape. References that are not shape refs never match.
            if (ppHyperlink.Address==address &&
              reference is ShapeRef shapeRef &&
              shape!=null && shapeRef.Id==shape.Id)
            {
              // Matches are grouped by containing slide and then flattened. The returned sequence
              // is lazy, so it is built from the dictionary each time it is enumerated.
              if (!hyperlinksBySlides.TryGetValue(reference.Parent, out List<Microsoft.Office.Interop.PowerPoint.Hyperlink> list))
                list = hyperlinksBySlides[reference.Parent] =
                  new List<Microsoft.Office.Interop.PowerPoint.Hyperlink>();
              list.Add(ppHyperlink);
            }
          }
        }
      }
      // Flatten the hyperlinks across all container objects in which they
      // occur to bring them into a single collection.
      return
        from pair in hyperlinksBySlides
        from ppHyperlink in pair.Value
        select ppHyperlink;
    }


    /// <summary>
    /// Determines the shape that has the given hyperlink attached
    /// by chasing up the chain of "Parent" entities until a shape is found.
    /// For a caching-enabled "Hyperlinks" object, the "Parent" is some cached
    /// object and thus won't necessarily provide the desired information.
    /// </summary>
    /// <param name="ppHyperlink"></param>
    /// <returns></returns>
    private Shape GetShape(Microsoft.Office.Interop.PowerPoint.Hyperlink ppHyperlink)
    {
      // The parent is read late-bound through dynamic because the parent chain can hold objects of
      // different COM types. The method returns null when the chain ends without reaching a shape.
      dynamic parent = ppHyperlink.Parent;
      while (parent!=null)
      {
        if (parent is Shape shape)
          return shape;
        parent = parent.Parent;
      }
      return null;
    }
    #endregion
  }
}
