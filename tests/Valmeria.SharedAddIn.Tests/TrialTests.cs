using System;
using Valmeria.SharedCore.Licensing;
using Valmeria.Tests;
using Xunit;

namespace Valmeria.SharedAddIn.Tests
{
    /// <summary>
    /// The trial and registration through the add-in's own stores: the per-user registry key and
    /// the hidden file in the roaming application data folder, both inside a temporary home.
    /// </summary>
    public class TrialTests : IClassFixture<TempHome>, IDisposable
    {
        private readonly RegistryPersistSettings settings =
            new RegistryPersistSettings(@"Software\Valmeria\Tests\" + Guid.NewGuid().ToString("N"));
        private readonly TrialPeriodProduct product =
            new TrialPeriodProduct("TrialStart", Guid.NewGuid().ToString("N") + ".dat");

        public TrialTests(TempHome home)
        {
        }

        public void Dispose() => settings.Dispose();

        private void SetStart(DateTime utc) => settings.WriteLong(product.ActivationValueName, utc.ToFileTimeUtc());

        [Fact]
        public void StartInTheFutureCountsAsExpired()
        {
            SetStart(DateTime.UtcNow.AddDays(2));
            new TrialPeriod(settings, product);
            // Setting the clock back afterwards does not revive the trial: both stores hold the mark.
            SetStart(DateTime.UtcNow.AddDays(-1));

            Assert.Equal(0, new TrialPeriod(settings, product).DaysRemaining);
        }

        [Theory]
        [InlineData(20, 5)]
        [InlineData(5, 20)]
        public void StoresDisagreeingTakeTheEarlierDate(int firstDaysAgo, int editedDaysAgo)
        {
            SetStart(DateTime.UtcNow.AddDays(-firstDaysAgo));
            new TrialPeriod(settings, product);
            SetStart(DateTime.UtcNow.AddDays(-editedDaysAgo));

            Assert.Equal(10, new TrialPeriod(settings, product).DaysRemaining);
            // Both stores now hold the earlier date: the setting, and the file read alone.
            Assert.Equal(20, (DateTime.UtcNow - DateTime.FromFileTimeUtc(settings.ReadLong(product.ActivationValueName, SettingScope.PerUser).Value)).Days);
            settings.WriteLong(product.ActivationValueName, null);
            Assert.Equal(10, new TrialPeriod(settings, product).DaysRemaining);
        }
    }
}
