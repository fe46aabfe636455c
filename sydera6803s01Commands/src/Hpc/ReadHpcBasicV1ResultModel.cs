/*
 * Card read result that adds nullable CardId, IdNo, CName and EName strings to StatusCode, all
 * null until set.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class ReadHpcBasicV1ResultModel : V1ResultModel
    {
        public string? CardId { get; set; }

        public string? IdNo { get; set; }

        public string? CName { get; set; }

        public string? EName { get; set; }
    }
}
