/*
 * MediatR request carrying a NewPin string that is empty by default, answered by
 * SettingHpcPinV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hpc
{
    public class SettingHpcPinV1Command : IRequest<SettingHpcPinV1ResultModel>, IQuavitix6001Command
    {
        public string NewPin { get; set; } = string.Empty;
    }
}
