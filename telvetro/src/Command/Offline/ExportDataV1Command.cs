/*
 * Declares three data-less MediatR request and result pairs whose handlers do no work. Each
 * handler ignores the request and the cancellation token and completes synchronously with an error
 * result made by V1ResultHelper.CreateError, carrying ReturnCodes.C_2399 and the same fixed
 * message. Every command exposes a static Instance, so callers can send it without building a new
 * object.
 */
using System.Text.Json.Serialization;
using AutoMapper;
using MediatR;
using telvetro.Common;

namespace telvetro.Command.Offline;

public class ClearDataV1ResultModel
        : V1ResultModel
    {
        public static readonly ClearDataV1ResultModel Instance = new();
    }

    public class ClearDataV1Command : IRequest<ClearDataV1ResultModel>
    {
        /// <summary>
        /// The command holds no fields, so one shared instance can be sent for every request.
        /// </summary>
        public static readonly ClearDataV1Command Instance = new();

        public class Handler : IRequestHandler<ClearDataV1Command, ClearDataV1ResultModel>
        {
            public Task<ClearDataV1ResultModel>
                Handle(ClearDataV1Command request, CancellationToken cancellationToken)
            {
                // The error is returned as a value inside Task.FromResult rather than thrown, so
                // callers learn of the refusal only by checking the result's error code.
                return Task.FromResult(V1ResultHelper.CreateError<ClearDataV1ResultModel>
                    (ReturnCodes.C_2399, "不支援"));
            }
        }
    }

    public class ExportDataV1ResultModel
        : V1ResultModel
    {
        public static readonly ExportDataV1ResultModel Instance = new();
    }

    public class ExportDataV1Command
        : IRequest<ExportDataV1ResultModel>
    {
        public static readonly ExportDataV1Command Instance = new();

        public class Handler : IRequestHandler<ExportDataV1Command, ExportDataV1ResultModel>
        {
            public Task<ExportDataV1ResultModel>
                Handle(ExportDataV1Command request, CancellationToken cancellationToken)
            {
                return Task.FromResult(V1ResultHelper.CreateError<ExportDataV1ResultModel>
                    (ReturnCodes.C_2399, "不支援"));
            }
        }
    }

    public class GetNetworkStatusV1ResultModel
        : V1ResultModel
    {
        public static readonly GetNetworkStatusV1ResultModel Instance = new();
    }

    public class GetNetworkStatusV1Command
        : IRequest<GetNetworkStatusV1ResultModel>
    {
        public static readonly GetNetworkStatusV1Command Instance = new();

        public class Handler : IRequestHandler<GetNetworkStatusV1Command, GetNetworkStatusV1ResultModel>
        {
            public Task<GetNetworkStatusV1ResultModel>
                Handle(GetNetworkStatusV1Command request, CancellationToken cancellationToken)
            {
                return Task.FromResult(V1ResultHelper.CreateError<GetNetworkStatusV1ResultModel>
                    (ReturnCodes.C_2399, "不支援"));
            }
        }
    }
