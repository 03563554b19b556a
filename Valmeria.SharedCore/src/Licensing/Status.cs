using System;

namespace Valmeria.SharedCore.Licensing
{
    /// <summary>
    /// The licence status given by a key.
    /// </summary>
    public class Status
    {
        private Status()
        {
        }

        public bool IsRegistered { get; private set; }

        public DateTime ExpiryDate { get; private set; } = DateTime.MinValue;

        public bool IsSubscription { get; private set; }

        public bool IsExpired { get; private set; }

        /// <summary>
        /// The key scheme is not known here, so no key registers the product: every key, null
        /// included, gives the unregistered status and the trial stays in force.
        /// </summary>
        public static Status ValidateKey(string key, int majorVersion, ProductDescriptor product)
        {
            return new Status();
        }
    }
}
