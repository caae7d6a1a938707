using System;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;

using DD.FM.Architecture;

using DD.SysDev.Architecture;

namespace ATV71ChangeModeType
{
    /// <summary>
    /// This class provides the 'ChangeModeTypeService' service, 
    /// which allow to change the functioning mode (Standard or Expert) of the current device.
    /// </summary>
    public class ChangeModeType : DD.SysDev.Device.FunctionService
    {
        /// <summary>
        /// The functionModel service owner's Id.
        /// </summary>
        private const string _FunctionModelId = "ChangeModeTypeService";

        /// <summary>
        /// The 'ChangeModeTypeService' service identification.
        /// </summary>
        private const string _ServiceId = "ChangeModeTypeService";

        /// <summary>
        /// Reference to the system device brick who provides this function.
        /// </summary>
        private readonly SystemDeviceBrick systemDevice;

        /// <summary>
        /// Reference to the FunctionsManager of the current device.
        /// </summary>
        private FunctionsManagerBrick functionManager;

        /// <summary>
        /// Builds a new instance of the ChangeModeType sevice.
        /// </summary>
        /// <param name="serviceOwner">Reference to the system device brick.</param>
        public ChangeModeType(IArchitectureElement serviceOwner)
            : base(_FunctionModelId, _ServiceId, serviceOwner)
        {
            systemDevice = (SystemDeviceBrick)serviceOwner;
        }

        public override bool BeforeRun(params object[] arguments)
        {
            // functionManager is fetched on each run and cleared in AfterRun, so ExecuteFunction
            // depends on BeforeRun having run first.
            functionManager = systemDevice.Kernel.ElementsProvider.GetElement<FunctionsManagerBrick>("ATVLIFT#FunctionModule#FunctionModule.DD.UserFunctions");
            return base.BeforeRun(arguments);
        }

        protected override bool ExecuteFunction()
        {
            // Construction of the UC
            ParametersManager.Valorizations.Attributes.IAttribute Attribute_isStandard = systemDevice.ParametersManager.GetModel("Topology").GetConfiguration("System_Current").GetSubConfiguration("Drive_Current").GetParameter("Drive_Identification").GetAttribute("Drive_IsStandardMode");
            // The current mode is read from System_Current; if the attribute is missing, no dialog
            // is shown and the function still returns true.
            if (Attribute_isStandard != null)
            {
                bool isStandard = false;
                // Only "YES", in any letter case, means standard; every other value counts as
                // expert.
                if (Attribute_isStandard.AsString().Equals("YES", StringComparison.OrdinalIgnoreCase))
                {
                    isStandard = true;
                }
                object[] result = functionManager.DisplayComplexDialogBox("ChangeModeType", isStandard);
                // A null result or a non-bool first element leaves the mode untouched.
                if (result != null && result[0] is bool)
                {
                    // The choice goes into the System_Temp configuration, while the current mode
                    // was read from System_Current.
                    ParametersManager.Valorizations.Attributes.IAttribute Attribute_hmi = systemDevice.ParametersManager.GetModel("Topology").GetConfiguration("System_Temp").GetSubConfiguration("Drive_Temp").GetParameter("Drive_Identification").GetAttribute("Drive_IsStandardMode");
                    // Picking the mode already in force does nothing: no write, no reapply and no
                    // wait dialog.
                    if (isStandard != (bool)result[0])
                    {
                        if ((bool)result[0]) //UC Standard
                        {
                            Attribute_hmi.ChangeFrom(this, "YES");
                        }
                        else //UC Expert
                        {
                            Attribute_hmi.ChangeFrom(this, "NO");
                        }
                        ATV71FunctionsTools.PleaseDialogBoxManager pdlg = new ATV71FunctionsTools.PleaseDialogBoxManager(systemDevice);
                        pdlg.LaunchWaitDialogBox();

                        // The flag is set before ApplyTopology is called, so it is already true
                        // during that call.
                        systemDevice.ModeChangingBetweenStandardAndExpert = true;
                        // The loop after this call blocks the thread until IsTopologyInitialized
                        // becomes true, so the tab changes run only after the topology has been
                        // reapplied.
                        systemDevice.ApplyTopology(false);

                        // Attention au systeme de refresh synchrone    Do while.
                        do { } while (systemDevice.IsTopologyInitialized == false);

                        //Manage oscilloscope function visibility
                        // The oscilloscope's tab is hiden if the drive is in standard mode
                        if (kernel != null && systemDevice != null)
                        {
                            // Standard mode hides ScopeTabPage and marks the Oscilloscope function
                            // hidden; expert mode reverses both.
                            if ((bool)result[0])
                            {
                                kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ShowTab", "System", "ScopeTabPage", false);
                                systemDevice.functionManager.ChangeFunctionState("SystemFunctions", "Oscilloscope", "Status.hidden", "true");
                            }
                            else
                            {
                                kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ShowTab", "System", "ScopeTabPage", true);
                                systemDevice.functionManager.ChangeFunctionState("SystemFunctions", "Oscilloscope", "Status.hidden", "false");
                            }
                        }

                        pdlg.CloseWaitDialogBox();
                    }
                }
            }
            return true;
        }

        public override object[] AfterRun(bool interupted, params object[] arguments)
        {
            functionManager = null;
            return base.AfterRun(interupted, arguments);
        }
    }
}
