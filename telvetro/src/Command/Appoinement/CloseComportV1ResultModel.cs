/*
 * Adds no members to V1ResultModel; the close handler returns its single shared Instance.
 */
using telvetro.Common;
using sydera6803s01.Commands.Common;
using MediatR;

namespace telvetro.Command.Appoinement
{
    public class CloseComportV1ResultModel : V1ResultModel
    {
        public static readonly CloseComportV1ResultModel Instance = new();
    }
}
