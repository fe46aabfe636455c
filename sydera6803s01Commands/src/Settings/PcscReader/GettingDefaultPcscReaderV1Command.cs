/*
 * MediatR request answered by GettingDefaultPcscReaderV1ResultModel. Instance leaves ReaderName
 * empty, and setting ReaderName on it would change it for every sender.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.PcscReader
{
    public class GettingDefaultPcscReaderV1Command : IRequest<GettingDefaultPcscReaderV1ResultModel>, IQuavitix6001Command
    {
        public string ReaderName { get; set; } = string.Empty;

        public static readonly GettingDefaultPcscReaderV1Command Instance = new GettingDefaultPcscReaderV1Command();
    }
}
