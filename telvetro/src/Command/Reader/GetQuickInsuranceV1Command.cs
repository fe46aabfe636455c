/*
 * Reads a health card signature with service type "03" through the mediator, copies that result
 * onto a QuickInsuranceV1Command with AutoMapper, sets its treatment item and sends it on. The
 * signature call has to finish first because the outgoing command is built from its result. The
 * nested InnerProfile supplies the map that Handle uses, and the caller gets back a shared empty
 * result.
 */
using AutoMapper;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Commands.Insurance;
using sydera6804s01.Models;
using MediatR;
using System;
using System.Threading.Tasks;
using System.Threading;

namespace telvetro.Command.Reader;

/// <summary>
///快捷健保指令(出示健保卡時讀取簽章並送出)
/// </summary>
public class GetQuickInsuranceV1Command : IRequest<GetQuickInsuranceV1ResultModel>
{

    public GetQuickInsuranceV1Command()
    {
    }

    /// <summary>
    /// Shared request object; the command carries no data, so one instance can be sent every time.
    /// </summary>
    public static readonly GetQuickInsuranceV1Command Instance = new GetQuickInsuranceV1Command();

    /// <summary>
    ///指令處理
    /// </summary>
    public class Handler : IRequestHandler<GetQuickInsuranceV1Command, GetQuickInsuranceV1ResultModel>
    {
        private const string C_SERVICE_TYPE = "03";

        private readonly IMediator _mediator;
        private readonly IMapper _mapper;

        public Handler(IMediator mediator, IMapper mapper)
        {
            _mapper = mapper;
            _mediator = mediator;

        }

        /// <summary>
        /// 接收指令處理
        /// </summary>
        /// <param name="request">指令</param>
        /// <param name="cancellationToken">取消權杖</param>
        /// <returns>結果</returns>
        public async Task<GetQuickInsuranceV1ResultModel> Handle(GetQuickInsuranceV1Command request, CancellationToken cancellationToken)
        {
            //簽章回復
            var hcSignature = await _mediator.Send(new SignatureHcV1Command()
            {
                ServiceType = C_SERVICE_TYPE
            }, cancellationToken);

            var command = _mapper.Map<QuickInsuranceV1Command>(hcSignature);

            // Set after mapping, so it overrides whatever value the map left in TreatmentItem.
            command.TreatmentItem = "01";

            await _mediator.Send(command, cancellationToken);

            // Returns the same static object on every call, so no data from the send above reaches
            // the caller.
            return GetQuickInsuranceV1ResultModel.Instance;
        }
    }

    /// <summary>
    ///內容屬性
    /// </summary>
    public class InnerProfile : Profile
    {
        public InnerProfile()
        {
            // IncludeBase reuses the member rules already declared for the
            // SignatureHcV1ResultModel to VerifySignatureHcModel map instead of restating them
            // here.
            CreateMap<SignatureHcV1ResultModel, QuickInsuranceV1Command>().IncludeBase<SignatureHcV1ResultModel, VerifySignatureHcModel>();
        }
    }
}
