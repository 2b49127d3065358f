namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// Version details of one detector module, filled by the MODULE-INFO frames.
    /// </summary>
    public class ModuleInfo
    {
        /// <summary>
        /// A field the module does not report; it is never overwritten.
        /// </summary>
        public const string N_A = "N/A";

        /// <summary>
        /// A field not (yet) read from the module: "can not connect".
        /// </summary>
        public const string CN_C = "CN/C";

        /// <summary>
        /// The modules, indexed by the module number of the MODULE-INFO frame. The numbers follow
        /// the source network IDs of the detector (BTDRawCommands.SourceNetIDs).
        /// </summary>
        public static ModuleInfo[] ModuleInfos =
        {
            new ModuleInfo("Base Sensor"),
            new ModuleInfo("User Interface Control System"),
            new ModuleInfo("Bathy Communications Control"),
            new ModuleInfo("Web Appliance Server"),
        };

        /// <summary>
        /// Module name shown in the module table.
        /// </summary>
        public string Name;

        public string Version = CN_C;
        public string SerialNumber = CN_C;
        public string BuildDate = CN_C;
        public string PartNumber = CN_C;

        public ModuleInfo(string name)
        {
            Name = name;
        }
    }
}
