namespace setup
{
    /// <summary>
    /// Folders the redistributable helpers use. Inside namespace setup this class's name hides the
    /// namespace CommonVars, so VariableManager passes its values through under the same name.
    /// </summary>
    static class CommonVars
    {
        public static string cSystem32Folder = System.Environment.SystemDirectory;
        // The redistributables ship in the "redist" folder beside setup.exe.
        public static string cRedistPath = Common.CURRENTDIR + @"\redist";

        public class VariableManager : global::CommonVars.VariableManager { }
    }
}
