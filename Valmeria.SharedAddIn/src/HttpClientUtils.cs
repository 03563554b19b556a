using System;
using System.Net.Http;

namespace Valmeria.SharedAddIn
{
    /// See https://docs.microsoft.com/en-us/dotnet/framework/configure-apps/file-schema/runtime/useservicepointmanagersecurityprotocols-element?redirectedfrom=MSDN 
    /// Enabling highest known HTTP security protocol. Some Network security policies require SHA384 or SHA512 Ciphers which are not on by default.
    /// Note, the AppContext approach applies to all Http clients in the process.

    public class HttpClientUtils
    {
        /// <summary>
        /// Both switches are process-wide and apply to every HTTP client; false means the behaviour
        /// is not disabled, so the stronger settings stay on.
        /// </summary>
        public static void Init()        
        {
            // enable all transport protocols by default
            AppContext.SetSwitch("Switch.System.ServiceModel.DisableUsingServicePointManagerSecurityProtocols", false);

            // enable the more secure cryptography standards by default
            AppContext.SetSwitch("Switch.System.Net.DontEnableSchUseStrongCrypto", false);
        }        
    }
}
