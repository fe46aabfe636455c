/*
 * Returns the card number of one of three card kinds, chosen by CardType. Handle compares CardType
 * with the three constants in turn, sends the matching basic-read command through MediatR and
 * copies its SAM id or card id into the result Buffer. The first match returns, so only one card
 * is read per request. Any other value, including the default empty string, yields an error result
 * with code C_6018 and no card read.
 */
using telvetro.Common;
using sydera6803s01.Commands.Hc;
using sydera6803s01.Commands.Hpc;
using sydera6803s01.Commands.Sam;
using MediatR;

namespace telvetro.Command.Reader
{
    /// <summary>
    /// 讀取卡號
    /// </summary>
    public class GetCardNoV1Command : IRequest<GetCardNoV1ResultModel>
    {
        /// <summary>
        /// 卡片種類=>SAM
        /// </summary>
        public const string C_CARD_TYPE_SAM = "1";

        /// <summary>
        /// 卡片種類=>HC
        /// </summary>
        public const string C_CARD_TYPE_HC = "2";

        /// <summary>
        /// 卡片種類=>HPC
        /// </summary>
        public const string C_CARD_TYPE_HCA = "3";

        /// <summary>
        /// 卡別
        /// </summary>
        public string CardType { get; set; } = string.Empty;

        /// <summary>
        /// 內部Command處理站
        /// </summary>
        public class Handler : IRequestHandler<GetCardNoV1Command, GetCardNoV1ResultModel>
        {
            private readonly IMediator _mediator;

            public Handler(IMediator mediator)
            {
                _mediator = mediator;
            }

            /// <summary>
            /// Command處理站
            /// </summary>
            /// <param name="request"></param>
            /// <param name="cancellationToken"></param>
            /// <returns></returns>
            public async Task<GetCardNoV1ResultModel> Handle(GetCardNoV1Command request, CancellationToken cancellationToken)
            {
                // These are exact string comparisons: "1" reads the SAM, "2" the HC and "3" the
                // card read by ReadHpcBasicV1Command.
                if (request.CardType == GetCardNoV1Command.C_CARD_TYPE_SAM)
                {
                    var result = await _mediator.Send(new ReadSamBasicV1Command(), cancellationToken);
                    return new GetCardNoV1ResultModel() { Buffer = result.SamId };
                }

                if (request.CardType == GetCardNoV1Command.C_CARD_TYPE_HC)
                {
                    var result = await _mediator.Send(new ReadHcBasicV1Command(), cancellationToken);
                    return new GetCardNoV1ResultModel() { Buffer = result.CardId };
                }

                if (request.CardType == GetCardNoV1Command.C_CARD_TYPE_HCA)
                {
                    var result = await _mediator.Send(new ReadHpcBasicV1Command(), cancellationToken);
                    return new GetCardNoV1ResultModel() { Buffer = result.CardId };
                }

                // Reached for every CardType other than "1", "2" or "3", and no card command is
                // sent in that case.
                return V1ResultHelper.CreateError<GetCardNoV1ResultModel>(ReturnCodes.C_6018, "不支援的卡片類別");
            }
        }
    }

    /// <summary>
    /// 《1208 取得安全模組號/HC/HCA卡號》Model
    /// </summary>
    public class GetCardNoV1ResultModel : BufferV1ResultModel
    {
        /// <summary>
        /// Handle's success paths build new models instead of using this shared instance.
        /// </summary>
        public static readonly GetCardNoV1ResultModel Instance = new GetCardNoV1ResultModel();
    }
}
