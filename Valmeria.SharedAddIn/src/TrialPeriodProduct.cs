/*
 * Pairs the settings value name and the application-data file name under which TrialPeriod keeps
 * its two copies of the trial start.
 */
namespace Valmeria.SharedAddIn
{

    public class TrialPeriodProduct 
    {
        public string ActivationValueName { get; }

        public string SecondaryFileName { get; }

        public TrialPeriodProduct(
            string activationValueName,
            string secondaryFileName
        ) {
            ActivationValueName = activationValueName;
            SecondaryFileName = secondaryFileName;
        }
    }

}
