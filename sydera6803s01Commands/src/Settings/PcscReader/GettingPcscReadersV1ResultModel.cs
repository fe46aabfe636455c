/*
 * Result that lists reader names in Readers, an empty array until a handler assigns one.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.PcscReader
{
    public class GettingPcscReadersV1ResultModel : V1ResultModel
    {
        public string[] Readers { get; set; } = Array.Empty<string>();
    }
}
