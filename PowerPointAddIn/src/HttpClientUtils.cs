/*
 * Sets two .NET AppContext switches to false, keeping strong cryptography enabled and letting WCF
 * follow ServicePointManager's protocol settings.
 */
using System;
using System.Diagnostics;
using System.Net.Http;

namespace PowerPointAddIn
{
    class HttpClientUtils
    {
        public static void Init()
        {
            AppContext.SetSwitch("Switch.System.ServiceModel.DisableUsingServicePointManagerSecurityProtocols", false);
            AppContext.SetSwitch("Switch.System.Net.DontEnableSchUseStrongCrypto", false);
        }
    }
}
