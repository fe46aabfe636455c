/*
 * MediatR request carrying a ReaderName that is empty by default, answered by
 * SettingDefaultPcscReaderV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.PcscReader
{
    public class SettingDefaultPcscReaderV1Command : IRequest<SettingDefaultPcscReaderV1ResultModel>, IQuavitix6001Command
    {
        public string ReaderName { get; set; } = string.Empty;
    }
}
