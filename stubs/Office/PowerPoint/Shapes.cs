// Stand-in for the PowerPoint interop shape and text types (compiled into PowerPointAddIn, as embedded interop types are).
using System.Collections;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public interface Shapes : IEnumerable
    {
        int Count { get; }

        Shape this[int Index] { get; }

        MsoTriState HasTitle { get; }

        Shape Title { get; }

        Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height);

        ShapeRange Range(int[] Index);
    }

    public interface GroupShapes : IEnumerable
    {
        int Count { get; }

        Shape this[int Index] { get; }

        ShapeRange Range(int[] Index);
    }

    public interface ShapeRange : IEnumerable
    {
        int Count { get; }

        Shape this[int Index] { get; }

        void Select(MsoTriState Replace = MsoTriState.msoTrue);
    }

    public interface Shape
    {
        int Id { get; }

        /// <summary>
        /// Read-only in this stub; in PowerPoint a shape's Name can also be set.
        /// </summary>
        string Name { get; }

        MsoShapeType Type { get; }

        dynamic Parent { get; }

        GroupShapes GroupItems { get; }

        MsoTriState HasTextFrame { get; }

        TextFrame TextFrame { get; }

        TextFrame2 TextFrame2 { get; }

        PlaceholderFormat PlaceholderFormat { get; }

        PictureFormat PictureFormat { get; }

        LinkFormat LinkFormat { get; }

        float Left { get; set; }

        float Top { get; set; }

        float Width { get; set; }

        float Height { get; set; }

        MsoTriState LockAspectRatio { get; set; }

        MsoTriState HorizontalFlip { get; }

        MsoTriState VerticalFlip { get; }

        /// <summary>
        /// Read-only here, whereas PowerPoint's Shape.Rotation can also be set.
        /// </summary>
        float Rotation { get; }

        MsoAutoShapeType AutoShapeType { get; }

        void Delete();

        void Select(MsoTriState Replace = MsoTriState.msoTrue);
    }

    public interface TextFrame
    {
        MsoTriState HasText { get; }

        TextRange TextRange { get; }

        void DeleteText();
    }

    public interface TextRange
    {
        string Text { get; }

        Font Font { get; }
    }

    public interface Font
    {
        string Name { get; set; }
    }

    public interface PlaceholderFormat
    {
        PpPlaceholderType Type { get; }

        MsoShapeType ContainedType { get; }
    }

    public interface PictureFormat
    {
        float CropLeft { get; }

        float CropTop { get; }

        float CropRight { get; }

        float CropBottom { get; }

        Crop Crop { get; }
    }

    public interface LinkFormat
    {
        string SourceFullName { get; set; }

        void BreakLink();

        void Update();
    }

    /// <summary>
    /// Only the body placeholder type is declared here; the interop enum also has title, subtitle
    /// and the other placeholder kinds.
    /// </summary>
    public enum PpPlaceholderType
    {
        ppPlaceholderBody = 2
    }
}
