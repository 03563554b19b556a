using Valmeria.SharedCore.Licensing;
using System;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// The TrialAndRegistration class utilises the TrialPeriod and Status classes to manage whether the software trial period has expired
    /// and provides methods to complete the registration process.
    /// </summary>
    public class TrialAndRegistration
    {
        /// <summary>
        /// Constructor sets object state based on the product, registration and trial period mode
        /// </summary>
        /// <param name="persistSettings">An implementation of IPersistSettings to define how registration data is stored</param>
        public TrialAndRegistration(IPersistSettings persistSettings, TrialPeriod trialPeriod, int majorVersion, ProductDescriptor product, bool freeModeSupported)
        {
            this.persistSettings = persistSettings;
            this.trialPeriod = trialPeriod;
            this.majorVersion = majorVersion;
            this.product = product;
            this.freeModeSupported = freeModeSupported;

            // Initialise the licence from registry

            var licenceKey = persistSettings.ReadString(LicenceKeyValueName, SettingScope.PerMachine);

            // The per-machine licence is checked first. A registered machine key takes precedence,
            // and the per-user values are not read.
            licenceStatus = Status.ValidateKey(licenceKey, majorVersion, product);

            // This tests registration, not expiry, so an expired machine licence still counts as
            // per-machine and disables buy, enter-key and free mode.
            if (licenceStatus.IsRegistered)
            {
                // The name is read from the same scope as the key it belongs to.
                RegisteredName = persistSettings.ReadString(RegisteredNameValueName, SettingScope.PerMachine);
                isRegisteredPerMachine = true;
            }
            else
            {
                // Only check if the user had their own if the machine licence is invalid

                licenceKey = persistSettings.ReadString(LicenceKeyValueName, SettingScope.PerUser);
                // The per-user result replaces the machine result even when it is invalid, and
                // RegisteredName may then be null.
                licenceStatus = Status.ValidateKey(licenceKey, majorVersion, product);

                RegisteredName = persistSettings.ReadString(RegisteredNameValueName, SettingScope.PerUser);
            }

            // IsFreeMode is still false at this point, so the stored flag is read only when the
            // licence or trial has expired. A stored true is ignored while a licence is valid or
            // the trial is running.
            if (IsFreeModeAvailable)
            {
                // Initialise the free mode setting from registry

                IsFreeMode = persistSettings.ReadBool(FreeModeValueName, SettingScope.PerUser) ?? false;
            }
        }

        /// <summary>
        /// Method to return whether a name / key pair are a valid license
        /// </summary>
        /// <param name="name">Name of the user or entity to who the license has been assigned</param>
        /// <param name="key">The key of the license</param>
        /// <returns>True if the key is a registered licence for the product that has not expired</returns>
        public bool Register(string name, string key)
        {
            // Keys are validated against this product and major version, so a key for another
            // version fails.
            var status = Status.ValidateKey(key, majorVersion, product);

            // Update the licence status and registered name if key is a valid non-expired licence

            if (status.IsRegistered && !status.IsExpired)
            {
                // On failure nothing changes, and the previous status and name are kept.
                licenceStatus = status;
                RegisteredName = name;

                // Write the new licence to the registry

                persistSettings.WriteString(RegisteredNameValueName, name);
                // The write methods take no scope, so a new licence goes to the store the
                // implementation writes to, not a machine-wide one.
                persistSettings.WriteString(LicenceKeyValueName, key);

                // Clear the free mode setting in registry

                SetFreeMode(false);
            }

            return status.IsRegistered && !status.IsExpired;
        }

        /// <summary>
        /// Sets the free mode setting to true, if the free mode is available. This will cause the add-in to run in a restricted feature set but not show any add-in
        /// expiry errors.
        /// </summary>
        public void SwitchToFreeMode()
        {
            // Calling this when free mode is unavailable does nothing.
            if (IsFreeModeAvailable)
            {
                SetFreeMode(true);
            }
        }

        /// <summary>
        /// Sets the IsFreeMode property, and stores the new setting in the registry
        /// </summary>
        /// <param name="newValue">New value of the setting</param>
        private void SetFreeMode(bool newValue)
        {
            IsFreeMode = newValue;
            // The flag is persisted as well, so free mode survives a restart only while it remains
            // available as computed at start-up.
            persistSettings.WriteBool(FreeModeValueName, newValue);
        }

        /// <summary>
        /// Returns the expiry date of the primary add-in the host application. This may be infinity if the add-in is registered and isn't a subscription.
        /// </summary>
        public DateTime ExpiryDate
        {
            get { return licenceStatus.ExpiryDate; }
        }

        /// <summary>
        /// Returns the expiry date of the primary add-in to the host application in a formatted date string 
        /// </summary>
        public string ExpiryDateString
        {
            // Month abbreviations follow the current culture.
            get { return ExpiryDate.ToString("dd MMM yyyy", System.Globalization.CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// Returns whether the current licence status is for a subscription licence, and provides false in free mode.
        /// </summary>
        public bool IsSubscription
        {
            get
            {
                // Free mode hides subscription state.
                if (IsFreeMode)
                {
                    return false;
                }

                return licenceStatus.IsSubscription;
            }
        }

        /// <summary>
        /// Returns whether the current licence has expired, and provides false in free mode.
        /// </summary>
        public bool IsSubscriptionExpired
        {
            get
            {
                // Free mode hides expiry, so no expiry errors are shown.
                if (IsFreeMode)
                {
                    return false;
                }

                return licenceStatus.IsExpired;
            }
        }

        /// <summary>
        /// Returns the users registered name or company name, if the product has been registered
        /// </summary>
        public string RegisteredName { get; private set; }

        /// <summary>
        /// Returns the number of days remaining in the trial period in which this add-in can be used for the current product
        /// </summary>
        public int TrialDaysRemaining => trialPeriod.DaysRemaining;

        /// <summary>
        /// Return whether the add-in is operating in trial mode, ie is not registered and not in free mode
        /// </summary>
        public bool IsTrialMode
        {
            get
            {
                if (IsFreeMode)
                {
                    return false;
                }

                // If the add-in is registered, then it's not in trial mode

                return !licenceStatus.IsRegistered;
            }
        }

        /// <summary>
        /// Returns whether the trial period in which this add-in can be used has expired for the current product
        /// </summary>
        public bool IsTrialExpired
        {
            // The trial is expired only at exactly zero days, and a registered licence never
            // counts as an expired trial.
            get { return IsTrialMode && TrialDaysRemaining == 0; }
        }

        /// <summary>
        /// Returns whether functionality exists to buy the product - never for a machine registered product
        /// </summary>
        public bool IsBuyNowAvailable
        {
            get
            {
                // Buying is offered when the product is unregistered or the per-user licence has
                // expired.
                return !isRegisteredPerMachine && (!licenceStatus.IsRegistered || licenceStatus.IsExpired);
            }
        }

        /// <summary>
        /// Returns whether functionality exists to enter a licence key - never for a machine registered product, and only
        /// if the product is not yet registered or has a subscription licence
        /// </summary>
        public bool IsEnterKeyAvailable
        {
            get
            {
                // A subscription can take a new key while still valid, e.g. to renew it.
                return !isRegisteredPerMachine && (!licenceStatus.IsRegistered || licenceStatus.IsSubscription);
            }
        }

        /// <summary>
        /// Returns whether a function to switch to free mode (complete unregistered functionality) should be available. This is available if
        /// supported by this build of the trial and registration library, the product is not machine registered, and the licence status is expired.
        /// </summary>
        public bool IsFreeModeAvailable
        {
            get
            {
                // Once free mode is set, availability becomes false, because both the free-mode
                // check and IsTrialExpired (through IsTrialMode) then fail.
                if (!freeModeSupported || isRegisteredPerMachine)
                {
                    return false;
                }

                // Only available if the licence or trial has expired and free mode is not already set

                return (licenceStatus.IsExpired || IsTrialExpired) && !IsFreeMode;
            }
        }

        /// <summary>
        /// Return whether the add-in has been configured to operate in unrestricted but completely free mode (no registration, no trial)
        /// </summary>
        public bool IsFreeMode { get; private set; }

        /// <summary>
        /// Defines the registry key entry for the licence on the persist settings object
        /// </summary>
        private const string LicenceKeyValueName = "LicenceKey";

        /// <summary>
        /// Defines the registry key entry for the registered name on the persist settings object
        /// </summary>
        private const string RegisteredNameValueName = "RegisteredName";

        /// <summary>
        /// Defines the registry key entry for the free mode status on the persist settings object
        /// </summary>
        private const string FreeModeValueName = "FreeMode";

        /// <summary>
        /// Persist registration and trial period data (per-user or per-machine)
        /// </summary>
        private IPersistSettings persistSettings;

        /// <summary>
        /// Provides settings around the trial period counter
        /// </summary>
        private TrialPeriod trialPeriod;

        /// <summary>
        /// Provides information about the current licence for the product
        /// </summary>
        private Status licenceStatus;

        /// <summary>
        /// Major version number, e.g. V2018, V2019 to determine whether a license is valid
        /// </summary>
        private int majorVersion;

        /// <summary>
        /// Provides decription of the product for which registration is being checked
        /// </summary>
        private ProductDescriptor product;

        /// <summary>
        /// Free mode is not supported by all products (it is initially only for AutoBOM). This value is set in the constructor to
        /// say whether it can be used for the current product.
        /// </summary>
        private bool freeModeSupported;

        /// <summary>
        /// If the licence is registered per-machine, some features are not available
        /// </summary>
        private bool isRegisteredPerMachine;
    }
}
