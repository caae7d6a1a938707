// Stand-in for the host framework that loads this plug-in: the system device, its functions manager and the function services.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using DD.FM.Architecture;
using GUILibraryInterfaces.DialogBox;

namespace DD.SysDev.Architecture
{
    /// <summary>
    /// The device: its kernel, parameters tree, functions manager and topology.
    /// </summary>
    public class SystemDeviceBrick : IArchitectureElement
    {
        public FunctionsManagerBrick functionManager = new FunctionsManagerBrick();

        public Kernel Kernel { get; } = new Kernel();

        public global::ParametersManager.ParametersTree ParametersManager { get; } = new global::ParametersManager.ParametersTree();

        public bool ModeChangingBetweenStandardAndExpert { get; set; }

        public bool IsTopologyInitialized { get; private set; } = true;

        public void ApplyTopology(bool reload)
        {
            IsTopologyInitialized = false;
            IsTopologyInitialized = true;
        }
    }
}

namespace DD.SysDev.Device
{
    /// <summary>
    /// A service that the host runs: BeforeRun, ExecuteFunction, then AfterRun.
    /// </summary>
    public abstract class FunctionService
    {
        protected Kernel kernel;

        protected FunctionService(string functionModelId, string serviceId, IArchitectureElement serviceOwner)
        {
            kernel = serviceOwner.Kernel;
        }

        public virtual bool BeforeRun(params object[] arguments)
        {
            return true;
        }

        protected abstract bool ExecuteFunction();

        public virtual object[] AfterRun(bool interupted, params object[] arguments)
        {
            return arguments;
        }

        public object[] Run(params object[] arguments)
        {
            bool done = BeforeRun(arguments) && ExecuteFunction();
            return AfterRun(!done, arguments);
        }
    }
}

namespace DD.FM.Architecture
{
    /// <summary>
    /// Shows the dialog boxes registered by name and records the functions' states.
    /// </summary>
    public class FunctionsManagerBrick
    {
        private readonly Dictionary<string, Func<PSDialogBoxStandard>> dialogBoxes = new Dictionary<string, Func<PSDialogBoxStandard>>();

        public Dictionary<string, string> FunctionStates { get; } = new Dictionary<string, string>();

        public void RegisterDialogBox(string name, Func<PSDialogBoxStandard> create)
        {
            dialogBoxes[name] = create;
        }

        public object[] DisplayComplexDialogBox(string name, params object[] userData)
        {
            using (PSDialogBoxStandard dialog = dialogBoxes[name]())
            {
                dialog.SetUserData(userData);
                return dialog.ShowDialog() == DialogResult.OK ? (object[])dialog.Result : null;
            }
        }

        public void ChangeFunctionState(string group, string function, string property, string value)
        {
            FunctionStates[group + "/" + function + "/" + property] = value;
        }
    }
}
