/*
 * MediatR request carrying a NewPin that is empty by default, answered by
 * SettingHcPinV1ResultModel.
 */
using MediatR;
using sydera6803s01.Common;

namespace sydera6803s01.Commands.Hc
{
    public class SettingHcPinV1Command : IRequest<SettingHcPinV1ResultModel>, IQuavitix6001Command
    {
        public string NewPin { get; set; } = string.Empty;
    }
}
