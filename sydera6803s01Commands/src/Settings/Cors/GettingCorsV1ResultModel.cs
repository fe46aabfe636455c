/*
 * Result that lists host strings in Cors, an empty array until a handler sets it.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.Cors
{
    public class GettingCorsV1ResultModel : V1ResultModel
    {
        public IReadOnlyCollection<string> Cors { get; set; } = Array.Empty<string>();
    }
}
