/*
 * Defines the MediatR initialize command and its field-less result, which a handler can return as
 * the shared Success object; Name has no default and stays null until set.
 */
using sydera6803s01.Common;
using MediatR;

namespace sydera6803s01.Commands.Common
{
    public class InitializeV1Command : IRequest<InitializeV1ResultModel>, IQuavitix6001Command
    {
        public string Name { get; set; }
        public InitializeV1Command()
        {

        }

    }

    public class InitializeV1ResultModel : V1ResultModel
    {

        public InitializeV1ResultModel() : base()
        {
        }
        public static readonly InitializeV1ResultModel Success = new InitializeV1ResultModel();
    }
}
