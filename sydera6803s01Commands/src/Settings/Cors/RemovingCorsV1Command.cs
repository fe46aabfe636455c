/*
 * MediatR request carrying the Host string that is empty by default, answered by
 * RemovingCorsV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.Cors
{
    public class RemovingCorsV1Command : IRequest<RemovingCorsV1ResultModel>, IQuavitix6001Command
    {
        public string Host { get; set; } = string.Empty;
    }
}
