/*
 * Carries one boolean outcome, IsChanged, which is false until set.
 */
namespace RedundancyServerConfigurationTool
{
    public class ChangeFailOverMode
    {
        public bool IsChanged { get; set; }
    }
}
