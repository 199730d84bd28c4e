/*
 * A stored machine message with its ID, machine, text, and two separate optional timestamps,
 * InsertDateTime and MachineDateTime.
 */
using System;

namespace SharedModels.IEdge
{
    public class MachineMessage
    {
        public int ID { get; set; }
        public string MachineID { get; set; }
        public DateTime? InsertDateTime { get; set; }
        public DateTime? MachineDateTime { get; set; }
        public string Message { get; set; }


    }
}
