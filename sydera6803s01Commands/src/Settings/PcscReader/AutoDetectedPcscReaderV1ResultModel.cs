/*
 * Result that adds ReaderName to StatusCode; ReaderName is empty, not null, until set.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.PcscReader
{
    public class AutoDetectedPcscReaderV1ResultModel : V1ResultModel
    {
        public string ReaderName { get; set; } = string.Empty;
    }
}
