/*
 * Pairs a field-less MediatR status query, reusable through its static Instance, with a result
 * whose Status starts as StatusModel.Empty, so it is set even if a handler never assigns it.
 */
using sydera6803s01.Common;
using sydera6803s01.Models;
using MediatR;

namespace sydera6803s01.Commands.Common
{

    public class GettingStatusV1Query:IRequest<GettingStatusV1ResultModel>, IQuavitix6001Command
    {
        public GettingStatusV1Query()
        {
        }
        public static readonly GettingStatusV1Query Instance = new GettingStatusV1Query();
    }

    public class GettingStatusV1ResultModel : V1ResultModel
    {
        public StatusModel Status { get; set; } = StatusModel.Empty;
        public GettingStatusV1ResultModel()
        {
           
        }


    }
}
