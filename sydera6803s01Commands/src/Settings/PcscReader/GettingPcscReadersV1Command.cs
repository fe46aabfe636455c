/*
 * MediatR request with no data, answered by GettingPcscReadersV1ResultModel; the static Instance
 * is the one object sent each time.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.PcscReader
{
    public class GettingPcscReadersV1Command : IRequest<GettingPcscReadersV1ResultModel>, IQuavitix6001Command
    {
        public static readonly GettingPcscReadersV1Command Instance = new GettingPcscReadersV1Command();
    }
}
