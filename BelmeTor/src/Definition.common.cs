namespace Definition
{
    /// <summary>
    /// The same shared values as BelmeTor.common, under the namespace that OPC_DA.cs and
    /// sql_Pivot_config.cs name (Definition.common).
    /// </summary>
    public class common : BelmeTor.common
    {
    }
}
