/*
 * Connection settings for one machine: protocol, address, port and a dynamic configuration, plus
 * an optional energy meter endpoint. A second set with the _wx suffix mirrors the first.
 */
namespace SharedModels.IEdge
{
    public class MachineConfig
    {
        public string machineId { get; set; }
        public string protocol { get; set; }
        public string ipAddress { get; set; }
        public int port { get; set; }
        /// <summary>
        /// Typed dynamic, so member access on it is resolved only at run time, and a missing member
        /// fails then rather than at compile time.
        /// </summary>
        public dynamic? configuration { get; set; }
        public string? energyMeterIp { get; set; }          
        /// <summary>
        /// Plain ints, so unset ports read 0.
        /// </summary>
        public int energyMeterPort { get; set; }
        public string? energyMeterModel { get; set; }

        public string? protocol_wx { get; set; }
        public string? ipAddress_wx { get; set; }
        public int port_wx { get; set; }
        public dynamic? configuration_wx { get; set; }

    }
}
