/*
 * Groups a work order's number, operator, starting serial number and tested specification.
 */
namespace BrateLor
{
    public class WorkOrder
    {
        public string WorkOrderNumber { get; set; }
        public string OperatorId { get; set; }
        public uint StartingSerialNumber { get; set; }
        public DeviceSpecification DeviceSpecification { get; set; }
    }
}
