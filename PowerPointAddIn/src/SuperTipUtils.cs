/*
 * Builds DevExpress super tooltips from a title and tooltip markup. If the markup ends with a
 * hyperlink, that link is moved into its own item below a separator.
 */
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace PowerPointAddIn
{
  static class SuperTipUtils
  {
    /// <summary>
    /// Example: "Saves slides.&lt;br&gt;&lt;br&gt;&lt;href=help1&gt;More&lt;/href&gt;" gives body
    /// "Saves slides." and link id "help1". The whole string must match, and the id must be
    /// alphanumeric.
    /// </summary>
    private static Regex endsWithHyperlink = new Regex("^(.*)<br><br><href=([A-Za-z0-9]+)>(.*)</href>$");

    public static SuperToolTip MakeSuperToolTip(this string title, string tipMarkup)
    {
      string body = tipMarkup;
      string hyperlink = null;
      Match m = endsWithHyperlink.Match(body);
      if (m.Success)
      {
        body = m.Groups[1].Value;
        hyperlink = "<href=" + m.Groups[2].Value + ">" + m.Groups[3].Value + "</href>";
      }

      var superTip = new SuperToolTip();
      superTip.Items.AddTitle(title);
      superTip.Items.Add(body);
      if (hyperlink != null)
      {
        superTip.Items.AddSeparator();
        superTip.Items.Add(hyperlink);
      }

      return superTip;
    }

    public static void ConvertToSuperTip(this BaseControl ctrl)
    {
      // Uses the control's ToolTipTitle and ToolTip as the title and the markup.
      ctrl.SuperTip = MakeSuperToolTip(ctrl.ToolTipTitle, ctrl.ToolTip);
    }
  }
}
