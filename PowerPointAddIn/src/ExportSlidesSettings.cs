/*
 * Holds the options for exporting slides. The output size is always stored in pixels and is
 * converted to or from pixels, percent, inches or centimetres on each get or set. Setting the
 * width or the height derives the other side from the slide's aspect ratio. Changing DPI rescales
 * the stored pixels so that sizes in inches and centimetres stay the same.
 */
using System;

namespace PowerPointAddIn
{
  class ExportSlidesSettings
  {
    public enum FormatType
    {
      PPTX, // 0
      PDF,  // 1
      PNG,  // 2
      JPG   // 3
    }

    public enum UnitsType
    {
      Pixels,      // 0
      Percent,     // 1
      Inches,      // 2
      Centimetres  // 3
    }

    public double SlideWidthPoints { get; }
    public double SlideHeightPoints { get; }
    public FormatType Format { get; set; }
    public UnitsType Units { get; set; }

    /// <summary>
    /// Set to 72 in the constructor, so the first DPI change scales relative to 72.
    /// </summary>
    private double dpi;
    public double DPI
    {
      get { return dpi; }
      // Example: at 72 dpi with 1920×1080 pixels, setting DPI to 144 gives adjust 2 and 3840×2160
      // pixels. The size in inches stays 26.67 wide, but GetWidth(Percent) on a 960-point slide
      // goes from 200 to 400, because Percent ignores DPI.
      set
      {
        var adjust = value / dpi;
        widthPixels *= adjust;
        heightPixels *= adjust;
        dpi = value;
      }
    }

    private double widthPixels, heightPixels;

    public ExportSlidesSettings(double slideWidthPoints, double slideHeightPoints)
    {
      SlideWidthPoints = slideWidthPoints;
      SlideHeightPoints = slideHeightPoints;
      Format = FormatType.PNG;
      dpi = 72;
      // On a 960×540-point slide this gives 1920×1080 pixels. Units is assigned afterwards because
      // SetWidth overwrites it.
      SetWidth(UnitsType.Percent, 200);
      Units = UnitsType.Pixels;
    }

    public double GetWidth(UnitsType units)
    {
      return FromPixels(units, widthPixels, SlideWidthPoints);
    }

    public double GetHeight(UnitsType units)
    {
      return FromPixels(units, heightPixels, SlideHeightPoints);
    }

    public void SetWidth(UnitsType units, double width)
    {
      // The height follows the slide ratio, e.g. width 1280 on a 960×540 slide gives height 720,
      // so the slide dimensions must be nonzero.
      Units = units;
      widthPixels = ToPixels(units, width, SlideWidthPoints);
      heightPixels = widthPixels * SlideHeightPoints / SlideWidthPoints;
    }

    public void SetHeight(UnitsType units, double height)
    {
      Units = units;
      heightPixels = ToPixels(units, height, SlideHeightPoints);
      widthPixels = heightPixels * SlideWidthPoints / SlideHeightPoints;
    }

    private double ToPixels(UnitsType units, double value, double slideDimensionPoints)
    {
      switch (units)
      {
        case UnitsType.Pixels:      return value;
        // 100 percent means one pixel per slide point, whatever the DPI.
        case UnitsType.Percent:     return value * slideDimensionPoints / 100;
        case UnitsType.Inches:      return value * DPI;
        // There are 2.54 cm to the inch, so 2.54 cm at 72 dpi is 72 pixels.
        case UnitsType.Centimetres: return value * DPI / 2.54;
        default: throw new ArgumentException("Invalid units");
      }
    }

    private double FromPixels(UnitsType units, double value, double slideDimensionPoints)
    {
      switch (units)
      {
        case UnitsType.Pixels:      return value;
        case UnitsType.Percent:     return value / slideDimensionPoints * 100;
        case UnitsType.Inches:      return value / DPI;
        case UnitsType.Centimetres: return value * 2.54 / DPI;
        default: throw new ArgumentException("Invalid units");
      }
    }

  };
}
