/*
 * Adds two pieces to the main view: a static list of three image content types, and TabPageProps,
 * a small immutable record. TabPageProps ties a combo index to a tab page, that page's tree list
 * and three flags.
 */
using System.Collections.Generic;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using Valmeria.SharedAddIn;
using PowerPointAddIn.Commands;

namespace PowerPointAddIn
{

    internal partial class MainViewControl : BaseUserControl, ICommandContext
    {
        /// <summary>
        /// This field is static, so every instance shares it, and it holds only JPEG, PNG and TIFF.
        /// </summary>
        static IEnumerable<ContentType>
            supportedReplacementImageTypes = new[]
            {
                ContentType.Jpeg, ContentType.Png, ContentType.Tiff
            };


        private delegate void DeferredCommandDelegate();


        private class TabPageProps
        {
            /// <summary>
            /// Only the first three arguments are required. A page built with just those gets
            /// FreeMode false, HasInspector true and CanSaveState true.
            /// </summary>
            public TabPageProps(int comboIndex,
                XtraTabPage tabPage,
                TreeList treeList,
                bool freeMode = false,
                bool hasInspector = true,
                bool canSaveState = true)
            {
                ComboIndex = comboIndex;
                TabPage = tabPage;
                TreeList = treeList;
                FreeMode = freeMode;
                HasInspector = hasInspector;
                CanSaveState = canSaveState;
            }

            /// <summary>
            /// These properties are get-only, so the values set in the constructor cannot change
            /// afterwards.
            /// </summary>
            public int ComboIndex { get; }

            public XtraTabPage TabPage { get; }

            public TreeList TreeList { get; }

            public bool FreeMode { get; }

            public bool HasInspector { get; }

            public bool CanSaveState { get; }
        }
    }
}
