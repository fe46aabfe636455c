/*
 * Checks whether a card of the requested kind is present. It queries the reader status through
 * MediatR and then inspects one slot of that status. CardType picks the slot: "1" is the SAM, "2"
 * is the health IC card and "3" is the medical staff card. Each slot has its own error code when
 * it reads None.
 */
using telvetro.Common;
using sydera6803s01.Common;
using sydera6803s01.Commands.Common;
using sydera6803s01.Commands.Hc;
using MediatR;
using System;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace telvetro.Command.Appoinement
{
    public class GetCardStatusV1ResultModel : V1ResultModel
    {
    }

    public class GetCardStatusV1Command : IRequest<GetCardStatusV1ResultModel>
    {
        [JsonPropertyName("CardType")]
        public string CardType { get; set; } = string.Empty;

        public class Handler : IRequestHandler<GetCardStatusV1Command, GetCardStatusV1ResultModel>
        {
            private readonly IMediator _mediator;

            public Handler(IMediator mediator)
            {
                _mediator = mediator;
            }

            public async Task<GetCardStatusV1ResultModel> Handle(GetCardStatusV1Command request, CancellationToken cancellationToken)
            {
                // The status query runs before CardType is validated, so even an invalid CardType
                // costs one status read.
                var resultModel = await _mediator.Send(GettingStatusV1Query.Instance, cancellationToken);
                var result = new GetCardStatusV1ResultModel()
                {
                    ErrorCode = ReturnCodes.N_SUCCESS
                };

                // Matching uses exact string equality, so "01", " 1" or the default empty string
                // all fall through to the parameter error.
                if (request.CardType == "1")
                {
                    //SAM卡
                    if (resultModel.Status.Sam.Status == NhiSamStatus.None)
                        return V1ResultHelper.CreateError<GetCardStatusV1ResultModel>(ReturnCodes.N_4032, "所插入非安全模組");
                }
                else if (request.CardType == "2")
                {
                    //IC卡
                    if (resultModel.Status.Hc.Status == NhiHcStatus.None)
                        return V1ResultHelper.CreateError<GetCardStatusV1ResultModel>(ReturnCodes.N_4013, "未置入健保 IC 卡");
                }
                else if (request.CardType == "3")
                {
                    //醫事人員卡
                    if (resultModel.Status.Hpc.Status == NhiHpcStatus.None)
                        return V1ResultHelper.CreateError<GetCardStatusV1ResultModel>(ReturnCodes.N_4034, "所置入非醫事人員卡");
                }
                else
                {
                    // N_6018 with 參數錯誤 (parameter error) is returned for any CardType other than
                    // "1", "2" or "3".
                    return V1ResultHelper.CreateError<GetCardStatusV1ResultModel>(ReturnCodes.N_6018, "參數錯誤");
                }

                // Success means only that the slot's status is not None (no card).
                return result;
            }
        }
    }
}
