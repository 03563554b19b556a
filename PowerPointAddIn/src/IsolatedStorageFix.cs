using System;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Security;
using System.Security.Policy;
using System.Threading;

namespace PowerPointAddIn
{
    static class IsolatedStorageFix
    {
        // By default any call to IsolatedStorageFile.GetUserStoreForDomain will throw
        // IsolatedStorageException if the calling assembly has not been granted IsolatedStorageFilePermission.
        // We need this permission but the HostSecurityManager is only used when running inside a Virtual Store.
        // We don't have Admin rights to disable Virtual Store (and also don't want to make such a system wide change).
        // Instead, trick the runtime into thinking we are in a normal store.

        public static void VerifySecurityEvidenceForIsolatedStorage(Assembly assembly)
        {
            // Starts true so the evidence is only patched when opening the store actually throws.
            bool hasIsolatedStoragePermission = true;

            // Try to make the right call and fall back if we have to.
            Evidence domainEvidence = Thread.GetDomain().Evidence;
            try
            {
                // The store is opened and disposed at once; it serves only as a probe for the
                // permission.
                using (IsolatedStorageFile.GetUserStoreForDomain()) { }
            }
            catch (IsolatedStorageException)
            {
                hasIsolatedStoragePermission = false;
            }
            if (!hasIsolatedStoragePermission)
            {
                // Add extended host evidence to domain
                domainEvidence.AddHostEvidence(new Url(assembly.Location));
                // Add extended zone evidence to domain
                domainEvidence.AddHostEvidence(new Zone(SecurityZone.MyComputer));

                // Reflection hack! Update domain SecurityIdentity to use the above evidence type
                AppDomain domain = Thread.GetDomain();
                // Writes a non-public runtime field by name; if the field is absent, GetField
                // returns null and this line throws.
                domain.GetType().GetField("_SecurityIdentity", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(domain, domainEvidence);
            }
        }
    }
}
