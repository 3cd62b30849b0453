/*
 * Describes a cabinet configuration as JSON data: a cabinet type, written as its enum member name
 * by StringEnumConverter, owns a list of solutions, and each solution lists tab items, each paired
 * with a list of tab item types.
 */
using Common.Public.Enums;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.Public.Models
{
    public class CabinetConfigModel
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public CabinetType CabinetType { get; set; }

        public List<CabinetSolutionConfigModel> CabinetSolution { get; set; }
    }

    public class CabinetSolutionConfigModel
    {
        public int CabinetSolutionTypeId { get; set; }

        public string CabinetSolutionType { get; set; }

        public string CabinetSolutionType_En { get; set; }

        public string CabinetSolutionDescription { get; set; }

        public string CabinetSolutionDescription_En { get; set; }

        public CabDebuggEffectsPermissionsEnum CabinetSolutionDebuggEffects { get; set; }

        public List<CabinetTabItemDependency> CabinetTabItems { get; set; }
    }

    public class CabinetTabItemDependency
    {
        public CabinetTabItem CabinetTab { get; set; }

        /// <summary>
        /// Each entry pairs one tab with the list of tab item types given for it.
        /// </summary>
        public List<CabinetTabItemType> TabItemsDependency { get; set; }
    }
}
