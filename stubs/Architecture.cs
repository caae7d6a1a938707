// Stand-in for the host framework that loads this plug-in: its kernel, elements provider and services manager.
using System;
using System.Collections.Generic;

using ArchitectureLayer.Services;

namespace ArchitectureLayer.Architecture
{
    /// <summary>
    /// An element of the host's architecture, attached to a kernel.
    /// </summary>
    public interface IArchitectureElement
    {
        Kernel Kernel { get; }
    }

    /// <summary>
    /// The host's kernel: the elements and the services registered by name.
    /// </summary>
    public class Kernel
    {
        public ElementsProvider ElementsProvider { get; } = new ElementsProvider();

        public ServicesManager ServicesManager { get; } = new ServicesManager();
    }

    /// <summary>
    /// Gives the elements registered under their ids.
    /// </summary>
    public class ElementsProvider
    {
        private readonly Dictionary<string, object> elements = new Dictionary<string, object>();

        public void Register(string id, object element)
        {
            elements[id] = element;
        }

        public T GetElement<T>(string id)
        {
            return (T)elements[id];
        }
    }
}

namespace ArchitectureLayer.Services
{
    /// <summary>
    /// Runs the internal services registered under their names.
    /// </summary>
    public class ServicesManager
    {
        private readonly Dictionary<string, Action<object[]>> services = new Dictionary<string, Action<object[]>>();

        public void Register(string name, Action<object[]> handler)
        {
            services[name] = handler;
        }

        public void ExecuteInternalService(string name, params object[] args)
        {
            services[name](args);
        }
    }
}
