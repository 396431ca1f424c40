/*
 * Enumeration-like class whose static fields are its only instances, each carrying a number and a
 * short name. Each instance's constructor registers it in a shared dictionary under four
 * spellings, and Parse resolves a builder name to the matching instance through that dictionary.
 */
using System;
using System.Collections.Generic;

namespace Intel.DAL.Builders.Private.LogicalBuilders
{
    [Serializable()]
    public sealed class eSupportedBuilders
    {
        private readonly string _name;
        private readonly int _value;

        /// <summary>
        /// Must stay declared above the instance fields, because static initializers run in textual
        /// order and the constructor's Add calls would otherwise hit a null dictionary.
        /// </summary>
        private static readonly Dictionary<string, eSupportedBuilders> _nameLookup = new Dictionary<string, eSupportedBuilders>();

        public static readonly eSupportedBuilders Jtag = new eSupportedBuilders(4, "Jtag");

        public static readonly eSupportedBuilders PreScan = new eSupportedBuilders(20, "PreScan");
        public static readonly eSupportedBuilders TapCmdReg = new eSupportedBuilders(2, "TapCmdReg");
        public static readonly eSupportedBuilders FlowControl = new eSupportedBuilders(16, "FlowControl");
        public static readonly eSupportedBuilders PodHooks = new eSupportedBuilders(5, "PodHooks");
        public static readonly eSupportedBuilders RegBus = new eSupportedBuilders(6, "RegBus");
        public static readonly eSupportedBuilders ProbeReg = new eSupportedBuilders(7, "ProbeReg");
        public static readonly eSupportedBuilders ExecutionControl = new eSupportedBuilders(8, "ExecutionControl");
        public static readonly eSupportedBuilders ArchReg = new eSupportedBuilders(1, "ArchReg");
        public static readonly eSupportedBuilders DfxHooks = new eSupportedBuilders(10, "DfxHooks");
        public static readonly eSupportedBuilders BreakManager = new eSupportedBuilders(11, "BreakManager");
        public static readonly eSupportedBuilders State = new eSupportedBuilders(12, "State");
        public static readonly eSupportedBuilders MemAddr = new eSupportedBuilders(13, "MemAddr");
        public static readonly eSupportedBuilders Authorization = new eSupportedBuilders(18, "Authorization");
        public static readonly eSupportedBuilders Fuse = new eSupportedBuilders(19, "Fuse");
        public static readonly eSupportedBuilders Obs = new eSupportedBuilders(9, "Obs");
        public static readonly eSupportedBuilders I2C = new eSupportedBuilders(3, "I2C");
        public static readonly eSupportedBuilders XxYyZz = new eSupportedBuilders(14, "XxYyZz");
        public static readonly eSupportedBuilders TestScenario = new eSupportedBuilders(15, "TestScenario");
        public static readonly eSupportedBuilders TempDfxHooks = new eSupportedBuilders(17, "TempDfxHooks");
        public static readonly eSupportedBuilders TargetHooks = new eSupportedBuilders(21, "TargetHooks");
        public static readonly eSupportedBuilders StatePort = new eSupportedBuilders(22, "StatePort");
        public static readonly eSupportedBuilders InterfacePort = new eSupportedBuilders(23, "InterfacePort");

        private eSupportedBuilders(int value, string name)
        {
            _name = name;
            _value = value;

            // The long form prefixes the name, so Jtag becomes IBuilderJtag. Both forms are added
            // as given and lowercased, giving four keys per instance: Jtag, IBuilderJtag, jtag,
            // ibuilderjtag.
            string builderFullName = string.Format("IBuilder{0}", name);

            _nameLookup.Add(name, this);
            _nameLookup.Add(builderFullName, this);

            // Add throws on a duplicate key, so names must be unique and must not already be all
            // lowercase, or the name and its lowercase copy collide. Such a failure surfaces as a
            // type initializer exception on first use of the class.
            _nameLookup.Add(name.ToLower(), this);
            _nameLookup.Add(builderFullName.ToLower(), this);
        }

        /// <summary>
        /// Returns the short name, so Parse(x.ToString()) returns the same instance x.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        /// <summary>
        /// Looks up a builder identifier by name.
        /// </summary>
        /// <param name="name">Name of the builder (short or long names accepted)</param>
        /// <returns>Builder identifier</returns>
        public static eSupportedBuilders Parse(string name)
        {
            // Null or empty names fail here with ArgumentException and never reach the dictionary
            // or ToLower.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("IsNullOrEmpty", "name");
            }

            eSupportedBuilders ret;
            // The exact key is tried first, then the lowercased input, so lookups ignore case:
            // IBUILDERJTAG becomes ibuilderjtag and resolves to Jtag.
            if (!_nameLookup.TryGetValue(name, out ret) && !_nameLookup.TryGetValue(name.ToLower(), out ret))
            {
                // Any name not registered by a constructor, in any letter case, ends here.
                throw new ArgumentException(string.Format("'{0}' is an unknown builder name", name), "name");
            }
            return ret;
        }
    }
}
