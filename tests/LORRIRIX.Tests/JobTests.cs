/*
 * Names each job as an xUnit fact that runs one scenario, by name, through Harness.Run with a new
 * configuration. Parallel test runs are turned off for the whole assembly, so scenarios run one
 * after another.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LORRIRIX.Tests
{
    /// <summary>
    /// One test a job, each a scenario run as the program runs.
    /// </summary>
    public class JobTests
    {
        static void Run(string scenario) { Harness.Run(scenario, Harness.NewConfig()); }

        [Fact] public void Start_RestoresTheSavedNumber() { Run("RestoresSavedNumber"); }
        [Fact] public void LogIn_WrongPasswordFails_RightOneShowsTheCallPanel() { Run("LogInWrongThenRight"); }
        [Fact] public void AutoLogin() { Run("AutoLogin"); }
        [Fact] public void Advanced_TlsIsRegisteredWithAndSaved() { Run("TlsTransport"); }
        [Fact] public void NumberDetails_ShownAndNaWhenUnreachable() { Run("NumberDetails"); }
        [Fact] public void RenewRechargeAndFullHistory_OpenTheProvidersPages() { Run("ProviderPages"); }
        [Fact] public void DialPad() { Run("DialPad"); }
        [Fact] public void PlaceCall() { Run("PlaceCall"); }
        [Fact] public void CallClock_CarriesSecondsAndMinutes() { Run("CallClockCarries"); }
        [Fact] public void HangUp() { Run("HangUp"); }
        [Fact] public void IncomingCall() { Run("IncomingCall"); }
        [Fact] public void MissedCall() { Run("MissedCall"); }
        [Fact] public void Dtmf() { Run("Dtmf"); }
        [Fact] public void HoldAndMute() { Run("HoldAndMute"); }
        [Fact] public void VolumeSliders() { Run("VolumeSliders"); }
        [Fact] public void HistoryTab() { Run("HistoryTab"); }
        [Fact] public void SmsTab() { Run("SmsTab"); }
        [Fact] public void AudioSettings_SavedAndUsedForTheNextCall() { Run("AudioSettings"); }
        [Fact] public void AudioSettings_TestAudioRecordsAndPlaysBack() { Run("TestAudio"); }

        [Fact]
        public void CheckForUpdates()
        {
            Run("UpdatesLatest");
            // The provider's latest version is raised to 1.2.0 only for UpdatesNewer. The finally
            // sets it back to 1.0.0 even if that scenario fails, so UpdatesLatest's expected
            // message holds again afterwards.
            Provider.LatestVersion("1.2.0");
            try { Run("UpdatesNewer"); }
            finally { Provider.LatestVersion("1.0.0"); }
            // Runs last of the three, because it points web requests at a dead proxy itself.
            Run("UpdatesUnreachable");
        }

        [Fact] public void MinimizeSettings() { Run("MinimizeSettings"); }
        [Fact] public void AboutAndExit() { Run("AboutAndExit"); }
        [Fact] public void LogOut() { Run("LogOut"); }
    }
}
