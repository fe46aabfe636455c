/*
 * MediatR request with no data, answered by RemovingDefaultPcscReaderV1ResultModel; the static
 * Instance is reused for every send.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.PcscReader
{
    public class RemovingDefaultPcscReaderV1Command : IRequest<RemovingDefaultPcscReaderV1ResultModel>, IQuavitix6001Command
    {
        public static readonly RemovingDefaultPcscReaderV1Command Instance = new RemovingDefaultPcscReaderV1Command();
    }
}
