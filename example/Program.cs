/*
 * Builds a device in memory, optionally seeds its drive mode from the first argument, and
 * registers the dialog box factory and the ShowTab service under the ids that ChangeModeType looks
 * up through the kernel. It then runs ChangeModeType once and prints the temporary mode, each
 * recorded function state and the mode-changing flag.
 */
using System;
using System.Collections.Generic;

using ATV71ChangeModeType;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using ParametersManager;
using ParametersManager.Valorizations.Attributes;

namespace Example
{
    /// <summary>
    /// Does the host's part: sets a device up, runs the ChangeModeTypeService on it, and prints what it changed.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms dialog boxes shown during the run need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            SystemDeviceBrick device = new SystemDeviceBrick();
            // Without an argument no mode attribute is ever added, so the temporary mode printed
            // after the run comes out empty.
            if (args.Length > 0)
            {
                // The first argument is the drive's current mode, YES for standard.
                Identification(device, "System_Current", "Drive_Current").AddAttribute("Drive_IsStandardMode", args[0]);
                Identification(device, "System_Temp", "Drive_Temp").AddAttribute("Drive_IsStandardMode", args[0]);
            }
            FunctionsManagerBrick userFunctions = new FunctionsManagerBrick();
            userFunctions.RegisterDialogBox("ChangeModeType", () => new ATV71ChangeModeType.ATV71ChangeModeType());
            device.Kernel.ElementsProvider.Register("ATVLIFT#FunctionModule#FunctionModule.DD.UserFunctions", userFunctions);
            device.Kernel.ServicesManager.Register("DeviceView.TabsPanel.ShowTab", arguments => Console.WriteLine("ShowTab " + string.Join(" ", arguments)));

            new ChangeModeType(device).Run();

            IAttribute temp = Identification(device, "System_Temp", "Drive_Temp").GetAttribute("Drive_IsStandardMode");
            Console.WriteLine("System_Temp Drive_IsStandardMode: " + temp?.AsString());
            // These states come from the device's own functions manager, not the one registered
            // for dialog boxes, and their keys read group/function/property.
            foreach (KeyValuePair<string, string> state in device.functionManager.FunctionStates)
            {
                Console.WriteLine(state.Key + ": " + state.Value);
            }
            Console.WriteLine("ModeChangingBetweenStandardAndExpert: " + device.ModeChangingBetweenStandardAndExpert);
        }

        /// <summary>
        /// Each step creates any missing node, so the same path always reaches the same node and
        /// never gives null.
        /// </summary>
        private static ParametersTree Identification(SystemDeviceBrick device, string configuration, string subConfiguration)
        {
            return device.ParametersManager.GetModel("Topology").GetConfiguration(configuration).GetSubConfiguration(subConfiguration).GetParameter("Drive_Identification");
        }
    }
}
