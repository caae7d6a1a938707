/*
 * Runs ChangeModeType against an in-memory device whose mode attributes, dialog box factory and
 * ShowTab service are set up as the host sets them. An Application.Idle handler answers the modal
 * dialog by checking the chosen radio button and clicking OK or Cancel. The fields hold per-case
 * state, because xUnit builds a new instance for each case.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ATV71ChangeModeType;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using ParametersManager;
using ParametersManager.Valorizations.Attributes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the ChangeModeTypeService and its dialog box as the host does, answering the dialog as a user would.
    /// </summary>
    public class ChangeModeTypeTests
    {
        /// <summary>
        /// Collects the arguments of each ShowTab call so a test can assert exactly one call or
        /// none.
        /// </summary>
        private readonly List<object[]> shownTabs = new List<object[]>();

        private string choice;

        private bool ok;

        /// <summary>
        /// Once set, this stops the handler from answering the same box again on later idle events.
        /// </summary>
        private bool dialogShown;

        private string checkedAtStart;

        /// <summary>
        /// Lowercase "yes" is still taken as standard. Choosing expert writes NO, shows the scope
        /// tab with true and sets the oscilloscope's hidden state to false, and the reverse does
        /// the opposite.
        /// </summary>
        [Theory]
        [InlineData("yes", "radioBtnExpert", "NO", true, "false")]
        [InlineData("NO", "radioBtnStandard", "YES", false, "true")]
        public void ChangingTheModeWritesItAndShowsOrHidesTheOscilloscope(string current, string chosen, string written, bool tabShown, string hidden)
        {
            SystemDeviceBrick device = SetUpDevice(current);

            Answering(chosen, true, () => new ChangeModeType(device).Run());

            Assert.Equal(written, TempMode(device).AsString());
            Assert.Equal(new object[] { "System", "ScopeTabPage", tabShown }, Assert.Single(shownTabs));
            Assert.Equal(hidden, device.functionManager.FunctionStates["SystemFunctions/Oscilloscope/Status.hidden"]);
            Assert.True(device.ModeChangingBetweenStandardAndExpert);
        }

        /// <summary>
        /// The mode already in force, a Cancel click, or a missing current mode must leave
        /// everything untouched, and with no mode the dialog never opens.
        /// </summary>
        [Theory]
        [InlineData("YES", "radioBtnStandard", true)]
        [InlineData("NO", "radioBtnStandard", false)]
        [InlineData(null, "radioBtnStandard", true)]
        public void TheModeInForceCancelOrNoCurrentModeChangesNothing(string current, string chosen, bool clickOk)
        {
            SystemDeviceBrick device = SetUpDevice(current);

            Answering(chosen, clickOk, () => new ChangeModeType(device).Run());

            Assert.Equal(current != null, dialogShown);
            // With a null mode the attribute was never added, so the lookup gives null and the
            // comparison is null against null.
            Assert.Equal(current, TempMode(device)?.AsString());
            Assert.Empty(shownTabs);
            Assert.Empty(device.functionManager.FunctionStates);
            Assert.False(device.ModeChangingBetweenStandardAndExpert);
        }

        /// <summary>
        /// The passed flag picks the radio button checked at start, and result[0] is true only when
        /// standard was chosen.
        /// </summary>
        [Theory]
        [InlineData(true, "radioBtnStandard", "radioBtnExpert", false)]
        [InlineData(false, "radioBtnExpert", "radioBtnStandard", true)]
        public void TheDialogShowsTheGivenModeAndReturnsTheChoice(bool isStandard, string shown, string chosen, bool returned)
        {
            FunctionsManagerBrick userFunctions = new FunctionsManagerBrick();
            userFunctions.RegisterDialogBox("ChangeModeType", () => new ATV71ChangeModeType.ATV71ChangeModeType());
            object[] result = null;

            Answering(chosen, true, () => result = userFunctions.DisplayComplexDialogBox("ChangeModeType", isStandard));

            Assert.Equal(shown, checkedAtStart);
            Assert.Equal(returned, result[0]);
        }

        private SystemDeviceBrick SetUpDevice(string current)
        {
            SystemDeviceBrick device = new SystemDeviceBrick();
            if (current != null)
            {
                Identification(device, "System_Current", "Drive_Current").AddAttribute("Drive_IsStandardMode", current);
                Identification(device, "System_Temp", "Drive_Temp").AddAttribute("Drive_IsStandardMode", current);
            }
            FunctionsManagerBrick userFunctions = new FunctionsManagerBrick();
            userFunctions.RegisterDialogBox("ChangeModeType", () => new ATV71ChangeModeType.ATV71ChangeModeType());
            device.Kernel.ElementsProvider.Register("ATVLIFT#FunctionModule#FunctionModule.DD.UserFunctions", userFunctions);
            device.Kernel.ServicesManager.Register("DeviceView.TabsPanel.ShowTab", arguments => shownTabs.Add(arguments));
            return device;
        }

        private static IAttribute TempMode(SystemDeviceBrick device)
        {
            return Identification(device, "System_Temp", "Drive_Temp").GetAttribute("Drive_IsStandardMode");
        }

        private static ParametersTree Identification(SystemDeviceBrick device, string configuration, string subConfiguration)
        {
            return device.ParametersManager.GetModel("Topology").GetConfiguration(configuration).GetSubConfiguration(subConfiguration).GetParameter("Drive_Identification");
        }

        /// <summary>
        /// Runs show while the dialog box it opens is answered: the radio button chosen is checked, then OK or Cancel is clicked.
        /// </summary>
        private void Answering(string chosen, bool clickOk, Action show)
        {
            choice = chosen;
            ok = clickOk;
            // Idle fires once the modal dialog's message loop is waiting, which is the first point
            // where its controls can be driven.
            Application.Idle += OnIdle;
            try
            {
                show();
            }
            finally
            {
                // Removing the handler even when show throws keeps it from answering dialogs
                // opened later on this thread.
                Application.Idle -= OnIdle;
            }
        }

        private void OnIdle(object sender, EventArgs e)
        {
            // OpenForms is indexed by form Name, so null means the box isn't open yet.
            Form dialog = Application.OpenForms["ChangeModeType"];
            if (dialog == null || dialogShown)
            {
                return;
            }
            dialogShown = true;
            // Controls is indexed by key, so the radio buttons must be direct children of the form
            // under these names. The start state is recorded before the choice overrides it.
            checkedAtStart = ((RadioButton)dialog.Controls["radioBtnStandard"]).Checked ? "radioBtnStandard" : "radioBtnExpert";
            ((RadioButton)dialog.Controls[choice]).Checked = true;
            (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
        }
    }
}
