/*
 * Lists the presentation's languages and all other Office languages in a dialog, then applies the
 * chosen one by rewriting the saved file. The used languages come from the analysed file as (LCID,
 * display name) pairs. The remaining Office LCIDs are listed separately. After the user confirms
 * both the dialog and the reopen, the LCID becomes an XML language tag, and
 * PresentationFile.ChangeLanguage rewrites the file at the local path the context hands to the
 * lambda.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Nodes;
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;
using PowerPointAddIn.Properties;

namespace PowerPointAddIn.Commands
{
    /// <summary>
    /// Sets one proofing language on all text of the presentation, by rewriting the saved file
    /// and reopening it.
    /// </summary>
    internal class ChangeLanguageCommand : CommandBase
    {
        public override string DefaultCaption => Resources.CommandCaptionChangeLanguage;

        public override bool NeedsCleanPresentation => true;

        public override bool NeedsWriteablePresentation => true;

        public override SvgImage Icon => SvgImages.Collection["ContextSingleColumnEdit"];

        public ChangeLanguageCommand(Func<TreeListNode, bool> fn)
            : base(fn)
        {
        }

        public override void Execute(ICommandContext context)
        {
            // The languages in use come first, then every other Office language; languages the
            // system cannot name are left out.
            var usedCultures = context.PresentationFile.Languages
                .Select(language => (Lcid: CultureUtils.XmlLanguageToLcid(language.LanguageId) ?? 0, Name: CultureUtils.GetCultureDisplayName(language.LanguageId)))
                .Where(culture => culture.Lcid != 0)
                .Distinct()
                .OrderBy(culture => culture.Name)
                .ToList();
            // Except removes LCIDs already in the used list, so no language shows in both lists;
            // because Distinct compares whole tuples, two language ids that give the same LCID and
            // name appear once.
            var otherCultures = CultureUtils.OfficeLcids
                .Except(usedCultures.Select(culture => culture.Lcid))
                .Select(lcid => (Lcid: lcid, Name: CultureUtils.GetCultureDisplayName(lcid)))
                .Where(culture => culture.Name != null)
                .OrderBy(culture => culture.Name);

            using (var form = new ChangeLanguageForm(usedCultures, otherCultures))
            {
                // Short-circuit order: the reopen confirmation is asked only after the dialog
                // returns OK, and both must hold before anything changes.
                if (DialogResult.OK == form.ShowDialog(context.Window) && context.ConfirmReopen())
                {
                    var langId = CultureUtils.LcidToXmlLanguage(form.LCID);
                    // langId is captured before the lambda runs, so the form's choice is fixed
                    // even though the form is disposed once this block ends.
                    context.SaveDoActionAndReopen(localPath => PresentationFile.ChangeLanguage(localPath, new FileOpener(), langId));
                }
            }
        }
    }
}
