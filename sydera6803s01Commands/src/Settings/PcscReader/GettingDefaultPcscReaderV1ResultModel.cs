/*
 * Result with a nullable ReaderName that stays null when the handler sets no name.
 */
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.PcscReader
{
    public class GettingDefaultPcscReaderV1ResultModel : V1ResultModel
    {
        public string? ReaderName { get; set; }
    }
}
