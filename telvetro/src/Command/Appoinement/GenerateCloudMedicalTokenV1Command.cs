/*
 * Answers the cloud medical token request with a fixed error and does no card or mediator work.
 */
using telvetro.Common;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace telvetro.Command.Appoinement
{
    public class GenerateCloudMedicalTokenV1ResultModel : BufferV1ResultModel
    {
        public static readonly GenerateCloudMedicalTokenV1ResultModel Instance = new();
    }

    public class GenerateCloudMedicalTokenV1Command : IRequest<GenerateCloudMedicalTokenV1ResultModel>
    {
        public static readonly GenerateCloudMedicalTokenV1Command Instance = new();

        public class Handler : IRequestHandler<GenerateCloudMedicalTokenV1Command, GenerateCloudMedicalTokenV1ResultModel>
        {
            public Task<GenerateCloudMedicalTokenV1ResultModel> Handle(GenerateCloudMedicalTokenV1Command request, CancellationToken cancellationToken)
            {
                // Every request gets ReturnCodes.C_2399 with the message 不支援 (not supported),
                // wrapped in an already completed task because nothing is awaited.
                return Task.FromResult(V1ResultHelper.CreateError<GenerateCloudMedicalTokenV1ResultModel>(ReturnCodes.C_2399, "不支援"));
            }
        }
    }
}
