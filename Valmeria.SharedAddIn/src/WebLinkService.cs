using System;
using System.Diagnostics;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Opens the maker's help, support and purchase pages in the default browser.
    /// </summary>
    public class WebLinkService
    {
        // The maker's site address is not known; every page is built on this one base address.
        private const string BaseAddress = "https://vendor.example/";

        private readonly AddInServices addin;

        public WebLinkService(AddInServices addin)
        {
            this.addin = addin;
        }

        /// <summary>
        /// Opens the page built from the language prefix, the product and the link name, e.g.
        /// https://vendor.example/slidewise/buynow.
        /// </summary>
        public void OpenWebLink(WebLink link)
        {
            var uri = new Uri(BaseAddress + addin.WebLinkLanguagePrefix + addin.ProductId + "/"
                + link.ToString().ToLowerInvariant());
            Process.Start(uri.AbsoluteUri);
        }

        /// <summary>
        /// Opens a link named in label markup (&lt;href=BuyNow&gt;), where the name is a WebLink member.
        /// </summary>
        public void OpenWebLink(string link)
        {
            OpenWebLink((WebLink)Enum.Parse(typeof(WebLink), link, true));
        }
    }
}
