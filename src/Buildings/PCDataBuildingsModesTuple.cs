/*
 * Holds the EFunctionType enum of 18 values, used as binding ids by FunctionFactory. The values
 * are implicit, DEFAULT = 0 through PROGRESS_ACTION = 17, so inserting a member shifts later
 * numbers; PIER is currently 16.
 */
namespace PC.Buildings
{
    public class PCDataBuildingsModesTuple
    {
        public enum EFunctionType
        {
            DEFAULT,
            RESOURCE_PRODUCTION,
            RANGE_RESOURCE_PRODUCTION,
            RESOURCE_WAREHOUSE,
            CITIZEN_SHELTER,
            CITIZEN_SERVICE,
            ELECTRICITY_GENERATOR,
            CITIZEN_IMMIGRATION,
            CITIZEN_SHACK,
            ACCESS_POINT,
            SCAVENGE,
            ENCAMPMENT,
            SCAVENGER_CAMP,
            POLICE_POINT,
            EXPERIENCE_GATHERING,
            RESOURCE_GATHERING,
            PIER,
            PROGRESS_ACTION
        }
    }
}
