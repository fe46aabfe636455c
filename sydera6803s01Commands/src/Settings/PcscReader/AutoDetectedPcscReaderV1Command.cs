/*
 * MediatR request with no data, answered by AutoDetectedPcscReaderV1ResultModel, which returns a
 * ReaderName; callers send the shared Instance.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.PcscReader
{
    public class AutoDetectedPcscReaderV1Command : IRequest<AutoDetectedPcscReaderV1ResultModel>, IQuavitix6001Command
    {
        public static readonly AutoDetectedPcscReaderV1Command Instance = new AutoDetectedPcscReaderV1Command();
    }
}
