/*
 * Read result that adds nullable SamId, HospitalId, HospitalName and HospitalShortName strings to
 * StatusCode, all null until a handler sets them.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Sam
{
    public class ReadSamBasicV1ResultModel : V1ResultModel
    {
        public string? SamId { get; set; }

        public string? HospitalId { get; set; }

        public string? HospitalName { get; set; }

        public string? HospitalShortName { get; set; }
    }
}
