/*
 * Defines two integer-backed enums: experiment kinds numbered contiguously from 6000 to 6010, and
 * tool identifiers numbered 1 to 11, with None as 0.
 */
namespace BrataTix.Module.Experiment.Enum
{
    public enum ExperimentEnum
    {
        ExperimentJuniorPhysical = 6000, //初中物理
        ExperimentJuniorChemical =6001, //初中化学
        ExperimentJuniorBiological = 6002,//初中生物

        ExperimentHighPhysical = 6003,
        ExperimentHighChemical = 6004,
        ExperimentHighBiological =6005,

        ExperimentYoungScience =6006, //少儿科学
        ExperimentPrimaryScience = 6007,//小学科学

        ExperimentKarnaugh =6008, //卡诺图
        ExperimentLogic = 6009, //逻辑
        ExperimentGeometric = 6010,
        
    }
    public enum ToolsEnum
    {
        /// <summary>
        /// Zero is the default value of any unassigned ToolsEnum field or array element, so unset
        /// values read as None.
        /// </summary>
        None =0,

        App1 = 1,
        App2 = 2,
        App3 = 3,

        App4 = 4,
        App5 = 5,
        App6 = 6,

        App7 = 7,
        App8 = 8,

        App9 = 9,
        App10 = 10,
        App11 = 11,
    }
}
