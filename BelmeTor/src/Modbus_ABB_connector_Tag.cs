namespace BelmeTor
{
    /// <summary>
    /// The tag dialog of an ABB Modbus device type: the same fields as Modbus_connector_Tag, the tag
    /// going into the ABB device dialog's list.
    /// </summary>
    public class Modbus_ABB_connector_Tag : Modbus_connector_Tag
    {
        public Modbus_ABB_connector_Tag(Modbus_ABB_Device_Configuration d) : base(d.add_edit_tags)
        {
        }
    }
}
