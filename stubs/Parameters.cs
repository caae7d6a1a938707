// Stand-in for the host framework that loads this plug-in: the tree of the device's parameters.
using System.Collections.Generic;

using ParametersManager.Valorizations.Attributes;

namespace ParametersManager
{
    /// <summary>
    /// A node of the parameters tree (model, configuration, sub-configuration or parameter) with its attributes.
    /// </summary>
    public class ParametersTree
    {
        private readonly Dictionary<string, ParametersTree> children = new Dictionary<string, ParametersTree>();

        private readonly Dictionary<string, IAttribute> attributes = new Dictionary<string, IAttribute>();

        public ParametersTree GetModel(string name)
        {
            return GetChild(name);
        }

        public ParametersTree GetConfiguration(string name)
        {
            return GetChild(name);
        }

        public ParametersTree GetSubConfiguration(string name)
        {
            return GetChild(name);
        }

        public ParametersTree GetParameter(string name)
        {
            return GetChild(name);
        }

        public IAttribute GetAttribute(string name)
        {
            attributes.TryGetValue(name, out IAttribute attribute);
            return attribute;
        }

        public void AddAttribute(string name, string value)
        {
            attributes[name] = new Attribute(value);
        }

        private ParametersTree GetChild(string name)
        {
            if (!children.TryGetValue(name, out ParametersTree child))
            {
                child = new ParametersTree();
                children[name] = child;
            }
            return child;
        }
    }
}

namespace ParametersManager.Valorizations.Attributes
{
    /// <summary>
    /// A valued attribute of a parameter.
    /// </summary>
    public interface IAttribute
    {
        string AsString();

        void ChangeFrom(object source, string value);
    }

    /// <summary>
    /// An attribute holding its value as a string.
    /// </summary>
    public class Attribute : IAttribute
    {
        private string value;

        public Attribute(string value)
        {
            this.value = value;
        }

        public string AsString()
        {
            return value;
        }

        public void ChangeFrom(object source, string value)
        {
            this.value = value;
        }
    }
}
