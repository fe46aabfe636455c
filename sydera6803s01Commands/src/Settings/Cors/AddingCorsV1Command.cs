/*
 * MediatR request carrying an AllowHost string that is empty by default, answered by
 * AddingCorsV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Settings.Cors
{
    public class AddingCorsV1Command : IRequest<AddingCorsV1ResultModel>, IQuavitix6001Command
    {
        public string AllowHost { get; set; } = string.Empty;
    }
}
